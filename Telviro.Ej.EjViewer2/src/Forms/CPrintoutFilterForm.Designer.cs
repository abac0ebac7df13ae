namespace Telviro.Ej.EjViewer2.Forms {
	partial class CPrintoutFilterForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.m_gbReports = new System.Windows.Forms.GroupBox();
			this.m_rdoReportsON = new System.Windows.Forms.RadioButton();
			this.m_rdoReportsOFF = new System.Windows.Forms.RadioButton();
			this.m_chkReport_CallService = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Month = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Rep_SetHeader = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_X = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Period = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Pay_Transfer = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Categories = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Pay_Inout = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Departments = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Payments = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Operators = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_App = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Set_POSId = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Tot = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Current_Vat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_All_Vat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_InitEuroMode = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Items = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_InitFiscal = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_InitUnblockRam = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_InitUnblockFm = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_InitSerial = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Inventory = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Test = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_Vat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceCodepage = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceVersion = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceRecs = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceBlock = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceFmstat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceStat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_ServiceInfo = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_SetDatetime = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_SetVat = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_DayClosure = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_SetHeader = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkReport_PowerOn = new Controls.CPrintoutCheckBox( this.components );
			this.m_btnCancel = new System.Windows.Forms.Button();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_gbAction = new System.Windows.Forms.GroupBox();
			this.m_scMain = new System.Windows.Forms.SplitContainer();
			this.m_scFilters = new System.Windows.Forms.SplitContainer();
			this.m_scRight = new System.Windows.Forms.SplitContainer();
			this.m_gbSale = new System.Windows.Forms.GroupBox();
			this.m_chkSale_ReceiptTrainingCopy = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_ReceiptTraining = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_ReceiptCopy = new Controls.CPrintoutCheckBox( this.components );
			this.m_rdoSaleON = new System.Windows.Forms.RadioButton();
			this.m_rdoSaleOFF = new System.Windows.Forms.RadioButton();
			this.m_chkSale_Form = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_InvoiceVerify = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_Invoice = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_ReceiptVerify = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkSale_Receipt = new Controls.CPrintoutCheckBox( this.components );
			this.m_gbOther = new System.Windows.Forms.GroupBox();
			this.m_chkOther_Ej_Close_Carrier = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Ej_Fill = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Cable_Disconnect = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Ej_Ack_Nak = new Controls.CPrintoutCheckBox( this.components );
			this.m_rdoOtherON = new System.Windows.Forms.RadioButton();
			this.m_rdoOtherOFF = new System.Windows.Forms.RadioButton();
			this.m_chkOther_Other = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Login = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Cap = new Controls.CPrintoutCheckBox( this.components );
			this.m_chkOther_Menu = new Controls.CPrintoutCheckBox( this.components );
			this.m_gbReports.SuspendLayout();
			this.m_gbAction.SuspendLayout();
			this.m_scMain.Panel1.SuspendLayout();
			this.m_scMain.Panel2.SuspendLayout();
			this.m_scMain.SuspendLayout();
			this.m_scFilters.Panel1.SuspendLayout();
			this.m_scFilters.Panel2.SuspendLayout();
			this.m_scFilters.SuspendLayout();
			this.m_scRight.Panel1.SuspendLayout();
			this.m_scRight.Panel2.SuspendLayout();
			this.m_scRight.SuspendLayout();
			this.m_gbSale.SuspendLayout();
			this.m_gbOther.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbReports
			// 
			this.m_gbReports.Controls.Add( this.m_chkReport_CallService );
			this.m_gbReports.Controls.Add( this.m_chkReport_Month );
			this.m_gbReports.Controls.Add( this.m_chkReport_Rep_SetHeader );
			this.m_gbReports.Controls.Add( this.m_chkReport_X );
			this.m_gbReports.Controls.Add( this.m_chkReport_Period );
			this.m_gbReports.Controls.Add( this.m_chkReport_Pay_Transfer );
			this.m_gbReports.Controls.Add( this.m_chkReport_Categories );
			this.m_gbReports.Controls.Add( this.m_chkReport_Pay_Inout );
			this.m_gbReports.Controls.Add( this.m_chkReport_Departments );
			this.m_gbReports.Controls.Add( this.m_chkReport_Payments );
			this.m_gbReports.Controls.Add( this.m_chkReport_Operators );
			this.m_gbReports.Controls.Add( this.m_chkReport_App );
			this.m_gbReports.Controls.Add( this.m_chkReport_Set_POSId );
			this.m_gbReports.Controls.Add( this.m_chkReport_Tot );
			this.m_gbReports.Controls.Add( this.m_chkReport_Current_Vat );
			this.m_gbReports.Controls.Add( this.m_chkReport_All_Vat );
			this.m_gbReports.Controls.Add( this.m_chkReport_InitEuroMode );
			this.m_gbReports.Controls.Add( this.m_rdoReportsON );
			this.m_gbReports.Controls.Add( this.m_rdoReportsOFF );
			this.m_gbReports.Controls.Add( this.m_chkReport_Items );
			this.m_gbReports.Controls.Add( this.m_chkReport_InitFiscal );
			this.m_gbReports.Controls.Add( this.m_chkReport_InitUnblockRam );
			this.m_gbReports.Controls.Add( this.m_chkReport_InitUnblockFm );
			this.m_gbReports.Controls.Add( this.m_chkReport_InitSerial );
			this.m_gbReports.Controls.Add( this.m_chkReport_Inventory );
			this.m_gbReports.Controls.Add( this.m_chkReport_Test );
			this.m_gbReports.Controls.Add( this.m_chkReport_Vat );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceCodepage );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceVersion );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceRecs );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceBlock );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceFmstat );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceStat );
			this.m_gbReports.Controls.Add( this.m_chkReport_ServiceInfo );
			this.m_gbReports.Controls.Add( this.m_chkReport_SetDatetime );
			this.m_gbReports.Controls.Add( this.m_chkReport_SetVat );
			this.m_gbReports.Controls.Add( this.m_chkReport_DayClosure );
			this.m_gbReports.Controls.Add( this.m_chkReport_SetHeader );
			this.m_gbReports.Controls.Add( this.m_chkReport_PowerOn );
			this.m_gbReports.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gbReports.Location = new System.Drawing.Point( 0, 0 );
			this.m_gbReports.Name = "m_gbReports";
			this.m_gbReports.Size = new System.Drawing.Size( 550, 483 );
			this.m_gbReports.TabIndex = 0;
			this.m_gbReports.TabStop = false;
			this.m_gbReports.Text = "Raporty";
			// 
			// m_rdoReportsON
			// 
			this.m_rdoReportsON.AutoSize = true;
			this.m_rdoReportsON.Location = new System.Drawing.Point( 8, 455 );
			this.m_rdoReportsON.Name = "m_rdoReportsON";
			this.m_rdoReportsON.Size = new System.Drawing.Size( 105, 17 );
			this.m_rdoReportsON.TabIndex = 22;
			this.m_rdoReportsON.TabStop = true;
			this.m_rdoReportsON.Text = "Włącz wszystkie";
			this.m_rdoReportsON.UseVisualStyleBackColor = true;
			this.m_rdoReportsON.CheckedChanged += new System.EventHandler( this.m_rdoReportsON_CheckedChanged );
			// 
			// m_rdoReportsOFF
			// 
			this.m_rdoReportsOFF.AutoSize = true;
			this.m_rdoReportsOFF.Location = new System.Drawing.Point( 119, 455 );
			this.m_rdoReportsOFF.Name = "m_rdoReportsOFF";
			this.m_rdoReportsOFF.Size = new System.Drawing.Size( 110, 17 );
			this.m_rdoReportsOFF.TabIndex = 21;
			this.m_rdoReportsOFF.TabStop = true;
			this.m_rdoReportsOFF.Text = "Wyłącz wszystkie";
			this.m_rdoReportsOFF.UseVisualStyleBackColor = true;
			this.m_rdoReportsOFF.CheckedChanged += new System.EventHandler( this.m_rdoReportsOFF_CheckedChanged );
			// 
			// m_chkReport_CallService
			// 
			this.m_chkReport_CallService.AutoSize = true;
			this.m_chkReport_CallService.Location = new System.Drawing.Point( 260, 180 );
			this.m_chkReport_CallService.Name = "m_chkReport_CallService";
			this.m_chkReport_CallService.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_CallService.Size = new System.Drawing.Size( 155, 17 );
			this.m_chkReport_CallService.TabIndex = 39;
			this.m_chkReport_CallService.Text = "Serwisowy \"Wezwij serwis\"";
			this.m_chkReport_CallService.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Month
			// 
			this.m_chkReport_Month.AutoSize = true;
			this.m_chkReport_Month.Location = new System.Drawing.Point( 260, 341 );
			this.m_chkReport_Month.Name = "m_chkReport_Month";
			this.m_chkReport_Month.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Month.Size = new System.Drawing.Size( 78, 17 );
			this.m_chkReport_Month.TabIndex = 38;
			this.m_chkReport_Month.Text = "Miesięczny";
			this.m_chkReport_Month.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Rep_SetHeader
			// 
			this.m_chkReport_Rep_SetHeader.AutoSize = true;
			this.m_chkReport_Rep_SetHeader.Location = new System.Drawing.Point( 8, 65 );
			this.m_chkReport_Rep_SetHeader.Name = "m_chkReport_Rep_SetHeader";
			this.m_chkReport_Rep_SetHeader.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Rep_SetHeader.Size = new System.Drawing.Size( 139, 17 );
			this.m_chkReport_Rep_SetHeader.TabIndex = 37;
			this.m_chkReport_Rep_SetHeader.Text = "Raport zmian nagłówka";
			this.m_chkReport_Rep_SetHeader.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_X
			// 
			this.m_chkReport_X.AutoSize = true;
			this.m_chkReport_X.Location = new System.Drawing.Point( 8, 226 );
			this.m_chkReport_X.Name = "m_chkReport_X";
			this.m_chkReport_X.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_X.Size = new System.Drawing.Size( 164, 17 );
			this.m_chkReport_X.TabIndex = 36;
			this.m_chkReport_X.Text = "Dobowy bez zamykania doby";
			this.m_chkReport_X.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Period
			// 
			this.m_chkReport_Period.AutoSize = true;
			this.m_chkReport_Period.Location = new System.Drawing.Point( 260, 317 );
			this.m_chkReport_Period.Name = "m_chkReport_Period";
			this.m_chkReport_Period.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Period.Size = new System.Drawing.Size( 73, 17 );
			this.m_chkReport_Period.TabIndex = 35;
			this.m_chkReport_Period.Text = "Okresowy";
			this.m_chkReport_Period.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Pay_Transfer
			// 
			this.m_chkReport_Pay_Transfer.AutoSize = true;
			this.m_chkReport_Pay_Transfer.Location = new System.Drawing.Point( 260, 364 );
			this.m_chkReport_Pay_Transfer.Name = "m_chkReport_Pay_Transfer";
			this.m_chkReport_Pay_Transfer.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Pay_Transfer.Size = new System.Drawing.Size( 109, 17 );
			this.m_chkReport_Pay_Transfer.TabIndex = 34;
			this.m_chkReport_Pay_Transfer.Text = "Tranferu środków";
			this.m_chkReport_Pay_Transfer.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Categories
			// 
			this.m_chkReport_Categories.AutoSize = true;
			this.m_chkReport_Categories.Location = new System.Drawing.Point( 8, 364 );
			this.m_chkReport_Categories.Name = "m_chkReport_Categories";
			this.m_chkReport_Categories.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Categories.Size = new System.Drawing.Size( 67, 17 );
			this.m_chkReport_Categories.TabIndex = 33;
			this.m_chkReport_Categories.Text = "Kategorii";
			this.m_chkReport_Categories.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Pay_Inout
			// 
			this.m_chkReport_Pay_Inout.AutoSize = true;
			this.m_chkReport_Pay_Inout.Location = new System.Drawing.Point( 8, 410 );
			this.m_chkReport_Pay_Inout.Name = "m_chkReport_Pay_Inout";
			this.m_chkReport_Pay_Inout.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Pay_Inout.Size = new System.Drawing.Size( 96, 17 );
			this.m_chkReport_Pay_Inout.TabIndex = 32;
			this.m_chkReport_Pay_Inout.Text = "Wpłat i wypłat";
			this.m_chkReport_Pay_Inout.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Departments
			// 
			this.m_chkReport_Departments.AutoSize = true;
			this.m_chkReport_Departments.Location = new System.Drawing.Point( 8, 341 );
			this.m_chkReport_Departments.Name = "m_chkReport_Departments";
			this.m_chkReport_Departments.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Departments.Size = new System.Drawing.Size( 101, 17 );
			this.m_chkReport_Departments.TabIndex = 31;
			this.m_chkReport_Departments.Text = "Departamentów";
			this.m_chkReport_Departments.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Payments
			// 
			this.m_chkReport_Payments.AutoSize = true;
			this.m_chkReport_Payments.Location = new System.Drawing.Point( 8, 387 );
			this.m_chkReport_Payments.Name = "m_chkReport_Payments";
			this.m_chkReport_Payments.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Payments.Size = new System.Drawing.Size( 71, 17 );
			this.m_chkReport_Payments.TabIndex = 30;
			this.m_chkReport_Payments.Text = "Płatności";
			this.m_chkReport_Payments.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Operators
			// 
			this.m_chkReport_Operators.AutoSize = true;
			this.m_chkReport_Operators.Location = new System.Drawing.Point( 8, 318 );
			this.m_chkReport_Operators.Name = "m_chkReport_Operators";
			this.m_chkReport_Operators.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Operators.Size = new System.Drawing.Size( 69, 17 );
			this.m_chkReport_Operators.TabIndex = 29;
			this.m_chkReport_Operators.Text = "Kasjerów";
			this.m_chkReport_Operators.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_App
			// 
			this.m_chkReport_App.AutoSize = true;
			this.m_chkReport_App.Location = new System.Drawing.Point( 8, 295 );
			this.m_chkReport_App.Name = "m_chkReport_App";
			this.m_chkReport_App.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_App.Size = new System.Drawing.Size( 107, 17 );
			this.m_chkReport_App.TabIndex = 28;
			this.m_chkReport_App.Text = "Raport z aplikacji";
			this.m_chkReport_App.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Set_POSId
			// 
			this.m_chkReport_Set_POSId.AutoSize = true;
			this.m_chkReport_Set_POSId.Location = new System.Drawing.Point( 8, 272 );
			this.m_chkReport_Set_POSId.Name = "m_chkReport_Set_POSId";
			this.m_chkReport_Set_POSId.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Set_POSId.Size = new System.Drawing.Size( 150, 17 );
			this.m_chkReport_Set_POSId.TabIndex = 27;
			this.m_chkReport_Set_POSId.Text = "Zmian terminala\\operatora";
			this.m_chkReport_Set_POSId.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Tot
			// 
			this.m_chkReport_Tot.AutoSize = true;
			this.m_chkReport_Tot.Location = new System.Drawing.Point( 8, 249 );
			this.m_chkReport_Tot.Name = "m_chkReport_Tot";
			this.m_chkReport_Tot.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Tot.Size = new System.Drawing.Size( 80, 17 );
			this.m_chkReport_Tot.TabIndex = 26;
			this.m_chkReport_Tot.Text = "Totalizerów";
			this.m_chkReport_Tot.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Current_Vat
			// 
			this.m_chkReport_Current_Vat.AutoSize = true;
			this.m_chkReport_Current_Vat.Location = new System.Drawing.Point( 8, 157 );
			this.m_chkReport_Current_Vat.Name = "m_chkReport_Current_Vat";
			this.m_chkReport_Current_Vat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Current_Vat.Size = new System.Drawing.Size( 134, 17 );
			this.m_chkReport_Current_Vat.TabIndex = 25;
			this.m_chkReport_Current_Vat.Text = "Aktualnych stawek vat";
			this.m_chkReport_Current_Vat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_All_Vat
			// 
			this.m_chkReport_All_Vat.AutoSize = true;
			this.m_chkReport_All_Vat.Location = new System.Drawing.Point( 8, 134 );
			this.m_chkReport_All_Vat.Name = "m_chkReport_All_Vat";
			this.m_chkReport_All_Vat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_All_Vat.Size = new System.Drawing.Size( 80, 17 );
			this.m_chkReport_All_Vat.TabIndex = 24;
			this.m_chkReport_All_Vat.Text = "Stawek vat";
			this.m_chkReport_All_Vat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_InitEuroMode
			// 
			this.m_chkReport_InitEuroMode.AutoSize = true;
			this.m_chkReport_InitEuroMode.Location = new System.Drawing.Point( 260, 294 );
			this.m_chkReport_InitEuroMode.Name = "m_chkReport_InitEuroMode";
			this.m_chkReport_InitEuroMode.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_InitEuroMode.Size = new System.Drawing.Size( 158, 17 );
			this.m_chkReport_InitEuroMode.TabIndex = 23;
			this.m_chkReport_InitEuroMode.Text = "Zmiana waluty ewidencyjnej";
			this.m_chkReport_InitEuroMode.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Items
			// 
			this.m_chkReport_Items.AutoSize = true;
			this.m_chkReport_Items.Location = new System.Drawing.Point( 260, 410 );
			this.m_chkReport_Items.Name = "m_chkReport_Items";
			this.m_chkReport_Items.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Items.Size = new System.Drawing.Size( 93, 17 );
			this.m_chkReport_Items.TabIndex = 19;
			this.m_chkReport_Items.Text = "Baza towarów";
			this.m_chkReport_Items.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_InitFiscal
			// 
			this.m_chkReport_InitFiscal.AutoSize = true;
			this.m_chkReport_InitFiscal.Location = new System.Drawing.Point( 260, 202 );
			this.m_chkReport_InitFiscal.Name = "m_chkReport_InitFiscal";
			this.m_chkReport_InitFiscal.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_InitFiscal.Size = new System.Drawing.Size( 76, 17 );
			this.m_chkReport_InitFiscal.TabIndex = 18;
			this.m_chkReport_InitFiscal.Text = "Fiskalizacji";
			this.m_chkReport_InitFiscal.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_InitUnblockRam
			// 
			this.m_chkReport_InitUnblockRam.AutoSize = true;
			this.m_chkReport_InitUnblockRam.Location = new System.Drawing.Point( 260, 271 );
			this.m_chkReport_InitUnblockRam.Name = "m_chkReport_InitUnblockRam";
			this.m_chkReport_InitUnblockRam.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_InitUnblockRam.Size = new System.Drawing.Size( 160, 17 );
			this.m_chkReport_InitUnblockRam.TabIndex = 17;
			this.m_chkReport_InitUnblockRam.Text = "Odblokowanie pamięci RAM";
			this.m_chkReport_InitUnblockRam.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_InitUnblockFm
			// 
			this.m_chkReport_InitUnblockFm.AutoSize = true;
			this.m_chkReport_InitUnblockFm.Location = new System.Drawing.Point( 260, 248 );
			this.m_chkReport_InitUnblockFm.Name = "m_chkReport_InitUnblockFm";
			this.m_chkReport_InitUnblockFm.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_InitUnblockFm.Size = new System.Drawing.Size( 174, 17 );
			this.m_chkReport_InitUnblockFm.TabIndex = 16;
			this.m_chkReport_InitUnblockFm.Text = "Odblokowanie pamięci fiskalnej";
			this.m_chkReport_InitUnblockFm.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_InitSerial
			// 
			this.m_chkReport_InitSerial.AutoSize = true;
			this.m_chkReport_InitSerial.Location = new System.Drawing.Point( 260, 225 );
			this.m_chkReport_InitSerial.Name = "m_chkReport_InitSerial";
			this.m_chkReport_InitSerial.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_InitSerial.Size = new System.Drawing.Size( 75, 17 );
			this.m_chkReport_InitSerial.TabIndex = 15;
			this.m_chkReport_InitSerial.Text = "Serializacji";
			this.m_chkReport_InitSerial.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Inventory
			// 
			this.m_chkReport_Inventory.AutoSize = true;
			this.m_chkReport_Inventory.Location = new System.Drawing.Point( 8, 432 );
			this.m_chkReport_Inventory.Name = "m_chkReport_Inventory";
			this.m_chkReport_Inventory.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Inventory.Size = new System.Drawing.Size( 107, 17 );
			this.m_chkReport_Inventory.TabIndex = 14;
			this.m_chkReport_Inventory.Text = "Inwentaryzacyjny";
			this.m_chkReport_Inventory.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Test
			// 
			this.m_chkReport_Test.AutoSize = true;
			this.m_chkReport_Test.Location = new System.Drawing.Point( 260, 387 );
			this.m_chkReport_Test.Name = "m_chkReport_Test";
			this.m_chkReport_Test.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Test.Size = new System.Drawing.Size( 61, 17 );
			this.m_chkReport_Test.TabIndex = 13;
			this.m_chkReport_Test.Text = "Testów";
			this.m_chkReport_Test.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_Vat
			// 
			this.m_chkReport_Vat.AutoSize = true;
			this.m_chkReport_Vat.Location = new System.Drawing.Point( 8, 180 );
			this.m_chkReport_Vat.Name = "m_chkReport_Vat";
			this.m_chkReport_Vat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_Vat.Size = new System.Drawing.Size( 117, 17 );
			this.m_chkReport_Vat.TabIndex = 12;
			this.m_chkReport_Vat.Text = "Historia stawek Vat";
			this.m_chkReport_Vat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceCodepage
			// 
			this.m_chkReport_ServiceCodepage.AutoSize = true;
			this.m_chkReport_ServiceCodepage.Location = new System.Drawing.Point( 260, 157 );
			this.m_chkReport_ServiceCodepage.Name = "m_chkReport_ServiceCodepage";
			this.m_chkReport_ServiceCodepage.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceCodepage.Size = new System.Drawing.Size( 154, 17 );
			this.m_chkReport_ServiceCodepage.TabIndex = 11;
			this.m_chkReport_ServiceCodepage.Text = "Serwisowy stron kodowych";
			this.m_chkReport_ServiceCodepage.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceVersion
			// 
			this.m_chkReport_ServiceVersion.AutoSize = true;
			this.m_chkReport_ServiceVersion.Location = new System.Drawing.Point( 260, 134 );
			this.m_chkReport_ServiceVersion.Name = "m_chkReport_ServiceVersion";
			this.m_chkReport_ServiceVersion.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceVersion.Size = new System.Drawing.Size( 105, 17 );
			this.m_chkReport_ServiceVersion.TabIndex = 10;
			this.m_chkReport_ServiceVersion.Text = "Serwisowy wersji";
			this.m_chkReport_ServiceVersion.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceRecs
			// 
			this.m_chkReport_ServiceRecs.AutoSize = true;
			this.m_chkReport_ServiceRecs.Location = new System.Drawing.Point( 260, 111 );
			this.m_chkReport_ServiceRecs.Name = "m_chkReport_ServiceRecs";
			this.m_chkReport_ServiceRecs.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceRecs.Size = new System.Drawing.Size( 123, 17 );
			this.m_chkReport_ServiceRecs.TabIndex = 9;
			this.m_chkReport_ServiceRecs.Text = "Serwisowy rekordów";
			this.m_chkReport_ServiceRecs.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceBlock
			// 
			this.m_chkReport_ServiceBlock.AutoSize = true;
			this.m_chkReport_ServiceBlock.Location = new System.Drawing.Point( 260, 88 );
			this.m_chkReport_ServiceBlock.Name = "m_chkReport_ServiceBlock";
			this.m_chkReport_ServiceBlock.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceBlock.Size = new System.Drawing.Size( 196, 17 );
			this.m_chkReport_ServiceBlock.TabIndex = 8;
			this.m_chkReport_ServiceBlock.Text = "Serwisowy towarów zablokowanych";
			this.m_chkReport_ServiceBlock.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceFmstat
			// 
			this.m_chkReport_ServiceFmstat.AutoSize = true;
			this.m_chkReport_ServiceFmstat.Location = new System.Drawing.Point( 260, 65 );
			this.m_chkReport_ServiceFmstat.Name = "m_chkReport_ServiceFmstat";
			this.m_chkReport_ServiceFmstat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceFmstat.Size = new System.Drawing.Size( 156, 17 );
			this.m_chkReport_ServiceFmstat.TabIndex = 7;
			this.m_chkReport_ServiceFmstat.Text = "Serwisowy pamięci fiskalnej";
			this.m_chkReport_ServiceFmstat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceStat
			// 
			this.m_chkReport_ServiceStat.AutoSize = true;
			this.m_chkReport_ServiceStat.Location = new System.Drawing.Point( 260, 42 );
			this.m_chkReport_ServiceStat.Name = "m_chkReport_ServiceStat";
			this.m_chkReport_ServiceStat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceStat.Size = new System.Drawing.Size( 136, 17 );
			this.m_chkReport_ServiceStat.TabIndex = 6;
			this.m_chkReport_ServiceStat.Text = "Serwisowy statystyczny";
			this.m_chkReport_ServiceStat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_ServiceInfo
			// 
			this.m_chkReport_ServiceInfo.AutoSize = true;
			this.m_chkReport_ServiceInfo.Location = new System.Drawing.Point( 260, 19 );
			this.m_chkReport_ServiceInfo.Name = "m_chkReport_ServiceInfo";
			this.m_chkReport_ServiceInfo.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_ServiceInfo.Size = new System.Drawing.Size( 137, 17 );
			this.m_chkReport_ServiceInfo.TabIndex = 5;
			this.m_chkReport_ServiceInfo.Text = "Serwisowy informacyjny";
			this.m_chkReport_ServiceInfo.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_SetDatetime
			// 
			this.m_chkReport_SetDatetime.AutoSize = true;
			this.m_chkReport_SetDatetime.Location = new System.Drawing.Point( 8, 88 );
			this.m_chkReport_SetDatetime.Name = "m_chkReport_SetDatetime";
			this.m_chkReport_SetDatetime.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_SetDatetime.Size = new System.Drawing.Size( 79, 17 );
			this.m_chkReport_SetDatetime.TabIndex = 4;
			this.m_chkReport_SetDatetime.Text = "Data i czas";
			this.m_chkReport_SetDatetime.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_SetVat
			// 
			this.m_chkReport_SetVat.AutoSize = true;
			this.m_chkReport_SetVat.Location = new System.Drawing.Point( 8, 111 );
			this.m_chkReport_SetVat.Name = "m_chkReport_SetVat";
			this.m_chkReport_SetVat.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_SetVat.Size = new System.Drawing.Size( 121, 17 );
			this.m_chkReport_SetVat.TabIndex = 3;
			this.m_chkReport_SetVat.Text = "Nowych stawek Vat";
			this.m_chkReport_SetVat.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_DayClosure
			// 
			this.m_chkReport_DayClosure.AutoSize = true;
			this.m_chkReport_DayClosure.Location = new System.Drawing.Point( 8, 203 );
			this.m_chkReport_DayClosure.Name = "m_chkReport_DayClosure";
			this.m_chkReport_DayClosure.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_DayClosure.Size = new System.Drawing.Size( 107, 17 );
			this.m_chkReport_DayClosure.TabIndex = 2;
			this.m_chkReport_DayClosure.Text = "Zamknięcie doby";
			this.m_chkReport_DayClosure.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_SetHeader
			// 
			this.m_chkReport_SetHeader.AutoSize = true;
			this.m_chkReport_SetHeader.Location = new System.Drawing.Point( 8, 42 );
			this.m_chkReport_SetHeader.Name = "m_chkReport_SetHeader";
			this.m_chkReport_SetHeader.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_SetHeader.Size = new System.Drawing.Size( 76, 17 );
			this.m_chkReport_SetHeader.TabIndex = 1;
			this.m_chkReport_SetHeader.Text = "Nagłówek";
			this.m_chkReport_SetHeader.UseVisualStyleBackColor = true;
			// 
			// m_chkReport_PowerOn
			// 
			this.m_chkReport_PowerOn.AutoSize = true;
			this.m_chkReport_PowerOn.Location = new System.Drawing.Point( 8, 19 );
			this.m_chkReport_PowerOn.Name = "m_chkReport_PowerOn";
			this.m_chkReport_PowerOn.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkReport_PowerOn.Size = new System.Drawing.Size( 68, 17 );
			this.m_chkReport_PowerOn.TabIndex = 0;
			this.m_chkReport_PowerOn.Text = "Zasilanie";
			this.m_chkReport_PowerOn.UseVisualStyleBackColor = true;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_btnCancel.Location = new System.Drawing.Point( 710, 15 );
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.m_btnCancel.TabIndex = 3;
			this.m_btnCancel.Text = "Anuluj";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new System.EventHandler( this.m_btnCancel_Click );
			// 
			// m_btnOK
			// 
			this.m_btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_btnOK.Location = new System.Drawing.Point( 801, 15 );
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Size = new System.Drawing.Size( 75, 23 );
			this.m_btnOK.TabIndex = 4;
			this.m_btnOK.Text = "OK";
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler( this.m_btnOK_Click );
			// 
			// m_gbAction
			// 
			this.m_gbAction.Controls.Add( this.m_btnCancel );
			this.m_gbAction.Controls.Add( this.m_btnOK );
			this.m_gbAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gbAction.Location = new System.Drawing.Point( 5, 0 );
			this.m_gbAction.Name = "m_gbAction";
			this.m_gbAction.Size = new System.Drawing.Size( 882, 49 );
			this.m_gbAction.TabIndex = 5;
			this.m_gbAction.TabStop = false;
			// 
			// m_scMain
			// 
			this.m_scMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.m_scMain.Location = new System.Drawing.Point( 0, 0 );
			this.m_scMain.Name = "m_scMain";
			this.m_scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_scMain.Panel1
			// 
			this.m_scMain.Panel1.Controls.Add( this.m_scFilters );
			this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding( 5, 5, 5, 0 );
			// 
			// m_scMain.Panel2
			// 
			this.m_scMain.Panel2.Controls.Add( this.m_gbAction );
			this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding( 5, 0, 5, 5 );
			this.m_scMain.Size = new System.Drawing.Size( 892, 546 );
			this.m_scMain.SplitterDistance = 488;
			this.m_scMain.TabIndex = 6;
			// 
			// m_scFilters
			// 
			this.m_scFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_scFilters.IsSplitterFixed = true;
			this.m_scFilters.Location = new System.Drawing.Point( 5, 5 );
			this.m_scFilters.Name = "m_scFilters";
			// 
			// m_scFilters.Panel1
			// 
			this.m_scFilters.Panel1.Controls.Add( this.m_gbReports );
			// 
			// m_scFilters.Panel2
			// 
			this.m_scFilters.Panel2.Controls.Add( this.m_scRight );
			this.m_scFilters.Size = new System.Drawing.Size( 882, 483 );
			this.m_scFilters.SplitterDistance = 550;
			this.m_scFilters.TabIndex = 3;
			// 
			// m_scRight
			// 
			this.m_scRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_scRight.Location = new System.Drawing.Point( 0, 0 );
			this.m_scRight.Name = "m_scRight";
			this.m_scRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// m_scRight.Panel1
			// 
			this.m_scRight.Panel1.Controls.Add( this.m_gbSale );
			// 
			// m_scRight.Panel2
			// 
			this.m_scRight.Panel2.Controls.Add( this.m_gbOther );
			this.m_scRight.Panel2.Padding = new System.Windows.Forms.Padding( 0, 5, 0, 0 );
			this.m_scRight.Size = new System.Drawing.Size( 328, 483 );
			this.m_scRight.SplitterDistance = 238;
			this.m_scRight.TabIndex = 0;
			// 
			// m_gbSale
			// 
			this.m_gbSale.Controls.Add( this.m_chkSale_ReceiptTrainingCopy );
			this.m_gbSale.Controls.Add( this.m_chkSale_ReceiptTraining );
			this.m_gbSale.Controls.Add( this.m_chkSale_ReceiptCopy );
			this.m_gbSale.Controls.Add( this.m_rdoSaleON );
			this.m_gbSale.Controls.Add( this.m_rdoSaleOFF );
			this.m_gbSale.Controls.Add( this.m_chkSale_Form );
			this.m_gbSale.Controls.Add( this.m_chkSale_InvoiceVerify );
			this.m_gbSale.Controls.Add( this.m_chkSale_Invoice );
			this.m_gbSale.Controls.Add( this.m_chkSale_ReceiptVerify );
			this.m_gbSale.Controls.Add( this.m_chkSale_Receipt );
			this.m_gbSale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gbSale.Location = new System.Drawing.Point( 0, 0 );
			this.m_gbSale.Name = "m_gbSale";
			this.m_gbSale.Size = new System.Drawing.Size( 328, 238 );
			this.m_gbSale.TabIndex = 1;
			this.m_gbSale.TabStop = false;
			this.m_gbSale.Text = "Sprzedaż";
			// 
			// m_chkSale_ReceiptTrainingCopy
			// 
			this.m_chkSale_ReceiptTrainingCopy.AutoSize = true;
			this.m_chkSale_ReceiptTrainingCopy.Location = new System.Drawing.Point( 8, 111 );
			this.m_chkSale_ReceiptTrainingCopy.Name = "m_chkSale_ReceiptTrainingCopy";
			this.m_chkSale_ReceiptTrainingCopy.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_ReceiptTrainingCopy.Size = new System.Drawing.Size( 155, 17 );
			this.m_chkSale_ReceiptTrainingCopy.TabIndex = 27;
			this.m_chkSale_ReceiptTrainingCopy.Text = "Paragon treningowy - kopia";
			this.m_chkSale_ReceiptTrainingCopy.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_ReceiptTraining
			// 
			this.m_chkSale_ReceiptTraining.AutoSize = true;
			this.m_chkSale_ReceiptTraining.Location = new System.Drawing.Point( 8, 88 );
			this.m_chkSale_ReceiptTraining.Name = "m_chkSale_ReceiptTraining";
			this.m_chkSale_ReceiptTraining.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_ReceiptTraining.Size = new System.Drawing.Size( 120, 17 );
			this.m_chkSale_ReceiptTraining.TabIndex = 26;
			this.m_chkSale_ReceiptTraining.Text = "Paragon treningowy";
			this.m_chkSale_ReceiptTraining.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_ReceiptCopy
			// 
			this.m_chkSale_ReceiptCopy.AutoSize = true;
			this.m_chkSale_ReceiptCopy.Location = new System.Drawing.Point( 8, 65 );
			this.m_chkSale_ReceiptCopy.Name = "m_chkSale_ReceiptCopy";
			this.m_chkSale_ReceiptCopy.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_ReceiptCopy.Size = new System.Drawing.Size( 101, 17 );
			this.m_chkSale_ReceiptCopy.TabIndex = 25;
			this.m_chkSale_ReceiptCopy.Text = "Kopia paragonu";
			this.m_chkSale_ReceiptCopy.UseVisualStyleBackColor = true;
			// 
			// m_rdoSaleON
			// 
			this.m_rdoSaleON.AutoSize = true;
			this.m_rdoSaleON.Location = new System.Drawing.Point( 8, 203 );
			this.m_rdoSaleON.Name = "m_rdoSaleON";
			this.m_rdoSaleON.Size = new System.Drawing.Size( 105, 17 );
			this.m_rdoSaleON.TabIndex = 24;
			this.m_rdoSaleON.TabStop = true;
			this.m_rdoSaleON.Text = "Włącz wszystkie";
			this.m_rdoSaleON.UseVisualStyleBackColor = true;
			this.m_rdoSaleON.CheckedChanged += new System.EventHandler( this.m_rdoSaleON_CheckedChanged );
			// 
			// m_rdoSaleOFF
			// 
			this.m_rdoSaleOFF.AutoSize = true;
			this.m_rdoSaleOFF.Location = new System.Drawing.Point( 119, 202 );
			this.m_rdoSaleOFF.Name = "m_rdoSaleOFF";
			this.m_rdoSaleOFF.Size = new System.Drawing.Size( 110, 17 );
			this.m_rdoSaleOFF.TabIndex = 23;
			this.m_rdoSaleOFF.TabStop = true;
			this.m_rdoSaleOFF.Text = "Wyłącz wszystkie";
			this.m_rdoSaleOFF.UseVisualStyleBackColor = true;
			this.m_rdoSaleOFF.CheckedChanged += new System.EventHandler( this.m_rdoSaleOFF_CheckedChanged );
			// 
			// m_chkSale_Form
			// 
			this.m_chkSale_Form.AutoSize = true;
			this.m_chkSale_Form.Location = new System.Drawing.Point( 8, 180 );
			this.m_chkSale_Form.Name = "m_chkSale_Form";
			this.m_chkSale_Form.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_Form.Size = new System.Drawing.Size( 70, 17 );
			this.m_chkSale_Form.TabIndex = 6;
			this.m_chkSale_Form.Text = "Formatka";
			this.m_chkSale_Form.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_InvoiceVerify
			// 
			this.m_chkSale_InvoiceVerify.AutoSize = true;
			this.m_chkSale_InvoiceVerify.Location = new System.Drawing.Point( 8, 157 );
			this.m_chkSale_InvoiceVerify.Name = "m_chkSale_InvoiceVerify";
			this.m_chkSale_InvoiceVerify.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_InvoiceVerify.Size = new System.Drawing.Size( 117, 17 );
			this.m_chkSale_InvoiceVerify.TabIndex = 5;
			this.m_chkSale_InvoiceVerify.Text = "Weryfikacja faktury";
			this.m_chkSale_InvoiceVerify.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_Invoice
			// 
			this.m_chkSale_Invoice.AutoSize = true;
			this.m_chkSale_Invoice.Location = new System.Drawing.Point( 8, 134 );
			this.m_chkSale_Invoice.Name = "m_chkSale_Invoice";
			this.m_chkSale_Invoice.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_Invoice.Size = new System.Drawing.Size( 62, 17 );
			this.m_chkSale_Invoice.TabIndex = 4;
			this.m_chkSale_Invoice.Text = "Faktura";
			this.m_chkSale_Invoice.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_ReceiptVerify
			// 
			this.m_chkSale_ReceiptVerify.AutoSize = true;
			this.m_chkSale_ReceiptVerify.Location = new System.Drawing.Point( 8, 42 );
			this.m_chkSale_ReceiptVerify.Name = "m_chkSale_ReceiptVerify";
			this.m_chkSale_ReceiptVerify.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_ReceiptVerify.Size = new System.Drawing.Size( 130, 17 );
			this.m_chkSale_ReceiptVerify.TabIndex = 3;
			this.m_chkSale_ReceiptVerify.Text = "Weryfikacja paragonu";
			this.m_chkSale_ReceiptVerify.UseVisualStyleBackColor = true;
			// 
			// m_chkSale_Receipt
			// 
			this.m_chkSale_Receipt.AutoSize = true;
			this.m_chkSale_Receipt.Location = new System.Drawing.Point( 8, 19 );
			this.m_chkSale_Receipt.Name = "m_chkSale_Receipt";
			this.m_chkSale_Receipt.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkSale_Receipt.Size = new System.Drawing.Size( 66, 17 );
			this.m_chkSale_Receipt.TabIndex = 0;
			this.m_chkSale_Receipt.Text = "Paragon";
			this.m_chkSale_Receipt.UseVisualStyleBackColor = true;
			// 
			// m_gbOther
			// 
			this.m_gbOther.Controls.Add( this.m_chkOther_Ej_Close_Carrier );
			this.m_gbOther.Controls.Add( this.m_chkOther_Ej_Fill );
			this.m_gbOther.Controls.Add( this.m_chkOther_Cable_Disconnect );
			this.m_gbOther.Controls.Add( this.m_chkOther_Ej_Ack_Nak );
			this.m_gbOther.Controls.Add( this.m_rdoOtherON );
			this.m_gbOther.Controls.Add( this.m_rdoOtherOFF );
			this.m_gbOther.Controls.Add( this.m_chkOther_Other );
			this.m_gbOther.Controls.Add( this.m_chkOther_Login );
			this.m_gbOther.Controls.Add( this.m_chkOther_Cap );
			this.m_gbOther.Controls.Add( this.m_chkOther_Menu );
			this.m_gbOther.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gbOther.Location = new System.Drawing.Point( 0, 5 );
			this.m_gbOther.Name = "m_gbOther";
			this.m_gbOther.Size = new System.Drawing.Size( 328, 236 );
			this.m_gbOther.TabIndex = 2;
			this.m_gbOther.TabStop = false;
			this.m_gbOther.Text = "Inne";
			// 
			// m_chkOther_Ej_Close_Carrier
			// 
			this.m_chkOther_Ej_Close_Carrier.AutoSize = true;
			this.m_chkOther_Ej_Close_Carrier.Location = new System.Drawing.Point( 8, 111 );
			this.m_chkOther_Ej_Close_Carrier.Name = "m_chkOther_Ej_Close_Carrier";
			this.m_chkOther_Ej_Close_Carrier.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Ej_Close_Carrier.Size = new System.Drawing.Size( 136, 17 );
			this.m_chkOther_Ej_Close_Carrier.TabIndex = 40;
			this.m_chkOther_Ej_Close_Carrier.Text = "Zamknięcie nośnika EJ";
			this.m_chkOther_Ej_Close_Carrier.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Ej_Fill
			// 
			this.m_chkOther_Ej_Fill.AutoSize = true;
			this.m_chkOther_Ej_Fill.Location = new System.Drawing.Point( 8, 134 );
			this.m_chkOther_Ej_Fill.Name = "m_chkOther_Ej_Fill";
			this.m_chkOther_Ej_Fill.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Ej_Fill.Size = new System.Drawing.Size( 184, 17 );
			this.m_chkOther_Ej_Fill.TabIndex = 39;
			this.m_chkOther_Ej_Fill.Text = "Test zapełnienia pamięci flash EJ";
			this.m_chkOther_Ej_Fill.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Cable_Disconnect
			// 
			this.m_chkOther_Cable_Disconnect.AutoSize = true;
			this.m_chkOther_Cable_Disconnect.Location = new System.Drawing.Point( 8, 157 );
			this.m_chkOther_Cable_Disconnect.Name = "m_chkOther_Cable_Disconnect";
			this.m_chkOther_Cable_Disconnect.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Cable_Disconnect.Size = new System.Drawing.Size( 112, 17 );
			this.m_chkOther_Cable_Disconnect.TabIndex = 38;
			this.m_chkOther_Cable_Disconnect.Text = "Status połączenia";
			this.m_chkOther_Cable_Disconnect.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Ej_Ack_Nak
			// 
			this.m_chkOther_Ej_Ack_Nak.AutoSize = true;
			this.m_chkOther_Ej_Ack_Nak.Location = new System.Drawing.Point( 8, 88 );
			this.m_chkOther_Ej_Ack_Nak.Name = "m_chkOther_Ej_Ack_Nak";
			this.m_chkOther_Ej_Ack_Nak.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Ej_Ack_Nak.Size = new System.Drawing.Size( 136, 17 );
			this.m_chkOther_Ej_Ack_Nak.TabIndex = 37;
			this.m_chkOther_Ej_Ack_Nak.Text = "Potwierdzenie bloku EJ";
			this.m_chkOther_Ej_Ack_Nak.UseVisualStyleBackColor = true;
			// 
			// m_rdoOtherON
			// 
			this.m_rdoOtherON.AutoSize = true;
			this.m_rdoOtherON.Location = new System.Drawing.Point( 8, 207 );
			this.m_rdoOtherON.Name = "m_rdoOtherON";
			this.m_rdoOtherON.Size = new System.Drawing.Size( 105, 17 );
			this.m_rdoOtherON.TabIndex = 24;
			this.m_rdoOtherON.TabStop = true;
			this.m_rdoOtherON.Text = "Włącz wszystkie";
			this.m_rdoOtherON.UseVisualStyleBackColor = true;
			this.m_rdoOtherON.CheckedChanged += new System.EventHandler( this.m_rdoOtherON_CheckedChanged );
			// 
			// m_rdoOtherOFF
			// 
			this.m_rdoOtherOFF.AutoSize = true;
			this.m_rdoOtherOFF.Location = new System.Drawing.Point( 119, 207 );
			this.m_rdoOtherOFF.Name = "m_rdoOtherOFF";
			this.m_rdoOtherOFF.Size = new System.Drawing.Size( 110, 17 );
			this.m_rdoOtherOFF.TabIndex = 23;
			this.m_rdoOtherOFF.TabStop = true;
			this.m_rdoOtherOFF.Text = "Wyłącz wszystkie";
			this.m_rdoOtherOFF.UseVisualStyleBackColor = true;
			this.m_rdoOtherOFF.CheckedChanged += new System.EventHandler( this.m_rdoOtherOFF_CheckedChanged );
			// 
			// m_chkOther_Other
			// 
			this.m_chkOther_Other.AutoSize = true;
			this.m_chkOther_Other.Location = new System.Drawing.Point( 8, 180 );
			this.m_chkOther_Other.Name = "m_chkOther_Other";
			this.m_chkOther_Other.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Other.Size = new System.Drawing.Size( 46, 17 );
			this.m_chkOther_Other.TabIndex = 3;
			this.m_chkOther_Other.Text = "Inny";
			this.m_chkOther_Other.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Login
			// 
			this.m_chkOther_Login.AutoSize = true;
			this.m_chkOther_Login.Location = new System.Drawing.Point( 8, 65 );
			this.m_chkOther_Login.Name = "m_chkOther_Login";
			this.m_chkOther_Login.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Login.Size = new System.Drawing.Size( 78, 17 );
			this.m_chkOther_Login.TabIndex = 2;
			this.m_chkOther_Login.Text = "Logowanie";
			this.m_chkOther_Login.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Cap
			// 
			this.m_chkOther_Cap.AutoSize = true;
			this.m_chkOther_Cap.Location = new System.Drawing.Point( 8, 42 );
			this.m_chkOther_Cap.Name = "m_chkOther_Cap";
			this.m_chkOther_Cap.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Cap.Size = new System.Drawing.Size( 58, 17 );
			this.m_chkOther_Cap.TabIndex = 1;
			this.m_chkOther_Cap.Text = "Napisy";
			this.m_chkOther_Cap.UseVisualStyleBackColor = true;
			// 
			// m_chkOther_Menu
			// 
			this.m_chkOther_Menu.AutoSize = true;
			this.m_chkOther_Menu.Location = new System.Drawing.Point( 8, 19 );
			this.m_chkOther_Menu.Name = "m_chkOther_Menu";
			this.m_chkOther_Menu.p_ePrintoutType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eNONE;
			this.m_chkOther_Menu.Size = new System.Drawing.Size( 53, 17 );
			this.m_chkOther_Menu.TabIndex = 0;
			this.m_chkOther_Menu.Text = "Menu";
			this.m_chkOther_Menu.UseVisualStyleBackColor = true;
			// 
			// CPrintoutFilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 892, 546 );
			this.Controls.Add( this.m_scMain );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CPrintoutFilterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filtr raportów";
			this.m_gbReports.ResumeLayout( false );
			this.m_gbReports.PerformLayout();
			this.m_gbAction.ResumeLayout( false );
			this.m_scMain.Panel1.ResumeLayout( false );
			this.m_scMain.Panel2.ResumeLayout( false );
			this.m_scMain.ResumeLayout( false );
			this.m_scFilters.Panel1.ResumeLayout( false );
			this.m_scFilters.Panel2.ResumeLayout( false );
			this.m_scFilters.ResumeLayout( false );
			this.m_scRight.Panel1.ResumeLayout( false );
			this.m_scRight.Panel2.ResumeLayout( false );
			this.m_scRight.ResumeLayout( false );
			this.m_gbSale.ResumeLayout( false );
			this.m_gbSale.PerformLayout();
			this.m_gbOther.ResumeLayout( false );
			this.m_gbOther.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.GroupBox m_gbReports;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceCodepage;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceVersion;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceRecs;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceBlock;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceFmstat;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceStat;
		private Controls.CPrintoutCheckBox m_chkReport_ServiceInfo;
		private Controls.CPrintoutCheckBox m_chkReport_SetDatetime;
		private Controls.CPrintoutCheckBox m_chkReport_SetVat;
		private Controls.CPrintoutCheckBox m_chkReport_DayClosure;
		private Controls.CPrintoutCheckBox m_chkReport_SetHeader;
		private Controls.CPrintoutCheckBox m_chkReport_PowerOn;
		private Controls.CPrintoutCheckBox m_chkReport_Items;
		private Controls.CPrintoutCheckBox m_chkReport_InitFiscal;
		private Controls.CPrintoutCheckBox m_chkReport_InitUnblockRam;
		private Controls.CPrintoutCheckBox m_chkReport_InitUnblockFm;
		private Controls.CPrintoutCheckBox m_chkReport_InitSerial;
		private Controls.CPrintoutCheckBox m_chkReport_Inventory;
		private Controls.CPrintoutCheckBox m_chkReport_Test;
		private Controls.CPrintoutCheckBox m_chkReport_Vat;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.GroupBox m_gbAction;
		private System.Windows.Forms.RadioButton m_rdoReportsON;
		private System.Windows.Forms.RadioButton m_rdoReportsOFF;
		private System.Windows.Forms.SplitContainer m_scMain;
		private System.Windows.Forms.GroupBox m_gbSale;
		private System.Windows.Forms.RadioButton m_rdoSaleON;
		private System.Windows.Forms.RadioButton m_rdoSaleOFF;
		private Controls.CPrintoutCheckBox m_chkSale_Form;
		private Controls.CPrintoutCheckBox m_chkSale_InvoiceVerify;
		private Controls.CPrintoutCheckBox m_chkSale_Invoice;
		private Controls.CPrintoutCheckBox m_chkSale_ReceiptVerify;
		private Controls.CPrintoutCheckBox m_chkSale_Receipt;
		private Controls.CPrintoutCheckBox m_chkOther_Menu;
		private Controls.CPrintoutCheckBox m_chkOther_Cap;
		private Controls.CPrintoutCheckBox m_chkOther_Login;
		private Controls.CPrintoutCheckBox m_chkOther_Other;
		private System.Windows.Forms.RadioButton m_rdoOtherOFF;
		private System.Windows.Forms.RadioButton m_rdoOtherON;
		private System.Windows.Forms.GroupBox m_gbOther;
		private System.Windows.Forms.SplitContainer m_scFilters;
		private System.Windows.Forms.SplitContainer m_scRight;
		private Controls.CPrintoutCheckBox m_chkReport_InitEuroMode;
		private Controls.CPrintoutCheckBox m_chkReport_All_Vat;
		private Controls.CPrintoutCheckBox m_chkReport_Current_Vat;
		private Controls.CPrintoutCheckBox m_chkReport_Tot;
		private Controls.CPrintoutCheckBox m_chkReport_Set_POSId;
		private Controls.CPrintoutCheckBox m_chkReport_App;
		private Controls.CPrintoutCheckBox m_chkReport_Operators;
		private Controls.CPrintoutCheckBox m_chkReport_Categories;
		private Controls.CPrintoutCheckBox m_chkReport_Pay_Inout;
		private Controls.CPrintoutCheckBox m_chkReport_Departments;
		private Controls.CPrintoutCheckBox m_chkReport_Payments;
		private Controls.CPrintoutCheckBox m_chkOther_Ej_Ack_Nak;
		private Controls.CPrintoutCheckBox m_chkReport_X;
		private Controls.CPrintoutCheckBox m_chkReport_Period;
		private Controls.CPrintoutCheckBox m_chkReport_Pay_Transfer;
		private Controls.CPrintoutCheckBox m_chkOther_Cable_Disconnect;
		private Controls.CPrintoutCheckBox m_chkOther_Ej_Close_Carrier;
		private Controls.CPrintoutCheckBox m_chkOther_Ej_Fill;
		private Controls.CPrintoutCheckBox m_chkReport_Rep_SetHeader;
		private Controls.CPrintoutCheckBox m_chkSale_ReceiptTrainingCopy;
		private Controls.CPrintoutCheckBox m_chkSale_ReceiptTraining;
		private Controls.CPrintoutCheckBox m_chkSale_ReceiptCopy;
		private Controls.CPrintoutCheckBox m_chkReport_Month;
		private Controls.CPrintoutCheckBox m_chkReport_CallService;

	}
}
