using System;
using System.Windows.Forms;


namespace Telviro.Ej.EjViewer2.Forms
{
    partial class CPeriodReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_scReport = new System.Windows.Forms.SplitContainer();
            this.m_scPrinters = new System.Windows.Forms.SplitContainer();
            this.m_lschkPrinters = new System.Windows.Forms.CheckedListBox();
            this.m_rdoPrintersON = new System.Windows.Forms.RadioButton();
            this.m_rdoPrintersOFF = new System.Windows.Forms.RadioButton();
            this.m_tlpCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnlPrintout = new System.Windows.Forms.Panel();
            this.m_chkDayNumberRange = new System.Windows.Forms.CheckBox();
            this.m_scDayNumber = new System.Windows.Forms.SplitContainer();
            this.m_ntxtDayNumber_From = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
            this.m_ntxtDayNumber_To = new Telviro.Ej.EjViewer2.Controls.CNumericBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.m_pnlDate = new System.Windows.Forms.Panel();
            this.m_dtpDateTo = new System.Windows.Forms.DateTimePicker();
            this.m_lblDateSep = new System.Windows.Forms.Label();
            this.m_dtpDateFrom = new System.Windows.Forms.DateTimePicker();
            this.m_pnlMonth = new System.Windows.Forms.Panel();
            this.m_mcCalendar = new System.Windows.Forms.MonthCalendar();
            this.m_gbReportType = new System.Windows.Forms.GroupBox();
            this.m_rdoRepType_Full = new System.Windows.Forms.RadioButton();
            this.m_rdoRepType_Month = new System.Windows.Forms.RadioButton();
            this.m_rdoRepType_PrintoutId = new System.Windows.Forms.RadioButton();
            this.m_rdoRepType_Date = new System.Windows.Forms.RadioButton();
            this.m_gbReport = new System.Windows.Forms.GroupBox();
            this.m_rdoReport_Detail = new System.Windows.Forms.RadioButton();
            this.m_rdoReport_Summary = new System.Windows.Forms.RadioButton();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_scMain.Panel1.SuspendLayout();
            this.m_scMain.Panel2.SuspendLayout();
            this.m_scMain.SuspendLayout();
            this.m_scReport.Panel1.SuspendLayout();
            this.m_scReport.Panel2.SuspendLayout();
            this.m_scReport.SuspendLayout();
            this.m_scPrinters.Panel1.SuspendLayout();
            this.m_scPrinters.Panel2.SuspendLayout();
            this.m_scPrinters.SuspendLayout();
            this.m_tlpCriteria.SuspendLayout();
            this.m_pnlPrintout.SuspendLayout();
            this.m_scDayNumber.Panel1.SuspendLayout();
            this.m_scDayNumber.Panel2.SuspendLayout();
            this.m_scDayNumber.SuspendLayout();
            this.m_pnlDate.SuspendLayout();
            this.m_pnlMonth.SuspendLayout();
            this.m_gbReportType.SuspendLayout();
            this.m_gbReport.SuspendLayout();
            this.SuspendLayout();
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
            this.m_scMain.Panel1.Controls.Add(this.m_scReport);
            this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            // 
            // m_scMain.Panel2
            // 
            this.m_scMain.Panel2.Controls.Add(this.m_btnCancel);
            this.m_scMain.Panel2.Controls.Add(this.m_btnPrint);
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_scMain.Size = new System.Drawing.Size(630, 449);
            this.m_scMain.SplitterDistance = 401;
            this.m_scMain.TabIndex = 2;
            // 
            // m_scReport
            // 
            this.m_scReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scReport.Location = new System.Drawing.Point(10, 10);
            this.m_scReport.Name = "m_scReport";
            // 
            // m_scReport.Panel1
            // 
            this.m_scReport.Panel1.Controls.Add(this.m_scPrinters);
            // 
            // m_scReport.Panel2
            // 
            this.m_scReport.Panel2.Controls.Add(this.m_tlpCriteria);
            this.m_scReport.Panel2.Controls.Add(this.m_gbReportType);
            this.m_scReport.Panel2.Controls.Add(this.m_gbReport);
            this.m_scReport.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.m_scReport.Size = new System.Drawing.Size(610, 391);
            this.m_scReport.SplitterDistance = 267;
            this.m_scReport.TabIndex = 0;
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
            this.m_scPrinters.Size = new System.Drawing.Size(267, 391);
            this.m_scPrinters.SplitterDistance = 362;
            this.m_scPrinters.TabIndex = 24;
            // 
            // m_lschkPrinters
            // 
            this.m_lschkPrinters.CheckOnClick = true;
            this.m_lschkPrinters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lschkPrinters.FormattingEnabled = true;
            this.m_lschkPrinters.Location = new System.Drawing.Point(0, 0);
            this.m_lschkPrinters.Name = "m_lschkPrinters";
            this.m_lschkPrinters.Size = new System.Drawing.Size(267, 349);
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
            // m_tlpCriteria
            // 
            this.m_tlpCriteria.ColumnCount = 1;
            this.m_tlpCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpCriteria.Controls.Add(this.m_pnlPrintout, 0, 1);
            this.m_tlpCriteria.Controls.Add(this.m_pnlDate, 0, 1);
            this.m_tlpCriteria.Controls.Add(this.m_pnlMonth, 0, 3);
            this.m_tlpCriteria.Location = new System.Drawing.Point(5, 140);
            this.m_tlpCriteria.Name = "m_tlpCriteria";
            this.m_tlpCriteria.RowCount = 4;
            this.m_tlpCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlpCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlpCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlpCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlpCriteria.Size = new System.Drawing.Size(329, 246);
            this.m_tlpCriteria.TabIndex = 21;
            this.m_tlpCriteria.Visible = false;
            // 
            // m_pnlPrintout
            // 
            this.m_pnlPrintout.AutoSize = true;
            this.m_pnlPrintout.Controls.Add(this.m_chkDayNumberRange);
            this.m_pnlPrintout.Controls.Add(this.m_scDayNumber);
            this.m_pnlPrintout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlPrintout.Location = new System.Drawing.Point(3, 35);
            this.m_pnlPrintout.Name = "m_pnlPrintout";
            this.m_pnlPrintout.Size = new System.Drawing.Size(323, 35);
            this.m_pnlPrintout.TabIndex = 0;
            // 
            // m_chkDayNumberRange
            // 
            this.m_chkDayNumberRange.AutoSize = true;
            this.m_chkDayNumberRange.Location = new System.Drawing.Point(8, 10);
            this.m_chkDayNumberRange.Name = "m_chkDayNumberRange";
            this.m_chkDayNumberRange.Size = new System.Drawing.Size(59, 17);
            this.m_chkDayNumberRange.TabIndex = 5;
            this.m_chkDayNumberRange.Text = "Zakres";
            this.m_chkDayNumberRange.UseVisualStyleBackColor = true;
            this.m_chkDayNumberRange.CheckedChanged += new System.EventHandler(this.m_chkDayNumberRange_CheckedChanged);
            // 
            // m_scDayNumber
            // 
            this.m_scDayNumber.IsSplitterFixed = true;
            this.m_scDayNumber.Location = new System.Drawing.Point(73, 3);
            this.m_scDayNumber.Name = "m_scDayNumber";
            // 
            // m_scDayNumber.Panel1
            // 
            this.m_scDayNumber.Panel1.Controls.Add(this.m_ntxtDayNumber_From);
            // 
            // m_scDayNumber.Panel2
            // 
            this.m_scDayNumber.Panel2.Controls.Add(this.m_ntxtDayNumber_To);
            this.m_scDayNumber.Panel2.Controls.Add(this.label1);
            this.m_scDayNumber.Size = new System.Drawing.Size(238, 29);
            this.m_scDayNumber.SplitterDistance = 105;
            this.m_scDayNumber.TabIndex = 4;
            // 
            // m_ntxtDayNumber_From
            // 
            this.m_ntxtDayNumber_From.Location = new System.Drawing.Point(5, 5);
            this.m_ntxtDayNumber_From.Name = "m_ntxtDayNumber_From";
            this.m_ntxtDayNumber_From.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.m_ntxtDayNumber_From.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eInteger;
            this.m_ntxtDayNumber_From.p_nDecimalPrecision = 0;
            this.m_ntxtDayNumber_From.p_nValue = -2147483648;
            this.m_ntxtDayNumber_From.Size = new System.Drawing.Size(95, 20);
            this.m_ntxtDayNumber_From.TabIndex = 0;
            // 
            // m_ntxtDayNumber_To
            // 
            this.m_ntxtDayNumber_To.Location = new System.Drawing.Point(19, 5);
            this.m_ntxtDayNumber_To.Name = "m_ntxtDayNumber_To";
            this.m_ntxtDayNumber_To.p_dValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.m_ntxtDayNumber_To.p_eDataType = Telviro.Ej.EjViewer2.Controls.CNumericBox.EDataType.eInteger;
            this.m_ntxtDayNumber_To.p_nDecimalPrecision = 0;
            this.m_ntxtDayNumber_To.p_nValue = -2147483648;
            this.m_ntxtDayNumber_To.Size = new System.Drawing.Size(95, 20);
            this.m_ntxtDayNumber_To.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "-";
            // 
            // m_pnlDate
            // 
            this.m_pnlDate.AutoSize = true;
            this.m_pnlDate.Controls.Add(this.m_dtpDateTo);
            this.m_pnlDate.Controls.Add(this.m_lblDateSep);
            this.m_pnlDate.Controls.Add(this.m_dtpDateFrom);
            this.m_pnlDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlDate.Location = new System.Drawing.Point(3, 3);
            this.m_pnlDate.Name = "m_pnlDate";
            this.m_pnlDate.Size = new System.Drawing.Size(323, 26);
            this.m_pnlDate.TabIndex = 1;
            // 
            // m_dtpDateTo
            // 
            this.m_dtpDateTo.Location = new System.Drawing.Point(163, 3);
            this.m_dtpDateTo.Name = "m_dtpDateTo";
            this.m_dtpDateTo.Size = new System.Drawing.Size(135, 20);
            this.m_dtpDateTo.TabIndex = 9;
            this.m_dtpDateTo.Leave += new System.EventHandler(this.DateControl_Leave);
            // 
            // m_lblDateSep
            // 
            this.m_lblDateSep.AutoSize = true;
            this.m_lblDateSep.Location = new System.Drawing.Point(147, 7);
            this.m_lblDateSep.Name = "m_lblDateSep";
            this.m_lblDateSep.Size = new System.Drawing.Size(10, 13);
            this.m_lblDateSep.TabIndex = 10;
            this.m_lblDateSep.Text = "-";
            // 
            // m_dtpDateFrom
            // 
            this.m_dtpDateFrom.Location = new System.Drawing.Point(6, 3);
            this.m_dtpDateFrom.Name = "m_dtpDateFrom";
            this.m_dtpDateFrom.Size = new System.Drawing.Size(135, 20);
            this.m_dtpDateFrom.TabIndex = 4;
            this.m_dtpDateFrom.Leave += new System.EventHandler(this.DateControl_Leave);
            // 
            // m_pnlMonth
            // 
            this.m_pnlMonth.Controls.Add(this.m_mcCalendar);
            this.m_pnlMonth.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlMonth.Location = new System.Drawing.Point(3, 76);
            this.m_pnlMonth.Name = "m_pnlMonth";
            this.m_pnlMonth.Size = new System.Drawing.Size(323, 32);
            this.m_pnlMonth.TabIndex = 3;
            // 
            // m_mcCalendar
            // 
            this.m_mcCalendar.Location = new System.Drawing.Point(8, 0);
            this.m_mcCalendar.MaxDate = new DateTime(3000, 12, 31, 0, 0, 0);
            this.m_mcCalendar.MinDate = new DateTime(1900, 1, 1, 0, 0, 0);
            this.m_mcCalendar.Name = "m_mcCalendar";
            this.m_mcCalendar.TabIndex = 2;
            // 
            // m_gbReportType
            // 
            this.m_gbReportType.Controls.Add(this.m_rdoRepType_Full);
            this.m_gbReportType.Controls.Add(this.m_rdoRepType_Month);
            this.m_gbReportType.Controls.Add(this.m_rdoRepType_PrintoutId);
            this.m_gbReportType.Controls.Add(this.m_rdoRepType_Date);
            this.m_gbReportType.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gbReportType.Location = new System.Drawing.Point(5, 70);
            this.m_gbReportType.Name = "m_gbReportType";
            this.m_gbReportType.Size = new System.Drawing.Size(329, 70);
            this.m_gbReportType.TabIndex = 1;
            this.m_gbReportType.TabStop = false;
            this.m_gbReportType.Text = "Typ raportu";
            // 
            // m_rdoRepType_Full
            // 
            this.m_rdoRepType_Full.AutoSize = true;
            this.m_rdoRepType_Full.Location = new System.Drawing.Point(153, 41);
            this.m_rdoRepType_Full.Name = "m_rdoRepType_Full";
            this.m_rdoRepType_Full.Size = new System.Drawing.Size(52, 17);
            this.m_rdoRepType_Full.TabIndex = 5;
            this.m_rdoRepType_Full.TabStop = true;
            this.m_rdoRepType_Full.Text = "pełny";
            this.m_rdoRepType_Full.UseVisualStyleBackColor = true;
            this.m_rdoRepType_Full.CheckedChanged += new System.EventHandler(this.m_rdoRepType_Full_CheckedChanged);
            // 
            // m_rdoRepType_Month
            // 
            this.m_rdoRepType_Month.AutoSize = true;
            this.m_rdoRepType_Month.Location = new System.Drawing.Point(153, 18);
            this.m_rdoRepType_Month.Name = "m_rdoRepType_Month";
            this.m_rdoRepType_Month.Size = new System.Drawing.Size(76, 17);
            this.m_rdoRepType_Month.TabIndex = 4;
            this.m_rdoRepType_Month.TabStop = true;
            this.m_rdoRepType_Month.Text = "miesięczny";
            this.m_rdoRepType_Month.UseVisualStyleBackColor = true;
            this.m_rdoRepType_Month.CheckedChanged += new System.EventHandler(this.m_rdoRepType_Month_CheckedChanged);
            // 
            // m_rdoRepType_PrintoutId
            // 
            this.m_rdoRepType_PrintoutId.AutoSize = true;
            this.m_rdoRepType_PrintoutId.Location = new System.Drawing.Point(15, 41);
            this.m_rdoRepType_PrintoutId.Name = "m_rdoRepType_PrintoutId";
            this.m_rdoRepType_PrintoutId.Size = new System.Drawing.Size(106, 17);
            this.m_rdoRepType_PrintoutId.TabIndex = 3;
            this.m_rdoRepType_PrintoutId.TabStop = true;
            this.m_rdoRepType_PrintoutId.Text = "po numerze doby";
            this.m_rdoRepType_PrintoutId.UseVisualStyleBackColor = true;
            this.m_rdoRepType_PrintoutId.CheckedChanged += new System.EventHandler(this.m_rdoRepType_PrintoutId_CheckedChanged);
            // 
            // m_rdoRepType_Date
            // 
            this.m_rdoRepType_Date.AutoSize = true;
            this.m_rdoRepType_Date.Location = new System.Drawing.Point(15, 18);
            this.m_rdoRepType_Date.Name = "m_rdoRepType_Date";
            this.m_rdoRepType_Date.Size = new System.Drawing.Size(73, 17);
            this.m_rdoRepType_Date.TabIndex = 1;
            this.m_rdoRepType_Date.TabStop = true;
            this.m_rdoRepType_Date.Text = "po datach";
            this.m_rdoRepType_Date.UseVisualStyleBackColor = true;
            this.m_rdoRepType_Date.CheckedChanged += new System.EventHandler(this.m_rdoRepType_Date_CheckedChanged);
            // 
            // m_gbReport
            // 
            this.m_gbReport.Controls.Add(this.m_rdoReport_Detail);
            this.m_gbReport.Controls.Add(this.m_rdoReport_Summary);
            this.m_gbReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gbReport.Location = new System.Drawing.Point(5, 5);
            this.m_gbReport.Name = "m_gbReport";
            this.m_gbReport.Size = new System.Drawing.Size(329, 65);
            this.m_gbReport.TabIndex = 0;
            this.m_gbReport.TabStop = false;
            this.m_gbReport.Text = "Raport";
            // 
            // m_rdoReport_Detail
            // 
            this.m_rdoReport_Detail.AutoSize = true;
            this.m_rdoReport_Detail.Location = new System.Drawing.Point(15, 19);
            this.m_rdoReport_Detail.Name = "m_rdoReport_Detail";
            this.m_rdoReport_Detail.Size = new System.Drawing.Size(87, 17);
            this.m_rdoReport_Detail.TabIndex = 2;
            this.m_rdoReport_Detail.TabStop = true;
            this.m_rdoReport_Detail.Text = "szczegółowy";
            this.m_rdoReport_Detail.UseVisualStyleBackColor = true;
            this.m_rdoReport_Detail.CheckedChanged += new System.EventHandler(this.m_rdoReport_Detail_CheckedChanged);
            // 
            // m_rdoReport_Summary
            // 
            this.m_rdoReport_Summary.AutoSize = true;
            this.m_rdoReport_Summary.Location = new System.Drawing.Point(15, 42);
            this.m_rdoReport_Summary.Name = "m_rdoReport_Summary";
            this.m_rdoReport_Summary.Size = new System.Drawing.Size(80, 17);
            this.m_rdoReport_Summary.TabIndex = 0;
            this.m_rdoReport_Summary.TabStop = true;
            this.m_rdoReport_Summary.Text = "sumaryczny";
            this.m_rdoReport_Summary.UseVisualStyleBackColor = true;
            this.m_rdoReport_Summary.CheckedChanged += new System.EventHandler(this.m_rdoReport_Summary_CheckedChanged);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnCancel.Location = new System.Drawing.Point(464, 9);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Anuluj";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnPrint.Enabled = false;
            this.m_btnPrint.Location = new System.Drawing.Point(545, 9);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 23);
            this.m_btnPrint.TabIndex = 0;
            this.m_btnPrint.Text = "Drukuj";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // CPeriodReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 471);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPeriodReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Raport okresowy";
            this.Controls.SetChildIndex(this.m_scMain, 0);
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.ResumeLayout(false);
            this.m_scReport.Panel1.ResumeLayout(false);
            this.m_scReport.Panel2.ResumeLayout(false);
            this.m_scReport.ResumeLayout(false);
            this.m_scPrinters.Panel1.ResumeLayout(false);
            this.m_scPrinters.Panel2.ResumeLayout(false);
            this.m_scPrinters.Panel2.PerformLayout();
            this.m_scPrinters.ResumeLayout(false);
            this.m_tlpCriteria.ResumeLayout(false);
            this.m_tlpCriteria.PerformLayout();
            this.m_pnlPrintout.ResumeLayout(false);
            this.m_pnlPrintout.PerformLayout();
            this.m_scDayNumber.Panel1.ResumeLayout(false);
            this.m_scDayNumber.Panel1.PerformLayout();
            this.m_scDayNumber.Panel2.ResumeLayout(false);
            this.m_scDayNumber.Panel2.PerformLayout();
            this.m_scDayNumber.ResumeLayout(false);
            this.m_pnlDate.ResumeLayout(false);
            this.m_pnlDate.PerformLayout();
            this.m_pnlMonth.ResumeLayout(false);
            this.m_gbReportType.ResumeLayout(false);
            this.m_gbReportType.PerformLayout();
            this.m_gbReport.ResumeLayout(false);
            this.m_gbReport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SplitContainer m_scMain;
        private Button m_btnPrint;
        private SplitContainer m_scReport;
        private GroupBox m_gbReportType;
        private GroupBox m_gbReport;
        private RadioButton m_rdoRepType_Full;
        private RadioButton m_rdoRepType_Month;
        private RadioButton m_rdoRepType_PrintoutId;
        private RadioButton m_rdoRepType_Date;
        private RadioButton m_rdoReport_Detail;
        private RadioButton m_rdoReport_Summary;
        private TableLayoutPanel m_tlpCriteria;
        private Panel m_pnlPrintout;
        private Panel m_pnlDate;
        private DateTimePicker m_dtpDateFrom;
        private DateTimePicker m_dtpDateTo;
        private Label m_lblDateSep;
        private MonthCalendar m_mcCalendar; private Panel m_pnlMonth;
        private Button m_btnCancel;
        private SplitContainer m_scPrinters;
        private CheckedListBox m_lschkPrinters;
        private RadioButton m_rdoPrintersON;
        private RadioButton m_rdoPrintersOFF;
        private SplitContainer m_scDayNumber;
        private Controls.CNumericBox m_ntxtDayNumber_From;
        private Controls.CNumericBox m_ntxtDayNumber_To;
        private Label label1;
        private CheckBox m_chkDayNumberRange;

    }
}
