// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the data-source interface and the data grid that shows a table's DefaultView with registered
// column styles, sorts on a header click and reports the current row.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Telviro.Common.Base.Utils;
using Telviro.Common.CommonControls.Base;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Common.CommonControls.Base
{
    public interface IControlDataSource
    {
        DataSet GetMainDataSet();

        DataSet GetDataSet(string i_sDataSourceId);

        DataView GetDataView(string i_sDataSourceId);

        DataTable GetDataTable(string i_sDataSourceId);
    }
}

namespace Telviro.Common.CommonControls.Controls
{
    /// <summary>
    /// Grid settings. The names of each enum come from different versions of the callers; the
    /// grid stores them only (it always binds a table's view and sorts when sorting is enabled).
    /// </summary>
    public static class CControlsExEnum
    {
        public enum EBindingDataSourceType
        {
            eNotDefined,
            eDatabase,
            Table,
            EXTERNAL,
            eDataView,
            eCollection,
            Class,
            SELF
        }

        public enum EBindingType
        {
            eSimple,
            eUnboundList,
            Indirect,
            NONE
        }

        public enum EDataGridSortMode
        {
            eAutomatic,
            eNoSort,
            Standard,
            NO_SORTING,
            eCurrentViewAscending,
            eAscAccordingToDisplayedValue,
            None,
            SINGLE_COLUMN
        }
    }

    /// <summary>
    /// Table style built by CDataGrid.ApplyColumnStyles.
    /// </summary>
    public class CDataGridTableStyleEx : DataGridTableStyle
    {
        /// <summary>
        /// Text column, or date column shown with the column's format (aliases of other versions).
        /// </summary>
        public enum EDataGridColumnType
        {
            crdText = 0,
            None = 0,
            TextColumn = 0,
            String = 0,
            crdDateFormat = 1,
            DateTime = 1
        }
    }

    public class CDataGrid : DataGrid
    {
        public delegate void DSortOrderChanged(object i_oSender, string i_sColumn, bool i_bAscending, EventArgs i_oArgs);

        #region Binding
        public void RegisterMessgageChannel(IMessageChannel i_oMessageChannel)
        {
            m_oMessageChannel = i_oMessageChannel;
        }

        /// <summary>
        /// Shows the view of the table p_sDataMember: GetDataView, else the DefaultView of
        /// GetDataTable or of the main data set's table.
        /// </summary>
        public void Bind(IControlDataSource i_oDataSource)
        {
            DataView dvView = null;

            if (i_oDataSource != null && !string.IsNullOrEmpty(p_sDataMember))
            {
                dvView = i_oDataSource.GetDataView(p_sDataMember);

                DataTable dtTable = (dvView == null) ? i_oDataSource.GetDataTable(p_sDataMember) : null;
                DataSet dsMain = (dvView == null && dtTable == null) ? i_oDataSource.GetMainDataSet() : null;

                if (dtTable == null && dsMain != null && dsMain.Tables.Contains(p_sDataMember))
                    dtTable = dsMain.Tables[p_sDataMember];
                if (dtTable != null)
                    dvView = dtTable.DefaultView;
            }

            SetView(dvView);
        }

        public void Unbind()
        {
            SetView(null);
        }

        /// <summary>
        /// The row at the current position, or null.
        /// </summary>
        public DataRowView p_drCurrentRow
        {
            get
            {
                CurrencyManager oManager = m_oManager;

                if (oManager == null || oManager.Position < 0 || oManager.Position >= oManager.Count)
                    return null;

                return oManager.Current as DataRowView;
            }
        }
        #endregion

        #region Column styles
        // The validation arguments (required, dictionary, messages, regular expression, length,
        // trimming) and the width auto-resize flag do not apply to these read-only grids.

