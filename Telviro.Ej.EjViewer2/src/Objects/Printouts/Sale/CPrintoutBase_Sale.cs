/*
 * Adds sale-specific data to the base printout: a sign, a totals string, a sale id and a list of
 * sale items. GetCommonSaleData reads these from the node for a subclass to pass to the
 * constructor. After the base constructor has added the printout row, the constructor writes the
 * summed total into that row and registers each sale item so it adds its own row.
 */
namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale {
	using System.Xml;
	using def_CPrintoutBase = CPrintoutBase;
	using def_CPrintout_Sale = CPrintoutBase_Sale;
	using def_CResourceManager = Telviro.Ej.EjViewer2.Defs_EjViewer.CResouceManager_EjViewer;
	using def_CDefs = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer;
	using def_CApplicationLogBase = Telviro.Interfaces.Common.Base.Utils.IApplicationLogCore;
	using def_CApplicationLog = Telviro.Common.Base.Utils.CApplicationLog;
	using def_DataSet = dsPrintout;


	public abstract class CPrintoutBase_Sale : CPrintoutBase
	{
		private string m_sSign;
		private string m_sTotals;
		private int m_nSaleId;
		private CSaleItemList m_lstSaleItems;

		#region Constructors/Destructor

		/// <summary>
		/// The base constructor runs first, so the printout row exists when the totals are written
		/// into it. The &amp;= operator evaluates both steps even after one fails, so items are
		/// still registered when the totals cannot be parsed, and any failure leaves p_bPrintoutOK
		/// false.
		/// </summary>
		protected CPrintoutBase_Sale(CFileItem i_oParentFile, def_DataSet io_dsMainDataSet, def_CDefs.EPrintoutType i_ePrintoutType, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, System.DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA, string i_sSign, string i_sTotals, int i_nSaleId, CSaleItemList i_lstSaleItems) : base(i_oParentFile, io_dsMainDataSet, i_ePrintoutType, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA)
		{
			m_sSign				= i_sSign;
			m_nSaleId			= i_nSaleId;
			m_sTotals			= i_sTotals;
			m_lstSaleItems		= i_lstSaleItems;

			p_bPrintoutOK		&= CTorInitTotals();
			p_bPrintoutOK		&= CTor_RegisterAndLoadSaleItems();
		}

		#endregion
		#region Getters/Setters

		public string p_sSign
		{
			get { return m_sSign; }
		}
		public string p_sTotals
		{
			get { return m_sTotals; }
		}
		protected int p_nSaleId
		{
			get { return m_nSaleId; }
		}

		public CSaleItemList p_lstSaleItems
		{
			get { return m_lstSaleItems; }
		}

		#endregion

		protected bool CTor_RegisterAndLoadSaleItems()
		{
			bool bOK = true;

			// Every item is registered even after a failure, and the method reports false if any
			// one failed; the list must not be null.
			foreach (CSaleItem oSaleItem in m_lstSaleItems)
			{
				if (!oSaleItem.RegisterParent_AddSaleItemRow(this))
					bOK = false;
			}

			return bOK;
		}

		protected static bool GetCommonSaleData(XmlNode i_oNode, def_CApplicationLogBase i_oApplicationLogCore, CFileItem i_oParentFile, def_DataSet io_dsMainDataSet, bool i_bCanceled, bool i_bIsReceipt, out string o_sSign, out string o_sTotals, out int o_nSaleId, out CSaleItemList o_lstSaleItems)
		{
			o_sTotals = null;
			o_lstSaleItems = null;
			o_nSaleId = 0;

			CReceiptNode oRecptNode = new CReceiptNode(i_oNode, i_oApplicationLogCore);

			bool bValidFieldName = oRecptNode.GetChildNodeValue_String(out o_sSign, "sign");
			// A missing sign is tolerated only on canceled printouts; otherwise it ends the parse.
			if (!bValidFieldName && !i_bCanceled)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "sign");
				return false;
			}

			string sTotalsNodeName = "tot";
			// The node name for totals depends on the format: "tot" in general, and "tra.tot.v" in
			// the new format.
			if (i_oParentFile.p_eFormatVersion == def_CDefs.EFormatVersion.eNew)
				sTotalsNodeName = "tra.tot.v";

			bValidFieldName = oRecptNode.GetChildNodeValue_String(out o_sTotals, sTotalsNodeName);
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sTotalsNodeName);
				return false;
			}

			// The old format reads the sale id from "rcpt"; the other formats add the closed and
			// canceled counters for receipts or invoices, for example 5 closed and 2 canceled give
			// 7.
			if (i_oParentFile.p_eFormatVersion == def_CDefs.EFormatVersion.eOld)
			{
				bValidFieldName = oRecptNode.GetChildNodeValue_Int("rcpt", out o_nSaleId);
				if (!bValidFieldName)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "rcpt");
					return false;
				}
			}
			else
			{
				string sPath = i_bIsReceipt ? "day_n.rcpt_clos" : "day_n.inv_clos";

				int nCloseCount;

				bValidFieldName = oRecptNode.GetChildNodeValue_Int(sPath, out nCloseCount);
				if (!bValidFieldName)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sPath);
					return false;
				}

				sPath = i_bIsReceipt ? "day_n.rcpt_canc" : "day_n.inv_canc";

				int nCancelCount;

				bValidFieldName = oRecptNode.GetChildNodeValue_Int(sPath, out nCancelCount);
				if (!bValidFieldName)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sPath);
					return false;
				}

				o_nSaleId = nCloseCount + nCancelCount;
			}

			// The result of building the sale item list becomes the method's result.
			return oRecptNode.GetSaleItemList(i_oParentFile, io_dsMainDataSet, out o_lstSaleItems);
		}

		private bool CTorInitTotals()
		{
			// Null or empty totals fail without touching the row's Total column.
			if (string.IsNullOrEmpty(m_sTotals))
				return false;

			bool bTorOK;
			decimal mOverallTotal = 0;

			if (p_oParentFile.p_eFormatVersion == def_CDefs.EFormatVersion.eOld)
			{
				bTorOK = CEjUtils.ParseDecimal(m_sTotals, out mOverallTotal);
				if (!bTorOK)
					return false;

				p_drDataRow["Total"] = mOverallTotal;
			}
			else
			{
				string[] asTots;

				// In the other formats the totals string holds one value per VAT rate of the
				// parent file; it is split by that count, each part is parsed and the sum is
				// stored, so 10.00 and 5.50 store 15.50. Any part that fails to parse leaves Total
				// unset.
				bTorOK = CEjUtils.GetItemsArray(p_lstVatRates.Count, m_sTotals, out asTots);
				if (!bTorOK)
					return false;

				decimal mCurTotal;

				foreach (string sTot in asTots)
				{
					bTorOK = CEjUtils.ParseDecimal(sTot, out mCurTotal);
					if (!bTorOK)
						return false;

					mOverallTotal += mCurTotal;
				}

				p_drDataRow["Total"] = mOverallTotal;
			}

			return true;
		}
	}
}
