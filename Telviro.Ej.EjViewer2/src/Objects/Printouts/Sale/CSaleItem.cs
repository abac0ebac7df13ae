/*
 * Holds one sale line of a receipt or invoice and, once linked to its parent sale printout, adds
 * it as a row of the sale item table. The row cannot be built at construction because its label
 * and printout id come from the parent, so RegisterParent_AddSaleItemRow has to be called first;
 * the parent's constructor does this for each item in its list.
 */
namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale {
	using def_DataSet = dsPrintout;
	using def_DataRow = dsPrintout.EJ_SaleItemRow;

	public class CSaleItem
	{
		private readonly def_DataSet		m_dsMainDataSet;
		private readonly int				m_nSaleItemId;
		private readonly string				m_sSerial;
		private readonly int				m_nDayNumber;
		private readonly Telviro.Ej.EjViewerCommon.Defs_EjCommon.CDefs_EjCommon.EVatRate				m_eVatRate;
		private readonly string				m_sArticleName;

		private CPrintoutBase_Sale			m_oParentSaleReport = null;
		private def_DataRow					m_drDataRow = null;
		/// <summary>
		/// False until a parent has been registered and the row was added.
		/// </summary>
		private bool						m_bSaleItemOK = false;


		public CSaleItem(def_DataSet io_dsMainDataSet, int i_nSaleItemId, string i_sSerial, int i_nDayNumber, Telviro.Ej.EjViewerCommon.Defs_EjCommon.CDefs_EjCommon.EVatRate i_eVatRate, string i_sArticleName)
		{
			m_dsMainDataSet		= io_dsMainDataSet;
			m_nSaleItemId		= i_nSaleItemId;
			m_sSerial			= i_sSerial;
			m_nDayNumber		= i_nDayNumber;
			m_eVatRate			= i_eVatRate;
			m_sArticleName		= i_sArticleName;
		}

		#region Properties
		public Telviro.Ej.EjViewerCommon.Defs_EjCommon.CDefs_EjCommon.EVatRate p_eVatRate
		{
			get { return m_eVatRate; }
		}
		public string p_sArticleName
		{
			get { return m_sArticleName; }
		}
		public def_DataRow p_drDataRow
		{
			get { return m_drDataRow; }
		}
		public CPrintoutBase_Sale p_oParentSaleReport
		{
			get { return m_oParentSaleReport; }
		}
		public int p_nSaleItemId
		{
			get { return m_nSaleItemId; }
		}
		public bool p_bSaleItemOK
		{
			get { return m_bSaleItemOK; }
		}
		#endregion

		public bool RegisterParent_AddSaleItemRow(CPrintoutBase_Sale i_oParentReport)
		{
			// A null parent returns false and leaves the item unchanged; otherwise each call
			// builds and adds a new row.
			if (i_oParentReport == null)
				return false;

			m_oParentSaleReport = i_oParentReport;

			m_bSaleItemOK = CTor_LoadToEJ_SaleItem();
			return m_bSaleItemOK;
		}

		/*** B E G I N   P R I V A T E   M E T H O D S ***/
		private bool CTor_LoadToEJ_SaleItem()
		{
			def_DataRow drNewRow = m_dsMainDataSet.EJ_SaleItem.NewEJ_SaleItemRow();

			drNewRow.SaleItemId		= m_nSaleItemId;
			drNewRow.Serial			= m_sSerial;
			drNewRow.DayNumber		= m_nDayNumber;
			drNewRow.Label			= m_oParentSaleReport.p_sLabel;
			drNewRow.ArticleName	= m_sArticleName;
			drNewRow.PrintoutId		= m_oParentSaleReport.p_nPrintoutId;
			drNewRow.VatRateId		= (int)m_eVatRate;
			// Back-reference so the row can lead to this object.
			drNewRow.p_oSaleItem	= this;

			m_drDataRow = drNewRow;

			return	m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_SaleItem, drNewRow, false);
		}
		/*** E N D   P R I V A T E   M E T H O D S ***/
	}
}
