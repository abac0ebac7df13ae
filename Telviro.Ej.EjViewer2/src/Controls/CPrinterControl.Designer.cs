namespace Telviro.Ej.EjViewer2.Controls
{
	partial class CPrinterControl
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbPrinter = new System.Windows.Forms.GroupBox();
			this.m_txtPrinterSerial = new System.Windows.Forms.TextBox();
			this.m_lblPrinterSerial = new System.Windows.Forms.Label();
			this.m_txtPrinterModel = new System.Windows.Forms.TextBox();
			this.m_lblModel = new System.Windows.Forms.Label();
			this.m_btnDataVerify = new System.Windows.Forms.Button();
			this.m_btnInitOrClose = new System.Windows.Forms.Button();
			this.m_cbComm = new System.Windows.Forms.ComboBox();
			this.m_btnPortConfig = new System.Windows.Forms.Button();
			this.m_gbPrinter.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbPrinter
			// 
			this.m_gbPrinter.Controls.Add(this.m_txtPrinterSerial);
			this.m_gbPrinter.Controls.Add(this.m_lblPrinterSerial);
			this.m_gbPrinter.Controls.Add(this.m_txtPrinterModel);
			this.m_gbPrinter.Controls.Add(this.m_lblModel);
			this.m_gbPrinter.Controls.Add(this.m_btnDataVerify);
			this.m_gbPrinter.Controls.Add(this.m_btnInitOrClose);
			this.m_gbPrinter.Controls.Add(this.m_cbComm);
			this.m_gbPrinter.Controls.Add(this.m_btnPortConfig);
			this.m_gbPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_gbPrinter.Location = new System.Drawing.Point(0, 0);
			this.m_gbPrinter.Name = "m_gbPrinter";
			this.m_gbPrinter.Size = new System.Drawing.Size(468, 122);
			this.m_gbPrinter.TabIndex = 7;
			this.m_gbPrinter.TabStop = false;
			this.m_gbPrinter.Text = "Drukarka:";
			// 
			// m_txtPrinterSerial
			// 
			this.m_txtPrinterSerial.Location = new System.Drawing.Point(115, 82);
			this.m_txtPrinterSerial.Name = "m_txtPrinterSerial";
			this.m_txtPrinterSerial.ReadOnly = true;
			this.m_txtPrinterSerial.Size = new System.Drawing.Size(193, 20);
			this.m_txtPrinterSerial.TabIndex = 17;
			// 
			// m_lblPrinterSerial
			// 
			this.m_lblPrinterSerial.AutoSize = true;
			this.m_lblPrinterSerial.Location = new System.Drawing.Point(18, 85);
			this.m_lblPrinterSerial.Name = "m_lblPrinterSerial";
			this.m_lblPrinterSerial.Size = new System.Drawing.Size(92, 13);
			this.m_lblPrinterSerial.TabIndex = 16;
			this.m_lblPrinterSerial.Text = "Numer unikatowy:";
			// 
			// m_txtPrinterModel
			// 
			this.m_txtPrinterModel.Location = new System.Drawing.Point(115, 56);
			this.m_txtPrinterModel.Name = "m_txtPrinterModel";
			this.m_txtPrinterModel.ReadOnly = true;
			this.m_txtPrinterModel.Size = new System.Drawing.Size(193, 20);
			this.m_txtPrinterModel.TabIndex = 9;
			// 
			// m_lblModel
			// 
			this.m_lblModel.AutoSize = true;
			this.m_lblModel.Location = new System.Drawing.Point(70, 59);
			this.m_lblModel.Name = "m_lblModel";
			this.m_lblModel.Size = new System.Drawing.Size(39, 13);
			this.m_lblModel.TabIndex = 8;
			this.m_lblModel.Text = "Model:";
			// 
			// m_btnDataVerify
			// 
			this.m_btnDataVerify.Location = new System.Drawing.Point(303, 18);
			this.m_btnDataVerify.Name = "m_btnDataVerify";
			this.m_btnDataVerify.Size = new System.Drawing.Size(141, 23);
			this.m_btnDataVerify.TabIndex = 5;
			this.m_btnDataVerify.Text = "Weryfikacja danych";
			this.m_btnDataVerify.UseVisualStyleBackColor = true;
			// 
			// m_btnInitOrClose
			// 
			this.m_btnInitOrClose.Location = new System.Drawing.Point(222, 18);
			this.m_btnInitOrClose.Name = "m_btnInitOrClose";
			this.m_btnInitOrClose.Size = new System.Drawing.Size(75, 23);
			this.m_btnInitOrClose.TabIndex = 3;
			this.m_btnInitOrClose.Text = "Podłącz";
			this.m_btnInitOrClose.UseVisualStyleBackColor = true;
			this.m_btnInitOrClose.Click += new System.EventHandler(this.OnInitOrClose);
			// 
			// m_cbComm
			// 
			this.m_cbComm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbComm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_cbComm.FormattingEnabled = true;
			this.m_cbComm.Location = new System.Drawing.Point(13, 18);
			this.m_cbComm.Name = "m_cbComm";
			this.m_cbComm.Size = new System.Drawing.Size(122, 21);
			this.m_cbComm.TabIndex = 0;
			// 
			// m_btnPortConfig
			// 
			this.m_btnPortConfig.Location = new System.Drawing.Point(141, 18);
			this.m_btnPortConfig.Name = "m_btnPortConfig";
			this.m_btnPortConfig.Size = new System.Drawing.Size(75, 23);
			this.m_btnPortConfig.TabIndex = 2;
			this.m_btnPortConfig.Text = "Konfiguracja";
			this.m_btnPortConfig.UseVisualStyleBackColor = true;
			this.m_btnPortConfig.Click += new System.EventHandler(this.OnPortConfig_Click);
			// 
			// CPrinterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_gbPrinter);
			this.Name = "CPrinterControl";
			this.Size = new System.Drawing.Size(468, 122);
			this.m_gbPrinter.ResumeLayout(false);
			this.m_gbPrinter.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox m_gbPrinter;
		private System.Windows.Forms.TextBox m_txtPrinterSerial;
		private System.Windows.Forms.Label m_lblPrinterSerial;
		private System.Windows.Forms.TextBox m_txtPrinterModel;
		private System.Windows.Forms.Label m_lblModel;
		private System.Windows.Forms.Button m_btnDataVerify;
		private System.Windows.Forms.Button m_btnInitOrClose;
		private System.Windows.Forms.ComboBox m_cbComm;
		private System.Windows.Forms.Button m_btnPortConfig;
	}
}
