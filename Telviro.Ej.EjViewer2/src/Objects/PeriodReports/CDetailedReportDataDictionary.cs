/*
 * Maps each printer to its dictionary of detailed report items, with an initial size of 10.
 */
using Telviro.Common.Base.Collections;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
  public class CDetailedReportDataDictionary : CBrinemexDictionary<CPrinter, CDetailedReportItemsDictionary>
  {
    public CDetailedReportDataDictionary() : base(10)
    {
    }
  }
}
