/*
 * Tests the printout type filter, column sorting, and the statistics, history and medium info
 * dialogs on the sample medium. CDialog opens each dialog from its main-window button, waits for
 * the form, and makes sure the form is closed and disposed before the session ends. The type
 * filter is one static default object shared by the whole test process. For that reason, each test
 * that changes it turns every type on again in a finally block. Grid contents are read from the
 * bound DataView, and AssertGrid polls until the printout grid catches up with changes a dialog's
 * caller is still making.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Telviro.Common.CommonControls.Controls;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Forms;
using Telviro.Ej.EjViewer2.Objects;

using Xunit;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// Filter by printout type, sort, statistics, history, medium info.
    /// </summary>
    public class CViewTests
    {
        #region Helpers
        /// <summary>The values of one column of a grid's rows, in the order shown.</summary>
        internal static string[] Rows(CViewerSession i_oSession, CDataGrid i_oGrid, string i_sColumn)
        {
            // DataSource is cast straight to DataView, so this suits only grids bound to a
            // DataView; the rows come in the view's current order.
            return i_oSession.Ui(() => ((DataView)i_oGrid.DataSource).Cast<DataRowView>().Select(r => r[i_sColumn].ToString()).ToArray());
        }

        /// <summary>The columns a grid shows for its table.</summary>
        internal static string[] Columns(CViewerSession i_oSession, CDataGrid i_oGrid, string i_sTable)
        {
            // The table style is looked up by table name, and the columns come in the style's
            // order as mapping names.
            return i_oSession.Ui(() => i_oGrid.TableStyles[i_sTable].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName).ToArray());
        }

        /// <summary>Waits for the printout grid to list these printouts (a dialog's caller may still be running).</summary>
        internal static void AssertGrid(CViewerSession i_oSession, params string[] i_sarrIds)
        {
            // The wait times out when the ids never match. The timeout is swallowed so that
            // Assert.Equal reports the grid's actual list instead of a bare timeout.
            try
            {
                CViewerSession.WaitUntil(() => CLoadAndBrowseTests.GridColumn(i_oSession, "PrintoutId").SequenceEqual(i_sarrIds), 10000);
            }
            catch (TimeoutException)
            {
            }
            Assert.Equal(i_sarrIds, CLoadAndBrowseTests.GridColumn(i_oSession, "PrintoutId"));
        }

        internal static void WaitClosed(CViewerSession i_oSession, Form i_oForm)
        {
            // Form disposal is the sign that the dialog's caller has finished with it.
            CViewerSession.WaitUntil(() => i_oForm.IsDisposed);
        }

        /// <summary>
        /// A dialog opened by its main window button. Disposing closes it if the test left it open
        /// and waits until its caller has disposed it, so the session can end the program.
        /// </summary>
        internal sealed class CDialog<T> : IDisposable where T : Form
        {
            public readonly T m_oForm;
            private readonly CViewerSession m_oSession;

            public CDialog(CViewerSession i_oSession, string i_sButton)
            {
                m_oSession = i_oSession;
                // The click must come first, because the form only appears after it; WaitForForm
                // then returns the new form.
                i_oSession.Click(i_oSession.p_oMainWnd, i_sButton);
                m_oForm = i_oSession.WaitForForm<T>();
            }

            public void CloseOk()
            {
                m_oSession.Click(m_oForm, "m_btnOK");
                // Waiting for disposal means the caller has finished acting on OK before the test
                // reads the main window again.
                WaitClosed(m_oSession, m_oForm);
            }

            public void Dispose()
            {
                // Close runs only on a form that is still alive, so Dispose also works after
                // CloseOk, a Cancel click or Escape.
                m_oSession.Ui(() => { if (!m_oForm.IsDisposed) m_oForm.Close(); });
                WaitClosed(m_oSession, m_oForm);
            }
        }

        /// <summary>A click on the header of the grid's column.</summary>
        private static void ClickHeader(CViewerSession i_oSession, string i_sColumn)
        {
            CPrintoutGrid oGrid = CViewerSession.Field<CPrintoutGrid>(i_oSession.p_oMainWnd, "m_grdPrintouts");
            // The column's position comes from the grid's EJ_Printout table style, and the result
            // is -1 if the column is not there.
            int nColumn = Array.IndexOf(Columns(i_oSession, oGrid, "EJ_Printout"), i_sColumn);
            i_oSession.Ui(() =>
            {
                // The click point is 5 pixels right of the first row's cell edge and 5 pixels
                // above its top, which places it in the column's header.
                Rectangle oCell = oGrid.GetCellBounds(0, nColumn);
                MouseEventArgs oArgs = new MouseEventArgs(MouseButtons.Left, 1, oCell.X + 5, oCell.Y - 5, 0);
                // OnMouseDown is protected, so it is invoked by reflection in place of a real
                // click.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oGrid, new object[] { oArgs });
            });
        }

        /// <summary>
        /// The type filter the dialog edits is one object for the whole process (its default);
        /// a test that changes it turns every type on again, as a new process starts.
        /// </summary>
        internal static void ResetTypesFilter()
        {
            // The private static default is read by reflection, and every value of EPrintoutType
            // is switched on in it.
            CPrintoutFilterDef oDef = (CPrintoutFilterDef)typeof(CPrintoutFilter).GetField("def_oDefaultTypesFilter", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            foreach (CDefs_EjViewer.EPrintoutType eType in Enum.GetValues(typeof(CDefs_EjViewer.EPrintoutType)))
                oDef.SetPrintoutEnabled(eType, true);
        }

        private static CDialog<CPrintoutFilterForm> OpenFilter(CViewerSession i_oSession, params string[] i_sarrSwitches)
        {
            CDialog<CPrintoutFilterForm> oDialog = new CDialog<CPrintoutFilterForm>(i_oSession, "m_btnFilter");
            // Each named radio button is checked on the dialog; the dialog is returned still open,
            // for the caller to confirm or cancel.
            i_oSession.Ui(() => Array.ForEach(i_sarrSwitches, s => CViewerSession.Field<RadioButton>(oDialog.m_oForm, s).Checked = true));
            return oDialog;
        }

        private static void SetFilterChecked(CViewerSession i_oSession, bool i_bChecked)
        {
            i_oSession.Ui(() => CViewerSession.Field<CheckBox>(i_oSession.p_oMainWnd, "m_chkFilter").Checked = i_bChecked);
        }
        #endregion

        [Fact]
        public void TheTypeFilterLimitsTheGridToTheChosenTypes()
        {
            // The finally block resets the shared filter even when an assertion fails, so later
            // tests start with every type on.
            try
            {
                using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
                {
                    CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                    SetFilterChecked(oSession, true);

                    // Reports and other printouts off: the receipts and the invoice stay.
                    using (CDialog<CPrintoutFilterForm> oDialog = OpenFilter(oSession, "m_rdoReportsOFF", "m_rdoOtherOFF"))
                        oDialog.CloseOk();
                    // Printout 6, the opening printout, and printout 11, the day report, drop out;
                    // the receipts 7 to 9 and invoice 10 stay.
                    AssertGrid(oSession, "7", "8", "9", "10");

                    // Cancel drops the switches.
                    using (CDialog<CPrintoutFilterForm> oDialog = OpenFilter(oSession, "m_rdoSaleOFF"))
                    {
                        // Cancel closes the dialog without applying the sales switch, so the grid
                        // is unchanged.
                        oSession.Click(oDialog.m_oForm, "m_btnCancel");
                        WaitClosed(oSession, oDialog.m_oForm);
                    }
                    AssertGrid(oSession, "7", "8", "9", "10");

                    // The checkbox off shows every type again.
                    SetFilterChecked(oSession, false);
                    AssertGrid(oSession, "6", "7", "8", "9", "10", "11");
                }
            }
            finally
            {
                ResetTypesFilter();
            }
        }

        [Fact]
        public void EveryTypeOffEmptiesTheGrid()
        {
            try
            {
                using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
                {
                    CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                    SetFilterChecked(oSession, true);
                    using (CDialog<CPrintoutFilterForm> oDialog = OpenFilter(oSession, "m_rdoReportsOFF", "m_rdoOtherOFF", "m_rdoSaleOFF"))
                        oDialog.CloseOk();
                    // With no ids given, AssertGrid expects an empty grid.
                    AssertGrid(oSession);
                }
            }
            finally
            {
                ResetTypesFilter();
            }
        }

        [Fact]
        public void AColumnClickSortsThePrintoutsAndThePreviewFollows()
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                // The first click sorts by printout id ascending, which matches the day's load
                // order.
                ClickHeader(oSession, "PrintoutId");
                AssertGrid(oSession, "6", "7", "8", "9", "10", "11");

                // The second click turns the order; the first row, the day report, is previewed.
                ClickHeader(oSession, "PrintoutId");
                AssertGrid(oSession, "11", "10", "9", "8", "7", "6");
                // The preview is polled because it follows the new first row only after the sort.
                CViewerSession.WaitUntil(() => CLoadAndBrowseTests.Preview(oSession).Contains("W00011"));

                // Under the type filter all printouts are previewed in the grid's order.
                SetFilterChecked(oSession, true);
                oSession.Ui(() => CViewerSession.Field<CheckBox>(oSession.p_oMainWnd, "m_chkShowAllPrinouts").Checked = true);
                string sPreview = CLoadAndBrowseTests.Preview(oSession);
                // With show-all checked under the filter, the preview text runs in the grid's
                // descending order, so printout 11's marker comes before printout 6's.
                Assert.True(sPreview.IndexOf("W00011") < sPreview.IndexOf("W00006"), sPreview);
            }
        }

        [Fact]
        public void StatisticsCountThePrintoutsOfTheViewByType()
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                using (CDialog<CStatsWnd> oDialog = new CDialog<CStatsWnd>(oSession, "m_btnStats"))
                {
                    CPrintoutGrid oGrid = CViewerSession.Field<CPrintoutGrid>(oDialog.m_oForm, "m_grdStats");
                    string[] sarrTypes = Rows(oSession, oGrid, "PrintoutType");
                    string[] sarrCounts = Rows(oSession, oGrid, "Count");
                    // A type's count is found by the row whose type name matches
                    // GetPrintoutTypeName(e, false). A name the grid lacks gives index -1 and
                    // throws.
                    Func<CDefs_EjViewer.EPrintoutType, string> delCount = e => sarrCounts[Array.IndexOf(sarrTypes, CDefs_EjViewer.GetPrintoutTypeName(e, false))];
                    Assert.Equal("3", delCount(CDefs_EjViewer.EPrintoutType.eSale_RCPT));
                    Assert.Equal("1", delCount(CDefs_EjViewer.EPrintoutType.eSale_INV));
                    Assert.Equal("1", delCount(CDefs_EjViewer.EPrintoutType.eReport_DAY));
                    Assert.Equal("1", delCount(CDefs_EjViewer.EPrintoutType.eOther_LOGIN));
                    // The counts add up to the day's six printouts, so no other type appears.
                    Assert.Equal(6, sarrCounts.Sum(int.Parse));
                    oDialog.CloseOk();
                }
            }
        }

        [Theory]
        [InlineData("", null)]
        [InlineData("--format old", 1)]
        public void HistoryListsTheDayClosures(string i_sFormat, int? i_nVersion)
        {
            // The new format is opened with no version given, and the old one with version 1.
            using (CViewerSession oSession = new CViewerSession(CMedium.Make(i_sFormat), i_nVersion))
            {
                using (CDialog<CHistoryForm> oDialog = new CDialog<CHistoryForm>(oSession, "m_btnShowHistory"))
                {
                    CPrintoutGrid oGrid = CViewerSession.Field<CPrintoutGrid>(oDialog.m_oForm, "m_grdHistory");
                    Assert.Equal(new[] { "1", "2", "3" }, Rows(oSession, oGrid, "DayNumber"));
                    // Each day's closing is its day report, the last printout of the day: 5, 11
                    // and 15.
                    Assert.Equal(new[] { "5", "11", "15" }, Rows(oSession, oGrid, "PrintoutId"));
                    // The old format shows the day's sales too.
                    Assert.Equal(i_nVersion == 1, Columns(oSession, oGrid, "EJ_History").Contains("Sales"));
                    // The Sales column exists only for the old format, so its values are read only
                    // then.
                    if (i_nVersion == 1)
                        Assert.Equal(new[] { 67.04m, 149.22m, 51.36m }, Rows(oSession, oGrid, "Sales").Select(decimal.Parse));
                    oDialog.CloseOk();
                }
            }
        }

        [Fact]
        public void MediumInfoShowsTheMetryka()
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                using (CDialog<CCDInfoForm> oDialog = new CDialog<CCDInfoForm>(oSession, "m_btnShowCDInfo"))
                {
                    string sText = oSession.Ui(() => CViewerSession.Field<RichTextBox>(oDialog.m_oForm, "m_txtCdInfo").Text);
                    // The info text shows the medium's label, the same label the closed-carrier
                    // test writes into day three.
                    Assert.Contains("etykieta: EK20240306-0001", sText);
                    Assert.Contains("model: DELTA MAX E", sText);
                    // Escape closes a dialog.
                    oSession.PressKey(oDialog.m_oForm, Keys.Escape);
                    WaitClosed(oSession, oDialog.m_oForm);
                }
            }
        }
    }
}
