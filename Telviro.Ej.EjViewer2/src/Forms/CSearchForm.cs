/*
 * Shows a search dialog whose checkboxes and inputs mirror an ISearchFilter. The second
 * constructor copies the filter's saved criteria into the controls, and the ISearch methods later
 * read them back as typed values. Each read returns false when its group is switched off or has no
 * usable value. OK validates the numeric boxes and then closes through ClosePrv, which asks the
 * filter to refresh the printout view from this form. With lazy loading on, it may first load data
 * for the checked printers on a worker thread.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Forms
{
  public partial class CSearchForm : CEJForm_AsyncRead, ISearch
  {
    /// <summary>
    /// Supplies the initial criteria and, in ClosePrv, receives this form as the ISearch source for
    /// refreshing the view.
    /// </summary>
    private readonly ISearchFilter m_oFilter;

    /// <summary>
    /// Set while ChangePrintersCheckedProperty checks or unchecks every printer, so that ItemCheck
    /// still updates the OK button but does not also resync the two radio buttons item by item.
    /// </summary>
    private bool m_bChangePrintersChecked_InProgress = false;

    /// <summary>
    /// When false, OK only refreshes the view; when true, OK may first start LoadData for the
    /// checked printers.
    /// </summary>
    private readonly bool m_bLazyLoad;
    private readonly CLogic m_oLogic;
    /// <summary>
    /// Passed unchanged to RefreshPrintoutsView_BySearchParams in ClosePrv.
    /// </summary>
    private readonly bool m_bFilterActive;

    /// <summary>
    /// Calls constructor of the parent class. Initializes the component.
    /// </summary>
    public CSearchForm()
    {
      // This constructor skips Brinemex_InitControls, so the read-only filter and logic fields
      // stay null and the controls keep their designer defaults.
      InitializeComponent();
      SetControlsPropertyPrv();
    }//Constructor

    public CSearchForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, IApplicationLogCore i_oApplicationLogCore, CLogic i_oLogic, ISearchFilter i_oFilter, bool i_bFilterActive, bool i_bLazyLoad) :
      base(i_oExceptionFilter, i_oMessageChannel, i_oApplicationLogCore, false)
    {
      m_bLazyLoad = i_bLazyLoad;
      m_oFilter = i_oFilter;
      m_oLogic = i_oLogic;
      m_bFilterActive = i_bFilterActive;
      InitializeComponent();
      SetControlsPropertyPrv();
      // Runs after InitializeComponent because it fills the controls it creates; each init step
      // can uncheck a group checkbox, which fires its CheckedChanged handler and disables that
      // group's inputs.
      Brinemex_InitControls();
    }
    private void SetControlsPropertyPrv()
    {
      SetControlsProperty(400, 330);
    }
    private void Brinemex_InitControls()
    {
      Brinemex_InitVatRatesListBox();
      Brinemex_InitPrintersCheckListBox();
      Brinemex_InitPrintoutControls();
      Brinemex_InitTotalControls();
      Brinemex_InitDateControls();
      String l_sArticleName = m_oFilter.p_sArticleName;
      // An empty or null saved name switches the article-name search off.
      p_bArticleName = !String.IsNullOrEmpty(l_sArticleName);
      m_txtArticleName.Text = l_sArticleName;
    }
    #region CSerchFilter_Impl
    /// <summary>
    /// Returns false with a null list when the VAT group is off or no row is selected, so a checked
    /// group with nothing selected counts as no VAT criterion.
    /// </summary>
    bool ISearch.GetSelectedVatRates(out List<int> o_lstVatRates)
    {
      if (!p_bVatRate)
      {
        o_lstVatRates = null;
        return false;
      }
      List<int> l_lstVatRates = new List<int>();
      int l_nVatRate;
      foreach (System.Data.DataRowView l_oRowView in m_lsbxVatRate.SelectedItems)
      {
        if (l_oRowView != null)
        {
          // Reads the column named by ValueMember, which Brinemex_InitVatRatesListBox sets to
          // "VatRateId", and casts it to int.
          l_nVatRate = (int)l_oRowView.Row[m_lsbxVatRate.ValueMember];
          l_lstVatRates.Add(l_nVatRate);
        }
      }
      if (l_lstVatRates.Count == 0)
      {
        o_lstVatRates = null;
        return false;
      }
      o_lstVatRates = l_lstVatRates;
      return true;
    }
    bool ISearch.GetSelectedPrinters(out CPrinterList o_lstPrinters)
    {
      return GetSelectedPrintersPrv(out o_lstPrinters);
    }
    bool ISearch.GetArticleName(out string o_sArticleName)
    {
      return GetArticleName_Prv(out o_sArticleName);
    }

    /// <summary>
    /// The numeric box holds Int32.MinValue, its designer start value, when it has no number, so
    /// that value makes the result false while the out values are still filled.
    /// </summary>
    bool ISearch.GetPrintoutRange(out int o_nRange_From, out int o_nRange_To, out bool o_bRange)
    {
      if (!p_bPrintoutId)
      {
        o_nRange_From = 0;
        o_nRange_To = 0;
        o_bRange = false;
        return false;
      }
      o_nRange_From = m_ntxtPrintoutId_From.p_nValue;
      o_nRange_To = Int32.MinValue;
      bool l_bRetVal = o_nRange_From != Int32.MinValue;
      if (p_bPrintoutRangeChecked)
      {
        o_nRange_To = m_ntxtPrintoutId_To.p_nValue;
        l_bRetVal &= o_nRange_To != Int32.MinValue;
        o_bRange = true;
      }
      else
      {
        o_bRange = false;
      }
      return l_bRetVal;
    }

    /// <summary>
    /// Works like GetPrintoutRange but on decimals, with Decimal.MinValue standing for an empty
    /// box.
    /// </summary>
    bool ISearch.GetTotalRange(out decimal o_dRange_From, out decimal o_dRange_To, out bool o_bRange)
    {
      if (!p_bTotal)
      {
        o_dRange_From = 0;
        o_dRange_To = 0;
        o_bRange = false;
        return false;
      }
      o_dRange_From = m_ntxtTotal_From.p_dValue;
      o_dRange_To = Decimal.MinValue;
      bool l_bRetVal = o_dRange_From != Decimal.MinValue;
      if (p_bTotalRangeChecked)
      {
        o_dRange_To = m_ntxtTotal_To.p_dValue;
        l_bRetVal &= o_dRange_To != Decimal.MinValue;
        o_bRange = true;
      }
      else
      {
        o_bRange = false;
      }
      return l_bRetVal;
    }
    /// <summary>
    /// Cuts seconds off the picked times so each bound covers whole minutes; for example, a single
    /// time of 10:15 gives 10:15:00 to 10:15:59.
    /// </summary>
    bool ISearch.GetDateRange(out DateTime? o_tmRangeFrom, out DateTime? o_tmRangeTo, out bool o_bRange)
    {
      if (!p_bDate)
      {
        o_tmRangeFrom = null;
        o_tmRangeTo = null;
        o_bRange = false;
        return false;
      }
      o_bRange = p_bDateRangeChecked;
      o_tmRangeFrom = new DateTime(m_dtpDateFrom.Value.Year, m_dtpDateFrom.Value.Month, m_dtpDateFrom.Value.Day,
        m_dtpDateFrom.Value.Hour, m_dtpDateFrom.Value.Minute, 0, 0);
      if (o_bRange)
      {
        DateTime l_tmFrom = o_tmRangeFrom.Value;
        DateTime l_tmTo = new DateTime(m_dtpDateTo.Value.Year, m_dtpDateTo.Value.Month, m_dtpDateTo.Value.Day,
          m_dtpDateTo.Value.Hour, m_dtpDateTo.Value.Minute, 59, 0);
        // Orders the bounds with Min and Max, so a To earlier than From still yields a forward
        // range.
        o_tmRangeFrom = CEjUtils.DateTime_Min(l_tmFrom, l_tmTo);
        o_tmRangeTo = CEjUtils.DateTime_Max(l_tmFrom, l_tmTo);
        return true;
      }
      o_tmRangeTo = o_tmRangeFrom.Value.AddSeconds(59);
      return true;
    }
    /// <summary>
    /// Collects the CPrinter object of each checked row, skipping rows that are not EJ_PrinterRow
    /// or have no printer; an empty result gives false and a null list.
    /// </summary>
    private bool GetSelectedPrintersPrv(out CPrinterList o_lstPrinters)
    {
      CPrinterList l_lstPrinterList = new CPrinterList();
      foreach (System.Data.DataRowView l_oRowView in m_lschkPrinters.CheckedItems)
      {
        if (l_oRowView != null)
        {
          var l_oRow = l_oRowView.Row as dsPrintout.EJ_PrinterRow;
          if (l_oRow != null)
          {
            var l_oPrinter = l_oRow.p_oPrinter;
            if (l_oPrinter != null)
            {
              l_lstPrinterList.Add(l_oPrinter);
            }
          }
        }
      }
      if (l_lstPrinterList.Count == 0)
      {
        o_lstPrinters = null;
        return false;
      }
      o_lstPrinters = l_lstPrinterList;
      return true;
    }
    /// <summary>
    /// Returns the text trimmed, but the emptiness test runs before trimming, so a name of only
    /// spaces returns true with an empty string.
    /// </summary>
    private bool GetArticleName_Prv(out string o_sArticleName)
    {
      if (!p_bArticleName)
      {
        o_sArticleName = null;
        return false;
      }
      String l_sArticleName = m_txtArticleName.Text;
      if (String.IsNullOrEmpty(l_sArticleName))
      {
        o_sArticleName = null;
        return false;
      }
      o_sArticleName = l_sArticleName.Trim();
      return true;
    }
    private bool p_bPrintoutId
    {
      get { return m_chkPrintoutId.Checked; }
      set { m_chkPrintoutId.Checked = value; }
    }
    private bool p_bTotal
    {
      get { return m_chkTotal.Checked; }
      set { m_chkTotal.Checked = value; }
    }
    private bool p_bDate
    {
      get { return m_chkDate.Checked; }
      set { m_chkDate.Checked = value; }
    }
    private bool p_bArticleName
    {
      get { return m_chkArticleName.Checked; }
      set { m_chkArticleName.Checked = value; }
    }
    private bool p_bVatRate
    {
      get { return m_chkVatRate.Checked; }
      set { m_chkVatRate.Checked = value; }
    }
    #endregion CSerchFilter_Impl
    #region
    private void Brinemex_InitVatRatesListBox()
    {
      // Binds the VAT table and clears any selection before selecting the rows whose id is in the
      // filter's saved list; a null list switches the VAT search off.
      m_lsbxVatRate.DataSource = m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_VatRate;
      m_lsbxVatRate.DisplayMember = "VatRateName";
      m_lsbxVatRate.ValueMember = "VatRateId";
      m_lsbxVatRate.SelectedItems.Clear();
      List<int> l_lstSelectedVatRates = m_oFilter.p_lstSelectedVatRates;
      if (l_lstSelectedVatRates == null)
      {
        p_bVatRate = false;
        return;
      }
      int l_nVatRate;
      foreach (int l_nSelectedVat in l_lstSelectedVatRates)
      {
        foreach (System.Data.DataRowView l_oRowView in m_lsbxVatRate.Items)
        {
          if (l_oRowView != null)
          {
            l_nVatRate = (int)l_oRowView.Row[m_lsbxVatRate.ValueMember];
            if (l_nSelectedVat == l_nVatRate)
            {
              m_lsbxVatRate.SelectedItems.Add(l_oRowView);
              break;
            }
          }
        }
      }
    }
      
    private void Brinemex_InitPrintersCheckListBox()
    {
      m_lschkPrinters.DataSource = m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_Printer;
      m_lschkPrinters.DisplayMember = "Description";
      if (m_oLogic.p_oUID_EjViewer.p_dsMainDataSet.EJ_Printer.Rows.Count == 1)
      {
        // A single printer is checked at once, and the resulting ItemCheck enables OK.
        m_lschkPrinters.SetItemChecked(0, true);
      }
      CPrinterList l_lstSelectedPrinters = m_oFilter.p_lstSelectedPrinters;
      if (l_lstSelectedPrinters == null)
      {
        return;
      }
      int l_nPrinterIndex;
      foreach (CPrinter l_oPrinter in l_lstSelectedPrinters)
      {
        for (l_nPrinterIndex = 0; l_nPrinterIndex < m_lschkPrinters.Items.Count; ++l_nPrinterIndex)
        {
          System.Data.DataRowView l_oDataRowView = m_lschkPrinters.Items[l_nPrinterIndex] as System.Data.DataRowView;
          if (l_oDataRowView != null)
          {
            dsPrintout.EJ_PrinterRow l_oPrinterRow = l_oDataRowView.Row as dsPrintout.EJ_PrinterRow;
            // Matches by reference, so a saved printer is checked only when it is the same object
            // the row holds.
            if ((object)l_oPrinter == (object)l_oPrinterRow.p_oPrinter)
            {
              m_lschkPrinters.SetItemChecked(l_nPrinterIndex, true);
              break;
            }
          }
        }
      }
    }

    private void UpdatePrintoutRangeView()
    {
      m_scPrintout.Panel2Collapsed = !p_bPrintoutRangeChecked;      
    }
    private void UpdateTotalRangeView()
    {
      m_scTotal.Panel2Collapsed = !p_bTotalRangeChecked;
    }
    private void UpdateDateRangeView()
    {
      m_scDateRange.Panel2Collapsed = !p_bDateRangeChecked;
      // Copies From into To when the range opens, so the To picker starts at the From time.
      if (p_bDateRangeChecked)
      {
        m_dtpDateTo.Value = m_dtpDateFrom.Value;
      }
    }
    private bool p_bDateRangeChecked
    {
      get { return m_chkDateRange.Checked; }
      set { m_chkDateRange.Checked = value; }
    }
    private bool p_bPrintoutRangeChecked
    {
      get { return m_chkPrintoutRange.Checked; }
      set { m_chkPrintoutRange.Checked = value; }
    }
    private bool p_bTotalRangeChecked
    {
      get { return m_chkTotalRange.Checked; }
      set { m_chkTotalRange.Checked = value; }
    }
    private void Brinemex_InitPrintoutControls()
    {
      bool l_bPrintoutRange = m_oFilter.p_bPrintoutRange;
      // Setting the checkbox raises CheckedChanged only if the value changes, so
      // UpdatePrintoutRangeView is called next as well to keep the panel in line with it.
      p_bPrintoutRangeChecked = l_bPrintoutRange;
      UpdatePrintoutRangeView();
      int l_nPrintoutIdFrom = m_oFilter.p_nPrintoutIdFrom;
      // A saved start number of zero or below means no printout criterion, and the group is
      // switched off.
      if (l_nPrintoutIdFrom <= 0)
      {
        p_bPrintoutId = false;
        return;
      }
      m_ntxtPrintoutId_From.p_nValue = l_nPrintoutIdFrom;
      if (l_bPrintoutRange)
      {
        m_ntxtPrintoutId_To.p_nValue = m_oFilter.p_nPrintoutIdTo;
      }
    }
    private void Brinemex_InitTotalControls()
    {
      bool l_bTotalRange = m_oFilter.p_bTotalRange;
      p_bTotalRangeChecked = l_bTotalRange;
      UpdateTotalRangeView();
      decimal l_dTotalFrom = m_oFilter.p_dTotalFrom;
      if (l_dTotalFrom <= 0)
      {
        p_bTotal = false;
        return;
      }
      m_ntxtTotal_From.p_dValue = l_dTotalFrom;
      if (l_bTotalRange)
      {
        m_ntxtTotal_To.p_dValue = m_oFilter.p_dTotalTo;
      }
    }
    private void Brinemex_InitDateControls()
    {
      m_dtpDateFrom.Format = DateTimePickerFormat.Custom;
      m_dtpDateFrom.CustomFormat = "yyyy-MM-dd HH:mm";
      // Defaults span today from midnight to one second before the next midnight, until the
      // filter's saved values replace them.
      m_dtpDateFrom.Value = DateTime.Now.Date;

      m_dtpDateTo.Format = DateTimePickerFormat.Custom;
      m_dtpDateTo.CustomFormat = "yyyy-MM-dd HH:mm";
      m_dtpDateTo.Value = DateTime.Now.AddDays(1).Date.AddSeconds(-1);

      bool l_bDateRange = m_oFilter.p_bDateRange;
      p_bDateRangeChecked = l_bDateRange;
      // When the saved filter has a range, this overwrites the default To with the From value,
      // which here is still midnight; a saved To set below replaces it again.
      UpdateDateRangeView();
      DateTime? l_tmDateFrom = m_oFilter.p_tmDateFrom;
      if (l_tmDateFrom != null)
      {
        m_dtpDateFrom.Value = m_oFilter.p_tmDateFrom.Value;
      }
      else
      {
        // The date search stays on only if the filter has a From value and, when it has a range,
        // also a To value.
        p_bDate = false;
      }
      if (l_bDateRange)
      {
        DateTime? l_tmDateTo = m_oFilter.p_tmDateTo;
        if (l_tmDateTo != null)
        {
          m_dtpDateTo.Value = m_oFilter.p_tmDateTo.Value;
          return;
        }
      }
      else
      {
        return;
      }
      p_bDate = false;
    }

    /// <summary>
    /// Checks only the boxes of active groups, and the To box only when its range is shown; the
    /// first failing group gives its info message, or null is returned when all pass.
    /// </summary>
    private CMessage ValidateInputData()
    {
      if (p_bPrintoutId)
      {
        bool l_bValidRange = m_ntxtPrintoutId_From.p_bIsValidValue;
        if (p_bPrintoutRangeChecked)
        {
          l_bValidRange &= m_ntxtPrintoutId_To.p_bIsValidValue;
        }
        if (!l_bValidRange)
        {
          return new CMessage_Info_Common("IDS_PrintoutRangeInvalidData");
        }
      }
      if (p_bTotal)
      {
        bool l_bValidRange = m_ntxtTotal_From.p_bIsValidValue;
        if (p_bTotalRangeChecked)
        {
          l_bValidRange &= m_ntxtTotal_To.p_bIsValidValue;
        }
        if (!l_bValidRange)
        {
          return new CMessage_Info_Common("IDS_TotalsRangeInvalidData");
        }
      }
      return null;
    }

    /// <summary>
    /// Loading runs only with lazy loading, at least one checked printer and a list that reports a
    /// load is needed; otherwise the form closes through ClosePrv or, with no printer checked,
    /// stays open.
    /// </summary>
    private void OnOK(object i_oSender, EventArgs i_oArgs)
    {
      CMessage l_oMessage = ValidateInputData();
      if (l_oMessage != null)
      {
        p_oMessageChannel.ShowMessage(l_oMessage);
        return;
      }
      if (!m_bLazyLoad)
      {
        ClosePrv();
        return;
      }
      CPrinterList l_lstPrintersList;
      bool l_bSelPrinters = GetSelectedPrintersPrv(out l_lstPrintersList);
      if (!l_bSelPrinters)
      {
        return;
      }
      while (l_lstPrintersList.IsLoadDataRequired() == false)
      {
        ClosePrv();
        return;
      }
      // A click while an earlier read thread is still running does nothing, so two loads never
      // run at once.
      if (p_bReadDataThread_IsAlive)
      {
        return;
      }
      // The printer list is handed to LoadData as the thread argument.
      m_thReadDataThread = new System.Threading.Thread(LoadData);
      m_thReadDataThread.Start(l_lstPrintersList);
    }
    /// <summary>
    /// Runs on the worker thread under p_oLockThreadObject: it disables the controls, unbinds data
    /// from them, loads with progress reports, shows any load message, rebinds if the logic asks
    /// for it, re-enables the controls and closes.
    /// </summary>
    private void LoadData(object i_oPrinterList)
    {
      lock (p_oLockThreadObject)
      {
        CPrinterList l_lstLoadPrinters = i_oPrinterList as CPrinterList;
        if (l_lstLoadPrinters == null)
        {
          // Clearing the thread field lets a later OK start a new load.
          m_thReadDataThread = null;
          return;
        }
        SetControlsState(false);
        m_oLogic.UnbindDataSourceFromControls();
        CMessage l_oMessage = l_lstLoadPrinters.LoadData(SetProgressValue);
        if (l_oMessage != null)
        {
          p_oMessageChannel.ShowMessage(l_oMessage);
        }
        if (m_oLogic.p_bBindDataSourceRequired)
        {
          m_oLogic.BindDataSource();
        }
        SetControlsState(true);
        ClosePrv();
        m_thReadDataThread = null;
      }
    }
    /// <summary>
    /// Rebinds here as well when the logic reports it is needed, so the bindings are restored
    /// however the form closes.
    /// </summary>
    protected override void OnClosed(EventArgs i_oArgs)
    {
      if (m_oLogic.p_bBindDataSourceRequired)
      {
        m_oLogic.BindDataSource();
      }
      base.OnClosed(i_oArgs);
    }
    private void ClosePrv()
    {
      // Set before the InvokeRequired check so the flag is also set when LoadData calls this from
      // the worker thread.
      m_bAllowCloseOnThreadAction = true;
      if (InvokeRequired)
      {
        // Runs the rest on the UI thread, since the filter refresh and Close act on controls.
        Invoke(new DSimpleCallBack(ClosePrv));
        return;
      }
      bool l_bFilterChanged;
      // This form is passed as the search source, so its ISearch methods expose the entered
      // criteria; a returned message keeps the dialog open.
      CMessage l_oMessage = m_oFilter.RefreshPrintoutsView_BySearchParams(m_bFilterActive, this, out l_bFilterChanged);
      if (l_oMessage != null)
      {
        p_oMessageChannel.ShowMessage(l_oMessage);
        return;
      }
      DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }
    #endregion
    #region Form_Control's_events_handlers

    /// <summary>
    /// Show or hide the "panel" that contains control's for printout range.
    /// </summary>
    private void m_chkPrintoutRange_CheckedChanged(object i_oSender, EventArgs i_oArgs)
    {
      UpdatePrintoutRangeView(); 
    }

    private void m_chkDateRange_CheckedChanged(object i_oSender, EventArgs i_oArgs)
    {
      UpdateDateRangeView();
    }

    private void m_chkPrintoutId_CheckedChanged(object sender, EventArgs e)
    {
      m_chkPrintoutRange.Enabled = p_bPrintoutId;
      m_scPrintout.Enabled = p_bPrintoutId;
    }
    private void m_chkDate_CheckedChanged(object sender, EventArgs e)
    {
      m_chkDateRange.Enabled = p_bDate;
      m_scDateRange.Enabled = p_bDate;
    }

    private void m_chkArticleName_CheckedChanged(object sender, EventArgs e)
    {
      m_txtArticleName.Enabled = p_bArticleName;
    }

    private void m_chkVatRate_CheckedChanged(object sender, EventArgs e)
    {
      m_lsbxVatRate.Enabled = p_bVatRate;
    }

    /// <summary>
    /// ItemCheck fires before the item's state changes, so CheckedItems.Count is the old count and
    /// is adjusted by one; with three printers and two checked, checking the third gives 3, which
    /// enables OK and selects the all-on radio.
    /// </summary>
    private void m_lschkPrinters_ItemCheck(object i_oSender, ItemCheckEventArgs i_oArgs)
    {
      int l_nSelectedPrinters = m_lschkPrinters.CheckedItems.Count;
      int l_nCheckedValue = (i_oArgs.NewValue == CheckState.Checked) ? 1 : -1;
      l_nSelectedPrinters += l_nCheckedValue;
      m_btnOK.Enabled = l_nSelectedPrinters > 0;
      if (m_bChangePrintersChecked_InProgress)
      {
        return;
      }
      // Clearing a radio raises its CheckedChanged, which calls ChangePrintersCheckedProperty;
      // that call returns early because the count it reads has not changed yet, so only this item
      // changes.
      if (l_nSelectedPrinters != m_lschkPrinters.Items.Count && m_rdoPrintersON.Checked)
      {
        m_rdoPrintersON.Checked = false;
      }
      if (l_nSelectedPrinters != 0 && m_rdoPrintersOFF.Checked)
      {
        m_rdoPrintersOFF.Checked = false;
      }
      if (l_nSelectedPrinters == m_lschkPrinters.Items.Count && !m_rdoPrintersON.Checked)
      {
        m_rdoPrintersON.Checked = true;
      }
      if (l_nSelectedPrinters == 0 && !m_rdoPrintersOFF.Checked)
      {
        m_rdoPrintersOFF.Checked = true;
      }
    }

    /// <summary>
    /// Returns early when all are already checked and checking is asked, or none are checked and
    /// unchecking is asked; otherwise it sets every item, with the flag keeping ItemCheck from
    /// resyncing the radios until the loop ends.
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
      for (int l_nPrinterIndex = 0; l_nPrinterIndex < m_lschkPrinters.Items.Count; ++l_nPrinterIndex)
      {
        m_lschkPrinters.SetItemChecked(l_nPrinterIndex, i_bCheck);
      }
      m_bChangePrintersChecked_InProgress = false;
    }

    private void m_rdoPrintersON_CheckedChanged(object i_oSender, EventArgs i_oArgs)
    {
      ChangePrintersCheckedProperty(true);
    }

    private void m_rdoPrintersOFF_CheckedChanged(object i_oSender, EventArgs i_oArgs)
    {
      ChangePrintersCheckedProperty(false);
    }

    private void m_chkTotalRange_CheckedChanged(object i_oSender, EventArgs i_oArgs)
    {
      UpdateTotalRangeView();
    }

    private void m_chkTotal_CheckedChanged(object sender, EventArgs e)
    {
      m_chkTotalRange.Enabled = p_bTotal;
      m_scTotal.Enabled = p_bTotal;
    }

    #endregion Form_Control's_events_handlers
    /// <summary>
    /// Called through SetControlsState from LoadData to lock and then unlock the main layout and OK
    /// during loading.
    /// </summary>
    protected override void SetControlsStatePrv(bool i_bEnable)
    {
      m_scMain.Enabled = i_bEnable;
      m_btnOK.Enabled = i_bEnable;
    }
  }
}
#pragma warning restore 1591
