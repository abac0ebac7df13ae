/*
 * Two modal dialogs built on CCommonEJForm share one layout: a horizontal split container whose
 * bottom panel is fixed and holds an OK button that sets DialogResult.OK and closes the form.
 * CHistoryForm binds a CPrintoutGrid to a CUID_EjViewer passed to its constructor, under the data
 * member "EJ_History". It then registers the column styles, adding Sales only for the old format,
 * applies them, and switches the grid to read-only, single-column sorting. CCDInfoForm copies the
 * text of a CCDInfo object into a read-only RichTextBox. The parameterless constructors skip this
 * setup.
 */
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewerCommon.Forms;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Interfaces.Common.Components.Messages;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telviro.Ej.EjViewer2.Forms
{
    /// <summary>
    /// A dialog listing saved printouts in a read-only grid sorted by one column at a time.
    /// </summary>
    public class CHistoryForm : CCommonEJForm
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer m_scMain;
        private CPrintoutGrid m_grdHistory;
        private Button m_btnOK;
        /// <summary>
        /// Data source bound to the grid; its format version decides whether the Sales column
        /// exists. It is assigned only by the three-argument constructor.
        /// </summary>
        private readonly CUID_EjViewer m_oUIDEjViewer;

        /// <summary>
        /// This constructor leaves m_oUIDEjViewer null and skips the grid setup, so the grid is
        /// never bound or styled.
        /// </summary>
        public CHistoryForm()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// This is the constructor that yields a working dialog; i_oUIDEjViewer must not be null,
        /// because BrinemexInit_HistoryGrid both binds to it and reads its p_eFormatVersion.
        /// </summary>
        public CHistoryForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, CUID_EjViewer i_oUIDEjViewer)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            m_oUIDEjViewer = i_oUIDEjViewer;
            InitializeComponent();
            // This must run after InitializeComponent, because it uses m_grdHistory, which
            // InitializeComponent creates. It also needs m_oUIDEjViewer, which is assigned just
            // above.
            this.BrinemexInit_HistoryGrid();
        }
        
        private void BrinemexInit_HistoryGrid()
        {
            m_grdHistory.RegisterMessgageChannel(this.p_oMessageChannel);
            // "EJ_History" must match the table name passed to every SetColumnStyle call below.
            m_grdHistory.p_sDataMember = "EJ_History";
            // This replaces the SELF value that InitializeComponent sets, and it is assigned
            // before Bind is called.
            m_grdHistory.p_eBindingDataSourceType = Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.EXTERNAL;
            m_grdHistory.Bind(m_oUIDEjViewer);
            // The order of these calls sets the column order: Serial, DayNumber, EndDateTime,
            // PrintoutId, Status, then Sales for the old format only, then Label. The last two
            // arguments of each call pair the table "EJ_History" with the same column name as the
            // first argument.
            m_grdHistory.SetColumnStyle("Serial", "IDS_LABEL_HistoryGrid__ColumnName_Serial_Text", "", 100, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "Serial");
            // The header resource key for DayNumber names PrintoutGroup rather than the column's
            // own name.
            m_grdHistory.SetColumnStyle("DayNumber", "IDS_LABEL_HistoryGrid__ColumnName_PrintoutGroup_Text", "", 80, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "DayNumber");
            // Only this column is typed DateTime and given the extra arguments. Its format string
            // shows a four-digit year, month and day joined by dashes, then 24-hour time with
            // seconds.
            m_grdHistory.SetColumnStyle("EndDateTime", "IDS_LABEL_HistoryGrid__ColumnName_EndDateTime_Text", "", 120, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.DateTime, "EJ_History", "EndDateTime", true, "", false, "yyyy-MM-dd HH:mm:ss");
            m_grdHistory.SetColumnStyle("PrintoutId", "IDS_LABEL_HistoryGrid__ColumnName_PrintoutId_Text", "", 70, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "PrintoutId");
            m_grdHistory.SetColumnStyle("Status", "IDS_LABEL_HistoryGrid__ColumnName_Status_Text", "", 60, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "Status");
            // The Sales column is added only for the old format. For any other
            // version the grid has no Sales column, and Label follows Status directly.
            if (this.m_oUIDEjViewer.p_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eOld)
                m_grdHistory.SetColumnStyle("Sales", "IDS_LABEL_HistoryGrid__ColumnName_Sales_Text", "", 100, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "Sales");            
            m_grdHistory.SetColumnStyle("Label", "IDS_LABEL_HistoryGrid__ColumnName_Label_Text", "", 180, true, true, true, HorizontalAlignment.Right, Common.CommonControls.Controls.CDataGridTableStyleEx.EDataGridColumnType.String, "EJ_History", "Label");
            // This runs once every column style above has been registered.
            m_grdHistory.ApplyColumnStyles();
            // These settings override the values InitializeComponent gives the grid (not
            // read-only, no sorting, caption shown), so they only take effect if they stay after
            // it.
            m_grdHistory.p_bReadOnly = true;
            m_grdHistory.p_bBrowser = true;
            m_grdHistory.p_bCaptionVisible = false;
            m_grdHistory.p_bEnableSorting = true;
            m_grdHistory.p_bAllowDelete = false;
            m_grdHistory.p_eSortMode = Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.SINGLE_COLUMN;         
        }        
        
        /// <summary>
        /// This handler is wired to m_btnOK.Click in InitializeComponent.
        /// </summary>
        private void m_btnOK_Click(object i_oSender, EventArgs i_oArgs)
        {
            // OK is the only result this dialog sets.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The form is 478 pixels high and the splitter distance is 430, so the grid panel gets 430
        /// pixels and the button panel gets the rest, minus the splitter bar. Panel2 is the fixed
        /// panel, so the button row keeps its height.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_grdHistory = new Telviro.Ej.EjViewer2.Controls.CPrintoutGrid();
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
            this.m_scMain.Panel1.Controls.Add(this.m_grdHistory);
            this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            // 
            // m_scMain.Panel2
            // 
            this.m_scMain.Panel2.Controls.Add(this.m_btnOK);
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_scMain.Size = new System.Drawing.Size(794, 478);
            this.m_scMain.SplitterDistance = 430;
            this.m_scMain.TabIndex = 2;
            // 
            // m_grdHistory
            // 
            this.m_grdHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grdHistory.Location = new System.Drawing.Point(10, 10);
            this.m_grdHistory.Name = "m_grdHistory";
            this.m_grdHistory.p_bAllowDelete = false;
            this.m_grdHistory.p_bAllowNavigation = true;
            this.m_grdHistory.p_bBrowser = false;
            this.m_grdHistory.p_bCaptionVisible = true;
            this.m_grdHistory.p_bEnableSorting = false;
            this.m_grdHistory.p_bLoadDefaultDictionaryValue = false;
            this.m_grdHistory.p_bMultiRowSelect = false;
            this.m_grdHistory.p_bReadOnly = false;
            this.m_grdHistory.p_bRowHeaderWidth = 35;
            this.m_grdHistory.p_bSetPositionOnFirstError = true;
            this.m_grdHistory.p_delCurrentPositionChanged = null;
            this.m_grdHistory.p_delGetAdditionalContextMenuItems = null;
            this.m_grdHistory.p_delQuickSearchTextChanged = null;
            this.m_grdHistory.p_eBindingDataSourceType = Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.SELF;
            this.m_grdHistory.p_eBindingType = Common.CommonControls.Controls.CControlsExEnum.EBindingType.NONE;
            this.m_grdHistory.p_eSortMode = Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.NO_SORTING;
            this.m_grdHistory.p_sDataMember = null;
            this.m_grdHistory.p_sInsertColumn_HeaderText = null;
            this.m_grdHistory.Size = new System.Drawing.Size(774, 420);
            this.m_grdHistory.TabIndex = 0;
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(709, 9);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // CHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 478);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CHistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia";
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Disposes components only when disposing is true and the container exists, then hands on
        /// to the base form's Dispose in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    
    /// <summary>
    ///  formatka wyswietla informacje o tresci znacznika nosnika
    /// </summary>
    public class CCDInfoForm : Telviro.Ej.EjViewerCommon.Forms.CCommonEJForm
    {
        /// <summary>
        /// Source of the text shown in m_txtCdInfo; it is assigned only by the three-argument
        /// constructor.
        /// </summary>
        private readonly Telviro.Ej.EjViewer2.Objects.CCDInfo m_oCdInfo;

        private System.ComponentModel.IContainer components;
        private SplitContainer m_scMain;
        private Button m_btnOK;
        private RichTextBox m_txtCdInfo;

        /// <summary>
        /// InitializeComponent must run before Brinemex_InitControls, because it creates
        /// m_txtCdInfo, and m_oCdInfo must already be set above.
        /// </summary>
        public CCDInfoForm(IExceptionFilter i_oExceptionFilter,
            IMessageChannel i_oMessageChannel, CCDInfo i_oCDInfo)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            m_oCdInfo = i_oCDInfo;
            InitializeComponent();
            this.Brinemex_InitControls();
        }

        /// <summary>
        /// This constructor leaves m_oCdInfo null and skips Brinemex_InitControls, so the text box keeps
        /// its empty text.
        /// </summary>
        public CCDInfoForm()
        {
            InitializeComponent();
        }

        private void Brinemex_InitControls()
        {
            // m_oCdInfo must not be null here, or this line throws a NullReferenceException.
            m_txtCdInfo.Text = m_oCdInfo.p_sInfo;
        }

        #region komunikacji z formatka
        /// <summary>
        /// Same behaviour as the history dialog: the dialog closes with OK, the only result it
        /// sets.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        #region wygenerowane przez designera
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is read-only and uses the fixed-width Courier New font. With a
        /// 378-pixel-high form and a splitter at 330, the text area gets 330 pixels and the fixed
        /// OK row gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_txtCdInfo = new System.Windows.Forms.RichTextBox();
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
            this.m_scMain.Panel1.Controls.Add(this.m_txtCdInfo);
            this.m_scMain.Panel1.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            // 
            // m_scMain.Panel2
            // 
            this.m_scMain.Panel2.Controls.Add(this.m_btnOK);
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.m_scMain.Size = new System.Drawing.Size(544, 378);
            this.m_scMain.SplitterDistance = 330;
            this.m_scMain.TabIndex = 1;
            // 
            // m_txtCdInfo
            // 
            this.m_txtCdInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtCdInfo.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_txtCdInfo.Location = new System.Drawing.Point(10, 10);
            this.m_txtCdInfo.Name = "m_txtCdInfo";
            this.m_txtCdInfo.ReadOnly = true;
            this.m_txtCdInfo.Size = new System.Drawing.Size(524, 320);
            this.m_txtCdInfo.TabIndex = 8;
            this.m_txtCdInfo.Text = "";
            // 
            // m_btnOK
            // 
            this.m_btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnOK.Location = new System.Drawing.Point(459, 9);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // CCDInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(544, 378);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CCDInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informacja o nośniku";
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }


}
