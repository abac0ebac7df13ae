/*
 * A dialog where the user picks a folder or CD drive, reads carrier data from it on a worker
 * thread and, for the non-old format, verifies index signatures per model through the shared
 * CLogic. Both grids bind to tables of the logic's main dataset and are narrowed with RowFilter
 * strings: the carrier list by the label filter, the verification list by the selected carrier.
 * Reading and verifying both use the single m_thReadDataThread and, inside the base class lock,
 * disable controls, do the work, show any message and re-enable controls. OK stays disabled until
 * the logic reports the carriers loaded, and also verified for the non-old format.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Telviro.Common.CommonControls.Base;
using Telviro.Common.CommonControls.Controls;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Interfaces.Common.Components.Messages;
using CDefs_EjViewer = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer;

namespace Telviro.Ej.EjViewer2.Forms
{       
    public partial class CCDLoaderForm : CEJForm_AsyncRead
    {
        const bool def_bVerifyRequired = true;

        public CCDLoaderForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields are stored before the setup calls below because UpdateCDInfoFilter and the
        /// grid initialisers read m_oLogic and the filters, and the grids can only be bound once
        /// InitializeComponent has created them.
        /// </summary>
        public CCDLoaderForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, CLogic i_oLogic, WaitHandle i_oStopEvent, string i_sCDLabelsFilter, string i_sReportFilter) : base(i_oExceptionFilter, i_oMessageChannel, i_oLogic.p_oApplicationLogCore, false)
        {
            m_oLogic = i_oLogic;
            m_oStopEvent = i_oStopEvent;
            m_sCDLabelsFilter = i_sCDLabelsFilter;
            m_sReportFilter = i_sReportFilter;

            SetControlsProperty(350, 250);

            InitializeComponent();

            // Restricts the carrier grid to labels matching the filter; the filter stays on the
            // shared table's default view until CCDLoaderForm_FormClosed clears it.
            UpdateCDInfoFilter(m_sCDLabelsFilter);
            BrinemexInit_CDInfoGrid();    

            if (m_oLogic.p_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                // With the designer's row styles this is 120 + 30 = 150, and the form height is
                // reduced by that amount.
                float fCollapsedHeight = m_tlpContent.RowStyles[0].Height + m_tlpContent.RowStyles[2].Height;
                // Zero heights hide the printer control row and the verification grid row, so the
                // carrier grid, the only row left with a non-zero percent, fills the content area.
                m_tlpContent.RowStyles[0].Height = 0;
                m_tlpContent.RowStyles[2].Height = 0;

                this.Height = this.Height - (int)fCollapsedHeight;
            }
            else
            {
                // Only the non-old format wires the printer control's verify action and the
                // verification status grid.
                BrinemexIntPrinterControl();
                BrinemexInit_DataVeriefiedGrid();    
            }


            // Load stays disabled until a root path is entered, even when BrinemexEnableControls has
            // just turned it on.
            BrinemexEnableControls();
            m_btnLoadData.Enabled = false;
            UpdateDataVerifiedEnabled();
        }


        #region CEJForm

        /// <summary>
        /// Disabling the split container disables the grids and all buttons at once; on enable the
        /// buttons are not all switched on but recomputed from the logic's load and verification
        /// state.
        /// </summary>
        protected override void SetControlsStatePrv(bool i_bEnable)
        {
            m_scMain.Enabled = i_bEnable;
            if (i_bEnable)
            {                
                BrinemexEnableControls();
                
            }
        }

        #endregion

        #region Implementation

        void UpdateCDInfoFilter(string i_sFilter)
        {
            m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_CDInfo.DefaultView.RowFilter = i_sFilter;
        }          
        
        /// <summary>
        /// BrinemexEnableControls calls this before asking whether the carriers are verified, so
        /// the answer reflects the current index status for the report filter.
        /// </summary>
        void UpdateIndexVerifiedStatusPrv()
        {
            m_oLogic.UpdateIndexVerifiedStatus(m_sReportFilter);
        }

        #endregion


        #region Controls

        void BrinemexIntPrinterControl()
        {
            m_oPrinterControl.InitControl(m_oLogic, m_oStopEvent);
            // The printer control's verify action starts a verification of the model selected in
            // the status grid.
            m_oPrinterControl.p_delVerifyAction += OnDataVerify;
        }       
        
        /// <summary>
        /// This does nothing while a previous read or verify thread is still running, so only
        /// one worker thread exists at a time.
        /// </summary>
        void OnDataVerify(object i_oSender, EventArgs i_oArgs)
        {
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            // Verification reuses the same thread field as loading, so the alive check above also
            // blocks verifying while a load is running and vice versa.
            m_thReadDataThread = new Thread(this.OnDataVerifyTask);
            m_thReadDataThread.Start();
        }

        private void OnDataVerifyTask()
        {
            dsPrintout.EJ_DataVerified_ModelRow oRow;
            string       sModel;
            CMessage     oMessage;
            
            lock (p_oLockThreadObject)
            {
                oRow = GetSelectedDataVerifyRow();
                // With no model selected the task ends before disabling anything, so the controls
                // stay usable.
                if (oRow == null)
                    return;
                SetControlsState(false);
                sModel    = oRow.Model;
                oMessage  = VerifyDataPrv(sModel);

                // A null result from the logic means the verification raised nothing to report, so
                // a success message naming the model is shown instead.
                if (oMessage == null)
                    oMessage     = new CMessage_Info_Common("IDS_DataVerify_Sucsess_Model", new object[] { sModel });

                p_oMessageChannel.ShowMessage(oMessage);
                SetControlsState(true);                
            }            
        }

        private CMessage VerifyDataPrv(string i_sModel)
        {
            // Only index signatures are verified, for the given model within the report filter;
            // progress is reported through SetProgressValue and the form's stop event is passed
            // along.
            return m_oLogic.Verify_UnVerifiedDataFiles_ForPeriodReports(i_sModel, m_sReportFilter, Defs_EjViewer.CDefs_EjViewer.ESignVerifyType.bIndexSign, SetProgressValue, m_oStopEvent);
        }
        
        /// <summary>
        /// Shows the EJ_CDInfo table's Label and Status columns read-only, sorted by displayed
        /// value; moving the selection calls CDInfoPositionChanged, which re-filters the
        /// verification grid.
        /// </summary>
        void BrinemexInit_CDInfoGrid()
        {
            m_grdCDInfo.RegisterMessgageChannel(p_oMessageChannel);
            m_grdCDInfo.p_sDataMember = "EJ_CDInfo";
            m_grdCDInfo.p_eBindingDataSourceType = CControlsExEnum.EBindingDataSourceType.eDatabase;
            m_grdCDInfo.Bind(m_oLogic.p_oUID_EjViewer);

            m_grdCDInfo.SetColumnStyle("Label",   "IDS_LABEL_CDInfoGrid__ColumnName_Label_Text",   "", 100, true,	true, true, HorizontalAlignment.Left, CDataGridTableStyleEx.EDataGridColumnType.None, "EJ_CDInfo", "Label");
            m_grdCDInfo.SetColumnStyle("Status",  "IDS_LABEL_CDInfoGrid__ColumnName_Status_Text",   "", 80,  true,	true, true, HorizontalAlignment.Left, CDataGridTableStyleEx.EDataGridColumnType.None, "EJ_CDInfo", "Status");
            m_grdCDInfo.ApplyColumnStyles();

            m_grdCDInfo.p_bReadOnly = true;
            m_grdCDInfo.p_bBrowser  = true;
            m_grdCDInfo.p_bCaptionVisible = true;
            m_grdCDInfo.p_sCaptionText = "Lista nośników"; 

            m_grdCDInfo.p_bEnableSorting = true;
            m_grdCDInfo.p_bAllowDelete   = false;
            m_grdCDInfo.p_eSortMode      = CControlsExEnum.EDataGridSortMode.eAscAccordingToDisplayedValue;
            m_grdCDInfo.p_delCurrentPositionChanged += CDInfoPositionChanged;
        }
        
        /// <summary>
        /// Shows the EJ_DataVerified_Model table's Model and IndexSignVerified_Status columns
        /// read-only; its filter is set by UpdateDataVerifiedFilter, not here.
        /// </summary>
        void BrinemexInit_DataVeriefiedGrid()
        {
            m_grdDataVerifiedStatus.RegisterMessgageChannel(p_oMessageChannel);
            m_grdDataVerifiedStatus.p_sDataMember = "EJ_DataVerified_Model";
            m_grdDataVerifiedStatus.p_eBindingDataSourceType = CControlsExEnum.EBindingDataSourceType.eDatabase;
            m_grdDataVerifiedStatus.Bind(m_oLogic.p_oUID_EjViewer);

            m_grdDataVerifiedStatus.SetColumnStyle("Model",	      "IDS_LABEL_DataVeriefiedGrid__ColumnName_Model_Text",             "", 70, true,	true, true, HorizontalAlignment.Left, CDataGridTableStyleEx.EDataGridColumnType.None, "EJ_DataVerified_Model", "Model");
            m_grdDataVerifiedStatus.SetColumnStyle("IndexSignVerified_Status", "IDS_LABEL_DataVeriefiedGrid__ColumnName_DataVerifiedStatus_Text", "", 80, true, true, true, HorizontalAlignment.Left, CDataGridTableStyleEx.EDataGridColumnType.None, "EJ_DataVerified_Model", "IndexSignVerified_Status");
            m_grdDataVerifiedStatus.ApplyColumnStyles();

            m_grdDataVerifiedStatus.p_bReadOnly = true;
            m_grdDataVerifiedStatus.p_bBrowser  = true;
            m_grdDataVerifiedStatus.p_bCaptionVisible = true;
            m_grdDataVerifiedStatus.p_sCaptionText = "Status weryfikacji danych"; 
            
            m_grdDataVerifiedStatus.p_bEnableSorting = true;
            m_grdDataVerifiedStatus.p_bAllowDelete = false;
            m_grdDataVerifiedStatus.p_eSortMode = CControlsExEnum.EDataGridSortMode.eAscAccordingToDisplayedValue;
            m_grdDataVerifiedStatus.p_delCurrentPositionChanged += DataVerifyPositionChanged;
        }
        
        /// <summary>
        /// In the old format OK first runs a verification over the report filter and keeps the
        /// dialog open if it returns a message; the non-old format closes at once, because
        /// BrinemexEnableControls only enables OK there once the carriers are verified.
        /// </summary>
        void OnOK(object i_oSender, EventArgs i_oArgs)
        {
            if (m_oLogic.p_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                CMessage oMessage = m_oLogic.Verify_UnVerifiedDataFiles_ForPeriodReports_OldFormat(m_sReportFilter, CDefs_EjViewer.ESignVerifyType.bIndexSign);
                if (oMessage != null)
                {
                    p_oMessageChannel.ShowMessage(oMessage);
                    return;
                }
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void CCDLoaderForm_FormClosed(object i_oSender, FormClosedEventArgs i_oArgs)
        {
            // Removes the label filter so the shared table's default view is no longer limited to
            // this dialog's carriers after it closes.
            UpdateCDInfoFilter(null);
        }

        #endregion

        #region Async data read

        void OnLoadData(object i_oSender, EventArgs i_oArgs)
        {
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            m_thReadDataThread = new Thread(this.LoadData);
            m_thReadDataThread.Start();
        }

        /// <summary>
        /// Runs on the worker thread; an empty path returns before the controls are disabled.
        /// </summary>
        private void LoadData()
        {
             CCDInfo    oCDInfo;
             bool       bCloseApp;
             bool       bSignaturesOK;
             CMessage   oMessage;
             
            lock (p_oLockThreadObject)
            {
                if (string.IsNullOrEmpty(p_sRootPath))
                    return;

                SetControlsState(false);

                oMessage = LoadCDDataPrv(p_sRootPath, out oCDInfo, out bCloseApp, out bSignaturesOK);

                // The verification grid is re-filtered for the newly read data through Invoke,
                // which runs it on the UI thread.
                if (InvokeRequired)
                {
                    Invoke(new DSimpleCallBack(this.UpdateDataVerifiedFilter));
                }

                if (oMessage != null)
                    p_oMessageChannel.ShowMessage(oMessage);

                SetControlsState(true);

                // Application.Exit runs on the UI thread only after the message has been shown and
                // the controls re-enabled, still inside the lock.
                if (bCloseApp)
                    Invoke(new DSimpleCallBack(Application.Exit));
            }
        }

        /// <summary>
        /// OK and the Browse/Load pair are always set opposite to each other. Old format: OK once
        /// all carriers are loaded. Otherwise both flags are needed, e.g. bCDsLoaded true and
        /// bAlreadyVerified false leaves OK disabled and Browse and Load enabled.
        /// </summary>
        void BrinemexEnableControls()
        {
            bool bOKClosingReport;
            bool bAlreadyVerified, bCDsLoaded;

            if (m_oLogic.p_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                m_oLogic.CheckIfAllCDsLoadedAndVerified(m_sCDLabelsFilter, out bCDsLoaded, out bAlreadyVerified);
                bOKClosingReport = bCDsLoaded;
            }
            else
            {
                UpdateIndexVerifiedStatusPrv();

                m_oLogic.CheckIfAllCDsLoadedAndVerified(m_sCDLabelsFilter, out bCDsLoaded, out bAlreadyVerified);
                bOKClosingReport = bCDsLoaded ? bAlreadyVerified : false;
            }

            m_btnOK.Enabled       = bOKClosingReport;
            m_btnBrowse.Enabled   = !bOKClosingReport;
            m_btnLoadData.Enabled = !bOKClosingReport;
        }

        CMessage LoadCDDataPrv(string i_sRootPath, out CCDInfo o_oCDInfo, out bool o_bCloseApp, out bool o_bSignaturesOK)
        {
            // UNC paths (starting with \\) skip the drive check. A path on a CD-ROM drive is
            // replaced by the drive's root directory, e.g. D:\EJ on a CD drive D becomes D:\;
            // paths on other drive types are passed on unchanged.
            DriveInfo oCDDrive = i_sRootPath.StartsWith(@"\\") ? null : new DriveInfo(i_sRootPath);
            string sRoot = i_sRootPath;
            if (oCDDrive != null && oCDDrive.DriveType == DriveType.CDRom)
            {
                // A drive that is not ready returns an error before any read, with all out values
                // reset.
                if (!oCDDrive.IsReady)
                {
                    o_oCDInfo = null;
                    o_bCloseApp = false;
                    o_bSignaturesOK = false;
                    return new CMessage_Error_Common("IDS_CDNotReady");
                }

                sRoot = oCDDrive.RootDirectory.FullName;
            }

            return m_oLogic.ReadCDData(sRoot, m_sCDLabelsFilter, false, false, SetProgressValue, out o_oCDInfo, out o_bCloseApp, out o_bSignaturesOK);
        }

        /// <summary>
        /// With no carrier selected the filter 1=0 matches nothing, so the grid is empty. Single
        /// quotes in the label are doubled for the filter expression, e.g. AB'1 gives Label =
        /// 'AB''1', and rows with IndexSignVerified below zero are left out.
        /// </summary>
        void UpdateDataVerifiedFilter()
        {
            string sCDLabel = GetSelectedCDLabel();
            string sFilter  = "1=0";

            if (sCDLabel != null)
                sFilter = string.Format(" Label = '{0}' AND IndexSignVerified >= 0 ", sCDLabel.Replace("'", "''"));

            m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_DataVerified_Model.DefaultView.RowFilter = sFilter;            
        }

        /// <summary>
        /// Returns null when the grid has no current row or that row is not an EJ_CDInfoRow, and
        /// UpdateDataVerifiedFilter then hides all verification rows.
        /// </summary>
        string GetSelectedCDLabel()
        {
            if (m_grdCDInfo.p_drCurrentRow == null)
                return null;

            dsPrintout.EJ_CDInfoRow oRow = m_grdCDInfo.p_drCurrentRow.Row as dsPrintout.EJ_CDInfoRow;

            if (oRow == null)
                return null;

            return oRow.Label;
        }        
        
        /// <summary>
        /// Returns null when nothing is selected or the row is of another type, which makes
        /// OnDataVerifyTask return without verifying.
        /// </summary>
        dsPrintout.EJ_DataVerified_ModelRow GetSelectedDataVerifyRow()
        {
            if (m_grdDataVerifiedStatus.p_drCurrentRow == null)
                return null;

            return m_grdDataVerifiedStatus.p_drCurrentRow.Row as dsPrintout.EJ_DataVerified_ModelRow;
        }

        #endregion

        #region Fields

        readonly CLogic             m_oLogic;
        readonly WaitHandle         m_oStopEvent;
        readonly string             m_sCDLabelsFilter;
        readonly string             m_sReportFilter;
        #endregion

        #region Controls

        /// <summary>
        /// The text box is read-only, so the path only changes through Browse; any non-empty path
        /// enables Load, regardless of what BrinemexEnableControls last set.
        /// </summary>
        void Path_TextChanged(object i_oSender, EventArgs i_oArgs)
        {
            m_btnLoadData.Enabled = !string.IsNullOrEmpty(p_sRootPath);
        }          

        string p_sRootPath
        {
            get { return m_txtRootPath.Text; }
            set { m_txtRootPath.Text = value; }
        }

        /// <summary>
        /// The dialog opens at the process's current directory; cancelling leaves the path and the
        /// Load button unchanged.
        /// </summary>
        private void m_btnBrowse_Click(object i_oSender, EventArgs i_oArgs)
        {
            using (FolderBrowserDialog oDialog = new FolderBrowserDialog())
            {
                oDialog.SelectedPath = Environment.CurrentDirectory;

                if (oDialog.ShowDialog() == DialogResult.OK)
                {
                    p_sRootPath = oDialog.SelectedPath;
                }
            }
        }

        #endregion

        #region CDInfo grid

        /// <summary>
        /// A new carrier selection narrows the verification grid to that carrier's models.
        /// </summary>
        void CDInfoPositionChanged(object i_oSender, EventArgs i_oArgs)
        {
            UpdateDataVerifiedFilter();
            UpdateDataVerifiedEnabled();
        }

        #endregion

        #region DataVer grid

        void DataVerifyPositionChanged(object i_oSender, EventArgs i_oArgs)
        {
            UpdateDataVerifiedEnabled();
        }

        void UpdateDataVerifiedEnabled()
        {
        }

        #endregion
      
    }
}
