/*
 * Builds the text of a detailed day report from one day report printout. The constructor hands the
 * printout's report dictionary and counters to the base class, then keeps the gran total, RAM
 * clear list and close carrier data. CTor_InitReportData copies each VAT rate's receipt, invoice
 * and gran VAT amounts into this class's own detail dictionary. GetReportItemData creates a
 * writer, adds the optional VAT rate list and the header, then passes the writer to the base
 * class's GetReportItemDataInternal. The protected overrides below each write one section into
 * that same writer.
 */
using System;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
	/**************************************************************
	 * 
	* Detailed daily report class for day report printout
	 *
	 **************************************************************/
	public class CDetailedReportItem : CReportItemBase
	{
		/// <summary>
		/// Gran total
		/// </summary>
		private decimal m_nGranTotal;

		/// <summary>
		/// List of RAM clears
		/// </summary>
		private readonly Objects.Printouts.Reports.CRamClearList m_lstRamClears;

		/// <summary>
		/// CCloseCarrier information.
		/// </summary>
		private readonly Objects.Printouts.Reports.CCloseCarrierData m_oCloseCarrierData;

		/// <summary>
		/// Dictionary of report items
		/// </summary>
		readonly CReportDataDictionary_Details m_dictDetailedItemData = new CReportDataDictionary_Details();

		/// <summary>
		/// Constructor of detailed report
		/// </summary>
		/// <param name="i_oDayReport">Day report printout [in]</param>
		public CDetailedReportItem(Objects.Printouts.Reports.CPrintout_DayReport i_oDayReport)
			: base(i_oDayReport.p_dictReportData, i_oDayReport.p_nReceiptCloseCount, i_oDayReport.p_nReceiptCancelCount,
					i_oDayReport.p_nInvoiceCloseCount, i_oDayReport.p_nInvoiceCancelCount,
					i_oDayReport.p_lstRamClears.Count, i_oDayReport.p_nReceiptCancelValue)
		{
			// The RAM clear list and close carrier data are kept as references to the printout's
			// own objects, not copies; the base class received only the list's count.
			m_nGranTotal = i_oDayReport.p_nGrnTotal;
			m_lstRamClears = i_oDayReport.p_lstRamClears;
			m_oCloseCarrierData = i_oDayReport.p_oCloseCarrierData;
		}
		/// <summary>
		/// Returns full detailed report data
		/// </summary>
		/// <param name="i_lstVatRates">List of VAT rates</param>
		/// <param name="i_bWriteVatRates">Write VAT rates</param>
		/// <param name="i_oDayReport">Day report printout [in]</param>
		/// <returns>Full report data</returns>
		public string GetReportItemData(CVatRateList i_lstVatRates, bool i_bWriteVatRates, Objects.Printouts.Reports.CPrintout_DayReport i_oDayReport)
		{
			// The writer formats every line to the printout's chars-per-line width.
			CReportWriter oReportWriter = new CReportWriter(i_oDayReport.p_nCharsPerLine);

			// The VAT rate list is optional, but the header below is always written.
			if (i_bWriteVatRates)
			{
				oReportWriter.WriteVatRateList(i_lstVatRates);
			}

			oReportWriter.WriteVatRateReportData_Header(i_oDayReport);


			return GetReportItemDataInternal(oReportWriter);
		}

		protected override void WriteVatRateReportData(CReportWriter io_oReportWriter, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EReportDataType i_eReportDataType, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EVatRateState i_eVatStateFilter)
		{
			// Every VAT rate entry is visited; filtering by state and skipping of missing or empty
			// values happen per item in WriteVatRateReportData_Item.
			foreach (CDetailedReportItemData oDetailedItemData in m_dictDetailedItemData.Values)
			{
				WriteVatRateReportData_Item(i_eReportDataType, oDetailedItemData, i_eVatStateFilter, io_oReportWriter);
			}
		}
		protected override void WriteSummary(CReportWriter io_oReportWriter)
		{
			decimal nSummaryNet, nSummaryVat;

			// Net and VAT summaries are totals over all entries of the detail dictionary.
			m_dictDetailedItemData.GetSummary(out nSummaryNet, out nSummaryVat);

			io_oReportWriter.WriteSummary(nSummaryNet, nSummaryVat);

			io_oReportWriter.WriteSeparator_Normal();
		}
		protected override void WriteRamClears(CReportWriter io_oReportWriter)
		{
			// An empty list writes nothing, not even the trailing separator.
			if (m_lstRamClears.Count > 0)
			{
				foreach (Objects.Printouts.Reports.CRamClearData oRamClear in m_lstRamClears)
				{
					io_oReportWriter.WriteRamClears(oRamClear.p_oDescription, oRamClear.p_oNumberAndTime);
				}

				io_oReportWriter.WriteSeparator_Normal();
			}
		}

		/// <summary>
		/// Write Close Carrier data
		/// </summary>
		/// <param name="io_oReportWriter">Report Writer</param>
		protected override void WriteCloseCarrier(CReportWriter io_oReportWriter)
		{
			// The close carrier data starts as null on the day report, so this section is skipped
			// unless it was set there.
			if (m_oCloseCarrierData != null)
			{
				io_oReportWriter.WriteCloseCarrier(m_oCloseCarrierData.p_sDate, m_oCloseCarrierData.p_sTime, m_oCloseCarrierData.p_sNumber,
												   m_oCloseCarrierData.p_sLabel, m_oCloseCarrierData.p_sCarrierType, m_oCloseCarrierData.p_sSHA);
				io_oReportWriter.WriteSeparator_Normal();
			}
		}

		protected override void WriteGranVatRateReportData(CReportWriter i_oReportWriter)
		{
			// The gran VAT section is a header, then eGranVat lines for rates in the bOK state,
			// then the gran total.
			i_oReportWriter.WriteGranVatSummaryHeader();
			WriteVatRateReportData(i_oReportWriter, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EReportDataType.eGranVat, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EVatRateState.bOK);
			WriteGranVatSummary(i_oReportWriter);
		}

		protected override void CTor_InitReportData(Objects.Printouts.Reports.CDayReportDataDictionary i_dictReportData)
		{
			// The same CVatRate key is reused, so both dictionaries are keyed by the same rate
			// objects.
			foreach (System.Collections.Generic.KeyValuePair<Objects.CVatRate, Objects.Printouts.Reports.CDayReportItemData> kvpReportItemData in i_dictReportData)
			{
				Objects.Printouts.Reports.CDayReportItemData oDayReportItemData = kvpReportItemData.Value;

				CVatRate oVatRate = kvpReportItemData.Key;

				CDetailedReportItemData oDetailedReportData = new CDetailedReportItemData(oVatRate,
																							oDayReportItemData.p_nReceiptTotal,
																							oDayReportItemData.p_nReceiptVat,
																							oDayReportItemData.p_nInvoiceTotal,
																							oDayReportItemData.p_nInvoiceVat,
																							oDayReportItemData.p_nGranVat);

				m_dictDetailedItemData.Add(oVatRate, oDetailedReportData);
			}
		}
		private void WriteVatRateReportData_Item(Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EReportDataType i_eReportDataType, CDetailedReportItemData i_oReportData, Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EVatRateState i_eVatStateFilter, CReportWriter io_oReportWriter)
		{
			//Get Resource ID for report data type and VAT rate
			string sResourceID = GetResourceId(i_eReportDataType, i_oReportData.p_oVatRate, i_eVatStateFilter, false);
			// A null resource ID means this data type has no line for this rate and filter, so
			// nothing is written.
			if (sResourceID == null)
			{
				return;
			}

			//Get value for report data item
			decimal nValue = i_oReportData.GetValueByType(i_eReportDataType);

			//Item not available for this VAT rate
			if (nValue < 0)
			{
				return;
			}
			//Gran VAT is empty, skip it
			if (nValue == 0 && i_eReportDataType == Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EReportDataType.eGranVat)
			{
				// Only gran VAT drops zero values; a zero receipt or invoice amount still gets a
				// line, while any negative value is skipped for every type.
				return;
			}

			//Write data
			io_oReportWriter.WriteVatRateReportData(sResourceID, i_oReportData.p_oVatRate.p_eVatRate, nValue);
		}
		private void WriteGranVatSummary(CReportWriter io_oReportWriter)
		{
			// The gran total is the value taken from the day report's p_nGrnTotal in the
			// constructor.
			io_oReportWriter.WriteGranVatSummary(m_nGranTotal);
			io_oReportWriter.WriteSeparator_Normal();
		}
	}
}
