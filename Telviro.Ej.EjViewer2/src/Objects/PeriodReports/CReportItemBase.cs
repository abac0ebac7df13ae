/*
 * Base for one block of a period report: it holds the receipt and invoice counters and fixes the
 * order in which sections are written, while derived classes supply the per-VAT-rate data and the
 * content of each section. The constructor stores the counters and then calls CTor_InitReportData.
 * GetReportItemDataInternal calls the abstract writers in a set order into one CReportWriter.
 * GetResourceId decides, for each VAT rate and data type, which resource text a line uses or
 * whether the line is left out.
 */
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public abstract class CReportItemBase
    {
        private int m_nReceiptCloseCount;       //count of closed non-canceled receipts
        private int m_nReceiptCancelCount;      //count of closed canceled receipts
        private int m_nInvoiceCloseCount;       //count of closed non-canceled invoices
        private int m_nInvoiceCancelCount;      //count of closed canceled invoices
        private int m_nRamClearsCount;          //count of power fail, package exchange
        private decimal m_nReceiptCancelValue;  //sum of all canceled amounts (gross)

        /// <summary>
        /// CTor_InitReportData is an override called from here, so it runs before the derived
        /// constructor body; it can only use derived fields that have initializers, since those run
        /// before the base constructor.
        /// </summary>
        protected CReportItemBase(CDayReportDataDictionary i_dictReportData, int i_nReceiptCloseCount, int i_nReceiptCancelCount, int i_nInvoiceCloseCount, int i_nInvoiceCancelCount, int i_nRamClearsCount, decimal i_nReceiptCancelValue)
        {
            m_nReceiptCloseCount = i_nReceiptCloseCount;
            m_nReceiptCancelCount = i_nReceiptCancelCount;
            m_nInvoiceCloseCount = i_nInvoiceCloseCount;
            m_nInvoiceCancelCount = i_nInvoiceCancelCount;
            m_nRamClearsCount = i_nRamClearsCount;
            m_nReceiptCancelValue = i_nReceiptCancelValue;

            CTor_InitReportData(i_dictReportData);
        }

        /// <summary>
        /// The setters are protected so that a derived class can add counts from further reports,
        /// as the summary does.
        /// </summary>
        public int p_nReceiptCloseCount
        {
            get { return m_nReceiptCloseCount; }
            protected set { m_nReceiptCloseCount = value; }
        }

        public decimal p_nReceiptCancelValue
        {
            get { return m_nReceiptCancelValue; }
            protected set { m_nReceiptCancelValue = value; }
        }

        public int p_nReceiptCancelCount
        {
            get { return m_nReceiptCancelCount; }
            protected set { m_nReceiptCancelCount = value; }
        }

        public int p_nInvoiceCloseCount
        {
            get { return m_nInvoiceCloseCount; }
            protected set { m_nInvoiceCloseCount = value; }

        }

        public int p_nInvoiceCancelCount
        {
            get { return m_nInvoiceCancelCount; }
            protected set { m_nInvoiceCancelCount = value; }
        }

        public int p_nRamClearsCount
        {
            get { return m_nRamClearsCount; }
            protected set { m_nRamClearsCount = value; }
        }

        /// <summary>
        /// Sections come in this order: net and VAT per rate, summary, total VAT, RAM clears, close
        /// carrier and counters, then line counts and a separator. The writer's whole text is
        /// returned, so anything the caller wrote into it beforehand, such as an error line, comes
        /// first.
        /// </summary>
        protected string GetReportItemDataInternal(CReportWriter i_oReportWriter)
        {
            WriteVatRateReportData(i_oReportWriter);
            WriteSummary(i_oReportWriter);
            WriteGranVatRateReportData(i_oReportWriter);
            WriteRamClears(i_oReportWriter);
            WriteCloseCarrier(i_oReportWriter);
            WriteCounters(i_oReportWriter);

            i_oReportWriter.WriteLineCounts(1);
            i_oReportWriter.WriteSeparator_Normal();
            
            return  i_oReportWriter.ToString(); 
        }

        protected abstract void WriteGranVatRateReportData(CReportWriter i_oReportWriter);
        protected abstract void WriteVatRateReportData(CReportWriter io_oReportWriter, CDefs_EjViewer.EReportDataType i_eReportDataType, CDefs_EjViewer.EVatRateState i_eVatStateFilter);
        protected abstract void WriteSummary(CReportWriter io_oReportWriter);
        protected abstract void WriteRamClears(CReportWriter io_oReportWriter);
        protected abstract void WriteCloseCarrier(CReportWriter io_oReportWriter);
        protected abstract void CTor_InitReportData(CDayReportDataDictionary i_dictReportData);

        /// <summary>
        /// A null result means the line is left out. Undefined rates, and rates that fail
        /// CheckStateFlag for the filter, give null. OK rates get the id for the data type.
        /// Released rates give ids only for net types, so released VAT amounts give null. Any other
        /// state that still has the OK flag is treated like OK. For example, state bOK with type
        /// eReceiptVat and the changed flag set gives "IDS_REPORT_ReceiptVat_VatRateChanged".
        /// </summary>
        protected string GetResourceId(CDefs_EjViewer.EReportDataType i_eReportDataType, CVatRate i_oVatRate, CDefs_EjViewer.EVatRateState i_eVatStateFilter, bool i_bVatRateChanged)
        {
            if(i_oVatRate.p_eState == CDefs_EjViewer.EVatRateState.bUndefined)                               
                return null;

            bool bRetVal = i_oVatRate.CheckStateFlag(i_eVatStateFilter);
            if (!bRetVal)
                return null;
            
            if(i_oVatRate.p_eState == CDefs_EjViewer.EVatRateState.bOK)
                return GetResourceIdByType(i_eReportDataType, i_bVatRateChanged);

            if (i_oVatRate.p_eState == CDefs_EjViewer.EVatRateState.bReleased)
            {
                if (i_eReportDataType == CDefs_EjViewer.EReportDataType.eReceiptNet)
                    return "IDS_REPORT_ReceiptReleased";
                if (i_eReportDataType == CDefs_EjViewer.EReportDataType.eInvoiceNet)
                    return "IDS_REPORT_InvoiceReleased";

                return null;
            }

            if (i_oVatRate.CheckStateFlag(CDefs_EjViewer.EVatRateState.bOK))
                return GetResourceIdByType(i_eReportDataType, i_bVatRateChanged);

            return null;
        }

        /// <summary>
        /// Six passes fix the line order: OK net amounts for receipts and then invoices, released
        /// net amounts for both, then OK VAT amounts. No pass is made for released VAT, for which
        /// GetResourceId has no id anyway.
        /// </summary>
        private void WriteVatRateReportData(CReportWriter i_oReportWriter)
        {
            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eReceiptNet, CDefs_EjViewer.EVatRateState.bOK);
            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eInvoiceNet, CDefs_EjViewer.EVatRateState.bOK);
            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eReceiptNet, CDefs_EjViewer.EVatRateState.bReleased);
            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eInvoiceNet, CDefs_EjViewer.EVatRateState.bReleased);

            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eReceiptVat, CDefs_EjViewer.EVatRateState.bOK);
            WriteVatRateReportData(i_oReportWriter, CDefs_EjViewer.EReportDataType.eInvoiceVat, CDefs_EjViewer.EVatRateState.bOK);
        }

        /// <summary>
        /// RAM clears are not part of this line; WriteRamClears writes them.
        /// </summary>
        private void WriteCounters(CReportWriter io_oReportWriter)
        {
            io_oReportWriter.WriteCounters(m_nReceiptCloseCount, m_nReceiptCancelCount, m_nReceiptCancelValue, m_nInvoiceCloseCount, m_nInvoiceCancelCount);
        }

        /// <summary>
        /// Only the two VAT types depend on the change flag, and any other type returns null, which
        /// callers read as "leave out".
        /// </summary>
        private static string GetResourceIdByType(CDefs_EjViewer.EReportDataType i_eReportDataType, bool i_bVatRateChanged)
        {
            switch (i_eReportDataType)
            {
                case CDefs_EjViewer.EReportDataType.eReceiptNet:
                    return "IDS_REPORT_ReceiptNet";
                case CDefs_EjViewer.EReportDataType.eReceiptVat:
                    return !i_bVatRateChanged ? "IDS_REPORT_ReceiptVat" : "IDS_REPORT_ReceiptVat_VatRateChanged";
                case CDefs_EjViewer.EReportDataType.eInvoiceNet:
                    return "IDS_REPORT_InvoiceNet";
                case CDefs_EjViewer.EReportDataType.eInvoiceVat:
                    return !i_bVatRateChanged ? "IDS_REPORT_InvoiceVat" : "IDS_REPORT_InvoiceVat_VatRateChanged";
                case CDefs_EjViewer.EReportDataType.eGranVat:
                    return "IDS_REPORT_GranVat";
            }
            return null;
        }
    }
}
