/*
 * Dialog that collects the settings for a period report (detail or summary; by dates, by
 * day-report number, by month or full) plus a set of checked printers, and on print hands itself,
 * as an IPeriodReport, to CLogic to build filters and report data. Radio-button handlers record
 * the chosen report and type in two fields, update which criteria panel is shown and recompute
 * whether Print is enabled. Print validates input and then either loads history and prints at once
 * or, in lazy-load mode, first reads the printers' data on a worker thread. A WinForms timer polls
 * that thread and repeats the print click once the read has finished and left no data still to
 * load.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;


namespace Telviro.Ej.EjViewer2.Forms
{
    public partial class CPeriodReportForm : CEJForm_AsyncRead, IPeriodReport
    {
        #region private fields

        /// <summary>
        /// Supplies the printer table, the filters and report data; its data source is unbound
        /// while a lazy read runs and bound again afterwards.
        /// </summary>
        private readonly CLogic m_oLogic;

        /// <summary>
        /// Passed on unchanged to the loader dialog that LoadHistory opens.
        /// </summary>
        private readonly WaitHandle m_oStopEvent;

        /// <summary>
        /// Set only by the report and report-type radio handlers; read through the IPeriodReport
        /// members and by ChangePrintEnabled.
        /// </summary>
        private CDefs_EjViewer.EReport m_eReport;
        private CDefs_EjViewer.EReportType m_eReportType;

        /// <summary>
        /// When false, Print goes straight to LoadHistory with no check that printer data has been
        /// read.
        /// </summary>
        private readonly bool m_bLazyLoad;

        /// <summary>
        /// Set by ChangePrintersCheckedProperty while it checks or unchecks every item, so the
        /// ItemCheck handler skips syncing the all-on and all-off radios during that loop.
        /// </summary>
        private bool m_bChangePrintersChecked_InProgress;

        #endregion private fields

        #region constructors

        /// <summary>
        /// Only builds the controls; no logic, stop event or printer binding is set up here.
        /// </summary>
        public CPeriodReportForm()
        {
            InitializeComponent();
        }

        public CPeriodReportForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, CLogic i_oLogic, WaitHandle i_oStopEvent, bool i_bLazyLoad)
            : base(i_oExceptionFilter, i_oMessageChannel, i_oLogic.p_oApplicationLogCore, false)
        {
            m_oLogic = i_oLogic;

            m_bLazyLoad = i_bLazyLoad;

            m_oStopEvent = i_oStopEvent;

            SetControlsPropertyPrv();

            InitializeComponent();

            // Both init calls run after InitializeComponent because they set properties on
            // controls it creates.
            Brinemex_InitPrintersCheckListBox();
            Brinemex_InitDateControls();

            // The range checkbox starts unchecked, so this collapses the "to" half of the
            // day-number editor until it is ticked.
            UpdateDayNumberRangeView();
        }

        #endregion constructors

        #region IPeriodReport

        private bool p_bDayNumberRangeChecked
        {
            get { return m_chkDayNumberRange.Checked; }
            set { m_chkDayNumberRange.Checked = value; }
        }

        /// <summary>
        /// Returns false with a null list when no checked item yields a printer.
        /// </summary>
        bool IPeriodReport.GetSelectedPrinters(out CPrinterList o_lstPrinters)
        {
            return GetSelectedPrintersPrv(out o_lstPrinters);
        }

        /// <summary>
        /// Only meaningful for the day-report-number type; the other types get false and two nulls.
        /// Without the range checkbox both ends take the "from" value, so entering 15 yields
        /// 15..15. Both boxes start with p_nValue equal to int.MinValue, which is treated here as
        /// "nothing entered" and makes the method return false.
        /// </summary>
        bool IPeriodReport.GetDayNumberRange(out int? o_nRange_From, out int? o_nRange_To)
        {
            o_nRange_From = null;
            o_nRange_To = null;

            if (m_eReportType != CDefs_EjViewer.EReportType.eDayReportNo)
            {
                return false;
            }

            int nRange_From = m_ntxtDayNumber_From.p_nValue;
            int nRange_To = m_ntxtDayNumber_To.p_nValue;

            if (p_bDayNumberRangeChecked == false)
            {
                nRange_To = m_ntxtDayNumber_From.p_nValue;
            }

            if (nRange_From == int.MinValue || nRange_To == int.MinValue)
            {
                return false;
            }

            o_nRange_From = nRange_From;
            o_nRange_To = nRange_To;

            return true;
        }

        /// <summary>
        /// Returns the two picker values passed through DateTime_Min and DateTime_Max; other report
        /// types get false and nulls.
        /// </summary>
        bool IPeriodReport.GetDateRange(out DateTime? o_tmRange_From, out DateTime? o_tmRange_To)
        {
            if (m_eReportType != CDefs_EjViewer.EReportType.eDate)
            {
                o_tmRange_From = o_tmRange_To = null;
                return false;
            }

            o_tmRange_From = CEjUtils.DateTime_Min(m_dtpDateFrom.Value, m_dtpDateTo.Value);
            o_tmRange_To = CEjUtils.DateTime_Max(m_dtpDateFrom.Value, m_dtpDateTo.Value);

            return true;
        }

        CDefs_EjViewer.EReport IPeriodReport.p_eReport
        {
            get { return m_eReport; }
        }

        /// <summary>
        /// Only the year and month of the calendar's SelectionStart are used, so any day within the
        /// month gives the same result; other types get false and zeros.
        /// </summary>
        bool IPeriodReport.GetMonth_Year(out int o_nYear, out int o_nMonth)
        {
            if (m_eReportType != CDefs_EjViewer.EReportType.eMonth)
            {
                o_nYear = o_nMonth = 0;
                return false;
            }

            o_nYear = m_mcCalendar.SelectionStart.Year;
            o_nMonth = m_mcCalendar.SelectionStart.Month;

            return true;
        }

        CDefs_EjViewer.EReportType IPeriodReport.p_eReportType
        {
            get { return m_eReportType; }
        }

        #endregion IPeriodReport

        #region CEJForm_AsyncRead abstract method implementation

        /// <summary>
        /// Called through the CEJForm_AsyncRead base to disable or re-enable the whole settings
        /// area and the Print button, for example around a lazy read.
        /// </summary>
        protected override void SetControlsStatePrv(bool i_bEnable)
        {
            m_scReport.Enabled = i_bEnable;
            m_btnPrint.Enabled = i_bEnable;
        }

        #endregion CEJForm_AsyncRead abstract method implementation

        /// <summary>
        /// LoadData unbinds the logic's data source, so it is bound again here if the logic reports
        /// that binding is still needed when the dialog closes.
        /// </summary>
        protected override void OnClosed(EventArgs i_oArgs)
        {
            if (m_oLogic.p_bBindDataSourceRequired)
            {
                m_oLogic.BindDataSource();
            }

            base.OnClosed(i_oArgs);
        }

        #region private methods

        /// <summary>
        /// Walks the checked items, each expected to be a DataRowView over an EJ_PrinterRow; items
        /// whose row or p_oPrinter is null are skipped rather than failing the call.
        /// </summary>
        private bool GetSelectedPrintersPrv(out CPrinterList o_lstPrinters)
        {
            CPrinterList lstPrinters = new CPrinterList();

            foreach (DataRowView oRowView in m_lschkPrinters.CheckedItems)
            {
                if (oRowView == null)
                {
                    continue;
                }

                dsPrintout.EJ_PrinterRow oPrinterRow = oRowView.Row as dsPrintout.EJ_PrinterRow;

                if (oPrinterRow == null)
                {
                    continue;
                }

                CPrinter oPrinter = oPrinterRow.p_oPrinter;

                if (oPrinter == null)
                {
                    continue;
                }

                lstPrinters.Add(oPrinter);
            }

            // An empty result is reported as failure, so callers never receive an empty list.
            if (lstPrinters.Count == 0)
            {
                o_lstPrinters = null;
                return false;
            }

            o_lstPrinters = lstPrinters;

            return true;
        }

        /// <summary>
        /// Each type handler acts only on the button becoming checked, so the unchecking of the
        /// previous button in the group does not overwrite the new type.
        /// </summary>
        private void m_rdoRepType_Date_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoRepType_Date.Checked)
            {
                m_eReportType = CDefs_EjViewer.EReportType.eDate;
                ChangeControlsVisibility();
            }
        }

        private void m_rdoRepType_Month_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoRepType_Month.Checked)
            {
                m_eReportType = CDefs_EjViewer.EReportType.eMonth;
                ChangeControlsVisibility();
            }
        }

        private void m_rdoRepType_PrintoutId_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoRepType_PrintoutId.Checked)
            {
                m_eReportType = CDefs_EjViewer.EReportType.eDayReportNo;
                ChangeControlsVisibility();
            }
        }

        private void m_rdoRepType_Full_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoRepType_Full.Checked)
            {
                m_eReportType = CDefs_EjViewer.EReportType.eFull;
                ChangeControlsVisibility();
            }
        }

        private void m_rdoReport_Detail_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoReport_Detail.Checked)
            {
                m_eReport = CDefs_EjViewer.EReport.eDetail;
                ChangePrintEnabled();
            }
        }

        private void m_rdoReport_Summary_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            if (m_rdoReport_Summary.Checked)
            {
                m_eReport = CDefs_EjViewer.EReport.eSummary;
                ChangePrintEnabled();
            }
        }

        /// <summary>
        /// eNone and eFull hide the whole criteria table; the other three show it and leave exactly
        /// one of the date panel, the day-number panel or the calendar visible. For the month type
        /// the calendar itself is toggled, not its enclosing panel. Any other enum value throws.
        /// </summary>
        private void ChangeControlsVisibility()
        {
            switch (m_eReportType)
            {
                case CDefs_EjViewer.EReportType.eNone:
                    m_tlpCriteria.Visible = false;
                    break;

                case CDefs_EjViewer.EReportType.eDate:
                    m_tlpCriteria.Visible = true;
                    m_pnlDate.Visible = true;
                    m_pnlPrintout.Visible = false;
                    m_mcCalendar.Visible = false;
                    break;

                case CDefs_EjViewer.EReportType.eDayReportNo:
                    m_tlpCriteria.Visible = true;
                    m_pnlDate.Visible = false;
                    m_pnlPrintout.Visible = true;
                    m_mcCalendar.Visible = false;
                    break;

                case CDefs_EjViewer.EReportType.eMonth:
                    m_tlpCriteria.Visible = true;
                    m_pnlDate.Visible = false;
                    m_pnlPrintout.Visible = false;
                    m_mcCalendar.Visible = true;
                    break;

                case CDefs_EjViewer.EReportType.eFull:
                    m_tlpCriteria.Visible = false;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            ChangePrintEnabled();
        }

        /// <summary>
        /// Uses the list's current checked count; the ItemCheck handler calls the overload directly
        /// because that count is not yet updated while the event runs.
        /// </summary>
        private void ChangePrintEnabled()
        {
            ChangePrintEnabled(m_lschkPrinters.CheckedItems.Count != 0);
        }

        /// <summary>
        /// Print is enabled only when a report, a report type and at least one printer are all
        /// chosen.
        /// </summary>
        private void ChangePrintEnabled(bool i_bPrintersSelected)
        {
            bool bEnable = m_eReport != CDefs_EjViewer.EReport.eNone
                && m_eReportType != CDefs_EjViewer.EReportType.eNone
                && i_bPrintersSelected;

            m_btnPrint.Enabled = bEnable;
        }

        /// <summary>
        /// Binds the list to the main data set's printer table showing each row's Description. With
        /// exactly one printer it is checked up front, which raises ItemCheck and syncs the radios
        /// and the Print button.
        /// </summary>
        private void Brinemex_InitPrintersCheckListBox()
        {
            m_lschkPrinters.DataSource = m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_Printer;
            m_lschkPrinters.DisplayMember = "Description";

            if (m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_Printer.Rows.Count == 1)
            {
                m_lschkPrinters.SetItemChecked(0, true);
            }
        }

        /// <summary>
        /// From becomes today at 00:00:00 and To becomes midnight tomorrow minus one second, so on
        /// any given day the default range is that day from 00:00:00 to 23:59:59.
        /// </summary>
        private void Brinemex_InitDateControls()
        {
            m_dtpDateFrom.Format = DateTimePickerFormat.Custom;
            m_dtpDateFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            m_dtpDateFrom.Value = DateTime.Now.Date;

            m_dtpDateTo.Format = DateTimePickerFormat.Custom;
            m_dtpDateTo.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            m_dtpDateTo.Value = DateTime.Now.AddDays(1).Date.AddSeconds(-1);
        }

        /// <summary>
        /// Only the day-report-number type is checked: the "from" box must hold a valid value, and
        /// the "to" box too when the range checkbox is ticked. Returns null when input is
        /// acceptable, otherwise the info message to show.
        /// </summary>
        private CMessage ValidateInputData()
        {
            if (m_rdoRepType_PrintoutId.Checked) // dayReport number range
            {
                bool bValidDayNumberRange = m_ntxtDayNumber_From.p_bIsValidValue;

                if (p_bDayNumberRangeChecked)
                {
                    bValidDayNumberRange &= m_ntxtDayNumber_To.p_bIsValidValue;
                }

                if (bValidDayNumberRange == false)
                {
                    return new CMessage_Info_Common("IDS_DayNumberRangeInvalidData");
                }
            }

            return null;
        }

        private void m_btnPrint_Click(object i_oSender, EventArgs i_oArgs)
        {
            CMessage oMessage = ValidateInputData();

            if (oMessage != null)
            {
                p_oMessageChannel.ShowMessage(oMessage);
                return;
            }

            // wszystko wczytane dla CLazy
            if (m_bLazyLoad == false)
            {
                LoadHistory();
                return;
            }

            // --- LAZY LOAD
            // wydruki 

            CPrinterList lstSelectedPrinters;  

            // The button can only be enabled with a printer checked, so an empty selection just
            // returns silently here.
            bool bOK = GetSelectedPrintersPrv(out lstSelectedPrinters);

            // to nie może się zdarzyć
            if (bOK == false)
            {
                return;
            }

            // If the selected printers already hold their data, the lazy path ends in the same
            // LoadHistory call as the non-lazy one.
            if (lstSelectedPrinters.IsLoadDataRequired() == false)
            {
                LoadHistory();
                return;
            }
            
            // Dane do wydruku nie zostały jeszcze przeczytane
            p_oMessageChannel.ShowMessage(new CMessage_Info_Common("IDS_PeriodPrintout_DataReadRequired"));

            // A read already in progress has its own timer, so a second click only shows the
            // message and starts nothing new.
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            // The timer carries the printer list in its Tag and checks every 100 ms whether the
            // read thread has ended; the thread gets the same list as its argument.
            System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
            oTimer.Interval = 100;
            oTimer.Tag = lstSelectedPrinters;
            oTimer.Tick += Timer_Tick;
            oTimer.Start();

            m_thReadDataThread = new Thread(LoadData);
            m_thReadDataThread.Start(lstSelectedPrinters);
        }

        /// <summary>
        /// Runs on the UI thread. While the read is alive it does nothing; once it ends, the timer
        /// is stopped, and if the form is still open and the list no longer needs loading, the
        /// click is replayed so it reaches LoadHistory.
        /// </summary>
        private void Timer_Tick(object i_oSender, EventArgs i_oArgs)
        {
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            System.Windows.Forms.Timer oTimer = i_oSender as System.Windows.Forms.Timer;

            if (oTimer == null)
            {
                return;
            }

            // The timer is stopped and disposed before the click is repeated, so each started read
            // produces at most one retry.
            oTimer.Stop();
            oTimer.Dispose();

            // A dialog closed during the read gets no replayed print.
            if (IsDisposed || Visible == false)
            {
                return;
            }

            CPrinterList lstRead = oTimer.Tag as CPrinterList;

            // Data still missing after the read means it did not complete, so no report is
            // started.
            if (lstRead != null && lstRead.IsLoadDataRequired())
            {
                return;
            }

            m_btnPrint_Click(i_oSender, i_oArgs);
        }

        /// <summary>
        /// Worker-thread body, run under the base lock object. It disables the controls and unbinds
        /// the logic's data source while loading, reports progress via SetProgressValue, then
        /// re-enables, rebinds and clears the thread field so p_bReadDataThread_IsAlive and the
        /// timer see the read as over.
        /// </summary>
        private void LoadData(object i_oPrinterList)
        {
            lock (p_oLockThreadObject)
            {
                CPrinterList lstPrinters = i_oPrinterList as CPrinterList;

                if (lstPrinters == null)
                {
                    return;
                }

                SetControlsState(false);

                m_oLogic.UnbindDataSourceFromControls();

                CMessage oMessage = lstPrinters.LoadData(SetProgressValue);

                if (oMessage != null)
                {
                    p_oMessageChannel.ShowMessage(oMessage);
                }

                SetControlsState(true);

                m_oLogic.BindDataSource();

                m_thReadDataThread = null;
            }
        }

        /// <summary>
        /// The logic reads the chosen settings back from this form through IPeriodReport to build a
        /// labels filter and a report filter. The loader dialog gets both, and only an OK result
        /// leads to building and printing the report with the report filter.
        /// </summary>
        private void LoadHistory()
        {
            string sLabelsFilter, sReportFilter;

            CMessage oMessage = m_oLogic.GetLabelsFilter_PeriodReport(this, out sLabelsFilter, out sReportFilter);

            if (oMessage != null)
            {
                p_oMessageChannel.ShowMessage(oMessage);
                return;
            }

            using (CCDLoaderForm loaderForm = new CCDLoaderForm(p_oExceptionFilter, p_oMessageChannel, m_oLogic, m_oStopEvent, sLabelsFilter, sReportFilter))
            {
                if (loaderForm.ShowDialog() == DialogResult.OK)
                {
                    CreateAndPrintReport(sReportFilter);
                }
            }
        }

        /// <summary>
        /// Report data is fetched again with this form's settings; any message aborts before the
        /// print controller is created, and the controller is disposed after printing.
        /// </summary>
        private void CreateAndPrintReport(string i_sReportFilter)
        {
            string sTitle;
            CPrintoutItemList lstPrintoutItemList;

            CMessage oMessage = m_oLogic.GetReportData(this, i_sReportFilter, out sTitle, out lstPrintoutItemList);

            if (oMessage != null)
            {
                p_oMessageChannel.ShowMessage(oMessage);
                return;
            }

            using (CPrintControler oPrintControler = new CPrintControler())
            {
                oPrintControler.Print(sTitle, lstPrintoutItemList);
            }
        }

        /// <summary>
        /// When a lazy read is still running the data source is rebound here before the dialog
        /// closes with Cancel.
        /// </summary>
        private void m_btnCancel_Click(object i_oSender, EventArgs i_oArgs)
        {
            if (p_bReadDataThread_IsAlive)
            {
                m_oLogic.BindDataSource();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// ItemCheck fires before the list updates CheckedItems, so the new count is the current
        /// count plus or minus one. Example: 3 printers, 2 checked, user checks the third: 2 + 1 =
        /// 3 equals the item count, so "all on" gets checked; unchecking the last checked item
        /// gives 0 and selects "all off".
        /// </summary>
        private void m_lschkPrinters_ItemCheck(object i_oSender, ItemCheckEventArgs i_oArgs)
        {
            int nCheckedCnt = m_lschkPrinters.CheckedItems.Count;
            int nIncrement = (i_oArgs.NewValue == CheckState.Checked) ? 1 : -1;

            nCheckedCnt += nIncrement;

            ChangePrintEnabled(nCheckedCnt > 0);

            if (m_bChangePrintersChecked_InProgress)
            {
                return;
            }

            // Any state other than all or none clears whichever of the two radios is set, so
            // neither stays selected for a partial choice.
            if ((nCheckedCnt != m_lschkPrinters.Items.Count) && m_rdoPrintersON.Checked)
            {
                m_rdoPrintersON.Checked = false;
            }

            if ((nCheckedCnt != 0) && m_rdoPrintersOFF.Checked)
            {
                m_rdoPrintersOFF.Checked = false;
            }

            if ((nCheckedCnt == m_lschkPrinters.Items.Count) && m_rdoPrintersON.Checked == false)
            {
                m_rdoPrintersON.Checked = true;
            }

            if ((nCheckedCnt == 0) && m_rdoPrintersOFF.Checked == false)
            {
                m_rdoPrintersOFF.Checked = true;
            }
        }

        private void PrintoutIdRangeChanged(object i_oSender, EventArgs i_oArgs)
        {
            ChangePrintEnabled();
        }

        /// <summary>
        /// Attached to the Leave event of both date pickers; the body does nothing.
        /// </summary>
        private void DateControl_Leave(object i_oSender, EventArgs i_oArgs)
        {
        }

        private void SetControlsPropertyPrv()
        {
            SetControlsProperty(350, 250);
        }

        #endregion private methods

        #region UI event handlers

        private void m_rdoPrintersON_CheckedChanged(object sender, EventArgs e)
        {
            ChangePrintersCheckedProperty(true);
        }

        private void m_rdoPrintersOFF_CheckedChanged(object sender, EventArgs e)
        {
            ChangePrintersCheckedProperty(false);
        }

        /// <summary>
        /// Returns early when the list already matches the request: all checked for check-all, none
        /// checked for uncheck-all. Otherwise every item is set with the in-progress flag raised,
        /// so the per-item ItemCheck calls still update Print but do not touch the radios.
        /// </summary>
        private void ChangePrintersCheckedProperty(bool i_bCheck)
        {
            if (m_lschkPrinters.CheckedItems.Count == m_lschkPrinters.Items.Count)
            {
                if (i_bCheck)
                {
                    return;
                }
            }

            if (m_lschkPrinters.CheckedItems.Count == 0)
            {
                if (!i_bCheck)
                {
                    return;
                }
            }

            m_bChangePrintersChecked_InProgress = true;

            for (int i = 0; i < m_lschkPrinters.Items.Count; i++)
            {
                m_lschkPrinters.SetItemChecked(i, i_bCheck);
            }

            m_bChangePrintersChecked_InProgress = false;
        }

        private void m_chkDayNumberRange_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDayNumberRangeView();
        }

        /// <summary>
        /// Collapsing the second panel hides the "to" box and its dash, leaving a single day-number
        /// entry.
        /// </summary>
        private void UpdateDayNumberRangeView()
        {
            m_scDayNumber.Panel2Collapsed = !p_bDayNumberRangeChecked;
        }

        #endregion UI event handlers
    }
}
