/*
 * Exposes search criteria as properties matching ISearch's getters;
 * RefreshPrintoutsView_BySearchParams takes an active flag and an ISearch, returns a CMessage and
 * reports a change flag through o_bFilterChanged.
 */
using System;
using System.Collections.Generic;

using Telviro.Ej.EjViewer2.Objects;

using Telviro.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2
{
    public interface ISearchFilter
    {
        int p_nPrintoutIdFrom { get;}
        int p_nPrintoutIdTo { get;}
        bool p_bPrintoutRange { get;}
        decimal p_dTotalFrom { get;}
        decimal p_dTotalTo { get; }
        bool p_bTotalRange { get;}
        DateTime? p_tmDateFrom { get;}
        DateTime? p_tmDateTo { get;}
        bool p_bDateRange { get;}
        List<int> p_lstSelectedVatRates { get;}
        CPrinterList p_lstSelectedPrinters{get;}
        string p_sArticleName { get;}
        CMessage RefreshPrintoutsView_BySearchParams(bool i_bFilterActive, ISearch i_oSearchInterface, out bool o_bFilterChanged);
    }
}
