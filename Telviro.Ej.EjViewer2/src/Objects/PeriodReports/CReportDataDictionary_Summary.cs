/*
 * Maps each EVatRate value to summary report data, and passes 10 to the base dictionary's
 * constructor. GetSummary adds the net and VAT totals of every entry into its two out values. An
 * empty dictionary yields zero for both.
 */
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Common.Base.Collections;


namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    

    public class CReportDataDictionary_Summary : CBrinemexDictionary<CDefs_EjCommon.EVatRate, CSummaryReportItemData>
    {
        //---------------------------------------------------------------------------
        // CONSTRUCTOR 
        //---------------------------------------------------------------------------
        public CReportDataDictionary_Summary()
            : base(10)
        {
        }

        public void GetSummary(out decimal o_nSummaryNet, out decimal o_nSummaryVat)
        {
            o_nSummaryNet = 0;
            o_nSummaryVat = 0;

            foreach (CSummaryReportItemData oVatRateData in this.Values)
            {
                o_nSummaryNet += oVatRateData.p_nSummaryNet;
                o_nSummaryVat += oVatRateData.p_nSummaryVat;
            }
        }

    }
}
