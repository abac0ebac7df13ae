/*
 * Contract for reading search inputs: VAT rates, printers, article name, and printout, total and
 * date ranges, each range also giving a flag through o_bRange.
 */
using System;
using System.Collections.Generic;

using Telviro.Ej.EjViewer2.Objects;

namespace Telviro.Ej.EjViewer2
{
    public interface ISearch
    {
        bool GetSelectedVatRates(out List<int> o_lstVatRates);
        bool GetSelectedPrinters(out CPrinterList o_lstFiles);
        bool GetArticleName(out string o_sArticleName);
        bool GetPrintoutRange(out int o_nRange_From, out int o_nRange_To, out bool o_bRange);
        bool GetTotalRange(out decimal o_dRange_From, out decimal o_dRange_To, out bool o_bRange);
        bool GetDateRange(out DateTime? o_tmRange_From, out DateTime? o_tmRange_To, out bool o_bRange);
    }
}
