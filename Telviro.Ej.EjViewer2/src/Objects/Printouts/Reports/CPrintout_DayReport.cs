using System;
using System.Windows.Forms;
using System.Xml;

using dsPrintout = Telviro.Ej.EjViewer2.dsPrintout;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
	/**************************************************************
	 * 
	* Day report printout (Z-report) class
	 *
	 **************************************************************/
	public class CPrintout_DayReport : CPrintoutBase
	{
		#region Member variables
		/// <summary>
		/// Main dataset.
		/// </summary>
		private readonly dsPrintout m_dsMainDataSet;

		/// <summary>
		/// Data Row in EJ_DayReport table
		/// </summary>
		private dsPrintout.EJ_DayReportRow m_drDataRow;

		/// <summary>
		/// Dictionary of report data for all VAT rates
		/// </summary>
		private readonly CDayReportDataDictionary m_dictReportData;

		/// <summary>
		/// Day report ID
		/// </summary>
		private readonly int m_nDayReportId;
		/// <summary>
		/// Receipt close count
		/// </summary>
		private readonly int m_nReceiptCloseCount;
		/// <summary>
		/// Receipt cancel count
		/// </summary>
		private readonly int m_nReceiptCancelCount;
		/// <summary>
		/// Invoice close count
		/// </summary>
		private readonly int m_nInvoiceCloseCount;
		/// <summary>
		/// Invoice cancel count
		/// </summary>
		private readonly int m_nInvoiceCancelCount;

		/// <summary>
		/// Receipt cancel value
		/// </summary>
		private readonly decimal m_nReceiptCancelValue;

		/// <summary>
		/// Gran total
		/// </summary>
		private readonly decimal m_nGrnTotal;

		/// <summary>
		/// List of RAM clears
		/// </summary>
		private CRamClearList m_lstRamClears;

		/// <summary>
		/// CCloseCarrier information.
		/// </summary>
		private CCloseCarrierData m_oCloseCarrierData;

		/// <summary>
		/// Signature of day report
		/// </summary>
		private readonly string m_sSign;

		#endregion Member variables

		#region Constructors
		/// <summary>
		/// Protected; instances come from CreateInstance, which checks and parses the XML first.
		/// </summary>
		protected CPrintout_DayReport(CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA,
										CDayReportDataDictionary i_dictReportData, int i_nDayReportId, int i_nReceiptCloseCount, int i_nReceiptCancelCount, 
										int i_nInvoiceCloseCount, int i_nInvoiceCancelCount, decimal i_nReceiptCancelValue, decimal i_nGrnTotal, string i_sSign) 
			: base(i_oParentFile, io_dsMainDataSet, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType.eReport_DAY, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA)
		{
			m_dsMainDataSet = io_dsMainDataSet;
			
			m_nReceiptCancelValue = i_nReceiptCancelValue;
			m_nGrnTotal = i_nGrnTotal;
			
			m_dictReportData = i_dictReportData;
			
			m_sSign = i_sSign;
			
			m_nDayReportId = i_nDayReportId;
			m_nReceiptCloseCount = i_nReceiptCloseCount;
			m_nReceiptCancelCount = i_nReceiptCancelCount;
			m_nInvoiceCloseCount = i_nInvoiceCloseCount;
			m_nInvoiceCancelCount = i_nInvoiceCancelCount;
						
			//Create empty RAM clear list
			m_lstRamClears = new CRamClearList();

			//CCloseCarrier Close information is empty on startup.
			m_oCloseCarrierData = null;

			//Load EJ_DayReport and update m_nPrintoutOK
			p_bPrintoutOK &= CTor_LoadToEJ_DayReport();
			// If the EJ_DayReport row was not added, item rows are not loaded, because they
			// register this report as their parent.
			if (!p_bPrintoutOK)
			{
				return;
			}

			//Load day report items and update m_nPrintoutOK
			p_bPrintoutOK &= CTor_RegisterAndLoadDayReportItems();
		}

		#endregion Constructors
		
		#region Public interface
		/// <summary>
		/// Day report data
		/// </summary>
		public int p_nDayReportId
		{
			get { return m_nDayReportId; }
		}

		/// <summary>
		/// All report data for all VAT rates
		/// </summary>
		public CDayReportDataDictionary p_dictReportData
		{
			get { return m_dictReportData; }
		}

		/// <summary>
		/// Receipt close count
		/// </summary>
		public int p_nReceiptCloseCount
		{
			get { return m_nReceiptCloseCount; }
		}
		/// <summary>
		/// Receipt cancel count
		/// </summary>
		public int p_nReceiptCancelCount
		{
			get { return m_nReceiptCancelCount; }
		}
		/// <summary>
		/// Invoice close count
		/// </summary>
		public int p_nInvoiceCloseCount
		{
			get { return m_nInvoiceCloseCount; }
		}
		/// <summary>
		/// Invoice cancel count
		/// </summary>
		public int p_nInvoiceCancelCount
		{
			get { return m_nInvoiceCancelCount; }
		}
		/// <summary>
		/// List of RAM clears
		/// </summary>
		public CRamClearList p_lstRamClears
		{
			get
			{
				return m_lstRamClears;
			}
		}
		/// <summary>
		/// Close Carrier data
		/// </summary>
		public CCloseCarrierData p_oCloseCarrierData
		{
			get
			{
				return m_oCloseCarrierData;
			}
			set
			{
				m_oCloseCarrierData = value;
			}
		}
		/// <summary>
		/// Receipt cancel value
		/// </summary>
		public decimal p_nReceiptCancelValue
		{
			get { return m_nReceiptCancelValue; }
		}

		/// <summary>
		/// Gran total
		/// </summary>
		public decimal p_nGrnTotal
		{
			get { return m_nGrnTotal; }
		}

		/// <summary>
		/// Signature of day report
		/// </summary>
		public string p_sSign
		{
			get
			{
				return m_sSign;
			}
		}
		#endregion Public interface

		#region Static functions
		
		/// <summary>
		/// Create Instance of CPrintout_DayReport class
		/// </summary>
		public static CPrintout_DayReport CreateInstance(XmlNode i_oNode, IApplicationLogCore i_oApplicationLogCore, CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
		{
			CBrinemexXMLNode oCBrinemexXMLNode = new CBrinemexXMLNode(i_oNode, i_oApplicationLogCore);
			//Subnode sign
			String sSign;
			// A missing "sign" child node rejects the whole day report.
			bool bRc = oCBrinemexXMLNode.GetChildNodeValue_String(out sSign, "sign");
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "sign");
				return null;
			}
			
			//Subnode values
			String sReceiptTotal_Net;
			String sReceiptVat;
			String sInvoiceTotal_Net;
			String sInvoiceVat;
			String sGranVat;
			int nReportCount;
			int nReceiptCloseCount;
			int nReceiptCancelCount;
			int nInvoiceCloseCount;
			int nInvoiceCancelCount;
			decimal nReceiptCancelValue;
			decimal nGrnTotal;

			// The parent file's format version decides which child node names are read and which
			// fields are required.
			bRc = GetReportData(oCBrinemexXMLNode, i_oParentFile.p_eFormatVersion, out sReceiptTotal_Net, out sReceiptVat, out sInvoiceTotal_Net, out sInvoiceVat, out sGranVat,
								out nReportCount, out nReceiptCloseCount, out nReceiptCancelCount, out nInvoiceCloseCount, out nInvoiceCancelCount, out nReceiptCancelValue, out nGrnTotal);
			if (!bRc)
			{
				return null;
			}

			//If this is first day report, load VAT rate definition from it
			if (i_oParentFile.p_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eOld)
			{
				CVatRateList oVatRates;
				String sVatRates;

				bRc = oCBrinemexXMLNode.GetChildNodeValue_String(out sVatRates, "vat_rates");
				if (!bRc)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "vat_rates");
					return null;
				}
				//Create array of CVatRate objects
				oVatRates = CVatRateList.CreateInstance(sVatRates);
				if (oVatRates == null)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "vat_rates - validation");
					return null;
				}
				i_oParentFile.p_lstVatRates = oVatRates;
			}

			//Parse all data and create dictionary of day report items for each VAT rate
			CDayReportDataDictionary dictReportData;
			// New-format files rely on p_lstVatRates already being set on the parent file; if it
			// is null, GetDayReportData fails.
			bRc = GetDayReportData(io_dsMainDataSet, i_oParentFile.p_eFormatVersion, i_oParentFile.p_lstVatRates, sReceiptTotal_Net, sReceiptVat, sInvoiceTotal_Net, sInvoiceVat, sGranVat,
									out dictReportData);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_DAY_REPORT_VAT_RATE_TOTALS", sReceiptTotal_Net, sReceiptVat, sInvoiceTotal_Net, sInvoiceVat, sGranVat);
				return null;
			}

			return new CPrintout_DayReport(i_oParentFile, io_dsMainDataSet, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA,
										   dictReportData, nReportCount, nReceiptCloseCount, nReceiptCancelCount, nInvoiceCloseCount, nInvoiceCancelCount, nReceiptCancelValue, nGrnTotal, sSign);
		}
		#endregion Static functions

		/// <summary>
		/// Adds a new EJ_DayReport row that points back to this object through p_oDayReport; the
		/// return value is the result of AddRow.
		/// </summary>
		private bool CTor_LoadToEJ_DayReport()
		{
			dsPrintout.EJ_DayReportRow drNewRow = m_dsMainDataSet.EJ_DayReport.NewEJ_DayReportRow();

			drNewRow.PrintoutId = p_nPrintoutId;
			drNewRow.Serial = p_sSerial;
			drNewRow.DayNumber = p_nDayNumber;
			drNewRow.Label = p_sLabel;

			drNewRow.DayReportId = m_nDayReportId;
			drNewRow.InvoiceCloseCount = p_nInvoiceCloseCount;
			drNewRow.InvoiceCancelCount = p_nInvoiceCancelCount;
			drNewRow.ReceiptCloseCount = p_nReceiptCloseCount;
			drNewRow.ReceiptCancelCount = p_nReceiptCancelCount;

			drNewRow.Sign = p_sSign;

			drNewRow.p_oDayReport = this;

			m_drDataRow = drNewRow;

			// The row is stored in m_drDataRow even when AddRow fails.
			return m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_DayReport, drNewRow, false);
		}

		/// <summary>
		/// Returns day report report data from XML node
		/// </summary>
		/// <param name="i_oNode">XMLNode subnode [in]</param>
		/// <param name="i_eFormatVersion">Old format version flag [in]</param>
		/// <param name="o_sReceiptTotal_Net">Receipt Net totals [in]</param>
		/// <param name="o_sReceiptVat">Receipt VAT totals [in]</param>
		/// <param name="o_sInvoiceTotal_Net">Invoice Net totals [in]</param>
		/// <param name="o_sInvoiceVat">Invoice VAT totals [in]</param>
		/// <param name="o_sGranVat">Gran VAT totals [in]</param>
		/// <param name="o_nReportCount">Z report count [in]</param>
		/// <param name="o_nReceiptCloseCount">Receipt close count [in]</param>
		/// <param name="o_nReceiptCancelCount">Receipt cancel count [in]</param>
		/// <param name="o_nInvoiceCloseCount">Invoice close count [in]</param>
		/// <param name="o_nInvoiceCancelCount">Invoice cancel count [in]</param>
		/// <param name="o_nReceiptCancelValue">Receipt cancel value [in]</param>
		/// <param name="o_nGrnTotal">Granular total</param>
		/// <returns>true = report data are OK, false = report data are invalid</returns>
		private static bool GetReportData(CBrinemexXMLNode i_oNode, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EFormatVersion i_eFormatVersion,
											out string o_sReceiptTotal_Net, out string o_sReceiptVat, out string o_sInvoiceTotal_Net, out string o_sInvoiceVat, out string o_sGranVat, 
											out int o_nReportCount, out int o_nReceiptCloseCount, out int o_nReceiptCancelCount, out int o_nInvoiceCloseCount, out int o_nInvoiceCancelCount,
											out decimal o_nReceiptCancelValue, out decimal o_nGrnTotal)
		{
			// Every out parameter gets a default first, so all of them are assigned on every early
			// return.
			o_sReceiptVat = "";
			o_sInvoiceTotal_Net = "";
			o_sInvoiceVat = "";
			o_sGranVat = "";
			o_nReportCount = 0;
			o_nReceiptCloseCount = 0;
			o_nReceiptCancelCount = 0;
			o_nInvoiceCloseCount = 0;
			o_nInvoiceCancelCount = 0;
			o_nReceiptCancelValue = 0;
			o_nGrnTotal = 0;

			string sReceiptTotalName = "rcpt_net_v";
			string sInvoiceTotalName = "inv_net_v";
			string sReceiptVatName = "rcpt_vat_v";
			string sInvoiceVatName = "inv_vat_v";
			string sReportName = "rep";

			// New-format files use dotted child node names in place of the old names, for example
			// "day.rcpt_tot.v" in place of "rcpt_net_v".
			if (i_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eNew)
			{
				sReceiptTotalName = "day.rcpt_tot.v";
				sInvoiceTotalName = "day.inv_tot.v";
				sReceiptVatName = "day.rcpt_vat.v";
				sInvoiceVatName = "day.inv_vat.v";
				sReportName = "grn_n.day_clos";		
			}

			bool bRc = i_oNode.GetChildNodeValue_String(out o_sReceiptTotal_Net, sReceiptTotalName);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sReceiptTotalName);
				return false;			
			}

			bRc = i_oNode.GetChildNodeValue_String(out o_sReceiptVat, sReceiptVatName);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sReceiptVatName);
				return false;			
			}

			bRc = i_oNode.GetChildNodeValue_String(out o_sInvoiceTotal_Net, sInvoiceTotalName);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sInvoiceTotalName);
				return false;			
			}

			bRc = i_oNode.GetChildNodeValue_String(out o_sInvoiceVat, sInvoiceVatName);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sInvoiceVatName);
				return false;			
			}

			// Grand VAT and grand total are read only in the new format; in the old format they
			// stay at "" and 0.
			if (i_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eNew)
			{
				//Gran VAT
				bRc = i_oNode.GetChildNodeValue_String(out o_sGranVat, "grn.vat.v");
				if (!bRc)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "grn.vat.v");
					return false;			
				}
				
				bRc = i_oNode.GetChildNodeValue_Decimal("grn.tot", out o_nGrnTotal);
				if (!bRc)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "grn.tot");
					return false;			
				}
			}

			//Report count
			bRc = i_oNode.GetChildNodeValue_Int(sReportName, out o_nReportCount);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sReportName);
				return false;
			}	

			//Receipt and Invoice counts
			if (i_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eOld)
			{
				//Old format
				bRc = i_oNode.GetChildNodeValue_Int("rcpt", out o_nReceiptCloseCount);
				o_nReceiptCancelCount = 0;
				if (!bRc)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "rcpt");
					return false;			
				}
				o_nInvoiceCancelCount = 0;
				bRc = i_oNode.GetChildNodeValue_Int("inv", out o_nInvoiceCloseCount);
				if (!bRc)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "inv");
				}
				// A missing "inv" node is logged here, and its result is returned directly.
				return bRc;
			}

			//New format
			bRc = i_oNode.GetChildNodeValue_Int("day_n.rcpt_clos", out o_nReceiptCloseCount);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day_n.rcpt_clos");
				return false;			
			}
			bRc = i_oNode.GetChildNodeValue_Int("day_n.rcpt_canc", out o_nReceiptCancelCount);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day_n.rcpt_canc");
				return false;			
			}

			bRc = i_oNode.GetChildNodeValue_Int("day_n.inv_clos", out o_nInvoiceCloseCount);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day_n.inv_clos");
				return false;			
			}
			bRc = i_oNode.GetChildNodeValue_Int("day_n.inv_canc", out o_nInvoiceCancelCount);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day_n.inv_canc");
				return false;			
			}

			// In the new format this is the last field, so its result is the method's result.
			bRc = i_oNode.GetChildNodeValue_Decimal("day.rcpt_tot_canc", out o_nReceiptCancelValue);
			if (!bRc)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day.rcpt_tot_canc");
			}

			return bRc;
		}

		/// <summary>
		/// Returns report items from input fields
		/// </summary>
		/// <param name="i_eFormatVersion">Old format version flag [in]</param>
		/// <param name="i_oVatRates">List of VAT rates [in]</param>
		/// <param name="i_sReceiptTotal">Receipts total data [in]</param>
		/// <param name="i_sReceiptVat">Receipts VAT data [in]</param>
		/// <param name="i_sInvoiceTotal">Invoices total data [in]</param>
		/// <param name="i_sInvoiceVat">Invoices VAT data [in]</param>
		/// <param name="i_sGranVat">Gran VAT data [in]</param>
		/// <param name="o_dictReportData">Dictionary of report items [out]</param>
		/// <returns>true = OK, false = error</returns>
		private static bool GetDayReportData(dsPrintout io_dsMainDataSet, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EFormatVersion i_eFormatVersion, CVatRateList i_oVatRates, string i_sReceiptTotal, string i_sReceiptVat, string i_sInvoiceTotal, string i_sInvoiceVat, string i_sGranVat, out CDayReportDataDictionary o_dictReportData)
		{
			//Check if VAT rate list is not empty
			if (i_oVatRates == null)
			{
				o_dictReportData = null;
				return false;
			}

			//Returns amount for each VAT rate from input data strings
			return GetVatRateData(io_dsMainDataSet, i_eFormatVersion, i_oVatRates, i_sReceiptTotal, i_sReceiptVat, i_sInvoiceTotal, i_sInvoiceVat, i_sGranVat, out o_dictReportData);
		}

		/// <summary>
		/// Returns amount for each VAT rate.
		/// </summary>
		/// <param name="i_eFormatVersion">Old format version flag [in]</param>
		/// <param name="i_oVatRates">List of VAT rates [in]</param>
		/// <param name="i_sReceiptTotal">Receipts total data [in]</param>
		/// <param name="i_sReceiptVat">Receipts VAT data [in]</param>
		/// <param name="i_sInvoiceTotal">Invoices total data [in]</param>
		/// <param name="i_sInvoiceVat">Invoices VAT data [in]</param>
		/// <param name="i_sGranVat">Gran VAT data [in]</param>
		/// <param name="o_dictReportData">Dictionary of report items [out]</param>
		/// <returns>true = OK, false = error</returns>
		private static bool GetVatRateData(dsPrintout io_dsMainDataSet, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EFormatVersion i_eFormatVersion, CVatRateList i_oVatRates, string i_sReceiptTotal, string i_sReceiptVat, 
											string i_sInvoiceTotal, string i_sInvoiceVat, string i_sGranVat, out CDayReportDataDictionary o_dictReportData)
		{
			//Get values for Receipt Total
			string[] oReceiptTotal;
			// Each data string is split into exactly one item per VAT rate; the index of an item
			// matches the index of its rate in i_oVatRates.
			bool bResult = GetReportDataPrv(i_oVatRates.Count, i_sReceiptTotal, out oReceiptTotal);
			if (!bResult)
			{
				o_dictReportData = null;
				return false;
			}

			//Get values for Receipt Vat
			string[] oReceiptVat;
			bResult = GetReportDataPrv(i_oVatRates.Count, i_sReceiptVat, out oReceiptVat);
			if (!bResult)
			{
				o_dictReportData = null;
				return false;
			}
			//Get values for Invoice Total
			string[] oInvoiceTotal;
			bResult = GetReportDataPrv(i_oVatRates.Count, i_sInvoiceTotal, out oInvoiceTotal);
			if (!bResult)
			{
				o_dictReportData = null;
				return false;
			}
			//Get values for Invoice Vat
			string[] oInvoiceVat;
			bResult = GetReportDataPrv(i_oVatRates.Count, i_sInvoiceVat, out oInvoiceVat);
			if (!bResult)
			{
				o_dictReportData = null;
				return false;
			}
			// Stays null in the old format, and each rate then gets the grand VAT value "0".
			string[] oGranVat = null;

			if (i_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eNew)
			{
				//Get values for Gran vat
				bResult = GetReportDataPrv(i_oVatRates.Count, i_sGranVat, out oGranVat);
				if (!bResult)
				{
					o_dictReportData = null;
					return false;
				}
			}

			o_dictReportData = new CDayReportDataDictionary();

			//Put values to dictionary
			for (int i = 0; i < i_oVatRates.Count; i++)
			{
				CVatRate oVatRate = i_oVatRates[i];

				CDayReportItemData oReportItemData = CDayReportItemData.CreateInstance(io_dsMainDataSet, i_eFormatVersion, oVatRate, 
																					oReceiptTotal[i], oReceiptVat[i], oInvoiceTotal[i], oInvoiceVat[i],
																					oGranVat == null ? "0" : oGranVat[i]);
					
				if (oReportItemData == null)
				{
					// If one rate fails, the method returns false with a dictionary that is only
					// partly filled.
					return false;
				}

				o_dictReportData.Add(oVatRate, oReportItemData);
			}
		
			return true;
		}

		/// <summary>
		/// Register this day report as parent of its report items and load them to the data set.
		/// </summary>
		/// <returns>True if all report items are loaded OK.</returns>
		private bool CTor_RegisterAndLoadDayReportItems()
		{
			// Stops at the first item that cannot register, so any later items are not loaded.
			foreach (CDayReportItemData oDayReportItem in m_dictReportData.Values)
			{
				//Load Registration and set parent in Data Set
				bool bRC = oDayReportItem.RegisterParent_AddDayReportItemRow(this);

				if (!bRC)
				{
					return false;
				}
			}

			return true;
		}

		private static bool GetReportDataPrv(int i_nVatRatesCount, string i_sInputData, out string[] o_sarrInputData)
		{
			return CEjUtils.GetItemsArray(i_nVatRatesCount, i_sInputData, out o_sarrInputData);			
		}		
	}
	
	/// <summary>
	/// List of open RAM clears
	/// </summary>
	public class CRamClearList : System.Collections.Generic.List<CRamClearData>
	{
		public CRamClearList()
		{
		}
	}
}
