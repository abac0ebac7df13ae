/*
 * Running totals for one VAT rate across day reports: the constructor seeds receipt and invoice
 * totals and VAT from the first values, and UpdateData adds each later day report's four amounts
 * and merges its VAT rate into the wrapped rate object.
 */
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public class CSummaryReportItemData : CVatRateReportData
    {
        private CVatRate_SummaryReport m_oVatRate;

        //===================================================================================================================
        public CSummaryReportItemData(CVatRate i_oVatRate, decimal i_nReceiptTotal, decimal i_nReceiptVat, decimal i_nInvoiceTotal, decimal i_nInvoiceVat)
            : base(i_nReceiptTotal, i_nReceiptVat, i_nInvoiceTotal, i_nInvoiceVat, -1m)
        {
            m_oVatRate = new CVatRate_SummaryReport(i_oVatRate);
        }

        //===================================================================================================================
        public CVatRate_SummaryReport p_oVatRate
        {
            get { return m_oVatRate; }
        }

        //===================================================================================================================
        public void UpdateData(CDayReportItemData i_oDayReportItemData)
        {
            // The rate object is merged before the amounts are summed, and nothing guards against
            // the incoming data having a different rate.
            m_oVatRate.UpdateData(i_oDayReportItemData.p_oVatRate);
            p_nReceiptTotal += i_oDayReportItemData.p_nReceiptTotal;
            p_nReceiptVat += i_oDayReportItemData.p_nReceiptVat;
            p_nInvoiceTotal += i_oDayReportItemData.p_nInvoiceTotal;
            p_nInvoiceVat += i_oDayReportItemData.p_nInvoiceVat;
        }
    }
}
