/*
 * Contract for a period report source: each getter returns a bool and hands its values out;
 * day-number and date ranges are nullable, so either end may be absent.
 */
using System;

using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects;

using Telviro.Common.Components.Messages;

using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2
{
    public interface IPeriodReport
    {
        bool GetSelectedPrinters(out CPrinterList o_lstFiles);
        bool GetDayNumberRange(out int? o_nRange_From, out int? o_nRange_To);
        bool GetDateRange(out DateTime? o_tmRange_From, out DateTime? o_tmRange_To);
        CDefs_EjViewer.EReport p_eReport { get; }
        bool GetMonth_Year(out int o_nYear, out int o_nMonth);

        CDefs_EjViewer.EReportType p_eReportType { get; }
    }
}
