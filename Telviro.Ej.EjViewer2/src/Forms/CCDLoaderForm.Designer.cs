using Telviro.Ej.EjViewer2.Controls;

namespace Telviro.Ej.EjViewer2.Forms
{
    partial class CCDLoaderForm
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
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.m_grdDataVerifiedStatus = new Telviro.Ej.EjViewer2.Controls.CPrintoutGrid();
            this.m_grdCDInfo = new Telviro.Ej.EjViewer2.Controls.CPrintoutGrid();
            this.m_oPrinterControl = new Telviro.Ej.EjViewer2.Controls.CPrinterControl();
            this.m_btnBrowse = new System.Windows.Forms.Button();
            this.m_txtRootPath = new System.Windows.Forms.TextBox();
            this.m_btnLoadData = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_scMain.Panel1.SuspendLayout();
            this.m_scMain.Panel2.SuspendLayout();
            this.m_scMain.SuspendLayout();
            this.m_tlpContent.SuspendLayout();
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
            this.m_scMain.Panel1.Controls.Add(this.m_tlpContent);
            this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            // 
            // m_scMain.Panel2
            // 
            this.m_scMain.Panel2.Controls.Add(this.m_btnBrowse);
            this.m_scMain.Panel2.Controls.Add(this.m_txtRootPath);
            this.m_scMain.Panel2.Controls.Add(this.m_btnLoadData);
            this.m_scMain.Panel2.Controls.Add(this.m_btnOK);            
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);           
            this.m_scMain.Size = new System.Drawing.Size(694, 554);
            this.m_scMain.SplitterDistance = 482;
            this.m_scMain.TabIndex = 2;
            // 
            // m_tlpContent
            // 
            this.m_tlpContent.ColumnCount = 1;
            this.m_tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpContent.Controls.Add(this.m_grdDataVerifiedStatus, 0, 2);
            this.m_tlpContent.Controls.Add(this.m_grdCDInfo, 0, 1);
            this.m_tlpContent.Controls.Add(this.m_oPrinterControl, 0, 0);
            this.m_tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpContent.Location = new System.Drawing.Point(10, 10);
            this.m_tlpContent.Name = "m_tlpContent";
            this.m_tlpContent.RowCount = 3;
            this.m_tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.m_tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.m_tlpContent.Size = new System.Drawing.Size(674, 472);
            this.m_tlpContent.TabIndex = 3;
            // 
            // m_grdDataVerifiedStatus
            // 
            this.m_grdDataVerifiedStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grdDataVerifiedStatus.Location = new System.Drawing.Point(3, 369);
            this.m_grdDataVerifiedStatus.Name = "m_grdDataVerifiedStatus";
            this.m_grdDataVerifiedStatus.p_bAllowDelete = false;
            this.m_grdDataVerifiedStatus.p_bAllowNavigation = true;
            this.m_grdDataVerifiedStatus.p_bBrowser = false;
            this.m_grdDataVerifiedStatus.p_bCaptionVisible = true;
            this.m_grdDataVerifiedStatus.p_bEnableSorting = false;
            this.m_grdDataVerifiedStatus.p_bLoadDefaultDictionaryValue = false;
            this.m_grdDataVerifiedStatus.p_bMultiRowSelect = false;
            this.m_grdDataVerifiedStatus.p_bReadOnly = false;
            this.m_grdDataVerifiedStatus.p_bRowHeaderWidth = 35;
            this.m_grdDataVerifiedStatus.p_bSetPositionOnFirstError = true;
            this.m_grdDataVerifiedStatus.p_delCurrentPositionChanged = null;
            this.m_grdDataVerifiedStatus.p_delGetAdditionalContextMenuItems = null;
            this.m_grdDataVerifiedStatus.p_delQuickSearchTextChanged = null;
            this.m_grdDataVerifiedStatus.p_eBindingDataSourceType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.eCollection;
            this.m_grdDataVerifiedStatus.p_eBindingType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingType.eUnboundList;
            this.m_grdDataVerifiedStatus.p_eSortMode = Telviro.Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.eNoSort;
            this.m_grdDataVerifiedStatus.p_sDataMember = null;
            this.m_grdDataVerifiedStatus.p_sInsertColumn_HeaderText = null;
            this.m_grdDataVerifiedStatus.Size = new System.Drawing.Size(668, 100);
            this.m_grdDataVerifiedStatus.TabIndex = 1;
            // 
            // m_grdCDInfo
            // 
            this.m_grdCDInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grdCDInfo.Location = new System.Drawing.Point(3, 123);
            this.m_grdCDInfo.Name = "m_grdCDInfo";
            this.m_grdCDInfo.p_bAllowDelete = false;
            this.m_grdCDInfo.p_bAllowNavigation = true;
            this.m_grdCDInfo.p_bBrowser = false;
            this.m_grdCDInfo.p_bCaptionVisible = true;
            this.m_grdCDInfo.p_bEnableSorting = false;
            this.m_grdCDInfo.p_bLoadDefaultDictionaryValue = false;
            this.m_grdCDInfo.p_bMultiRowSelect = false;
            this.m_grdCDInfo.p_bReadOnly = false;
            this.m_grdCDInfo.p_bRowHeaderWidth = 35;
            this.m_grdCDInfo.p_bSetPositionOnFirstError = true;
            this.m_grdCDInfo.p_delCurrentPositionChanged = null;
            this.m_grdCDInfo.p_delGetAdditionalContextMenuItems = null;
            this.m_grdCDInfo.p_delQuickSearchTextChanged = null;
            this.m_grdCDInfo.p_eBindingDataSourceType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.eCollection;
            this.m_grdCDInfo.p_eBindingType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingType.eUnboundList;
            this.m_grdCDInfo.p_eSortMode = Telviro.Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.eNoSort;
            this.m_grdCDInfo.p_sDataMember = null;
            this.m_grdCDInfo.p_sInsertColumn_HeaderText = null;
            this.m_grdCDInfo.Size = new System.Drawing.Size(668, 240);
            this.m_grdCDInfo.TabIndex = 0;
            // 
            // m_oPrinterControl
            // 
            this.m_oPrinterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oPrinterControl.Location = new System.Drawing.Point(3, 3);
            this.m_oPrinterControl.Name = "m_oPrinterControl";
            this.m_oPrinterControl.Size = new System.Drawing.Size(668, 114);
            this.m_oPrinterControl.TabIndex = 2;
            // 
            // m_btnBrowse
            // 
            this.m_btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))); 
            this.m_btnBrowse.Location = new System.Drawing.Point(606, 9);
            this.m_btnBrowse.Name = "m_btnBrowse";
            this.m_btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.m_btnBrowse.TabIndex = 4;
            this.m_btnBrowse.Text = "Przeglądaj";
            this.m_btnBrowse.UseVisualStyleBackColor = true;
            this.m_btnBrowse.Click += new System.EventHandler(this.m_btnBrowse_Click);
            // 
            // m_txtRootPath
            // 
            this.m_txtRootPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); 
            this.m_txtRootPath.Location = new System.Drawing.Point(13, 11);
            this.m_txtRootPath.Name = "m_txtRootPath";
            this.m_txtRootPath.ReadOnly = true;
            this.m_txtRootPath.Size = new System.Drawing.Size(587, 20);
            this.m_txtRootPath.TabIndex = 3;
            this.m_txtRootPath.TextChanged += new System.EventHandler(this.Path_TextChanged);
            // 
            // m_btnLoadData
            // 
            this.m_btnLoadData.Enabled = false;
            this.m_btnLoadData.Location = new System.Drawing.Point(13, 37);
            this.m_btnLoadData.Name = "m_btnLoadData";
            this.m_btnLoadData.Size = new System.Drawing.Size(110, 23);
            this.m_btnLoadData.TabIndex = 1;
            this.m_btnLoadData.Text = "Wczytaj dane";
            this.m_btnLoadData.UseVisualStyleBackColor = true;            
            this.m_btnLoadData.Click += new System.EventHandler(this.OnLoadData);
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));             
            this.m_btnOK.Enabled = false;
            this.m_btnOK.Location = new System.Drawing.Point(606, 40);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // CCDLoaderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 576);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimizeBox = false;
            this.Name = "CCDLoaderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Raport okresowy - odczyt danych";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CCDLoaderForm_FormClosed);
            this.Controls.SetChildIndex(this.m_scMain, 0);
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.Panel2.PerformLayout();
            this.m_scMain.ResumeLayout(false);
            this.m_tlpContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer m_scMain;
        private Telviro.Ej.EjViewer2.Controls.CPrintoutGrid m_grdCDInfo;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnLoadData;
        private System.Windows.Forms.Button m_btnBrowse;
        private System.Windows.Forms.TextBox m_txtRootPath;
        private Telviro.Ej.EjViewer2.Controls.CPrintoutGrid m_grdDataVerifiedStatus;
        private System.Windows.Forms.TableLayoutPanel m_tlpContent;
        private CPrinterControl m_oPrinterControl;
    }
}
