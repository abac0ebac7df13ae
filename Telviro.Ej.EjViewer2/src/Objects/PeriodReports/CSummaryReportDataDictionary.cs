/*
 * Dictionary from each CPrinter to its CSummaryReportItem, passing 10 to the base constructor.
 */
using Telviro.Common.Base.Collections;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public class CSummaryReportDataDictionary : CBrinemexDictionary<CPrinter, CSummaryReportItem>
    {
        public CSummaryReportDataDictionary()
            : base(10)
        {
        }
    }
}
