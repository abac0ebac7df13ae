/*
 * Holds receipt and invoice totals and VAT for one report row and derives the other figures on
 * each read: net is total minus VAT, and summary values add receipts and invoices. Example: a
 * receipt total of 121 with VAT 21 and an invoice total of 242 with VAT 42 give nets of 100 and
 * 200, a summary total of 363, a net of 300 and VAT of 63. GetValueByType picks one figure by
 * EReportDataType.
 */
using Telviro.Ej.EjViewer2.Defs_EjViewer;

namespace Telviro.Ej.EjViewer2.Objects
{
	//*-----------------------------------------------------------------------------------------------
    //
    public class CVatRateReportData
	{
		//*-----------------------------------------------------------------------------------------------
        //
		private decimal m_nReceiptTotal;
		/// <summary>
		/// These four can be changed by subclasses through the protected setters; derived figures
		/// follow automatically because none are cached.
		/// </summary>
		private decimal m_nReceiptVat; 
		private decimal m_nInvoiceTotal;
		private decimal m_nInvoiceVat;
		/// <summary>
		/// It has no setter and is not part of any summary; it is only returned as given.
		/// </summary>
		private readonly decimal m_nGranVat;

        #region public properties
		//*----------------------------------------------------------
		//
        public CVatRateReportData(decimal i_nReceiptTotal, decimal i_nReceiptVat,
                                  decimal i_nInvoiceTotal, decimal i_nInvoiceVat,
                                  decimal i_nGranVat)
        {
            m_nReceiptTotal = i_nReceiptTotal;
            m_nInvoiceVat = i_nInvoiceVat;
            m_nInvoiceTotal = i_nInvoiceTotal;
            m_nReceiptVat = i_nReceiptVat;
            m_nGranVat = i_nGranVat;
        }
		#region public properties
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nReceiptTotal
		{
			get{return m_nReceiptTotal;}
			protected set{m_nReceiptTotal = value;}
		}
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nReceiptNet
        {
            get { return m_nReceiptTotal - m_nReceiptVat; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nReceiptVat
        {
            get { return m_nReceiptVat; }
            protected set { m_nReceiptVat = value; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nInvoiceTotal
        {
            get { return m_nInvoiceTotal; }
            protected set { m_nInvoiceTotal = value; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nInvoiceNet
        {
            get { return m_nInvoiceTotal - m_nInvoiceVat; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nInvoiceVat
        {
            get { return m_nInvoiceVat; }
            protected set { m_nInvoiceVat = value; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nSummaryTotal
        {
            get { return m_nReceiptTotal + m_nInvoiceTotal; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nSummaryNet
        {
            // Adding the two nets gives the same value as summary total minus summary VAT.
            get { return p_nReceiptNet + p_nInvoiceNet;  }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nSummaryVat
        {
            get { return m_nReceiptVat + m_nInvoiceVat; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal p_nGranVat
        {
            get { return m_nGranVat; }
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public decimal GetValueByType(CDefs_EjViewer.EReportDataType i_eReportDataType)
        {
            // Only five types are mapped: net and VAT for receipts and for invoices, plus the
            // GranVat figure. Any other value returns 0, and no case returns a total or summary
            // figure.
            switch (i_eReportDataType)
            {
                //*
                case CDefs_EjViewer.EReportDataType.eReceiptNet  : return p_nReceiptNet;
                case CDefs_EjViewer.EReportDataType.eReceiptVat  : return m_nReceiptVat;
                case CDefs_EjViewer.EReportDataType.eInvoiceNet  : return p_nInvoiceNet;
                case CDefs_EjViewer.EReportDataType.eInvoiceVat  : return m_nInvoiceVat;
                case CDefs_EjViewer.EReportDataType.eGranVat     : return m_nGranVat;
            }
            return 0;
        }

        #endregion
        #endregion
    }
}
