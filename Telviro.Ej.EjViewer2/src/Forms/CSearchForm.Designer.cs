namespace Telviro.Ej.EjViewer2.Forms
{
  partial class CSearchForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_dtpDateTo = new System.Windows.Forms.DateTimePicker();
      this.m_dtpDateFrom = new System.Windows.Forms.DateTimePicker();
      this.m_gbSearchParams = new System.Windows.Forms.GroupBox();
      this.m_scSearchParams = new System.Windows.Forms.SplitContainer();
      this.m_scPrinters = new System.Windows.Forms.SplitContainer();
      this.m_lschkPrinters = new System.Windows.Forms.CheckedListBox();
      this.m_rdoPrintersON = new System.Windows.Forms.RadioButton();
      this.m_rdoPrintersOFF = new System.Windows.Forms.RadioButton();
      this.m_gbxTotal = new System.Windows.Forms.GroupBox();
      this.m_chkTotal = new System.Windows.Forms.CheckBox();
      this.m_scTotal = new System.Windows.Forms.SplitContainer();
      this.m_ntxtTotal_From = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
      this.m_ntxtTotal_To = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
      this.label1 = new System.Windows.Forms.Label();
      this.m_chkTotalRange = new System.Windows.Forms.CheckBox();
      this.m_gbVatRate = new System.Windows.Forms.GroupBox();
      this.m_chkVatRate = new System.Windows.Forms.CheckBox();
      this.m_lblVatRate = new System.Windows.Forms.Label();
      this.m_lsbxVatRate = new System.Windows.Forms.ListBox();
      this.m_gbArticleName = new System.Windows.Forms.GroupBox();
      this.m_chkArticleName = new System.Windows.Forms.CheckBox();
      this.m_txtArticleName = new System.Windows.Forms.TextBox();
      this.m_lblArticleName = new System.Windows.Forms.Label();
      this.m_gbDate = new System.Windows.Forms.GroupBox();
      this.m_chkDate = new System.Windows.Forms.CheckBox();
      this.m_chkDateRange = new System.Windows.Forms.CheckBox();
      this.m_scDateRange = new System.Windows.Forms.SplitContainer();
      this.m_lblDateSep = new System.Windows.Forms.Label();
      this.m_gbPrintoutId = new System.Windows.Forms.GroupBox();
      this.m_chkPrintoutId = new System.Windows.Forms.CheckBox();
      this.m_scPrintout = new System.Windows.Forms.SplitContainer();
      this.m_ntxtPrintoutId_From = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
      this.m_ntxtPrintoutId_To = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
      this.m_lblPrintoutSep = new System.Windows.Forms.Label();
      this.m_chkPrintoutRange = new System.Windows.Forms.CheckBox();
      this.m_btnOK = new System.Windows.Forms.Button();
      this.m_scMain = new System.Windows.Forms.SplitContainer();
      this.m_gbSearchParams.SuspendLayout();
      this.m_scSearchParams.Panel1.SuspendLayout();
      this.m_scSearchParams.Panel2.SuspendLayout();
      this.m_scSearchParams.SuspendLayout();
      this.m_scPrinters.Panel1.SuspendLayout();
      this.m_scPrinters.Panel2.SuspendLayout();
      this.m_scPrinters.SuspendLayout();
      this.m_gbxTotal.SuspendLayout();
      this.m_scTotal.Panel1.SuspendLayout();
      this.m_scTotal.Panel2.SuspendLayout();
      this.m_scTotal.SuspendLayout();
      this.m_gbVatRate.SuspendLayout();
      this.m_gbArticleName.SuspendLayout();
      this.m_gbDate.SuspendLayout();
      this.m_scDateRange.Panel1.SuspendLayout();
      this.m_scDateRange.Panel2.SuspendLayout();
      this.m_scDateRange.SuspendLayout();
      this.m_gbPrintoutId.SuspendLayout();
      this.m_scPrintout.Panel1.SuspendLayout();
      this.m_scPrintout.Panel2.SuspendLayout();
      this.m_scPrintout.SuspendLayout();
      this.m_scMain.Panel1.SuspendLayout();
      this.m_scMain.Panel2.SuspendLayout();
      this.m_scMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_dtpDateTo
      // 
      this.m_dtpDateTo.Location = new System.Drawing.Point(20, 10);
      this.m_dtpDateTo.Name = "m_dtpDateTo";
      this.m_dtpDateTo.Size = new System.Drawing.Size(135, 20);
      this.m_dtpDateTo.TabIndex = 0;
      // 
      // m_dtpDateFrom
      // 
      this.m_dtpDateFrom.Location = new System.Drawing.Point(6, 10);
      this.m_dtpDateFrom.Name = "m_dtpDateFrom";
      this.m_dtpDateFrom.Size = new System.Drawing.Size(135, 20);
      this.m_dtpDateFrom.TabIndex = 0;
      // 
      // m_gbSearchParams
      // 
      this.m_gbSearchParams.Controls.Add(this.m_scSearchParams);
      this.m_gbSearchParams.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_gbSearchParams.Location = new System.Drawing.Point(5, 5);
      this.m_gbSearchParams.Name = "m_gbSearchParams";
      this.m_gbSearchParams.Size = new System.Drawing.Size(767, 527);
      this.m_gbSearchParams.TabIndex = 0;
      this.m_gbSearchParams.TabStop = false;
      this.m_gbSearchParams.Text = "Szukaj";
      // 
      // m_scSearchParams
      // 
      this.m_scSearchParams.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_scSearchParams.IsSplitterFixed = true;
      this.m_scSearchParams.Location = new System.Drawing.Point(3, 16);
      this.m_scSearchParams.Name = "m_scSearchParams";
      // 
      // m_scSearchParams.Panel1
      // 
      this.m_scSearchParams.Panel1.Controls.Add(this.m_scPrinters);
      // 
      // m_scSearchParams.Panel2
      // 
      this.m_scSearchParams.Panel2.Controls.Add(this.m_gbxTotal);
      this.m_scSearchParams.Panel2.Controls.Add(this.m_gbVatRate);
      this.m_scSearchParams.Panel2.Controls.Add(this.m_gbArticleName);
      this.m_scSearchParams.Panel2.Controls.Add(this.m_gbDate);
      this.m_scSearchParams.Panel2.Controls.Add(this.m_gbPrintoutId);
      this.m_scSearchParams.Size = new System.Drawing.Size(761, 508);
      this.m_scSearchParams.SplitterDistance = 325;
      this.m_scSearchParams.TabIndex = 22;
      // 
      // m_scPrinters
      // 
      this.m_scPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_scPrinters.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.m_scPrinters.IsSplitterFixed = true;
      this.m_scPrinters.Location = new System.Drawing.Point(0, 0);
      this.m_scPrinters.Name = "m_scPrinters";
      this.m_scPrinters.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // m_scPrinters.Panel1
      // 
      this.m_scPrinters.Panel1.Controls.Add(this.m_lschkPrinters);
      // 
      // m_scPrinters.Panel2
      // 
      this.m_scPrinters.Panel2.Controls.Add(this.m_rdoPrintersON);
      this.m_scPrinters.Panel2.Controls.Add(this.m_rdoPrintersOFF);
      this.m_scPrinters.Size = new System.Drawing.Size(325, 508);
      this.m_scPrinters.SplitterDistance = 479;
      this.m_scPrinters.TabIndex = 23;
      // 
      // m_lschkPrinters
      // 
      this.m_lschkPrinters.CheckOnClick = true;
      this.m_lschkPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_lschkPrinters.FormattingEnabled = true;
      this.m_lschkPrinters.Location = new System.Drawing.Point(0, 0);
      this.m_lschkPrinters.Name = "m_lschkPrinters";
      this.m_lschkPrinters.Size = new System.Drawing.Size(325, 469);
      this.m_lschkPrinters.TabIndex = 0;
      this.m_lschkPrinters.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_lschkPrinters_ItemCheck);
      // 
      // m_rdoPrintersON
      // 
      this.m_rdoPrintersON.AutoSize = true;
      this.m_rdoPrintersON.Location = new System.Drawing.Point(4, 5);
      this.m_rdoPrintersON.Name = "m_rdoPrintersON";
      this.m_rdoPrintersON.Size = new System.Drawing.Size(105, 17);
      this.m_rdoPrintersON.TabIndex = 0;
      this.m_rdoPrintersON.TabStop = true;
      this.m_rdoPrintersON.Text = "Włącz wszystkie";
      this.m_rdoPrintersON.UseVisualStyleBackColor = true;
      this.m_rdoPrintersON.CheckedChanged += new System.EventHandler(this.m_rdoPrintersON_CheckedChanged);
      // 
      // m_rdoPrintersOFF
      // 
      this.m_rdoPrintersOFF.AutoSize = true;
      this.m_rdoPrintersOFF.Location = new System.Drawing.Point(115, 5);
      this.m_rdoPrintersOFF.Name = "m_rdoPrintersOFF";
      this.m_rdoPrintersOFF.Size = new System.Drawing.Size(110, 17);
      this.m_rdoPrintersOFF.TabIndex = 1;
      this.m_rdoPrintersOFF.TabStop = true;
      this.m_rdoPrintersOFF.Text = "Wyłącz wszystkie";
      this.m_rdoPrintersOFF.UseVisualStyleBackColor = true;
      this.m_rdoPrintersOFF.CheckedChanged += new System.EventHandler(this.m_rdoPrintersOFF_CheckedChanged);
      // 
      // m_gbxTotal
      // 
      this.m_gbxTotal.Controls.Add(this.m_chkTotal);
      this.m_gbxTotal.Controls.Add(this.m_scTotal);
      this.m_gbxTotal.Controls.Add(this.m_chkTotalRange);
      this.m_gbxTotal.Location = new System.Drawing.Point(19, 281);
      this.m_gbxTotal.Name = "m_gbxTotal";
      this.m_gbxTotal.Size = new System.Drawing.Size(387, 89);
      this.m_gbxTotal.TabIndex = 3;
      this.m_gbxTotal.TabStop = false;
      // 
      // m_chkTotal
      // 
      this.m_chkTotal.AutoSize = true;
      this.m_chkTotal.Checked = true;
      this.m_chkTotal.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkTotal.Location = new System.Drawing.Point(10, 19);
      this.m_chkTotal.Name = "m_chkTotal";
      this.m_chkTotal.Size = new System.Drawing.Size(163, 17);
      this.m_chkTotal.TabIndex = 0;
      this.m_chkTotal.Text = "Szukaj po wartości transakcji";
      this.m_chkTotal.UseVisualStyleBackColor = true;
      this.m_chkTotal.CheckedChanged += new System.EventHandler(this.m_chkTotal_CheckedChanged);
      // 
      // m_scTotal
      // 
      this.m_scTotal.IsSplitterFixed = true;
      this.m_scTotal.Location = new System.Drawing.Point(8, 42);
      this.m_scTotal.Name = "m_scTotal";
      // 
      // m_scTotal.Panel1
      // 
      this.m_scTotal.Panel1.Controls.Add(this.m_ntxtTotal_From);
      // 
      // m_scTotal.Panel2
      // 
      this.m_scTotal.Panel2.Controls.Add(this.m_ntxtTotal_To);
      this.m_scTotal.Panel2.Controls.Add(this.label1);
      this.m_scTotal.Size = new System.Drawing.Size(238, 40);
      this.m_scTotal.SplitterDistance = 105;
      this.m_scTotal.TabIndex = 2;
      // 
      // m_ntxtTotal_From
      // 
      this.m_ntxtTotal_From.Location = new System.Drawing.Point(5, 10);
      this.m_ntxtTotal_From.Name = "m_ntxtTotal_From";
      this.m_ntxtTotal_From.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.m_ntxtTotal_From.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eDecimal;
      this.m_ntxtTotal_From.p_nDecimalPrecision = 2;
      this.m_ntxtTotal_From.p_nValue = -2147483648;
      this.m_ntxtTotal_From.Size = new System.Drawing.Size(95, 20);
      this.m_ntxtTotal_From.TabIndex = 0;
      // 
      // m_ntxtTotal_To
      // 
      this.m_ntxtTotal_To.Location = new System.Drawing.Point(19, 10);
      this.m_ntxtTotal_To.Name = "m_ntxtTotal_To";
      this.m_ntxtTotal_To.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.m_ntxtTotal_To.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eDecimal;
      this.m_ntxtTotal_To.p_nDecimalPrecision = 0;
      this.m_ntxtTotal_To.p_nValue = -2147483648;
      this.m_ntxtTotal_To.Size = new System.Drawing.Size(95, 20);
      this.m_ntxtTotal_To.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(10, 13);
      this.label1.TabIndex = 8;
      this.label1.Text = "-";
      // 
      // m_chkTotalRange
      // 
      this.m_chkTotalRange.AutoSize = true;
      this.m_chkTotalRange.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_chkTotalRange.Location = new System.Drawing.Point(187, 19);
      this.m_chkTotalRange.Name = "m_chkTotalRange";
      this.m_chkTotalRange.Size = new System.Drawing.Size(59, 17);
      this.m_chkTotalRange.TabIndex = 1;
      this.m_chkTotalRange.Text = "Zakres";
      this.m_chkTotalRange.UseVisualStyleBackColor = true;
      this.m_chkTotalRange.CheckedChanged += new System.EventHandler(this.m_chkTotalRange_CheckedChanged);
      // 
      // m_gbVatRate
      // 
      this.m_gbVatRate.Controls.Add(this.m_chkVatRate);
      this.m_gbVatRate.Controls.Add(this.m_lblVatRate);
      this.m_gbVatRate.Controls.Add(this.m_lsbxVatRate);
      this.m_gbVatRate.Location = new System.Drawing.Point(19, 377);
      this.m_gbVatRate.Name = "m_gbVatRate";
      this.m_gbVatRate.Size = new System.Drawing.Size(387, 123);
      this.m_gbVatRate.TabIndex = 4;
      this.m_gbVatRate.TabStop = false;
      // 
      // m_chkVatRate
      // 
      this.m_chkVatRate.AutoSize = true;
      this.m_chkVatRate.Checked = true;
      this.m_chkVatRate.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkVatRate.Location = new System.Drawing.Point(10, 19);
      this.m_chkVatRate.Name = "m_chkVatRate";
      this.m_chkVatRate.Size = new System.Drawing.Size(132, 17);
      this.m_chkVatRate.TabIndex = 0;
      this.m_chkVatRate.Text = "Szukaj wg stawki VAT";
      this.m_chkVatRate.UseVisualStyleBackColor = true;
      this.m_chkVatRate.CheckedChanged += new System.EventHandler(this.m_chkVatRate_CheckedChanged);
      // 
      // m_lblVatRate
      // 
      this.m_lblVatRate.AutoSize = true;
      this.m_lblVatRate.Location = new System.Drawing.Point(11, 48);
      this.m_lblVatRate.Name = "m_lblVatRate";
      this.m_lblVatRate.Size = new System.Drawing.Size(70, 13);
      this.m_lblVatRate.TabIndex = 1;
      this.m_lblVatRate.Text = "Stawka VAT:";
      // 
      // m_lsbxVatRate
      // 
      this.m_lsbxVatRate.FormattingEnabled = true;
      this.m_lsbxVatRate.Location = new System.Drawing.Point(101, 48);
      this.m_lsbxVatRate.Name = "m_lsbxVatRate";
      this.m_lsbxVatRate.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.m_lsbxVatRate.Size = new System.Drawing.Size(120, 69);
      this.m_lsbxVatRate.TabIndex = 2;
      // 
      // m_gbArticleName
      // 
      this.m_gbArticleName.Controls.Add(this.m_chkArticleName);
      this.m_gbArticleName.Controls.Add(this.m_txtArticleName);
      this.m_gbArticleName.Controls.Add(this.m_lblArticleName);
      this.m_gbArticleName.Location = new System.Drawing.Point(19, 202);
      this.m_gbArticleName.Name = "m_gbArticleName";
      this.m_gbArticleName.Size = new System.Drawing.Size(387, 72);
      this.m_gbArticleName.TabIndex = 2;
      this.m_gbArticleName.TabStop = false;
      // 
      // m_chkArticleName
      // 
      this.m_chkArticleName.AutoSize = true;
      this.m_chkArticleName.Checked = true;
      this.m_chkArticleName.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkArticleName.Location = new System.Drawing.Point(10, 17);
      this.m_chkArticleName.Name = "m_chkArticleName";
      this.m_chkArticleName.Size = new System.Drawing.Size(144, 17);
      this.m_chkArticleName.TabIndex = 0;
      this.m_chkArticleName.Text = "Szukaj po nazwie towaru";
      this.m_chkArticleName.UseVisualStyleBackColor = true;
      this.m_chkArticleName.CheckedChanged += new System.EventHandler(this.m_chkArticleName_CheckedChanged);
      // 
      // m_txtArticleName
      // 
      this.m_txtArticleName.Location = new System.Drawing.Point(97, 40);
      this.m_txtArticleName.Name = "m_txtArticleName";
      this.m_txtArticleName.Size = new System.Drawing.Size(195, 20);
      this.m_txtArticleName.TabIndex = 2;
      // 
      // m_lblArticleName
      // 
      this.m_lblArticleName.AutoSize = true;
      this.m_lblArticleName.Location = new System.Drawing.Point(13, 43);
      this.m_lblArticleName.Name = "m_lblArticleName";
      this.m_lblArticleName.Size = new System.Drawing.Size(78, 13);
      this.m_lblArticleName.TabIndex = 1;
      this.m_lblArticleName.Text = "Nazwa towaru:";
      // 
      // m_gbDate
      // 
      this.m_gbDate.Controls.Add(this.m_chkDate);
      this.m_gbDate.Controls.Add(this.m_chkDateRange);
      this.m_gbDate.Controls.Add(this.m_scDateRange);
      this.m_gbDate.Location = new System.Drawing.Point(19, 108);
      this.m_gbDate.Name = "m_gbDate";
      this.m_gbDate.Size = new System.Drawing.Size(387, 87);
      this.m_gbDate.TabIndex = 1;
      this.m_gbDate.TabStop = false;
      // 
      // m_chkDate
      // 
      this.m_chkDate.AutoSize = true;
      this.m_chkDate.Checked = true;
      this.m_chkDate.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkDate.Location = new System.Drawing.Point(10, 19);
      this.m_chkDate.Name = "m_chkDate";
      this.m_chkDate.Size = new System.Drawing.Size(102, 17);
      this.m_chkDate.TabIndex = 0;
      this.m_chkDate.Text = "Szukaj po dacie";
      this.m_chkDate.UseVisualStyleBackColor = true;
      this.m_chkDate.CheckedChanged += new System.EventHandler(this.m_chkDate_CheckedChanged);
      // 
      // m_chkDateRange
      // 
      this.m_chkDateRange.AutoSize = true;
      this.m_chkDateRange.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_chkDateRange.Location = new System.Drawing.Point(162, 19);
      this.m_chkDateRange.Name = "m_chkDateRange";
      this.m_chkDateRange.Size = new System.Drawing.Size(59, 17);
      this.m_chkDateRange.TabIndex = 1;
      this.m_chkDateRange.Text = "Zakres";
      this.m_chkDateRange.UseVisualStyleBackColor = true;
      this.m_chkDateRange.CheckedChanged += new System.EventHandler(this.m_chkDateRange_CheckedChanged);
      // 
      // m_scDateRange
      // 
      this.m_scDateRange.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.m_scDateRange.IsSplitterFixed = true;
      this.m_scDateRange.Location = new System.Drawing.Point(8, 40);
      this.m_scDateRange.Name = "m_scDateRange";
      // 
      // m_scDateRange.Panel1
      // 
      this.m_scDateRange.Panel1.Controls.Add(this.m_dtpDateFrom);
      // 
      // m_scDateRange.Panel2
      // 
      this.m_scDateRange.Panel2.Controls.Add(this.m_dtpDateTo);
      this.m_scDateRange.Panel2.Controls.Add(this.m_lblDateSep);
      this.m_scDateRange.Size = new System.Drawing.Size(315, 40);
      this.m_scDateRange.SplitterDistance = 148;
      this.m_scDateRange.TabIndex = 2;
      // 
      // m_lblDateSep
      // 
      this.m_lblDateSep.AutoSize = true;
      this.m_lblDateSep.Location = new System.Drawing.Point(4, 14);
      this.m_lblDateSep.Name = "m_lblDateSep";
      this.m_lblDateSep.Size = new System.Drawing.Size(10, 13);
      this.m_lblDateSep.TabIndex = 8;
      this.m_lblDateSep.Text = "-";
      // 
      // m_gbPrintoutId
      // 
      this.m_gbPrintoutId.Controls.Add(this.m_chkPrintoutId);
      this.m_gbPrintoutId.Controls.Add(this.m_scPrintout);
      this.m_gbPrintoutId.Controls.Add(this.m_chkPrintoutRange);
      this.m_gbPrintoutId.Location = new System.Drawing.Point(19, 12);
      this.m_gbPrintoutId.Name = "m_gbPrintoutId";
      this.m_gbPrintoutId.Size = new System.Drawing.Size(387, 89);
      this.m_gbPrintoutId.TabIndex = 0;
      this.m_gbPrintoutId.TabStop = false;
      // 
      // m_chkPrintoutId
      // 
      this.m_chkPrintoutId.AutoSize = true;
      this.m_chkPrintoutId.Checked = true;
      this.m_chkPrintoutId.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_chkPrintoutId.Location = new System.Drawing.Point(10, 19);
      this.m_chkPrintoutId.Name = "m_chkPrintoutId";
      this.m_chkPrintoutId.Size = new System.Drawing.Size(116, 17);
      this.m_chkPrintoutId.TabIndex = 0;
      this.m_chkPrintoutId.Text = "Szukaj po numerze";
      this.m_chkPrintoutId.UseVisualStyleBackColor = true;
      this.m_chkPrintoutId.CheckedChanged += new System.EventHandler(this.m_chkPrintoutId_CheckedChanged);
      // 
      // m_scPrintout
      // 
      this.m_scPrintout.IsSplitterFixed = true;
      this.m_scPrintout.Location = new System.Drawing.Point(8, 42);
      this.m_scPrintout.Name = "m_scPrintout";
      // 
      // m_scPrintout.Panel1
      // 
      this.m_scPrintout.Panel1.Controls.Add(this.m_ntxtPrintoutId_From);
      // 
      // m_scPrintout.Panel2
      // 
      this.m_scPrintout.Panel2.Controls.Add(this.m_ntxtPrintoutId_To);
      this.m_scPrintout.Panel2.Controls.Add(this.m_lblPrintoutSep);
      this.m_scPrintout.Size = new System.Drawing.Size(238, 40);
      this.m_scPrintout.SplitterDistance = 105;
      this.m_scPrintout.TabIndex = 2;
      // 
      // m_ntxtPrintoutId_From
      // 
      this.m_ntxtPrintoutId_From.Location = new System.Drawing.Point(5, 10);
      this.m_ntxtPrintoutId_From.Name = "m_ntxtPrintoutId_From";
      this.m_ntxtPrintoutId_From.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.m_ntxtPrintoutId_From.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eInteger;
      this.m_ntxtPrintoutId_From.p_nDecimalPrecision = 0;
      this.m_ntxtPrintoutId_From.p_nValue = -2147483648;
      this.m_ntxtPrintoutId_From.Size = new System.Drawing.Size(95, 20);
      this.m_ntxtPrintoutId_From.TabIndex = 0;
      // 
      // m_ntxtPrintoutId_To
      // 
      this.m_ntxtPrintoutId_To.Location = new System.Drawing.Point(19, 10);
      this.m_ntxtPrintoutId_To.Name = "m_ntxtPrintoutId_To";
      this.m_ntxtPrintoutId_To.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
      this.m_ntxtPrintoutId_To.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eInteger;
      this.m_ntxtPrintoutId_To.p_nDecimalPrecision = 0;
      this.m_ntxtPrintoutId_To.p_nValue = -2147483648;
      this.m_ntxtPrintoutId_To.Size = new System.Drawing.Size(95, 20);
      this.m_ntxtPrintoutId_To.TabIndex = 0;
      // 
      // m_lblPrintoutSep
      // 
      this.m_lblPrintoutSep.AutoSize = true;
      this.m_lblPrintoutSep.Location = new System.Drawing.Point(4, 13);
      this.m_lblPrintoutSep.Name = "m_lblPrintoutSep";
      this.m_lblPrintoutSep.Size = new System.Drawing.Size(10, 13);
      this.m_lblPrintoutSep.TabIndex = 8;
      this.m_lblPrintoutSep.Text = "-";
      // 
      // m_chkPrintoutRange
      // 
      this.m_chkPrintoutRange.AutoSize = true;
      this.m_chkPrintoutRange.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_chkPrintoutRange.Location = new System.Drawing.Point(162, 19);
      this.m_chkPrintoutRange.Name = "m_chkPrintoutRange";
      this.m_chkPrintoutRange.Size = new System.Drawing.Size(59, 17);
      this.m_chkPrintoutRange.TabIndex = 1;
      this.m_chkPrintoutRange.Text = "Zakres";
      this.m_chkPrintoutRange.UseVisualStyleBackColor = true;
      this.m_chkPrintoutRange.CheckedChanged += new System.EventHandler(this.m_chkPrintoutRange_CheckedChanged);
      // 
      // m_btnOK
      // 
      this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_btnOK.Enabled = false;
      this.m_btnOK.Location = new System.Drawing.Point(697, 3);
      this.m_btnOK.Name = "m_btnOK";
      this.m_btnOK.Size = new System.Drawing.Size(75, 23);
      this.m_btnOK.TabIndex = 0;
      this.m_btnOK.Text = "OK";
      this.m_btnOK.UseVisualStyleBackColor = true;
      this.m_btnOK.Click += new System.EventHandler(this.OnOK);
      // 
      // m_scMain
      // 
      this.m_scMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.m_scMain.IsSplitterFixed = true;
      this.m_scMain.Location = new System.Drawing.Point(0, 0);
      this.m_scMain.Name = "m_scMain";
      this.m_scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // m_scMain.Panel1
      // 
      this.m_scMain.Panel1.Controls.Add(this.m_gbSearchParams);
      this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(5);
      // 
      // m_scMain.Panel2
      // 
      this.m_scMain.Panel2.Controls.Add(this.m_btnOK);
      this.m_scMain.Size = new System.Drawing.Size(777, 574);
      this.m_scMain.SplitterDistance = 537;
      this.m_scMain.TabIndex = 19;
      // 
      // CSearchForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(777, 596);
      this.Controls.Add(this.m_scMain);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CSearchForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Wyszukiwanie";
      this.Controls.SetChildIndex(this.m_scMain, 0);
      this.m_gbSearchParams.ResumeLayout(false);
      this.m_scSearchParams.Panel1.ResumeLayout(false);
      this.m_scSearchParams.Panel2.ResumeLayout(false);
      this.m_scSearchParams.ResumeLayout(false);
      this.m_scPrinters.Panel1.ResumeLayout(false);
      this.m_scPrinters.Panel2.ResumeLayout(false);
      this.m_scPrinters.Panel2.PerformLayout();
      this.m_scPrinters.ResumeLayout(false);
      this.m_gbxTotal.ResumeLayout(false);
      this.m_gbxTotal.PerformLayout();
      this.m_scTotal.Panel1.ResumeLayout(false);
      this.m_scTotal.Panel1.PerformLayout();
      this.m_scTotal.Panel2.ResumeLayout(false);
      this.m_scTotal.Panel2.PerformLayout();
      this.m_scTotal.ResumeLayout(false);
      this.m_gbVatRate.ResumeLayout(false);
      this.m_gbVatRate.PerformLayout();
      this.m_gbArticleName.ResumeLayout(false);
      this.m_gbArticleName.PerformLayout();
      this.m_gbDate.ResumeLayout(false);
      this.m_gbDate.PerformLayout();
      this.m_scDateRange.Panel1.ResumeLayout(false);
      this.m_scDateRange.Panel2.ResumeLayout(false);
      this.m_scDateRange.Panel2.PerformLayout();
      this.m_scDateRange.ResumeLayout(false);
      this.m_gbPrintoutId.ResumeLayout(false);
      this.m_gbPrintoutId.PerformLayout();
      this.m_scPrintout.Panel1.ResumeLayout(false);
      this.m_scPrintout.Panel1.PerformLayout();
      this.m_scPrintout.Panel2.ResumeLayout(false);
      this.m_scPrintout.Panel2.PerformLayout();
      this.m_scPrintout.ResumeLayout(false);
      this.m_scMain.Panel1.ResumeLayout(false);
      this.m_scMain.Panel2.ResumeLayout(false);
      this.m_scMain.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.DateTimePicker m_dtpDateTo;
    private System.Windows.Forms.DateTimePicker m_dtpDateFrom;
    private System.Windows.Forms.Label m_lblVatRate;
    private System.Windows.Forms.TextBox m_txtArticleName;
    private System.Windows.Forms.ListBox m_lsbxVatRate;
    private System.Windows.Forms.Button m_btnOK;
    private System.Windows.Forms.GroupBox m_gbSearchParams;
    private Telviro.Ej.EjViewer2.Controls.CNumericBox m_ntxtPrintoutId_To;
    private Telviro.Ej.EjViewer2.Controls.CNumericBox m_ntxtPrintoutId_From;
    private System.Windows.Forms.Label m_lblPrintoutSep;
    private System.Windows.Forms.CheckBox m_chkPrintoutRange;
    private System.Windows.Forms.SplitContainer m_scPrintout;
    private System.Windows.Forms.CheckBox m_chkDateRange;
    private System.Windows.Forms.SplitContainer m_scDateRange;
    private System.Windows.Forms.Label m_lblDateSep;
    private System.Windows.Forms.SplitContainer m_scMain;
    private System.Windows.Forms.SplitContainer m_scSearchParams;
    private System.Windows.Forms.CheckedListBox m_lschkPrinters;
    private System.Windows.Forms.GroupBox m_gbPrintoutId;
    private System.Windows.Forms.CheckBox m_chkPrintoutId;
    private System.Windows.Forms.GroupBox m_gbDate;
    private System.Windows.Forms.CheckBox m_chkDate;
    private System.Windows.Forms.GroupBox m_gbVatRate;
    private System.Windows.Forms.CheckBox m_chkVatRate;
    private System.Windows.Forms.GroupBox m_gbArticleName;
    private System.Windows.Forms.CheckBox m_chkArticleName;
    private System.Windows.Forms.Label m_lblArticleName;
    private System.Windows.Forms.SplitContainer m_scPrinters;
    private System.Windows.Forms.RadioButton m_rdoPrintersON;
    private System.Windows.Forms.RadioButton m_rdoPrintersOFF;
    private System.Windows.Forms.GroupBox m_gbxTotal;
    private System.Windows.Forms.CheckBox m_chkTotal;
    private System.Windows.Forms.SplitContainer m_scTotal;
    private Telviro.Ej.EjViewer2.Controls.CNumericBox m_ntxtTotal_From;
    private Telviro.Ej.EjViewer2.Controls.CNumericBox m_ntxtTotal_To;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.CheckBox m_chkTotalRange;
  }
}
