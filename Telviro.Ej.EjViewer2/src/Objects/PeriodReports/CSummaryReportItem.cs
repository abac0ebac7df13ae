/*
 * Builds a summary report over several day reports. The constructor seeds the counters and
 * per-rate totals from the first day report, and UpdateSummaryReportData adds each further one,
 * keeping every day report for a continuity check. Per-rate totals are keyed by the VAT rate enum,
 * so the same rate from different days merges into one entry. GetReportItemData writes a
 * continuity error first when the check fails and then follows the base class's section order, in
 * which this class writes per-rate lines, the summary and RAM clears but no total VAT or close
 * carrier.
 */
using System;
using System.Collections.Generic;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public class CSummaryReportItem : CReportItemBase
    {
        /// <summary>
        /// This initializer runs before the base constructor, so the dictionary already exists when
        /// that constructor calls CTor_InitReportData.
        /// </summary>
        readonly CReportDataDictionary_Summary m_dictSummaryItemData = new CReportDataDictionary_Summary();
        private List<CPrintout_DayReport> m_lstDayReports = new List<CPrintout_DayReport>();

        public CSummaryReportItem(CPrintout_DayReport i_oDayReport) : 
            base(i_oDayReport.p_dictReportData, i_oDayReport.p_nReceiptCloseCount, i_oDayReport.p_nReceiptCancelCount, 
            i_oDayReport.p_nInvoiceCloseCount, i_oDayReport.p_nInvoiceCancelCount, i_oDayReport.p_lstRamClears.Count, i_oDayReport.p_nReceiptCancelValue)
        {
            // The first day report joins the list only here, after the base constructor has taken
            // in its data; later reports join through UpdateSummaryReportData.
            m_lstDayReports.Add(i_oDayReport);
        }

        public string GetReportItemData(int i_nCharsPerLine)
        {
            CReportWriter oReportWriter = new CReportWriter(i_nCharsPerLine);
            if(!CheckDayReportsContinuity())
                oReportWriter.WriteDayReportsError();

            return GetReportItemDataInternal(oReportWriter);
        }

        public bool CheckDayReportsContinuity()
        {
            return CEjUtils.CheckDayReportsContinuity(m_lstDayReports);
        }

        /// <summary>
        /// Counters are summed: for example, 10 closed receipts followed by 7 give 17. A rate
        /// already present has its totals updated, while a new rate is stored with the VAT rate
        /// object of the day report where it first appears.
        /// </summary>
        public void UpdateSummaryReportData(CPrintout_DayReport i_oDayReport)
        {
            m_lstDayReports.Add(i_oDayReport);
            p_nReceiptCloseCount += i_oDayReport.p_nReceiptCloseCount;
            p_nReceiptCancelCount += i_oDayReport.p_nReceiptCancelCount;
            p_nInvoiceCloseCount += i_oDayReport.p_nInvoiceCloseCount;
            p_nInvoiceCancelCount += i_oDayReport.p_nInvoiceCancelCount;

            p_nRamClearsCount += i_oDayReport.p_lstRamClears.Count;
            p_nReceiptCancelValue += i_oDayReport.p_nReceiptCancelValue;

            CSummaryReportItemData oSummaryReportData;
            foreach (CDayReportItemData oDayReportData in i_oDayReport.p_dictReportData.Values)
            {
                oSummaryReportData = m_dictSummaryItemData.Find(oDayReportData.p_eVatRate);
                if (oSummaryReportData != null)
                    oSummaryReportData.UpdateData(oDayReportData);
                else
                {
                    oSummaryReportData = new CSummaryReportItemData(oDayReportData.p_oVatRate, oDayReportData.p_nReceiptTotal, oDayReportData.p_nReceiptVat, oDayReportData.p_nInvoiceTotal, oDayReportData.p_nInvoiceVat);
                    m_dictSummaryItemData.Add(oDayReportData.p_eVatRate, oSummaryReportData);
                }
            }
        }

        protected override void WriteGranVatRateReportData(CReportWriter i_oReportWriter)
        {
            return; //there is no total vat in summary report by now
        }

        protected override void WriteVatRateReportData(CReportWriter io_oReportWriter, CDefs_EjViewer.EReportDataType i_eReportDataType, CDefs_EjViewer.EVatRateState i_eVatStateFilter)
        {
            foreach (CSummaryReportItemData oReportData in m_dictSummaryItemData.Values)
            {
                WriteVatRateReportData_Item(i_eReportDataType, oReportData, i_eVatStateFilter, io_oReportWriter, true);
            }
        }

        /// <summary>
        /// The change flag reaches GetResourceId only when both i_bReportVatRateChange and the
        /// rate's own flag are true. Negative values are never written, and neither is a total VAT
        /// of zero.
        /// </summary>
        protected void WriteVatRateReportData_Item(CDefs_EjViewer.EReportDataType i_eReportDataType, CSummaryReportItemData i_oReportData, 
            CDefs_EjViewer.EVatRateState i_eVatStateFilter, CReportWriter io_oReportWriter, bool i_bReportVatRateChange)
        {
            CVatRate_SummaryReport oVatRate = i_oReportData.p_oVatRate;
            bool bVatRateChanged = i_bReportVatRateChange && oVatRate.p_bVatRateChanged;
            string sResourceId = GetResourceId(i_eReportDataType, oVatRate, i_eVatStateFilter, bVatRateChanged);
            if (sResourceId == null)
                return;

            decimal nValue = i_oReportData.GetValueByType(i_eReportDataType);
            if (nValue < 0)
                return;
            
            //there is no sense to report trash
            if(nValue == 0 && i_eReportDataType == CDefs_EjViewer.EReportDataType.eGranVat)
                return;

            io_oReportWriter.WriteVatRateReportData(sResourceId, oVatRate.p_eVatRate, nValue);
        }

        /// <summary>
        /// The net and VAT sums cover all stored rates through GetSummary, and a separator follows
        /// them.
        /// </summary>
        protected override void WriteSummary(CReportWriter io_oReportWriter)
        {
            decimal nSummaryNet, nSummaryVat;
            m_dictSummaryItemData.GetSummary(out nSummaryNet, out nSummaryVat);
            
            io_oReportWriter.WriteSummary(nSummaryNet, nSummaryVat);
            io_oReportWriter.WriteSeparator_Normal();
        }

        protected override void WriteRamClears(CReportWriter io_oReportWriter)
        {
            //this data are already presented, however positive count above zero at once is abnormal, therefore we write them now also
            if(p_nRamClearsCount > 0)
            {
                io_oReportWriter.WriteRamClears(p_nRamClearsCount);
                io_oReportWriter.WriteSeparator_Normal();
            }
        }
        
        protected override void WriteCloseCarrier(CReportWriter io_oReportWriter)
        {
            return; //There is no close carrier in summary report (THE last RCPT_FISC is already written)
        }

        /// <summary>
        /// Merges the same way as UpdateSummaryReportData but takes the enum from the dictionary
        /// key's VAT rate; it runs from the base constructor, before this class's constructor body.
        /// </summary>
        protected override void CTor_InitReportData(CDayReportDataDictionary i_dictReportData)
        {
            foreach(KeyValuePair<CVatRate, CDayReportItemData> oReportData in i_dictReportData)
            {
                CDayReportItemData oData = oReportData.Value;
                CVatRate oKey = oReportData.Key;
                CSummaryReportItemData oExistingReportData = m_dictSummaryItemData.Find(oKey.p_eVatRate);
                if (oExistingReportData != null)
                {
                    oExistingReportData.UpdateData(oData);
                    continue;
                }
                CSummaryReportItemData oSummaryReportData = new CSummaryReportItemData(oKey, oData.p_nReceiptTotal, oData.p_nReceiptVat, oData.p_nInvoiceTotal, oData.p_nInvoiceVat);
                m_dictSummaryItemData.Add(oKey.p_eVatRate, oSummaryReportData);
            }
        }
    }
}
