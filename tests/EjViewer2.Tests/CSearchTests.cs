/*
 * Tests the search dialog by opening it from the main window, filling its controls from a short
 * criteria string, confirming, and then reading the printout ids from the grid once the results
 * panel shows. Other tests check the messages that rejected or empty searches show while the
 * dialog stays open, and how the numeric boxes treat typed text, single keys and leaving focus.
 * Those protected handlers are reached by reflection. The grid reading, day selection and dialog
 * handling come from CLoadAndBrowseTests and CViewTests.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Forms;

using Xunit;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// Search, cancel the search, and the rules they rest on: the search ranges and the
    /// input rules of the numeric boxes.
    /// </summary>
    public class CSearchTests
    {
        #region Helpers
        private static CViewTests.CDialog<CSearchForm> OpenSearch(CViewerSession i_oSession)
        {
            // The dialog opens from the main window's search button, and CDialog waits until the
            // form exists.
            return new CViewTests.CDialog<CSearchForm>(i_oSession, "m_btnSearch");
        }

        private static T Control<T>(CSearchForm i_oForm, string i_sName)
        {
            return CViewerSession.Field<T>(i_oForm, i_sName);
        }

        /// <summary>
        /// Fills the form as a user does, from "name=value" pairs joined by ';':
        /// id=10, id=7-9, total=18, total=20-30, date=from[&gt;to], vat=B, name=text.
        /// </summary>
        private static void Fill(CViewerSession i_oSession, CSearchForm i_oForm, string i_sCriteria)
        {
            i_oSession.Ui(() =>
            {
                // An empty string yields no pairs, so no criterion is checked; the first row of
                // EachCriterionFindsItsPrintouts expects that to find all 15 printouts.
                foreach (string sPair in i_sCriteria.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Each pair needs an '='; the name is the text before it, and the value is
                    // everything after it.
                    string sName = sPair.Substring(0, sPair.IndexOf('='));
                    string sValue = sPair.Substring(sName.Length + 1);
                    // Dates contain '-', so their range is split on '>'. Traces: "id=7-9" gives
                    // "7" and "9"; "id=7-" gives "7" and an empty To; "id=" gives one empty part,
                    // so no range is checked.
                    string[] sarrRange = sValue.Split(sName == "date" ? '>' : '-');
                    switch (sName)
                    {
                        case "id":
                        case "total":
                            // The part name builds the box names, such as m_ntxtPrintoutId_From or
                            // m_ntxtTotal_To.
                            string sPart = sName == "id" ? "PrintoutId" : "Total";
                            Control<CheckBox>(i_oForm, sName == "id" ? "m_chkPrintoutId" : "m_chkTotal").Checked = true;
                            // The range box is checked only when the value held a separator, and
                            // only then is the To box filled.
                            Control<CheckBox>(i_oForm, sName == "id" ? "m_chkPrintoutRange" : "m_chkTotalRange").Checked = sarrRange.Length > 1;
                            Control<CNumericBox>(i_oForm, "m_ntxt" + sPart + "_From").Text = sarrRange[0];
                            if (sarrRange.Length > 1)
                                Control<CNumericBox>(i_oForm, "m_ntxt" + sPart + "_To").Text = sarrRange[1];
                            break;
                        case "date":
                            Control<CheckBox>(i_oForm, "m_chkDate").Checked = true;
                            // Dates are parsed with the invariant culture, so the test strings
                            // read the same under any machine culture.
                            Control<DateTimePicker>(i_oForm, "m_dtpDateFrom").Value = DateTime.Parse(sarrRange[0], CultureInfo.InvariantCulture);
                            Control<CheckBox>(i_oForm, "m_chkDateRange").Checked = sarrRange.Length > 1;
                            if (sarrRange.Length > 1)
                                Control<DateTimePicker>(i_oForm, "m_dtpDateTo").Value = DateTime.Parse(sarrRange[1], CultureInfo.InvariantCulture);
                            break;
                        case "vat":
                            Control<CheckBox>(i_oForm, "m_chkVatRate").Checked = true;
                            ListBox oList = Control<ListBox>(i_oForm, "m_lsbxVatRate");
                            // FindStringExact returns -1 for a rate the list lacks, and
                            // SetSelected then throws, so the test stops with an exception.
                            oList.SetSelected(oList.FindStringExact(sValue), true);
                            break;
                        case "name":
                            Control<CheckBox>(i_oForm, "m_chkArticleName").Checked = true;
                            // The name text goes in as given, including a '*' such as in
                            // "kawa*250".
                            Control<TextBox>(i_oForm, "m_txtArticleName").Text = sValue;
                            break;
                    }
                }
            });
        }

        /// <summary>Searches; returns the printout numbers the grid lists, in order of number.</summary>
        private static int[] Search(CViewerSession i_oSession, string i_sCriteria)
        {
            using (CViewTests.CDialog<CSearchForm> oDialog = OpenSearch(i_oSession))
            {
                // The dialog is filled and confirmed inside the using block; CloseOk already waits
                // for it to close, so Dispose has nothing left to close.
                Fill(i_oSession, oDialog.m_oForm, i_sCriteria);
                oDialog.CloseOk();
            }
            // The results panel becoming visible marks the end of the search; it is polled through
            // Ui.
            CViewerSession.WaitUntil(() => i_oSession.Ui(() => CViewerSession.Field<Panel>(i_oSession.p_oMainWnd, "m_pnlSearchResults").Visible));
            // The ids are parsed and sorted ascending, so the check does not depend on the grid's
            // order.
            return CLoadAndBrowseTests.GridColumn(i_oSession, "PrintoutId").Select(int.Parse).OrderBy(n => n).ToArray();
        }

        /// <summary>The text with '.' as the culture's decimal separator, as the user types it.</summary>
        private static string Local(string i_sText)
        {
            // Only '.' is replaced. Under a culture with a comma separator, "-1.2.345" becomes
            // "-1,2,345", while "total=20-30" stays the same.
            return i_sText.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        #endregion

        [Fact]
        public void SearchShowsTheHitsAndCancelRestoresTheView()
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CMainWnd oWnd = oSession.p_oMainWnd;
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));

                // The article name is found anywhere in the name, whatever its case.
                Assert.Equal(new[] { 3, 8, 9, 14 }, Search(oSession, "name=MLEKO"));
                // Showing results collapses the data split's first panel.
                Assert.True(oSession.Ui(() => CViewerSession.Field<SplitContainer>(oWnd, "m_scData").Panel1Collapsed));
                CViewerSession.WaitUntil(() => CLoadAndBrowseTests.Preview(oSession).Contains("Mleko"));

                // Cancel: the tree and the day's printouts come back.
                oSession.Click(oWnd, "m_btnSearchCancel");
                CViewTests.AssertGrid(oSession, "6", "7", "8", "9", "10", "11");
                Assert.False(oSession.Ui(() => CViewerSession.Field<Panel>(oWnd, "m_pnlSearchResults").Visible));
                Assert.False(oSession.Ui(() => CViewerSession.Field<SplitContainer>(oWnd, "m_scData").Panel1Collapsed));
            }
        }

        /// <summary>
        /// Each row gives criteria and the expected ids across all three days. Criteria joined by
        /// ';' must all hold, so "total=20-30;vat=B" keeps only 3 and 13 of the range's 3, 4, 13
        /// and 14. The date range written with its later time first still finds 8 and 9.
        /// </summary>
        [Theory]
        [InlineData("", new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 })]
        [InlineData("id=10", new[] { 10 })]
        [InlineData("id=7-9", new[] { 7, 8, 9 })]
        [InlineData("total=18", new[] { 7 })]
        [InlineData("total=20-30", new[] { 3, 4, 13, 14 })]
        [InlineData("date=2024-03-05 08:47", new[] { 7 })]
        [InlineData("date=2024-03-05 12:00>2024-03-05 09:00", new[] { 8, 9 })]
        [InlineData("vat=E", new[] { 10 })]
        [InlineData("total=20-30;vat=B", new[] { 3, 13 })]
        [InlineData("name=kawa*250", new[] { 4, 10, 14 })]
        public void EachCriterionFindsItsPrintouts(string i_sCriteria, int[] i_narrIds)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                // The criteria are localised before filling, so the total boxes get the culture's
                // decimal separator.
                Assert.Equal(i_narrIds, Search(oSession, Local(i_sCriteria)));
            }
        }

        [Theory]
        [InlineData("name=Mleko 2% 1l", new[] { 3, 8, 9, 14 })]
        [InlineData("vat=E", new[] { 10 })]
        public void OldFormatSearchesByEncodedNameAndVatRate(string i_sCriteria, int[] i_narrIds)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make("--format old"), 1))
            {
                // These criteria have no '.', so they are filled without Local.
                Assert.Equal(i_narrIds, Search(oSession, i_sCriteria));
            }
        }

        /// <summary>
        /// Each row fills the dialog and names the resource text expected in the message. The first
        /// five are invalid or empty range input, and the last two are searches that match nothing.
        /// </summary>
        [Theory]
        [InlineData("id=", "IDS_PrintoutRangeInvalidData")]
        [InlineData("id=7-", "IDS_PrintoutRangeInvalidData")]
        [InlineData("id=99999999999", "IDS_PrintoutRangeInvalidData")]
        [InlineData("total=", "IDS_TotalsRangeInvalidData")]
        [InlineData("total=.", "IDS_TotalsRangeInvalidData")]
        [InlineData("id=999", "IDS_SearchForm_NoResultsFound")]
        [InlineData("name=chleb;vat=E", "IDS_SearchForm_NoResultsFound")]
        public void InvalidOrEmptySearchShowsItsMessageAndKeepsTheDialog(string i_sCriteria, string i_sMessage)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                using (CViewTests.CDialog<CSearchForm> oDialog = OpenSearch(oSession))
                {
                    Fill(oSession, oDialog.m_oForm, Local(i_sCriteria));
                    // OK is clicked directly rather than through CloseOk, because the dialog is
                    // expected to stay open.
                    oSession.Click(oDialog.m_oForm, "m_btnOK");
                    Assert.Equal(CViewerSession.Text(i_sMessage), oSession.WaitMessage());
                    // After the message, WaitIdle lets the OK handler return before the dialog's
                    // visibility is read.
                    oSession.WaitIdle(oDialog.m_oForm);
                    Assert.True(oSession.Ui(() => oDialog.m_oForm.Visible));
                }
                // A rejected search never shows the results panel.
                Assert.False(oSession.Ui(() => CViewerSession.Field<Panel>(oSession.p_oMainWnd, "m_pnlSearchResults").Visible));

                // The next refresh of the view leaves the rejected search out.
                oSession.Ui(() => CViewerSession.Field<CheckBox>(oSession.p_oMainWnd, "m_chkFilter").Checked = true);
                CViewTests.AssertGrid(oSession, "6", "7", "8", "9", "10", "11");
            }
        }

        /// <summary>
        /// Whole text is set at once. The id box keeps only digits: "12a-3.4" becomes "1234". The
        /// total box drops the minus and the second separator, and the expected "1.23" shows the
        /// fraction cut to two digits: "-1.2.345" becomes "1.2345" and then "1.23".
        /// </summary>
        [Theory]
        [InlineData("m_ntxtPrintoutId_From", "12a-3.4", "1234")]
        [InlineData("m_ntxtTotal_From", "-1.2.345", "1.23")]
        public void NumericBoxesKeepOnlyWhatTheirTypeAllows(string i_sBox, string i_sTyped, string i_sShown)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            using (CViewTests.CDialog<CSearchForm> oDialog = OpenSearch(oSession))
            {
                CNumericBox oBox = Control<CNumericBox>(oDialog.m_oForm, i_sBox);
                Assert.Equal(Local(i_sShown), oSession.Ui(() => { oBox.Text = Local(i_sTyped); return oBox.Text; }));
            }
        }

        [Theory]
        [InlineData("m_ntxtPrintoutId_From", "", 'a', false)]
        [InlineData("m_ntxtTotal_From", "", '.', false)]
        [InlineData("m_ntxtTotal_From", "1.5", '.', false)]
        [InlineData("m_ntxtTotal_From", "1", '.', true)]
        public void NumericBoxesRefuseKeysTheirTypeForbids(string i_sBox, string i_sText, char i_cKey, bool i_bAccepted)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            using (CViewTests.CDialog<CSearchForm> oDialog = OpenSearch(oSession))
            {
                CNumericBox oBox = Control<CNumericBox>(oDialog.m_oForm, i_sBox);
                // The key is localised, so '.' stands for the culture's decimal separator.
                KeyPressEventArgs oArgs = new KeyPressEventArgs(Local(i_cKey.ToString())[0]);
                oSession.Ui(() =>
                {
                    oBox.Text = Local(i_sText);
                    // OnKeyPress is protected, so it is invoked by reflection as a real key press
                    // would reach it; a refused key comes back with Handled set.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oBox, new object[] { oArgs });
                });
                // Rows: a letter in the id box is refused, a separator in an empty total box or
                // after an existing separator is refused, and a separator after "1" is accepted.
                Assert.Equal(i_bAccepted, !oArgs.Handled);
            }
        }

        /// <summary>
        /// Leaving the box strips leading zeros but keeps one zero before the separator or when
        /// nothing else is left: "0012.5" becomes "12.5", "00.5" becomes "0.5", and "000" becomes
        /// "0".
        /// </summary>
        [Theory]
        [InlineData("007", "7")]
        [InlineData("000", "0")]
        [InlineData("0012.5", "12.5")]
        [InlineData("00.5", "0.5")]
        [InlineData("0.5", "0.5")]
        public void NumericBoxesDropLeadingZerosWhenLeft(string i_sTyped, string i_sShown)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            using (CViewTests.CDialog<CSearchForm> oDialog = OpenSearch(oSession))
            {
                CNumericBox oBox = Control<CNumericBox>(oDialog.m_oForm, "m_ntxtTotal_From");
                Assert.Equal(Local(i_sShown), oSession.Ui(() =>
                {
                    oBox.Text = Local(i_sTyped);
                    // OnLostFocus is invoked by reflection, as leaving the box would raise it.
                    typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oBox, new object[] { EventArgs.Empty });
                    return oBox.Text;
                }));
            }
        }
    }
}
