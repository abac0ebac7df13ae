/*
 * Report row for one VAT rate. It passes the receipt, invoice and GranVat figures unchanged to
 * CVatRateReportData, which derives net and summary values. It adds the CVatRate the row belongs
 * to, fixed at construction and exposed read-only.
 */
using Telviro.Common.Base.Utils;
using Telviro.Common.Base.Collections;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    //*-----------------------------------------------------------------------------------------------
    //
	public class CDetailedReportItemData : CVatRateReportData
	{
        //*-----------------------------------------------------------------------------------------------
        //
        private readonly CVatRate m_oVatRate;
        //*-----------------------------------------------------------------------------------------------
        //
        public CDetailedReportItemData(CVatRate i_oVatRate, decimal i_nReceiptTotal, decimal i_nReceiptVat, 
                                       decimal i_nInvoiceTotal, decimal i_nInvoiceVat, decimal i_nGranVat)
            : base(i_nReceiptTotal, i_nReceiptVat, i_nInvoiceTotal, i_nInvoiceVat, i_nGranVat)
        {
            m_oVatRate = i_oVatRate;
        }
        #region public properties

        //*----------------------------------------------------------
        //
        public CVatRate p_oVatRate
		{
			get{return m_oVatRate;}
		}
		#endregion
	}
}
