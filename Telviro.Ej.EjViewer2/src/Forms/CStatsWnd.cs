/*
 * Shows a fixed-size tool window with a read-only table of printout counts per group and type. The
 * main constructor stores the viewer object, builds the controls, then sets up the grid: it
 * registers the message channel, binds the grid to the viewer's "EJ_Stats" table, defines three
 * columns and finally switches the grid to read-only browsing. The OK button closes the dialog
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telviro.Common.CommonControls.Base;
using Telviro.Common.CommonControls.Controls;
using Telviro.Interfaces.Common.Components.Messages;

using Telviro.Ej.EjViewerCommon.Forms;
using Telviro.Ej.EjViewer2.Controls;

namespace Telviro.Ej.EjViewer2.Forms
{
    public class CStatsWnd : CCommonEJForm
    {
        private System.ComponentModel.IContainer components;

        private CPrintoutGrid m_grdStats;
        private SplitContainer m_scMain;
        private Button m_btnOK;

        /// <summary>
        /// Data source for the grid; set only by the main constructor, so it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private readonly CUID_EjViewer m_oUIDEjViewer;

        /// <summary>
        /// Only the designer container is disposed here; the grid, split container and button are
        /// child controls, so base.Dispose disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_grdStats = new Telviro.Ej.EjViewer2.Controls.CPrintoutGrid();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_scMain.Panel1.SuspendLayout();
            this.m_scMain.Panel2.SuspendLayout();
            this.m_scMain.SuspendLayout();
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
            this.m_scMain.Panel1.Controls.Add(this.m_grdStats);
            this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            // 
            // m_scMain.Panel2
            // 
            this.m_scMain.Panel2.Controls.Add(this.m_btnOK);
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_scMain.Size = new System.Drawing.Size(594, 378);
            this.m_scMain.SplitterDistance = 330;
            this.m_scMain.TabIndex = 1;
            // 
            // m_grdStats
            // 
            this.m_grdStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grdStats.Location = new System.Drawing.Point(10, 10);
            this.m_grdStats.Name = "m_grdStats";
            this.m_grdStats.p_bAllowDelete = false;
            this.m_grdStats.p_bAllowNavigation = true;
            this.m_grdStats.p_bBrowser = false;
            this.m_grdStats.p_bCaptionVisible = true;
            this.m_grdStats.p_bEnableSorting = false;
            this.m_grdStats.p_bLoadDefaultDictionaryValue = false;
            this.m_grdStats.p_bMultiRowSelect = false;
            this.m_grdStats.p_bReadOnly = false;
            this.m_grdStats.p_bRowHeaderWidth = 35;
            this.m_grdStats.p_bSetPositionOnFirstError = true;
            this.m_grdStats.p_delCurrentPositionChanged = null;
            this.m_grdStats.p_delGetAdditionalContextMenuItems = null;
            this.m_grdStats.p_delQuickSearchTextChanged = null;
            this.m_grdStats.p_eBindingDataSourceType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.Class;
            this.m_grdStats.p_eBindingType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingType.Indirect;
            this.m_grdStats.p_eSortMode = Telviro.Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.Standard;
            this.m_grdStats.p_sDataMember = null;
            this.m_grdStats.p_sInsertColumn_HeaderText = null;
            this.m_grdStats.Size = new System.Drawing.Size(574, 320);
            this.m_grdStats.TabIndex = 0;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(509, 9);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // CStatsWnd
            // 
            this.ClientSize = new System.Drawing.Size(594, 378);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CStatsWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Statystyka";
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public CStatsWnd(Telviro.Interfaces.Common.Components.Messages.IExceptionFilter i_oExceptionFilter,
                  Telviro.Interfaces.Common.Components.Messages.IMessageChannel i_oMessageChannel,
                  CUID_EjViewer i_oUIDEjViewer)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            // Stored before InitializeComponent and BrinemexInit_StatsGrid because the grid binds to it
            // during initialisation.
            m_oUIDEjViewer = i_oUIDEjViewer;

            InitializeComponent();

            BrinemexInit_StatsGrid();
        }

        /// <summary>
        /// Builds the layout only: the grid is never bound or styled, and m_oUIDEjViewer stays
        /// null.
        /// </summary>
        public CStatsWnd()
        {
            InitializeComponent();
        }

        private void BrinemexInit_StatsGrid()
        {
            // inicjalizacja
            m_grdStats.RegisterMessgageChannel(p_oMessageChannel);

            // parametry formatki
            m_grdStats.p_sDataMember = "EJ_Stats";
            // Overrides the designer's Class source type and null data member before Bind is
            // called.
            m_grdStats.p_eBindingDataSourceType = CControlsExEnum.EBindingDataSourceType.Table;
            m_grdStats.Bind(m_oUIDEjViewer);

            // Columns are 180 + 240 + 80 = 500 px wide, which fits inside the 574 px grid. Count
            // is right-aligned because it holds numbers.
            m_grdStats.SetColumnStyle
            (
                "PrintoutGroup",
                "IDS_LABEL_PrintoutGrid__ColumnName_PrintoutGroup_Text",
                "",
                180, true, false, true, HorizontalAlignment.Left,
                CDataGridTableStyleEx.EDataGridColumnType.TextColumn,
                "EJ_Stats", "PrintoutGroup",
                true, "", false, "", "", "", false, "", "", "", 0);

            m_grdStats.SetColumnStyle
            (
                "PrintoutType",
                "IDS_LABEL_PrintoutGrid__ColumnName_PrintoutType_Text",
                "",
                240, true, false, true, HorizontalAlignment.Left,
                CDataGridTableStyleEx.EDataGridColumnType.TextColumn,
                "EJ_Stats", "PrintoutType",
                true, "", false, "", "", "", false, "", "", "", 0);

            m_grdStats.SetColumnStyle
            (
                "Count",
                "IDS_LABEL_PrintoutGrid__ColumnName_Count_Text",
                "",
                80, true, false, true, HorizontalAlignment.Right,
                CDataGridTableStyleEx.EDataGridColumnType.TextColumn,
                "EJ_Stats", "Count",
                true, "", false, "", "", "", false, "", "", "", 0);

            // Called once, after all three column definitions.
            m_grdStats.ApplyColumnStyles();

            // These settings replace the editable defaults from InitializeComponent, so the grid
            // allows no edits or deletes and shows no caption.
            m_grdStats.p_bReadOnly = true;
            m_grdStats.p_bBrowser = true;
            m_grdStats.p_bCaptionVisible = false;
            m_grdStats.p_bEnableSorting = true;
            m_grdStats.p_bAllowDelete = false;
            m_grdStats.p_eSortMode = CControlsExEnum.EDataGridSortMode.None;
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Lets the caller of ShowDialog receive OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