        public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, null);
        }

        public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription, string i_sRequiredValueMsg, bool i_bUniqueValue, string i_sUniqueValueMsg,
            string i_sRegExValue, string i_sRegExValueMsg, int i_nMaxLength)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription, string i_sRequiredValueMsg, bool i_bUniqueValue, string i_sUniqueValueMsg,
            string i_sRegExValue, string i_sRegExValueMsg, int i_nMaxLength, bool i_bTrimWhiteSpaces)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription, string i_sRequiredValueMsg, bool i_bUniqueValue, string i_sUniqueValueMsg,
            string i_sRegExValue, string i_sRegExValueMsg, int i_nMaxLength)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
            bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
            string i_sTableCode, string i_sFieldCode,
            bool i_bRequiredValue, string i_sDictionaryId, bool i_bDictionaryObligatory, string i_sFormat,
            string i_sDescription, string i_sRequiredValueMsg, bool i_bUniqueValue, string i_sUniqueValueMsg,
            string i_sRegExValue, string i_sRegExValueMsg, int i_nMaxLength, bool i_bTrimWhiteSpaces)
        {
            SetColumnStylePrv(i_sMappingName, i_sHeaderText, i_sNullText, i_nWidth, i_bReadOnly, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFormat);
        }

        /// <summary>
        /// Installs one table style per table from the registered columns (hidden ones left out),
        /// replacing the previous style of that table.
        /// </summary>
        public void ApplyColumnStyles()
        {
            Dictionary<string, CDataGridTableStyleEx> dictStyles = new Dictionary<string, CDataGridTableStyleEx>();

            foreach (CColumnDef oDef in m_lstColumns)
            {
                CDataGridTableStyleEx oStyle;

                if (!dictStyles.TryGetValue(oDef.m_sTable, out oStyle))
                {
                    oStyle = new CDataGridTableStyleEx();
                    oStyle.MappingName = oDef.m_sTable;
                    oStyle.RowHeaderWidth = RowHeaderWidth;
                    dictStyles.Add(oDef.m_sTable, oStyle);
                }

                if (!oDef.m_bVisible)
                    continue;

                DataGridTextBoxColumn oColumn = new DataGridTextBoxColumn();

                oColumn.MappingName = oDef.m_sMappingName;
                oColumn.HeaderText = oDef.m_sHeaderText;
                oColumn.NullText = oDef.m_sNullText;
                oColumn.Width = oDef.m_nWidth;
                oColumn.ReadOnly = oDef.m_bReadOnly;
                oColumn.Alignment = oDef.m_eAlign;

                if (oDef.m_eColumnType == CDataGridTableStyleEx.EDataGridColumnType.crdDateFormat && !string.IsNullOrEmpty(oDef.m_sFormat))
                    oColumn.Format = oDef.m_sFormat;

                oStyle.GridColumnStyles.Add(oColumn);
            }

            foreach (CDataGridTableStyleEx oStyle in dictStyles.Values)
            {
                if (TableStyles.Contains(oStyle.MappingName))
                    TableStyles.Remove(TableStyles[oStyle.MappingName]);

                TableStyles.Add(oStyle);
            }
        }
        #endregion

        #region Properties
        public bool p_bAllowDelete
        {
            get { return m_bAllowDelete; }
            set { m_bAllowDelete = value; ApplyViewPolicy(); }
        }

        public bool p_bAllowNavigation
        {
            get { return AllowNavigation; }
            set { AllowNavigation = value; }
        }

        /// <summary>
        /// Browse mode: no row can be added or deleted through the grid.
        /// </summary>
        public bool p_bBrowser
        {
            get { return m_bBrowser; }
            set { m_bBrowser = value; ApplyViewPolicy(); }
        }

        public bool p_bCaptionVisible
        {
            get { return CaptionVisible; }
            set { CaptionVisible = value; }
        }

        public string p_sCaptionText
        {
            get { return CaptionText; }
            set { CaptionText = value; }
        }

        public bool p_bEnableSorting
        {
            get { return AllowSorting; }
            set { AllowSorting = value; }
        }

        public bool p_bReadOnly
        {
            get { return ReadOnly; }
            set { ReadOnly = value; ApplyViewPolicy(); }
        }

        public int p_bRowHeaderWidth
        {
            get { return RowHeaderWidth; }
            set { RowHeaderWidth = value; }
        }

        /// <summary>
        /// Name of the bound table.
        /// </summary>
        public string p_sDataMember { get; set; }

        // Kept only: no behaviour of these grids depends on them.
        public bool p_bLoadDefaultDictionaryValue { get; set; }
        public bool p_bMultiRowSelect { get; set; }
        public bool p_bSetPositionOnFirstError { get; set; }
        public string p_sInsertColumn_HeaderText { get; set; }
        public CControlsExEnum.EBindingDataSourceType p_eBindingDataSourceType { get; set; }
        public CControlsExEnum.EBindingType p_eBindingType { get; set; }
        public CControlsExEnum.EDataGridSortMode p_eSortMode { get; set; }
        public EventHandler p_delGetAdditionalContextMenuItems { get; set; }
        public EventHandler p_delQuickSearchTextChanged { get; set; }

        /// <summary>
        /// Raised when the current row changes.
        /// </summary>
        public EventHandler p_delCurrentPositionChanged { get; set; }

        /// <summary>
        /// Raised after a header click re-sorted the rows.
        /// </summary>
        public DSortOrderChanged p_delSortOrderChanged { get; set; }
        #endregion

        #region Overrides
        protected override void OnBindingContextChanged(EventArgs i_oArgs)
        {
            base.OnBindingContextChanged(i_oArgs);
            HookCurrencyManager();
        }

        /// <summary>
        /// A click on a column header sorts the view by that column, ascending first and toggling
        /// on the next click (done here, not by the base grid, whose toggle fails under Mono).
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs i_oArgs)
        {
            HitTestInfo oHit = HitTest(i_oArgs.X, i_oArgs.Y);
            string sColumn = (AllowSorting && m_dvView != null && oHit.Type == HitTestType.ColumnHeader) ? GetColumnName(oHit.Column) : null;

            if (sColumn == null)
            {
                base.OnMouseDown(i_oArgs);
                return;
            }

            IBindingList oList = m_dvView;
            bool bAscending = !(oList.IsSorted && oList.SortProperty != null && oList.SortProperty.Name == sColumn && oList.SortDirection == ListSortDirection.Ascending);

            m_dvView.Sort = "[" + sColumn + "]" + (bAscending ? " ASC" : " DESC");

            DSortOrderChanged delHandler = p_delSortOrderChanged;

            if (delHandler != null)
                delHandler(this, sColumn, bAscending, EventArgs.Empty);
        }

        protected override void Dispose(bool i_bDisposing)
        {
            if (i_bDisposing)
            {
                SetView(null);
                if (m_dvListened != null)
                    m_dvListened.ListChanged -= OnViewListChanged;
            }

            base.Dispose(i_bDisposing);
        }
        #endregion

        #region Private
        /// <summary>
        /// Mono's grid, on a reset of its list (RowFilter, Sort), moves to the new current row
        /// before it rebuilds its rows: from an empty list that fails, the view swallows the error,
        /// and the grid stays without rows and the position at -1. So the view is listened to
        /// before its currency manager exists (and for good), and the grid rebinds on a reset.
        /// </summary>
        private void SetView(DataView i_dvView)
        {
            if (i_dvView != null && i_dvView != m_dvListened)
            {
                if (m_dvListened != null)
                    m_dvListened.ListChanged -= OnViewListChanged;

                m_dvListened = i_dvView;
                m_dvListened.ListChanged += OnViewListChanged;
            }

            m_dvView = i_dvView;
            ApplyViewPolicy();
            SetDataBinding(i_dvView, "");
            HookCurrencyManager();
        }

        /// <summary>
        /// The column shown at the index: from the table style of the bound table, else the
        /// table's own column order.
        /// </summary>
        private string GetColumnName(int i_nColumn)
        {
            DataGridTableStyle oStyle = TableStyles[m_dvView.Table.TableName];

            if (oStyle != null && oStyle.GridColumnStyles.Count > 0)
                return (i_nColumn >= 0 && i_nColumn < oStyle.GridColumnStyles.Count) ? oStyle.GridColumnStyles[i_nColumn].MappingName : null;

            return (i_nColumn >= 0 && i_nColumn < m_dvView.Table.Columns.Count) ? m_dvView.Table.Columns[i_nColumn].ColumnName : null;
        }

        private void ApplyViewPolicy()
        {
            if (m_dvView == null)
                return;

            m_dvView.AllowNew = !(m_bBrowser || ReadOnly);
            m_dvView.AllowDelete = m_bAllowDelete && !m_bBrowser;
        }

        private void HookCurrencyManager()
        {
            CurrencyManager oManager = (m_dvView != null && BindingContext != null) ? (CurrencyManager)BindingContext[m_dvView] : null;

            if (oManager == m_oManager)
                return;

            if (m_oManager != null)
                m_oManager.CurrentChanged -= OnManagerCurrentChanged;

            m_oManager = oManager;

            if (m_oManager != null)
                m_oManager.CurrentChanged += OnManagerCurrentChanged;
        }

        private void OnViewListChanged(object i_oSender, ListChangedEventArgs i_oArgs)
        {
            if (i_oArgs.ListChangedType != ListChangedType.Reset || DataSource != i_oSender)
                return;

            SetDataBinding(null, "");
            SetDataBinding(i_oSender, "");
        }

        private void OnManagerCurrentChanged(object i_oSender, EventArgs i_oArgs)
        {
            EventHandler delHandler = p_delCurrentPositionChanged;

            if (delHandler != null)
                delHandler(this, i_oArgs);
        }

        /// <summary>
        /// Registers the column, or replaces the one of the same table and mapping name.
        /// </summary>
        private void SetColumnStylePrv(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth, bool i_bReadOnly, bool i_bVisible,
            HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType, string i_sTableCode, string i_sFormat)
        {
            CColumnDef oDef = new CColumnDef();

            oDef.m_sTable = i_sTableCode;
            oDef.m_sMappingName = i_sMappingName;
            oDef.m_sHeaderText = sm_oResources.p_oResourceManager.GetString(i_sHeaderText) ?? i_sHeaderText;
            oDef.m_sNullText = i_sNullText;
            oDef.m_nWidth = i_nWidth;
            oDef.m_bReadOnly = i_bReadOnly;
            oDef.m_bVisible = i_bVisible;
            oDef.m_eAlign = i_eAlign;
            oDef.m_eColumnType = i_eColumnType;
            oDef.m_sFormat = i_sFormat;

            int nIdx = m_lstColumns.FindIndex(o => o.m_sTable == i_sTableCode && o.m_sMappingName == i_sMappingName);

            if (nIdx >= 0)
                m_lstColumns[nIdx] = oDef;
            else
                m_lstColumns.Add(oDef);
        }

        private class CColumnDef
        {
            public string m_sTable;
            public string m_sMappingName;
            public string m_sHeaderText;
            public string m_sNullText;
            public int m_nWidth;
            public bool m_bReadOnly;
            public bool m_bVisible;
            public HorizontalAlignment m_eAlign;
            public CDataGridTableStyleEx.EDataGridColumnType m_eColumnType;
            public string m_sFormat;
        }

        private IMessageChannel m_oMessageChannel;
        private DataView m_dvView;
        private DataView m_dvListened;
        private CurrencyManager m_oManager;
        private bool m_bAllowDelete;
        private bool m_bBrowser;

        private readonly List<CColumnDef> m_lstColumns = new List<CColumnDef>();

        // A header text that is a key of a registered resource set is shown translated.
        private static readonly CResourceManagerEx sm_oResources = new CResourceManagerEx(typeof(CDataGrid).FullName, typeof(CDataGrid).Assembly, ENoMessageAction.NMA_NoMessage) { p_bCascadeResource = true };
        #endregion
    }
}
