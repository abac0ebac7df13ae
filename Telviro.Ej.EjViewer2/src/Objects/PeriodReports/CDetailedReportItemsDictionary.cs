using System.Collections.Generic;
using Telviro.Common.Base.Collections;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    /// <summary>
    /// Dictionary of CDetailedReportItem, identified by CPrintout_DayReport.
    /// </summary>
    public class CDetailedReportItemsDictionary : CBrinemexDictionary<Printouts.Reports.CPrintout_DayReport,
                                                                 CDetailedReportItem>
    //////////////////////////////////////////////////////////////////////
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CDetailedReportItemsDictionary() : base( 10 )
        {
        }

        /// <summary>
        /// Returns whether there are contiguous day numbers.
        /// </summary>
        /// <returns> true if everything is contiguous. </returns>
        public bool CheckDayReportsContinuity()
        {
            // Only the day reports used as keys are checked; the detailed items play no part in
            // the gap check.
            return CEjUtils.CheckDayReportsContinuity( ((Dictionary<Printouts.Reports.CPrintout_DayReport, CDetailedReportItem>)this).Keys );
        }
    }
}
