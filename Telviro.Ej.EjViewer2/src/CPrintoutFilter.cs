/*
 * Builds a DataTable filter expression for the printout table of a dsPrintout and stores it in
 * that dataset's filter property. The expression is an AND of up to three parts. The main part
 * comes either from the application context (serial, day, label) or from the printers picked in
 * the search form. A receipt-type part is added only when the caller marks the filter active, and
 * a search part is built from the form. A search reads the form into a temporary record and copies
 * it to the stored record only when the new filter matches at least one printout. Article name and
 * VAT rate conditions are resolved by scanning sale items and turning the matches into explicit
 * serial, day and id lists.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;
//*-------------------------------------------
using Telviro.Common.Components.Messages;
using Telviro.Common.Base.Utils;
using Telviro.Common.Base.Collections;
using Telviro.Common.Base.CoreUtils;
//*-------------------------------------------
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewerCommon;

namespace Telviro.Ej.EjViewer2
{
    public class CPrintoutFilter : ISearchFilter
    {
        //*-----------------------------------------------------------------------------------------------
        // Typ pro delegáta funkce, která obsluhuje událost hledácího formuláře
        public delegate void DSearchFilterActive(bool i_bSearchFilterActive);
        //*-----------------------------------------------------------------------------------------------
        // Událost hladícího formuláře, která se vyvolává po kliknutí na tlačítko "Filter"
        private event DSearchFilterActive m_delSearchActive;
        //*-----------------------------------------------------------------------------------------------
        // Výchozí definice pro filtrování podle typu účtenky
        private static readonly CPrintoutFilterDef def_oDefaultTypesFilter = new CPrintoutFilterDef(true);
        //*-----------------------------------------------------------------------------------------------
        // Reference na dataset, na základě kterého se nastavuje filtr.
        private readonly dsPrintout m_dsMainDataSet;
        /// <summary>
        /// Decides in GetFilterByArticleName whether the typed article name is passed through
        /// BIN2ASCII64 before matching; only eOld does this.
        /// </summary>
        private readonly CDefs_EjViewer.EFormatVersion m_eFormatVersion;
        //*-----------------------------------------------------------------------------------------------
        // Hodnoty vyplněné ve formuláři vyhledávání
        private readonly CSearchData m_oSearchData = new CSearchData();
        //*-----------------------------------------------------------------------------------------------
        // Hodnoty vyplněné ve formuláři vyhledávání
        private readonly CSearchData m_oSearchData_Temp = new CSearchData();
        //*-----------------------------------------------------------------------------------------------
        // Definice pro filtrování podle typu účtenky
        private CPrintoutFilterDef m_oPrintoutTypesFilter = def_oDefaultTypesFilter;
        //*-----------------------------------------------------------------------------------------------
        // Část filtru daná kontextem aplikace (kasna, zařízení, den)
        private string m_sMainFilterExp;
        //*-----------------------------------------------------------------------------------------------
        // Část filtru zadaná ve formuláři vyhledávání
        private string m_sAdditionalFilterExp;
        //*-----------------------------------------------------------------------------------------------
        public CPrintoutFilter(dsPrintout i_dsMainDataSet, CDefs_EjViewer.EFormatVersion i_eFormatVersion)
        {
            m_dsMainDataSet = i_dsMainDataSet;
            m_eFormatVersion = i_eFormatVersion;
            // Subscribing a handler that does nothing keeps m_delSearchActive non-null, so
            // RefreshPrintoutFilterPrv can raise it without a null check even when no outside
            // listener is attached.
            m_delSearchActive += CPrintoutFilter_m_delSeaerchActive;
        }
        //*-----------------------------------------------------------------------------------------------
        //
        private void CPrintoutFilter_m_delSeaerchActive(bool i_bSearchFilterActive)
        {
        }
        #region public properties
        //*-----------------------------------------------------------------------------------------------
        // Definice pro filtrování podle typu účtenky
        public CPrintoutFilterDef p_oPrintoutTypesFilter
        {
            // The default is one shared static instance created with true, so every filter starts
            // with that same object until a caller assigns another.
            get { return m_oPrintoutTypesFilter; }
            set { m_oPrintoutTypesFilter = value; }
        }
        //*-----------------------------------------------------------------------------------------------
        // Filtr z vyhledávacího formuláře
        public int p_nPrintoutIdFrom
        {
            // These getters read the committed search record, which changes only after a search
            // that found printouts; values being read from the form during a search sit in the
            // temporary record and are not visible here.
            get { return m_oSearchData.m_nPrintoutId_From; } 
        }

        public int p_nPrintoutIdTo
        {
            get { return m_oSearchData.m_nPrintoutId_To; } 
        }

        public Boolean p_bPrintoutRange
        {
            get { return m_oSearchData.m_bPrintoutRange; }
        }

        public decimal p_dTotalFrom
        {
            get { return m_oSearchData.m_dTotal_From; }
        }

        public decimal p_dTotalTo
        {
            get { return m_oSearchData.m_dTotal_To; }
        }

        public Boolean p_bTotalRange
        {
            get { return m_oSearchData.m_bTotalRange; }
        }

        public List<int> p_lstSelectedVatRates
        {
            get { return m_oSearchData.m_lstSelectedVatRates; }
        }

        public String p_sArticleName
        {
            get { return m_oSearchData.m_sArticleName; }
        }

        public CPrinterList p_lstSelectedPrinters
        {
            get { return m_oSearchData.m_lstSelectedPrinters; }
        }

        public DateTime? p_tmDateFrom
        {
            get { return m_oSearchData.m_tmDate_From; }
        }

        public DateTime? p_tmDateTo
        {
            get { return m_oSearchData.m_tmDate_To; }
        }

        public Boolean p_bDateRange
        {
            get { return m_oSearchData.m_bDateRange; }
        }
        //*-----------------------------------------------------------------------------------------------
        // Událost hladícího formuláře, která se vyvolává po kliknutí na tlačítko "Filter"
        public event DSearchFilterActive p_delSearchActive
        {
            add
            {
                m_delSearchActive += value;
            }
            remove
            {
                m_delSearchActive -= value;
            }
        }
        //*-----------------------------------------------------------------------------------------------
        // Callback z hladícího formuláře, aktivuje filrtr
        CMessage ISearchFilter.RefreshPrintoutsView_BySearchParams(bool i_bFilterActive, ISearch i_oSearchInterface, out bool o_bFilterChanged)
        {
            // načtu hodbnoty z hledácího formuláře
            m_oSearchData_Temp.Clear();
            // Reads the form into the temporary record, switches the main part to the selected
            // printers, rebuilds the search part and refreshes; the previous expressions are saved
            // first so a refused search can restore them.
            CMessage oResult;
            //*---------------------------------------------
            // EJ
            i_oSearchInterface.GetSelectedPrinters(out m_oSearchData_Temp.m_lstSelectedPrinters);
            // Saved before either field is overwritten, because both are replaced before
            // RefreshPrintoutFilterPrv decides whether the new filter is accepted.
            string sPrevMainFilterExp = m_sMainFilterExp;
            string sPrevAdditionalFilterExp = m_sAdditionalFilterExp;
            // On this path the main part comes from the printer list chosen in the form, not from
            // the serial, day and label context that RefreshPrintoutsView uses.
            UpdateMainFilterExp(m_oSearchData_Temp.m_lstSelectedPrinters);
            //*---------------------------------------------
            m_sAdditionalFilterExp = GetAdditionalFilterExp(i_oSearchInterface);
            bool bResultsExists;
            oResult = RefreshPrintoutFilterPrv(i_bFilterActive, out o_bFilterChanged, out bResultsExists);
            // A non-null message means the search matched nothing and the dataset filter was left
            // alone, so both parts go back to their earlier values to stay in step with the filter
            // still applied.
            if (oResult != null)
            {
                m_sMainFilterExp = sPrevMainFilterExp;
                m_sAdditionalFilterExp = sPrevAdditionalFilterExp;
            }
            // Because the copy happens only on a match, the public search getters keep describing
            // the last search that found printouts. With the type filter active, an empty result
            // is still applied but is not copied.
            if (bResultsExists)
            {
                //filter "pasuje", mohu aktualizovat nastavené parametry filtru
                m_oSearchData.Update(m_oSearchData_Temp);
            }
            return oResult;
        }

        /// <summary>
        /// Rebuilds only the main part from serial, day and label and keeps the current search
        /// part, so an earlier search stays applied on top of the new context.
        /// </summary>
        public void RefreshPrintoutsView(bool i_bFilterActive, string i_sSerial, int i_nDayNaumber, string i_sLabel, out bool o_bFilterChanged)
        {
            UpdateMainFilterExp(i_sSerial, i_nDayNaumber, i_sLabel);
            RefreshPrintoutFilter(i_bFilterActive, out o_bFilterChanged);
        }

        public void CancelSearch(bool i_bFilterActive, string i_sSerial, int i_nDayNaumber, string i_sLabel, out bool o_bFilterChanged)
        { 
            // Dropping the search part before refreshing leaves only the context part and the
            // optional type part; the committed search record is not cleared.
            m_sAdditionalFilterExp = null;
            RefreshPrintoutsView(i_bFilterActive, i_sSerial, i_nDayNaumber, i_sLabel, out o_bFilterChanged);
        }

        public void RefreshPrintoutFilter(bool i_bFilterActive, out bool o_bFilterChanged)
        {
            bool bResultsExists;
            // The message and the match flag are discarded, so a refused filter is dropped
            // silently here and the dataset keeps its previous expression.
            RefreshPrintoutFilterPrv(i_bFilterActive, out o_bFilterChanged, out bResultsExists);
        }

        private CMessage RefreshPrintoutFilterPrv(bool i_bFilterActive, out bool o_bFilterChanged, out bool o_bResultsExists)
        {
            // vytvořím aktuální filtr
            List<string> lstFilterDef = new List<string>();
            if (!string.IsNullOrEmpty(m_sMainFilterExp))
            {
                lstFilterDef.Add(m_sMainFilterExp);
            }
            //*---------------------------------------
            string sEJ_TypesFilter;
            // The type part is left out when the caller passes false, and also when
            // GetPrintoutTypeFilter returns null.
            if (i_bFilterActive)
            {
                sEJ_TypesFilter = m_oPrintoutTypesFilter.GetPrintoutTypeFilter();
                if (sEJ_TypesFilter != null)
                {
                    lstFilterDef.Add(sEJ_TypesFilter);
                }
            }
            //*---------------------------------------
            bool bUseAdditionalFilter = !string.IsNullOrEmpty(m_sAdditionalFilterExp);
            if (bUseAdditionalFilter)
            {
                lstFilterDef.Add(m_sAdditionalFilterExp);
            }
            // Example: main part " (Serial = 'X') ", an active type part T and a search part S
            // give " (Serial = 'X')  AND T AND S"; with no parts the result is an empty string.
            string sNewFilter = string.Join(" AND ", lstFilterDef.ToArray());
            // The trial Select runs the exact expression that will be stored, so a malformed part
            // makes DataTable.Select throw here, before anything is written to the dataset.
            dsPrintout.EJ_PrintoutRow[] drarrPrintout = m_dsMainDataSet.EJ_Printout.Select(sNewFilter) as dsPrintout.EJ_PrintoutRow[];
            // A null or empty array counts as no match.
            o_bResultsExists = (drarrPrintout != null && drarrPrintout.Length > 0);
            if (!o_bResultsExists)
            {
                // A search that finds nothing is refused only when a search part exists and the
                // type filter is off; the caller then gets the not-found message and a no-change
                // flag. With the type filter on, the empty result is applied.
                if (bUseAdditionalFilter && !i_bFilterActive)
                {
                    o_bFilterChanged = false;
                    return new CMessage_Info_Common("IDS_SearchForm_NoResultsFound");
                }
            }
            // The flag compares against the expression the dataset holds now, so applying an
            // identical filter again reports no change.
            o_bFilterChanged = (p_sFilterValue != sNewFilter);
            p_sFilterValue = sNewFilter;
            // Listeners are told whether a search part is included in the filter now in force.
            m_delSearchActive(bUseAdditionalFilter);
            return null;
        }
        //*----------------------------------------------
        //
        private string GetAdditionalFilterExp(ISearch i_oSearchInterface)
        {
            // The date condition and the id, total, VAT and article conditions are each optional;
            // present ones are joined with AND, and null means no search part. Both helpers also
            // fill the temporary search record as they read the form, so they must run after its
            // Clear in the search callback.
            List<string> lstConditions = new List<string>();

            //*----------------------------------------------
            string sDateConditional = GetDateConditional(i_oSearchInterface);
            if (!string.IsNullOrEmpty(sDateConditional))
            {
                lstConditions.Add(sDateConditional);
            }
            //*----------------------------------------------
            string sPrintoutIdConditional = GetPrintoutIdConditional(i_oSearchInterface);
            if (!string.IsNullOrEmpty(sPrintoutIdConditional))
            {
                lstConditions.Add(sPrintoutIdConditional);
            }
            //*----------------------------------------------
            if (lstConditions.Count == 0)
            {
                return null;
            }
            return string.Join(" AND ", lstConditions.ToArray());

        }
        //*----------------------------------------------
        //
        private string GetDateConditional(ISearch i_oSearchInterface)
        {
            // Only a range with both ends set produces a condition; a single end gives none.
            // m_bDateRange is stored but does not change the expression.
            i_oSearchInterface.GetDateRange(out m_oSearchData_Temp.m_tmDate_From, out m_oSearchData_Temp.m_tmDate_To, out m_oSearchData_Temp.m_bDateRange);
            //* nema - null
            if ((m_oSearchData_Temp.m_tmDate_From.HasValue) && (m_oSearchData_Temp.m_tmDate_To.HasValue))
            {
                return CEjUtils.GetDateRangeExp("PrintoutDateTime", m_oSearchData_Temp.m_tmDate_From.Value, m_oSearchData_Temp.m_tmDate_To.Value);
            }
            return null;
        }
        //*----------------------------------------------
        //
        private string GetPrintoutIdConditional(ISearch i_oSearchInterface)
        {
            bool bPrintoutIdConditionPresent;
            //*------------------------------------------------
            // číslo účtenky
            bPrintoutIdConditionPresent = i_oSearchInterface.GetPrintoutRange(out m_oSearchData_Temp.m_nPrintoutId_From, out m_oSearchData_Temp.m_nPrintoutId_To, out m_oSearchData_Temp.m_bPrintoutRange);
            // The 1=1 seed lets every later condition begin with AND. It also keeps the result
            // non-empty even when the form sets none of them.
            StringBuilder oConditionStr = new StringBuilder(" 1=1 ");

            if (bPrintoutIdConditionPresent)
            {
                // With the range flag off, only the From value is used, as an equality test.
                if (m_oSearchData_Temp.m_bPrintoutRange)
                {
                    string sPrintoutIdCondition = CEjUtils.GetPrintoutRangeExp(m_oSearchData_Temp.m_nPrintoutId_From, m_oSearchData_Temp.m_nPrintoutId_To);
                    oConditionStr.AppendFormat(" AND {0} ", sPrintoutIdCondition);
                }
                else
                {
                    oConditionStr.AppendFormat(" AND PrintoutId = {0}", m_oSearchData_Temp.m_nPrintoutId_From);
                }
            }
            //*------------------------------------------------
            // celkem
            bool bTotalConditionPresent = i_oSearchInterface.GetTotalRange(out m_oSearchData_Temp.m_dTotal_From, out m_oSearchData_Temp.m_dTotal_To, out m_oSearchData_Temp.m_bTotalRange);
            if (bTotalConditionPresent)
            {
                // Same pattern as the printout id: a range uses CEjUtils.GetTotalRangeExp,
                // otherwise From alone is compared, formatted by CEjUtils.GetFilterValue.
                if (m_oSearchData_Temp.m_bTotalRange)
                {
                    string sTotalCondition = CEjUtils.GetTotalRangeExp(m_oSearchData_Temp.m_dTotal_From, m_oSearchData_Temp.m_dTotal_To);
                    oConditionStr.AppendFormat(" AND {0} ", sTotalCondition);
                }
                else
                {
                    oConditionStr.AppendFormat(" AND Total = {0}", CEjUtils.GetFilterValue(m_oSearchData_Temp.m_dTotal_From));
                }
            }
            //*------------------------------------------------
            // sazby DPH
            bool bVatRateConditionPresent = i_oSearchInterface.GetSelectedVatRates(out m_oSearchData_Temp.m_lstSelectedVatRates);
            if (bVatRateConditionPresent)
            {
                // Example: selected rates 1 and 3 give the list "1, 3", so the condition reads
                // VatRateId IN (1, 3).
                string sVatRateExpr = string.Join(", ", m_oSearchData_Temp.m_lstSelectedVatRates.ConvertAll<String>(Convert.ToString).ToArray());
                // nemůžu dotazovat se na VatRate, protože dataset se mi tam nevleze (je tam jen 200 na Printout_Item)
                oConditionStr.AppendFormat(" AND VatRateId IN ({0}) ", sVatRateExpr);
            }
            //*------------------------------------------------
            // název artiklu - musím zvlášť? ještě myslím není ok, ale asi nemám lepší nápad
            bool bArticleNameConditionPresent = i_oSearchInterface.GetArticleName(out m_oSearchData_Temp.m_sArticleName);
            string sCommonCondition = oConditionStr.ToString();
            // Without an article name or VAT rate, the conditions go straight to the printout
            // table; otherwise they are first run against sale items.
            if (!(bArticleNameConditionPresent || bVatRateConditionPresent)) // filtr už nemá dál rozšiřovat
            {
                return sCommonCondition;
            }

            // The same text is evaluated on EJ_SaleItem, so every column it names, such as
            // PrintoutId, Total and VatRateId, must exist in that table as well.
            DataRow[] drarrSaleItems = m_dsMainDataSet.EJ_SaleItem.Select(sCommonCondition);
            // nevyhovuje ani jedna
            if (drarrSaleItems == null || drarrSaleItems.Length == 0)
            {
                // 1=0 matches no row, so the search then yields no printouts.
                return " 1=0 ";
            }
            return GetFilterByArticleName(drarrSaleItems);
        }
        //*----------------------------------------------
        //
        private string GetFilterByArticleName(DataRow[] i_drarrSaleItems)
        {
            // Groups matching items by serial and then by day number, collecting each printout id
            // once, so a printout is identified by serial, day and id together.
            CBrinemexDictionary<string, CBrinemexDictionary<int, List<int>>> oPrintoutIdDictionary;
            oPrintoutIdDictionary = new CBrinemexDictionary<string, CBrinemexDictionary<int, List<int>>>(10);
            string sArticleName = m_oSearchData_Temp.m_sArticleName;
            // For the old format, the typed name is converted with CEjCommonUtils.BIN2ASCII64
            // before it is matched against ArticleName.
            if (m_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld && sArticleName != null)
            {
                sArticleName = CEjCommonUtils.BIN2ASCII64(sArticleName); 
            }

            foreach (DataRow drItem in i_drarrSaleItems)
            {
                dsPrintout.EJ_SaleItemRow oSaleItemRow = (dsPrintout.EJ_SaleItemRow)drItem;
                // Items from printers not selected in the form are skipped.
                if (m_oSearchData_Temp.m_lstSelectedPrinters.Find(oSaleItemRow.Model, oSaleItemRow.Serial) == null) continue;

                // The name is wrapped in asterisks so it can match anywhere in ArticleName,
                // ignoring case; a null name gives the pattern "**".
                string sArticleNamePattern = string.Format("*{0}*", sArticleName);
                CWildcardSearch oWildcardSearch = new CWildcardSearch(sArticleNamePattern, RegexOptions.IgnoreCase);
                bool bArticleNameMatches = oWildcardSearch.IsMatch(oSaleItemRow.ArticleName);
                if (bArticleNameMatches)
                {
                    CBrinemexDictionary<int, List<int>> oDayNumberDictionary = oPrintoutIdDictionary.FindOrCreateNew(oSaleItemRow.Serial,
                                                                                                                                    () => { return new CBrinemexDictionary<int, List<int>>(1); });
                    List<int> lstIds = oDayNumberDictionary.FindOrCreateNew(oSaleItemRow.DayNumber, () => { return new List<int>(); });
                    // The id is added only once, even when several items of the same printout
                    // match.
                    if (!lstIds.Contains(oSaleItemRow.PrintoutId))
                    {
                        lstIds.Add(oSaleItemRow.PrintoutId);
                    }
                }
            }
            // No item passed the printer and name checks, so the result matches nothing.
            if (oPrintoutIdDictionary.Count == 0)
            {
                return " 1=0 ";
            }

            List<string> lstResult = new List<string>();
            // Example: matches (S1, day 3, id 7), (S1, day 3, id 9) and (S2, day 1, id 7) give
            // "(Serial = 'S1' AND (DayNumber = 3 AND PrintoutId IN (7, 9) )) OR (Serial = 'S2' AND
            // (DayNumber = 1 AND PrintoutId IN (7) ))".
            foreach (KeyValuePair<string, CBrinemexDictionary<int, List<int>>> oSerialPair in oPrintoutIdDictionary)
            {
                CBrinemexDictionary<int, List<int>> oDayNumberDictionary = oSerialPair.Value;
                List<string> lstInSerialAndDayNumber = new List<string>();
                foreach (KeyValuePair<int, List<int>> oDayNumberPair in oDayNumberDictionary)
                {
                    string sInSerialAndIds = string.Join(", ", oDayNumberPair.Value.ConvertAll<String>(Convert.ToString).ToArray());
                    string sInSerialAndDayNumber = string.Format("(DayNumber = {0} AND PrintoutId IN ({1}) )", oDayNumberPair.Key, sInSerialAndIds);
                    lstInSerialAndDayNumber.Add(sInSerialAndDayNumber);
                }
                if (lstInSerialAndDayNumber.Count != 0)
                {
                    string sInSerialAndDayNumber = string.Join(" OR ", lstInSerialAndDayNumber.ToArray());
                    // Single quotes in the serial are doubled, which is how DataTable expressions
                    // escape a quote inside a string literal.
                    string sInSerial = string.Format("(Serial = '{0}' AND {1})", oSerialPair.Key.Replace("'", "''"), sInSerialAndDayNumber);
                    lstResult.Add(sInSerial);
                }
            }
            string sResult = string.Join(" OR ", lstResult.ToArray());
            return sResult;
        }
        #endregion
        #region private methods
        //*-----------------------------------------------------------------------------------------------
        //
        private void UpdateMainFilterExp(string i_sSerial, int i_nDayNaumber, string i_sLabel)
        {
            string sFilterExpr = GetFileItemExprPrv(i_sSerial, i_nDayNaumber, i_sLabel);
            // A missing serial falls back to a fixed Serial comparison instead of an empty main
            // part, which RefreshPrintoutFilterPrv would skip, letting rows of every serial
            // through.
            m_sMainFilterExp = sFilterExpr ?? " Serial = '???' ";
        }
        //*-----------------------------------------------------------------------------------------------
        //
        private void UpdateMainFilterExp(CPrinterList i_lstPrinters)
        {
            m_sMainFilterExp = CEjUtils.GetPrinterFilterExp(i_lstPrinters);
        }
        //*-----------------------------------------------------------------------------------------------
        //
        private static string GetFileItemExprPrv(string i_sSerial, int i_nDayNaumber, string i_sLabel)
        {
            if (string.IsNullOrEmpty(i_sSerial))
            {
                // error
                return null;
            }
            else
            {
                StringBuilder oFilterSB = new StringBuilder();
                oFilterSB.AppendFormat("Serial = '{0}'", i_sSerial.Replace("'", "''"));
                // jen, pokud dámě den
                if (i_nDayNaumber > 0)
                {
                    oFilterSB.AppendFormat(" AND DayNumber = {0}", i_nDayNaumber);
                }
                // jen, pokud dámě label
                if (i_sLabel != null)
                {
                    // An empty label is still added, as Label = ''; only null leaves it out.
                    oFilterSB.AppendFormat(" AND Label = '{0}'", i_sLabel.Replace("'", "''"));
                }
                // Wrapping in parentheses keeps the context part a single term when it is joined
                // with the other parts.
                return string.Format(" ({0}) ", oFilterSB);
            }
        }
        #endregion
        #region definice filtru
        #region inner classes
        //*-----------------------------------------------------------------------------------------------
        // Struktura, ve které jsou data dat vyplněná na hladícím formuláři
        private class CSearchData
        {
            /// <summary>
            /// Holds one snapshot of the search form. The filter keeps two: a temporary one filled
            /// while the form is read, and a committed one copied from it after a search that found
            /// printouts.
            /// </summary>
            public int m_nPrintoutId_From;
            public int m_nPrintoutId_To;
            public Boolean m_bPrintoutRange;

            public decimal m_dTotal_From;
            public decimal m_dTotal_To;
            public Boolean m_bTotalRange;

            public DateTime? m_tmDate_From;
            public DateTime? m_tmDate_To;
            public bool m_bDateRange;

            public CPrinterList m_lstSelectedPrinters;
            public List<int> m_lstSelectedVatRates;
            public String m_sArticleName;
            //----------------------
            public void Clear()
            {
                // Resets every field to zero, false or null, so values from a previous search
                // cannot leak into the next reading of the form.
                m_nPrintoutId_From = 0;
                m_nPrintoutId_To = 0;
                m_bPrintoutRange = false;
                m_dTotal_From = 0;
                m_dTotal_To = 0;
                m_bTotalRange = false;
                m_tmDate_From = null;
                m_tmDate_To = null;
                m_bDateRange = false;
                m_lstSelectedPrinters = null;
                m_lstSelectedVatRates = null;
                m_sArticleName = null;
            }
            //----------------------
            // Kopírování filtru
            public void Update(CSearchData i_oData)
            {
                // Clearing first means a null source leaves an empty record instead of stale
                // values.
                Clear();
                if (i_oData == null) { return; }

                m_nPrintoutId_From = i_oData.m_nPrintoutId_From;
                m_nPrintoutId_To = i_oData.m_nPrintoutId_To;
                m_bPrintoutRange = i_oData.m_bPrintoutRange;

                m_dTotal_From = i_oData.m_dTotal_From;
                m_dTotal_To = i_oData.m_dTotal_To;
                m_bTotalRange = i_oData.m_bTotalRange;

                m_tmDate_From = i_oData.m_tmDate_From;
                m_tmDate_To = i_oData.m_tmDate_To;
                m_bDateRange = i_oData.m_bDateRange;

                // New list objects are built from the source lists, so the committed record does
                // not share list instances with the temporary one.
                if (i_oData.m_lstSelectedPrinters != null)
                {
                    m_lstSelectedPrinters = new CPrinterList(i_oData.m_lstSelectedPrinters);
                }
                if (i_oData.m_lstSelectedVatRates != null)
                {
                    m_lstSelectedVatRates = new List<int>(i_oData.m_lstSelectedVatRates);
                }
                m_sArticleName = i_oData.m_sArticleName;

            }
        }
        #endregion
        #region public properties
        //*-----------------------------------------------------------------------------------------------
        // Reference na dataset, na základě kterého se nastavuje filtr.
        public string p_sFilterValue
        {
            // The expression lives in the dataset; RefreshPrintoutFilterPrv compares against it
            // and writes the new one through this property.
            get { return m_dsMainDataSet.p_sEJ_Printout_FilterValue; }
            protected set { m_dsMainDataSet.p_sEJ_Printout_FilterValue = value; }
        }
        //*-----------------------------------------------------------------------------------------------
        // Reference na dataset, na základě kterého se nastavuje filtr.
        public string p_sSortExpr
        {
            // Passes the sort expression through to the dataset's printout sort property in the
            // same way.
            get { return m_dsMainDataSet.p_sEJ_Printout_SortExpr; }
            protected set { m_dsMainDataSet.p_sEJ_Printout_SortExpr = value; }
        }
        #endregion
        #endregion
    }
}
