namespace Telviro.Ej.EjViewer2.Forms
{
    partial class CPortConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.m_lblBaudRate = new System.Windows.Forms.Label();
            this.m_cbBaudRate = new System.Windows.Forms.ComboBox();
            this.m_lblParity = new System.Windows.Forms.Label();
            this.m_cbParity = new System.Windows.Forms.ComboBox();
            this.m_lblDataBits = new System.Windows.Forms.Label();
            this.m_nudDataBits = new System.Windows.Forms.NumericUpDown();
            this.m_lblStopBits = new System.Windows.Forms.Label();
            this.m_cbStopBits = new System.Windows.Forms.ComboBox();
            this.m_lblHandshake = new System.Windows.Forms.Label();
            this.m_cbHandshake = new System.Windows.Forms.ComboBox();
            this.m_lblWriteTimeout = new System.Windows.Forms.Label();
            this.m_nudWriteTimeout = new System.Windows.Forms.NumericUpDown();
            this.m_lblReadTimeout = new System.Windows.Forms.Label();
            this.m_nudReadTimeout = new System.Windows.Forms.NumericUpDown();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDataBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudWriteTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudReadTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblBaudRate
            // 
            this.m_lblBaudRate.AutoSize = true;
            this.m_lblBaudRate.Location = new System.Drawing.Point(12, 15);
            this.m_lblBaudRate.Name = "m_lblBaudRate";
            this.m_lblBaudRate.TabIndex = 0;
            this.m_lblBaudRate.Text = "Prędkość";
            // 
            // m_cbBaudRate
            // 
            this.m_cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbBaudRate.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.m_cbBaudRate.Location = new System.Drawing.Point(160, 12);
            this.m_cbBaudRate.Name = "m_cbBaudRate";
            this.m_cbBaudRate.Size = new System.Drawing.Size(120, 21);
            this.m_cbBaudRate.TabIndex = 1;
            // 
            // m_lblParity
            // 
            this.m_lblParity.AutoSize = true;
            this.m_lblParity.Location = new System.Drawing.Point(12, 42);
            this.m_lblParity.Name = "m_lblParity";
            this.m_lblParity.TabIndex = 2;
            this.m_lblParity.Text = "Parzystość";
            // 
            // m_cbParity
            // 
            this.m_cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbParity.Location = new System.Drawing.Point(160, 39);
            this.m_cbParity.Name = "m_cbParity";
            this.m_cbParity.Size = new System.Drawing.Size(120, 21);
            this.m_cbParity.TabIndex = 3;
            // 
            // m_lblDataBits
            // 
            this.m_lblDataBits.AutoSize = true;
            this.m_lblDataBits.Location = new System.Drawing.Point(12, 69);
            this.m_lblDataBits.Name = "m_lblDataBits";
            this.m_lblDataBits.TabIndex = 4;
            this.m_lblDataBits.Text = "Bity danych";
            // 
            // m_nudDataBits
            // 
            this.m_nudDataBits.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.m_nudDataBits.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.m_nudDataBits.Location = new System.Drawing.Point(160, 66);
            this.m_nudDataBits.Name = "m_nudDataBits";
            this.m_nudDataBits.Size = new System.Drawing.Size(120, 20);
            this.m_nudDataBits.TabIndex = 5;
            // 
            // m_lblStopBits
            // 
            this.m_lblStopBits.AutoSize = true;
            this.m_lblStopBits.Location = new System.Drawing.Point(12, 96);
            this.m_lblStopBits.Name = "m_lblStopBits";
            this.m_lblStopBits.TabIndex = 6;
            this.m_lblStopBits.Text = "Bity stopu";
            // 
            // m_cbStopBits
            // 
            this.m_cbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbStopBits.Location = new System.Drawing.Point(160, 93);
            this.m_cbStopBits.Name = "m_cbStopBits";
            this.m_cbStopBits.Size = new System.Drawing.Size(120, 21);
            this.m_cbStopBits.TabIndex = 7;
            // 
            // m_lblHandshake
            // 
            this.m_lblHandshake.AutoSize = true;
            this.m_lblHandshake.Location = new System.Drawing.Point(12, 123);
            this.m_lblHandshake.Name = "m_lblHandshake";
            this.m_lblHandshake.TabIndex = 8;
            this.m_lblHandshake.Text = "Sterowanie przepływem";
            // 
            // m_cbHandshake
            // 
            this.m_cbHandshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbHandshake.Location = new System.Drawing.Point(160, 120);
            this.m_cbHandshake.Name = "m_cbHandshake";
            this.m_cbHandshake.Size = new System.Drawing.Size(120, 21);
            this.m_cbHandshake.TabIndex = 9;
            // 
            // m_lblWriteTimeout
            // 
            this.m_lblWriteTimeout.AutoSize = true;
            this.m_lblWriteTimeout.Location = new System.Drawing.Point(12, 150);
            this.m_lblWriteTimeout.Name = "m_lblWriteTimeout";
            this.m_lblWriteTimeout.TabIndex = 10;
            this.m_lblWriteTimeout.Text = "Limit czasu zapisu [ms]";
            // 
            // m_nudWriteTimeout
            // 
            this.m_nudWriteTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_nudWriteTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.m_nudWriteTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nudWriteTimeout.Location = new System.Drawing.Point(160, 147);
            this.m_nudWriteTimeout.Name = "m_nudWriteTimeout";
            this.m_nudWriteTimeout.Size = new System.Drawing.Size(120, 20);
            this.m_nudWriteTimeout.TabIndex = 11;
            // 
            // m_lblReadTimeout
            // 
            this.m_lblReadTimeout.AutoSize = true;
            this.m_lblReadTimeout.Location = new System.Drawing.Point(12, 177);
            this.m_lblReadTimeout.Name = "m_lblReadTimeout";
            this.m_lblReadTimeout.TabIndex = 12;
            this.m_lblReadTimeout.Text = "Limit czasu odczytu [ms]";
            // 
            // m_nudReadTimeout
            // 
            this.m_nudReadTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_nudReadTimeout.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.m_nudReadTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nudReadTimeout.Location = new System.Drawing.Point(160, 174);
            this.m_nudReadTimeout.Name = "m_nudReadTimeout";
            this.m_nudReadTimeout.Size = new System.Drawing.Size(120, 20);
            this.m_nudReadTimeout.TabIndex = 13;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new System.Drawing.Point(124, 210);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 14;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(205, 210);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 15;
            this.m_btnCancel.Text = "Anuluj";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // CPortConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 245);
            this.Controls.Add(this.m_lblBaudRate);
            this.Controls.Add(this.m_cbBaudRate);
            this.Controls.Add(this.m_lblParity);
            this.Controls.Add(this.m_cbParity);
            this.Controls.Add(this.m_lblDataBits);
            this.Controls.Add(this.m_nudDataBits);
            this.Controls.Add(this.m_lblStopBits);
            this.Controls.Add(this.m_cbStopBits);
            this.Controls.Add(this.m_lblHandshake);
            this.Controls.Add(this.m_cbHandshake);
            this.Controls.Add(this.m_lblWriteTimeout);
            this.Controls.Add(this.m_nudWriteTimeout);
            this.Controls.Add(this.m_lblReadTimeout);
            this.Controls.Add(this.m_nudReadTimeout);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPortConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Konfiguracja portu";
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDataBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudWriteTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudReadTimeout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblBaudRate;
        private System.Windows.Forms.ComboBox m_cbBaudRate;
        private System.Windows.Forms.Label m_lblParity;
        private System.Windows.Forms.ComboBox m_cbParity;
        private System.Windows.Forms.Label m_lblDataBits;
        private System.Windows.Forms.NumericUpDown m_nudDataBits;
        private System.Windows.Forms.Label m_lblStopBits;
        private System.Windows.Forms.ComboBox m_cbStopBits;
        private System.Windows.Forms.Label m_lblHandshake;
        private System.Windows.Forms.ComboBox m_cbHandshake;
        private System.Windows.Forms.Label m_lblWriteTimeout;
        private System.Windows.Forms.NumericUpDown m_nudWriteTimeout;
        private System.Windows.Forms.Label m_lblReadTimeout;
        private System.Windows.Forms.NumericUpDown m_nudReadTimeout;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
    }
}
