/*
 * Runs the viewer end to end against sample media: each test builds a medium with CMedium.Make,
 * opens a CViewerSession on it, and reads the content tree, printout grid and preview through the
 * session's Ui calls. Select sets a tree node and then waits for the window to go idle, so the
 * grid reads that follow see the chosen node's printouts. The tests cover browsing a day and the
 * whole medium, and the compatibility-version argument. They also cover the messages for missing
 * or broken files, and a partial load where one day's files are damaged. The static helpers here
 * are reused by the search and view tests.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telviro.Common.CommonControls.Controls;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Forms;

using Xunit;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// Load a medium, browse, view a printout, show all, Escape.
    /// </summary>
    public class CLoadAndBrowseTests
    {
        internal static TreeView Tree(CMainWnd i_oWnd)
        {
            // The control is read as a CCDContentTreeView and returned as a TreeView, so callers
            // use only the TreeView members.
            return CViewerSession.Field<CCDContentTreeView>(i_oWnd, "m_oCdContent");
        }

        internal static string Preview(CViewerSession i_oSession)
        {
            // The text is read anew on each call, so a WaitUntil poll sees the preview as it
            // changes.
            return i_oSession.Ui(() => CViewerSession.Field<RichTextBox>(i_oSession.p_oMainWnd, "m_txtPrintoutsView").Text);
        }

        /// <summary>Selects a tree node as a click does and waits for its data.</summary>
        internal static void Select(CViewerSession i_oSession, TreeNode i_oNode)
        {
            // Setting SelectedNode raises the tree's selection events. WaitIdle then lets the
            // window finish loading that node's printouts before the caller reads the grid.
            i_oSession.Ui(() => Tree(i_oSession.p_oMainWnd).SelectedNode = i_oNode);
            i_oSession.WaitIdle(i_oSession.p_oMainWnd);
        }

        internal static TreeNode Day(CViewerSession i_oSession, int i_nIndex)
        {
            // Days are the children of the first root node, the single medium node the load test
            // asserts, and index 0 is the first day. An index past the last day throws inside the
            // Ui call.
            return i_oSession.Ui(() => Tree(i_oSession.p_oMainWnd).Nodes[0].Nodes[i_nIndex]);
        }

        /// <summary>The rows the printout grid shows, as (column → text) of one column.</summary>
        internal static string[] GridColumn(CViewerSession i_oSession, string i_sColumn)
        {
            return i_oSession.Ui(() =>
            {
                CDataGrid oGrid = CViewerSession.Field<CPrintoutGrid>(i_oSession.p_oMainWnd, "m_grdPrintouts");
                // The grid's DataSource and DataMember pick its binding's CurrencyManager. Its
                // List holds the rows in the order the grid shows them, with any sort or filter of
                // the bound view applied. Each entry is cast to DataRowView, so the grid must be
                // bound to a DataView-backed source.
                CurrencyManager oManager = (CurrencyManager)oGrid.BindingContext[oGrid.DataSource, oGrid.DataMember];
                return oManager.List.Cast<System.Data.DataRowView>().Select(r => r[i_sColumn].ToString()).ToArray();
            });
        }

        internal static void SelectRow(CViewerSession i_oSession, int i_nRow)
        {
            // This only moves the current row and does not wait; callers poll the preview for the
            // result.
            i_oSession.Ui(() => CViewerSession.Field<CPrintoutGrid>(i_oSession.p_oMainWnd, "m_grdPrintouts").CurrentRowIndex = i_nRow);
        }

        [Fact]
        public void LoadsTheMediumAndBrowsesADay()
        {
            string sMedium = CMedium.Make();
            using (CViewerSession oSession = new CViewerSession(sMedium))
            {
                // A normal load sends no texts to the session's channel.
                Assert.Empty(oSession.m_oChannel.p_sarrTexts);
                TreeView oTree = Tree(oSession.p_oMainWnd);
                Assert.Equal(1, oSession.Ui(() => oTree.Nodes.Count));
                // The root node's text starts with the name of the printer folder the sample
                // writes, the same folder the damaged-medium test opens.
                Assert.StartsWith("ABC12345678", oSession.Ui(() => oTree.Nodes[0].Text));
                Assert.Equal(3, oSession.Ui(() => oTree.Nodes[0].Nodes.Count));

                // The second day holds its opening printout, three receipts, an invoice and its day report.
                Select(oSession, Day(oSession, 1));
                // Day one holds printouts 1 to 5, so day two starts at 6; the six ids match the
                // six printouts listed above.
                Assert.Equal(new[] { "6", "7", "8", "9", "10", "11" }, GridColumn(oSession, "PrintoutId"));

                // A row shows its printout text.
                SelectRow(oSession, 4);
                // The preview changes after the row change, so it is polled rather than read once.
                CViewerSession.WaitUntil(() => Preview(oSession).Contains("FAKTURA"));
                Assert.DoesNotContain("PARAGON FISKALNY", Preview(oSession));

                // All printouts of the day.
                oSession.Ui(() => CViewerSession.Field<CheckBox>(oSession.p_oMainWnd, "m_chkShowAllPrinouts").Checked = true);
                // With show-all checked, the preview holds every printout of the day, so receipt
                // and invoice text appear together.
                CViewerSession.WaitUntil(() => Preview(oSession).Contains("PARAGON FISKALNY") && Preview(oSession).Contains("FAKTURA"));

                // Escape closes the main window and the program ends.
                oSession.PressKey(oSession.p_oMainWnd, Keys.Escape);
                // A normal close ends the process with exit code 0.
                Assert.Equal(0, oSession.WaitExit());
            }
        }

        [Fact]
        public void SelectingThePrinterListsAllItsPrintouts()
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                // Selecting the root node instead of a day lists the printouts of all three days,
                // 1 to 15.
                Select(oSession, oSession.Ui(() => Tree(oSession.p_oMainWnd).Nodes[0]));
                Assert.Equal(15, GridColumn(oSession, "PrintoutId").Length);
            }
        }

        [Fact]
        public void OldFormatLoadsWithCompatibilityVersion1()
        {
            // The old format is opened with compatibility version 1; its first day still holds
            // printouts 1 to 5.
            using (CViewerSession oSession = new CViewerSession(CMedium.Make("--format old"), 1))
            {
                Assert.Empty(oSession.m_oChannel.p_sarrTexts);
                Select(oSession, Day(oSession, 0));
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, GridColumn(oSession, "PrintoutId"));
            }
        }

        [Fact]
        public void AnInvalidCompatibilityVersionStopsTheStart()
        {
            // Version 7 is refused: the process exits with a non-zero code before any main window
            // exists, so p_oMainWnd stays null.
            using (CViewerSession oSession = new CViewerSession(CMedium.Make(), 7))
            {
                Assert.NotEqual(0, oSession.WaitExit());
                Assert.Null(oSession.p_oMainWnd);
            }
        }

        [Fact]
        public void APathThatDoesNotExistShowsFileNotFoundAndCloses()
        {
            string sPath = Path.Combine(Path.GetTempPath(), "no-such-medium");
            using (CViewerSession oSession = new CViewerSession(sPath))
            {
                // A missing path still ends with exit code 0, after a message that names the path.
                Assert.Equal(0, oSession.WaitExit());
                Assert.Contains(sPath, oSession.WaitMessage());
                // Split('{')[0] keeps the resource text before its first placeholder, so the check
                // does not depend on how the path is put into the message.
                Assert.StartsWith(CViewerSession.Text("IDS_CAP_ERROR_FILENOTFOUND").Split('{')[0], oSession.WaitMessage());
            }
        }

        [Theory]
        [InlineData("metryka.txt")]
        [InlineData("index.xml")]
        public void AMediumWithoutItsFileShowsFileNotFound(string i_sFile)
        {
            string sMedium = CMedium.Make();
            // Removing either of the two top-level files of the medium leads to a message that
            // names that file.
            File.Delete(Path.Combine(sMedium, i_sFile));
            using (CViewerSession oSession = new CViewerSession(sMedium))
            {
                Assert.Contains(i_sFile, oSession.WaitMessage());
            }
        }

        [Fact]
        public void ABrokenIndexShowsWrongDataFormat()
        {
            string sMedium = CMedium.Make();
            // The XML is cut off inside an unclosed element, so it cannot be parsed. The expected
            // message is the resource text formatted with the file name.
            File.WriteAllText(Path.Combine(sMedium, "index.xml"), "<index><FileItem");
            using (CViewerSession oSession = new CViewerSession(sMedium))
            {
                Assert.Equal(CViewerSession.Text("IDS_Error_WrongDataFormat", "index.xml"), oSession.WaitMessage());
            }
        }

        /// <summary>
        /// Day 2's file is missing, day 1's printout text is missing, and day 3 ends with a closed
        /// carrier whose label has the usual 15 characters: days 1 and 3 still load.
        /// </summary>
        [Fact]
        public void TheOtherDaysLoadPastAMissingFileAndWithAClosedCarrier()
        {
            string sMedium = CMedium.Make();
            // The files are sorted by name, so entries 0, 1 and 2 are taken as days one, two and
            // three.
            string[] sarrFiles = Directory.GetFiles(Path.Combine(sMedium, "ABC12345678"), "*.xml").OrderBy(f => f).ToArray();
            // Day two loses its XML file, and day one loses its printout text file.
            File.Delete(sarrFiles[1]);
            File.Delete(Path.ChangeExtension(sarrFiles[0], ".dat"));
            string sDat = Path.ChangeExtension(sarrFiles[2], ".dat");
            // The .dat length before appending is the offset where the added closed-carrier lines
            // start.
            long lBegin = new FileInfo(sDat).Length;
            File.AppendAllText(sDat, "TYP NO:ND\nETYKIETA NO:EK20240306-0001\n");
            // The day file is read and written back as ISO-8859-2, so its other characters keep
            // their bytes.
            Encoding oLatin2 = Encoding.GetEncoding("iso-8859-2");
            // An Action is put in front of the closing </EJDay>. Its BeginPosition is the old .dat
            // length, and its EndPosition is the new length minus one, so it spans exactly the
            // appended lines. It is printout 16, following day three's last printout, 15.
            File.WriteAllText(sarrFiles[2], File.ReadAllText(sarrFiles[2], oLatin2).Replace("</EJDay>", string.Format(
                "<Action PrintoutName=\"ej_close_carrier\" BeginPosition=\"{0}\" EndPosition=\"{1}\" Canceled=\"N\"><date>06.03.2024</date>"
                + "<time>21:40:00</time><printout>16</printout><cs_po.sha-e>{2}</cs_po.sha-e></Action></EJDay>", lBegin, new FileInfo(sDat).Length - 1, new string('0', 40))), oLatin2);
            using (CViewerSession oSession = new CViewerSession(sMedium))
            {
                // Day two is gone from the tree, so index 1 is now day three.
                Assert.Equal(2, oSession.Ui(() => Tree(oSession.p_oMainWnd).Nodes[0].Nodes.Count));
                Select(oSession, Day(oSession, 0));
                // Day one still lists its printouts 1 to 5, although its text file was deleted.
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, GridColumn(oSession, "PrintoutId"));
                Select(oSession, Day(oSession, 1));
                // Day three ends with the added closed-carrier printout.
                Assert.Equal("16", GridColumn(oSession, "PrintoutId").Last());
            }
        }
    }
}
