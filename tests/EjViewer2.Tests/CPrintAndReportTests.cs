/*
 * Drives the running viewer through CViewerSession to print previews and period reports, then
 * checks both the printed text and the report items the program builds. Printing goes through
 * PrintToPdf: it notes the PDFs already in the output folder, triggers the click, accepts the
 * print dialog and polls until pdftotext reads a new file. The text is compared after Norm, so
 * layout whitespace and ligatures don't matter. Media come from CMedium.Make and are edited in
 * place before a session opens them: index.xml attributes, history day_close lines and moved
 * printer folders. Tests that verify against a printer start the PrinterStandIn process on a
 * separately made medium, and Dispose stops it after every test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Telviro.Common.CommonControls.Controls;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Forms;
using Telviro.Ej.EjViewer2.Objects.Printouts;

using Xunit;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// Print the preview and period reports, printed to the CUPS PDF queue (stubs/cups-pdf-up.sh,
    /// PDF_OUT); printouts and index signs are verified against the printer stand-in
    /// (stubs/printer-up.sh), which needs the pty shim in the test process (LD_PRELOAD).
    /// </summary>
    public class CPrintAndReportTests : IDisposable
    {
        /// <summary>
        /// PrintToPdf looks only in this folder, so PDF_OUT must name the folder the print queue
        /// writes into.
        /// </summary>
        private static readonly string sm_sPdfOut = Environment.GetEnvironmentVariable("PDF_OUT") ?? "/var/spool/cups-pdf/ej";
        /// <summary>
        /// Every edit of index.xml and the history reads and writes in this one encoding, so
        /// characters outside ASCII in the medium come back unchanged.
        /// </summary>
        private static readonly Encoding sm_oMediumEncoding = Encoding.GetEncoding("iso-8859-2");

        #region Helpers
        /// <summary>
        /// Returns only standard output. Standard error is read to the end and dropped, and the
        /// exit code comes back through the out parameter once the process has exited.
        /// </summary>
        private static string Run(string i_sFile, string i_sArgs, out int o_nExitCode)
        {
            ProcessStartInfo oInfo = new ProcessStartInfo(i_sFile, i_sArgs) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process oProcess = Process.Start(oInfo))
            {
                string sOut = oProcess.StandardOutput.ReadToEnd();
                oProcess.StandardError.ReadToEnd();
                oProcess.WaitForExit();
                o_nExitCode = oProcess.ExitCode;
                return sOut;
            }
        }

        /// <summary>Starts the printer stand-in on a medium, or "stop"s it.</summary>
        private static void PrinterUp(string i_sMedium)
        {
            // The argument is wrapped in double quotes before it is handed on, "stop" included, so
            // a medium path with spaces stays one argument.
            CPrinterTests.PrinterUp("\"" + i_sMedium + "\"");
        }

        private static void ClickIn(Control i_oOwner, string i_sButton)
        {
            Button oButton = CViewerSession.Field<Button>(i_oOwner, i_sButton);
            // BeginInvoke queues the click on the owner's UI thread and returns at once. A click
            // that opens a modal dialog therefore does not block the test thread, which can go on
            // to wait for that dialog.
            i_oOwner.BeginInvoke(new Action(() => oButton.PerformClick()));
        }

        private static void WaitEnabled(CViewerSession i_oSession, Control i_oOwner, string i_sButton)
        {
            // The button is looked up again and its Enabled state read through Ui on each try of
            // WaitUntil, so the value always comes from the UI thread.
            CViewerSession.WaitUntil(() => i_oSession.Ui(() => CViewerSession.Field<Button>(i_oOwner, i_sButton).Enabled));
        }

        /// <summary>Picks the stand-in's port in a printer control and clicks "Podłącz".</summary>
        private static CPrinterControl Connect(CViewerSession i_oSession, Form i_oForm)
        {
            CPrinterControl oPrinter = CViewerSession.Field<CPrinterControl>(i_oForm, "m_oPrinterControl");
            // The port is chosen by SelectedValue, so the combo box must list
            // CPrinterTests.sm_sPort as a value.
            i_oSession.Ui(() => CViewerSession.Field<ComboBox>(oPrinter, "m_cbComm").SelectedValue = CPrinterTests.sm_sPort);
            ClickIn(oPrinter, "m_btnInitOrClose");
            // Connect returns only once m_btnDataVerify is enabled, which is what this helper
            // takes as the sign that the connection is made.
            WaitEnabled(i_oSession, oPrinter, "m_btnDataVerify");
            return oPrinter;
        }

        /// <summary>Confirms the common dialog (print or folder) that opens next.</summary>
        private static void AcceptDialog(CViewerSession i_oSession)
        {
            Form oDialog = null;
            // OpenForms is copied with ToArray before the search. The last form in it whose type
            // is named DialogForm is taken, and the wait also requires that form to be visible,
            // read on the UI thread.
            CViewerSession.WaitUntil(() => (oDialog = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.GetType().Name == "DialogForm")) != null
                && i_oSession.Ui(() => oDialog.Visible));
            // The dialog's own AcceptButton is clicked on the dialog's thread, so whatever that
            // button confirms (print or folder) is what the dialog returns.
            oDialog.BeginInvoke(new Action(() => oDialog.AcceptButton.PerformClick()));
        }

        /// <summary>Clicks, confirms the print dialog and returns the text of the PDF the queue writes.</summary>
        private static string PrintToPdf(CViewerSession i_oSession, Action i_delClick)
        {
            // The PDFs present before the click are remembered, so that only a file written by
            // this print can count as its output.
            string[] sarrBefore = Directory.GetFiles(sm_sPdfOut, "*.pdf");
            i_delClick();
            AcceptDialog(i_oSession);
            string sText = null;
            CViewerSession.WaitUntil(() =>
            {
                // Among the new PDFs, the one written last is read. A file pdftotext cannot read
                // yet leaves a non-zero exit code, and the wait tries again. With "-" as the
                // output, the text comes back on standard output.
                string sPdf = Directory.GetFiles(sm_sPdfOut, "*.pdf").Except(sarrBefore).OrderBy(File.GetLastWriteTimeUtc).LastOrDefault();
                int nExitCode = -1;
                if (sPdf != null)
                    sText = Run("pdftotext", "-layout \"" + sPdf + "\" -", out nExitCode);
                return nExitCode == 0;
            });
            return Norm(sText);
        }

        /// <summary>Text as a PDF gives it back: compatibility forms (the "fi" ligature), one space for any whitespace.</summary>
        private static string Norm(string i_sText)
        {
            // Example: "Proﬁl\r\n   7.38 " with the U+FB01 ligature becomes "Profil 7.38": FormKC
            // splits the ligature, and each whitespace run turns into one space.
            return Regex.Replace(i_sText.Normalize(NormalizationForm.FormKC), "\\s+", " ").Trim();
        }

        /// <summary>Opens "Drukuj raport okresowy" and chooses the report and its type (radio button names).</summary>
        private static CPeriodReportForm OpenReport(CViewerSession i_oSession, string i_sReport, string i_sType)
        {
            i_oSession.Click(i_oSession.p_oMainWnd, "m_btnPrintReport");
            CPeriodReportForm oForm = i_oSession.WaitForForm<CPeriodReportForm>();
            // Each radio button is checked in its own Ui call, in the order report, type,
            // printers, so each one's handlers run on the UI thread before the next is set.
            i_oSession.Ui(() => CViewerSession.Field<RadioButton>(oForm, i_sReport).Checked = true);
            i_oSession.Ui(() => CViewerSession.Field<RadioButton>(oForm, i_sType).Checked = true);
            // Every report opened here also checks m_rdoPrintersON, whatever report and type are
            // asked for.
            i_oSession.Ui(() => CViewerSession.Field<RadioButton>(oForm, "m_rdoPrintersON").Checked = true);
            return oForm;
        }

        /// <summary>Types the day numbers; a null i_sTo leaves the range box clear.</summary>
        private static void SetDayNumbers(CViewerSession i_oSession, CPeriodReportForm i_oForm, string i_sFrom, string i_sTo)
        {
            // With i_sTo null, the range box is unchecked and the To text emptied. With i_sTo "",
            // the box is checked but To stays empty, which is the second invalid case of
            // DayNumbersWithoutDataShowTheirMessage.
            i_oSession.Ui(() => CViewerSession.Field<CheckBox>(i_oForm, "m_chkDayNumberRange").Checked = i_sTo != null);
            i_oSession.Ui(() => CViewerSession.Field<CNumericBox>(i_oForm, "m_ntxtDayNumber_From").Text = i_sFrom);
            i_oSession.Ui(() => CViewerSession.Field<CNumericBox>(i_oForm, "m_ntxtDayNumber_To").Text = i_sTo ?? "");
        }

        /// <summary>The report's printout items as CPeriodReportForm.CreateAndPrintReport builds them.</summary>
        private static CPrintoutItemList.CPrintoutItem[] ReportItems(CViewerSession i_oSession, CPeriodReportForm i_oForm)
        {
            return i_oSession.Ui(() =>
            {
                // Calls the form's own m_oLogic with the same two steps the form uses, on the UI
                // thread. Each step returns null when it succeeds, so any other value fails the
                // test at that step.
                CLogic oLogic = CViewerSession.Field<CLogic>(i_oForm, "m_oLogic");
                string sLabels, sFilter, sTitle;
                CPrintoutItemList lstItems;
                Assert.Null(oLogic.GetLabelsFilter_PeriodReport(i_oForm, out sLabels, out sFilter));
                Assert.Null(oLogic.GetReportData(i_oForm, sFilter, out sTitle, out lstItems));
                // The list is copied inside Ui, so its items are read on the UI thread.
                return lstItems.ToArray();
            });
        }

        /// <summary>
        /// The full report over every printer of the medium, once the program has loaded their data
        /// (each printer selected in the tree).
        /// </summary>
        private static CPrintoutItemList.CPrintoutItem[] FullReport(string i_sMedium, string i_sReport)
        {
            using (CViewerSession oSession = new CViewerSession(i_sMedium))
            {
                TreeView oTree = CLoadAndBrowseTests.Tree(oSession.p_oMainWnd);
                // Each top-level node is selected in turn, so every printer's data is loaded
                // before the report is built. The node count and each node are read on the UI
                // thread.
                for (int i = 0; i < oSession.Ui(() => oTree.Nodes.Count); i++)
                    CLoadAndBrowseTests.Select(oSession, oSession.Ui(() => oTree.Nodes[i]));
                return ReportItems(oSession, OpenReport(oSession, i_sReport, "m_rdoRepType_Full"));
            }
        }

        private static string Join(IEnumerable<CPrintoutItemList.CPrintoutItem> i_lstItems)
        {
            // Items are joined with "\n", so the text of different items runs on as separate lines
            // of one string.
            return string.Join("\n", i_lstItems.Select(i => i.p_sPrintoutData));
        }

        /// <summary>Sets an attribute of the i_nDay-th (1-based) FileItem of index.xml.</summary>
        private static void EditIndex(string i_sMedium, int i_nDay, string i_sAttribute, string i_sValue)
        {
            string sIndex = Path.Combine(i_sMedium, "index.xml");
            // The split keeps each "<FileItem" because the pattern only looks ahead. Part 0 is the
            // text before the first item, and part n holds the n-th FileItem up to the next one.
            // Example: EditIndex(m, 3, "currency", "EUR") rewrites currency="…" only inside the
            // third item.
            string[] sarrParts = Regex.Split(File.ReadAllText(sIndex, sm_oMediumEncoding), "(?=<FileItem)");
            // Only an attribute preceded by a space is matched, and every such attribute in that
            // part is replaced. An attribute the item lacks is not added.
            sarrParts[i_nDay] = Regex.Replace(sarrParts[i_nDay], " " + i_sAttribute + "=\"[^\"]*\"", " " + i_sAttribute + "=\"" + i_sValue + "\"");
            // Joining the parts gives back the file with only the edited attribute changed, since
            // the split drops no characters.
            File.WriteAllText(sIndex, string.Concat(sarrParts), sm_oMediumEncoding);
        }

        /// <summary>The day_close lines of a medium's history.</summary>
        private static string DayCloses(string i_sMedium)
        {
            // Reads the history of serial ABC12345678 under "historia". It keeps each line
            // containing "<day_close", each ending in "\n", so a day_close element must sit on one
            // line for this to take it whole.
            return string.Concat(File.ReadAllLines(Path.Combine(i_sMedium, "historia", "ABC12345678.xml"), sm_oMediumEncoding)
                .Where(s => s.Contains("<day_close")).Select(s => s + "\n"));
        }

        /// <summary>Adds day_close lines to the end of a medium's history.</summary>
        private static void AddDayCloses(string i_sMedium, string i_sLines)
        {
            string sHistory = Path.Combine(i_sMedium, "historia", "ABC12345678.xml");
            // The lines go in just before "</History>", so they become the last entries of the
            // history.
            File.WriteAllText(sHistory, File.ReadAllText(sHistory, sm_oMediumEncoding).Replace("</History>", i_sLines + "</History>"), sm_oMediumEncoding);
        }

        /// <summary>A report line's label and value ("Par. kwota PTU A      7.38"), or null (dated lines too).</summary>
        private static KeyValuePair<string, decimal>? LabelValue(string i_sLine)
        {
            // Example: "Par. kwota PTU A      7.38" gives the label "Par. kwota PTU A" and the
            // value 7.38, because the lazy label leaves the spaces to \s+. A line that starts with
            // a digit (a date) gives null. So does a value with one decimal digit or one followed
            // by "%".
            Match oMatch = Regex.Match(i_sLine, "^([^\\d\\s].*?)\\s+(\\d+(\\.\\d\\d)?)$");
            if (!oMatch.Success)
                return null;
            return new KeyValuePair<string, decimal>(oMatch.Groups[1].Value, decimal.Parse(oMatch.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
            PrinterUp("stop");
        }
        #endregion

        /// <summary>A verified printout makes "Drukuj" print the preview.</summary>
        [Fact]
        public void PrintsTheVerifiedPreview()
        {
            // The printer process and the viewer each get their own medium from CMedium.Make with
            // no arguments. The test's verification relies on the two giving the same signs and
            // data.
            PrinterUp(CMedium.Make());
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CMainWnd oWnd = oSession.p_oMainWnd;
                Connect(oSession, oWnd);
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                // Row 4 is the printout the test expects to be an invoice; the preview is awaited
                // until it shows "FAKTURA".
                CLoadAndBrowseTests.SelectRow(oSession, 4);
                CViewerSession.WaitUntil(() => CLoadAndBrowseTests.Preview(oSession).Contains("FAKTURA"));
                // Print stays disabled until the printout is verified; this assertion and the
                // later WaitEnabled check both sides of that.
                Assert.False(oSession.Ui(() => CViewerSession.Field<Button>(oWnd, "m_btnPrint").Enabled));

                oSession.Click(oWnd, "m_btnPrintoutVerify");
                Assert.Equal(CViewerSession.Text("IDS_PrintoutVerify_Sucsess"), oSession.WaitMessage());
                WaitEnabled(oSession, oWnd, "m_btnPrint");
                string sPreview = Norm(CLoadAndBrowseTests.Preview(oSession));
                Assert.Contains("FAKTURA", sPreview);
                // The whole normalized preview must appear within the PDF text, not just its
                // heading.
                Assert.Contains(sPreview, PrintToPdf(oSession, () => oSession.Click(oWnd, "m_btnPrint")));
            }
        }

        /// <summary>
        /// The program starts on medium B (days 4-6), whose history names medium A (days 1-3);
        /// a summary report of days 1-3 reads the data, asks for A, loads it from its folder,
        /// verifies its index signs through the loader's printer control and prints.
        /// </summary>
        [Fact]
        public void PrintsAPeriodReportOverTheMediumTheHistoryNames()
        {
            string sA = CMedium.Make("--label EKA-0001");
            string sB = CMedium.Make("--first-day 4 --start-date 2024-03-07 --label EKB-0001");
            // Medium B's history gets A's day_close lines, so B's history names days 1-3, which
            // lie on A.
            AddDayCloses(sB, DayCloses(sA));
            // The printer serves a medium made with A's arguments, so the index signs of the
            // medium loaded from A's folder are checked against it.
            PrinterUp(CMedium.Make("--label EKA-0001"));
            using (CViewerSession oSession = new CViewerSession(sB))
            {
                CPeriodReportForm oForm = OpenReport(oSession, "m_rdoReport_Summary", "m_rdoRepType_PrintoutId");
                SetDayNumbers(oSession, oForm, "1", "3");
                oSession.Click(oForm, "m_btnPrint");
                // Asking for days outside the loaded medium shows the read-required message before
                // the loader form opens.
                Assert.Equal(CViewerSession.Text("IDS_PeriodPrintout_DataReadRequired"), oSession.WaitMessage());
                CCDLoaderForm oLoader = oSession.WaitForForm<CCDLoaderForm>();

                // "Przeglądaj" opens in the current folder, here medium A's.
                string sCurrentDirectory = Environment.CurrentDirectory;
                Environment.CurrentDirectory = sA;
                ClickIn(oLoader, "m_btnBrowse");
                AcceptDialog(oSession);
                // The process directory is restored only after the path box shows A, so the folder
                // dialog has already opened in A's folder.
                CViewerSession.WaitUntil(() => oSession.Ui(() => CViewerSession.Field<TextBox>(oLoader, "m_txtRootPath").Text) == sA);
                Environment.CurrentDirectory = sCurrentDirectory;

                CDataGrid oMedia = CViewerSession.Field<CDataGrid>(oLoader, "m_grdCDInfo");
                // Each call reads the grid's rows afresh through its CurrencyManager on the UI
                // thread, so later calls see the Loaded flags change.
                Func<DataRowView[]> delMedia = () => oSession.Ui(() => ((CurrencyManager)oMedia.BindingContext[oMedia.DataSource, oMedia.DataMember]).List.Cast<DataRowView>().ToArray());
                // Before loading, the grid must list exactly one medium, A, not yet loaded.
                Assert.Equal(new[] { "EKA-0001:False" }, delMedia().Select(r => r["Label"] + ":" + r["Loaded"]));
                ClickIn(oLoader, "m_btnLoadData");
                CViewerSession.WaitUntil(() => delMedia().All(r => (bool)r["Loaded"]));
                // WaitIdle follows the Loaded flags so the loader has finished its work before the
                // printer control is used.
                oSession.WaitIdle(oLoader);

                // Medium A's row lists its model, which the printer verifies.
                CPrinterControl oPrinter = Connect(oSession, oLoader);
                int nMediumA = Array.FindIndex(delMedia(), r => (string)r["Label"] == "EKA-0001");
                // The verify acts on the current grid row, so A's row is made current first; its
                // index is searched rather than assumed.
                oSession.Ui(() => oMedia.CurrentRowIndex = nMediumA);
                ClickIn(oPrinter, "m_btnDataVerify");
                Assert.Equal(CViewerSession.Text("IDS_DataVerify_Sucsess_Model", "DELTA MAX E"), oSession.WaitMessage(1));
                WaitEnabled(oSession, oLoader, "m_btnOK");

                string sPdf = PrintToPdf(oSession, () => ClickIn(oLoader, "m_btnOK"));
                // ReportItems rebuilds the report from the form after printing. Its normalized
                // text must span day 1 to day 3 and appear whole in the PDF.
                string sReport = Norm(Join(ReportItems(oSession, oForm)));
                Assert.Contains("Raport nr 00001 2024-03-06 Raport nr 00003", sReport);
                Assert.Contains(sReport, sPdf);
            }
        }

        /// <summary>
        /// A folder that is not a medium shows file-not-found in the loader, whose read thread then
        /// cancels the program's exit: every window stays whole, and the loader then loads medium A.
        /// </summary>
        [Fact]
        public void TheLoaderKeepsTheProgramWholeAfterAFolderThatIsNotAMedium()
        {
            string sA = CMedium.Make("--label EKA-0001");
            string sB = CMedium.Make("--first-day 4 --start-date 2024-03-07 --label EKB-0001");
            AddDayCloses(sB, DayCloses(sA));
            using (CViewerSession oSession = new CViewerSession(sB))
            {
                CPeriodReportForm oForm = OpenReport(oSession, "m_rdoReport_Summary", "m_rdoRepType_Full");
                oSession.Click(oForm, "m_btnPrint");
                Assert.Equal(CViewerSession.Text("IDS_PeriodPrintout_DataReadRequired"), oSession.WaitMessage());
                CCDLoaderForm oLoader = oSession.WaitForForm<CCDLoaderForm>();
                CDataGrid oMedia = CViewerSession.Field<CDataGrid>(oLoader, "m_grdCDInfo");
                // Sets the loader's path on the UI thread, then clicks load, exactly as a user
                // would type a folder and press the button.
                Action<string> delLoad = sPath =>
                {
                    oSession.Ui(() => CViewerSession.Field<TextBox>(oLoader, "m_txtRootPath").Text = sPath);
                    ClickIn(oLoader, "m_btnLoadData");
                };

                // An empty folder inside A is not a medium; the message the loader shows must name
                // metryka.txt.
                delLoad(Directory.CreateDirectory(Path.Combine(sA, "empty")).FullName);
                Assert.Contains("metryka.txt", oSession.WaitMessage(1));
                oSession.WaitIdle(oLoader);
                // All windows are checked in one Ui call: the loader, the report form and the main
                // window are visible, and the main grid is not disposed.
                Assert.True(oSession.Ui(() => oLoader.Visible && oForm.Visible && oSession.p_oMainWnd.Visible && !CViewerSession.Field<CPrintoutGrid>(oSession.p_oMainWnd, "m_grdPrintouts").IsDisposed));
                delLoad(sA);
                // The same loader then loads A itself, and the wait ends when every listed medium
                // is Loaded.
                CViewerSession.WaitUntil(() => oSession.Ui(() => ((CurrencyManager)oMedia.BindingContext[oMedia.DataSource, oMedia.DataMember]).List.Cast<DataRowView>().All(r => (bool)r["Loaded"])));
            }
        }

        /// <summary>
        /// The period report in the old format: the loader has no printer panel; OK checks the index signs
        /// offline, and prints only when they hold.
        /// </summary>
        [Theory]
        [InlineData("--format old", null)]
        [InlineData("--format old --corrupt tamper-xml", "IDS_DataVerify_Failed_XML_Offline")]
        public void OldFormatReportIsVerifiedOfflineAtOK(string i_sArgs, string i_sMessage)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make(i_sArgs), 1))
            {
                CPeriodReportForm oForm = OpenReport(oSession, "m_rdoReport_Summary", "m_rdoRepType_Full");
                oSession.Click(oForm, "m_btnPrint");
                CCDLoaderForm oLoader = oSession.WaitForForm<CCDLoaderForm>();
                WaitEnabled(oSession, oLoader, "m_btnOK");
                // A null message means an intact medium, whose report must print in full.
                // Otherwise OK must show the offline failure for the fixed day file, and the
                // loader must stay open.
                if (i_sMessage == null)
                {
                    Assert.Contains(Norm(Join(ReportItems(oSession, oForm))), PrintToPdf(oSession, () => ClickIn(oLoader, "m_btnOK")));
                }
                else
                {
                    ClickIn(oLoader, "m_btnOK");
                    Assert.Equal(CViewerSession.Text(i_sMessage, "ABC12345678_20240305_213016_0002.xml"), oSession.WaitMessage(1));
                    Assert.True(oSession.Ui(() => oLoader.Visible));
                }
            }
        }

        /// <summary>Day numbers that are not numbers, and a range nothing in the history falls into.</summary>
        [Theory]
        [InlineData("", null, "IDS_DayNumberRangeInvalidData")]
        [InlineData("1", "", "IDS_DayNumberRangeInvalidData")]
        [InlineData("50", "60", "IDS_PeriodReport_NoDataToProceed")]
        public void DayNumbersWithoutDataShowTheirMessage(string i_sFrom, string i_sTo, string i_sMessage)
        {
            using (CViewerSession oSession = new CViewerSession(CMedium.Make()))
            {
                CPeriodReportForm oForm = OpenReport(oSession, "m_rdoReport_Detail", "m_rdoRepType_PrintoutId");
                SetDayNumbers(oSession, oForm, i_sFrom, i_sTo);
                oSession.Click(oForm, "m_btnPrint");
                // The message is looked for among every text the channel has recorded, and no
                // loader form may have opened for these inputs.
                CViewerSession.WaitUntil(() => oSession.m_oChannel.p_sarrTexts.Contains(CViewerSession.Text(i_sMessage)));
                Assert.Null(CViewerSession.FindForm<CCDLoaderForm>());
            }
        }

        /// <summary>The history names a day of the loaded medium that has no day report in its data.</summary>
        [Fact]
        public void AHistoryDayWithoutItsDayReportShowsNoDataForPeriodReports()
        {
            string sMedium = CMedium.Make();
            // The first day_close line is copied with nr="1" changed to nr="7" and appended, so
            // the history names a day 7 that the medium's data does not have.
            AddDayCloses(sMedium, DayCloses(sMedium).Split('\n')[0].Replace("nr=\"1\"", "nr=\"7\"") + "\n");
            using (CViewerSession oSession = new CViewerSession(sMedium))
            {
                CPeriodReportForm oForm = OpenReport(oSession, "m_rdoReport_Summary", "m_rdoRepType_PrintoutId");
                SetDayNumbers(oSession, oForm, "7", null);
                oSession.Click(oForm, "m_btnPrint");
                CCDLoaderForm oLoader = oSession.WaitForForm<CCDLoaderForm>();
                WaitEnabled(oSession, oLoader, "m_btnOK");
                ClickIn(oLoader, "m_btnOK");
                CViewerSession.WaitUntil(() => oSession.m_oChannel.p_sarrTexts.Contains(CViewerSession.Text("IDS_NoDataForPeriodReports")));
            }
        }

        /// <summary>
        /// The period summary adds up the day reports per VAT rate (and the counters); a changed rate
        /// is marked and its rate list printed again.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheSummarySumsTheDayReportsPerVatRate(bool i_bRateChanged)
        {
            string sMedium = CMedium.Make();
            if (i_bRateChanged)
                EditIndex(sMedium, 3, "vat_rates", "A2200/B0800/C0500/D0000/E====/F????/G????");
            string sReport = Join(FullReport(sMedium, "m_rdoReport_Detail"));
            string sSummaryTitle = CViewerSession.Text("IDS_Report_SummaryForDetailedReport");
            // The report is cut at the summary title: every line before it belongs to the day
            // reports, and every line from it on to the summary.
            string[] sarrDays = sReport.Substring(0, sReport.IndexOf(sSummaryTitle)).Split('\n');
            string[] sarrSummary = sReport.Substring(sReport.IndexOf(sSummaryTitle)).Split('\n');

            // Day lines are grouped by label and summed. Example: three lines "Par. kwota PTU A"
            // with 7.38, 4.86 and 3.55 give 15.79 for that label.
            var dictDays = sarrDays.Select(LabelValue).Where(p => p != null).GroupBy(p => p.Value.Key).ToDictionary(g => g.Key, g => g.Sum(p => p.Value.Value));
            // Only summary lines whose label also occurs in the day reports are compared, and the
            // three asserts below make sure the receipt, count and cancel labels are among them.
            var lstSummary = sarrSummary.Select(LabelValue).Where(p => p != null && dictDays.ContainsKey(p.Value.Key)).ToList();
            Assert.Contains(lstSummary, p => p.Value.Key == CViewerSession.Text("IDS_REPORT_ReceiptNet", 'B'));
            Assert.Contains(lstSummary, p => p.Value.Key == CViewerSession.Text("IDS_REPORT_ReceiptCloseCount"));
            Assert.Contains(lstSummary, p => p.Value.Key == CViewerSession.Text("IDS_REPORT_InvoiceCancelCount"));
            // The lines-count label is left out of the equality check; every other shared label
            // must equal the sum of its day values.
            foreach (var oPair in lstSummary.Where(p => p.Value.Key != CViewerSession.Text("IDS_REPORT_LinesCount")))
                Assert.True(dictDays[oPair.Value.Key] == oPair.Value.Value, oPair.Value.Key + ": " + dictDays[oPair.Value.Key] + " <> " + oPair.Value.Value);

            // The receipts' VAT of rate A over the three days: 7.38 + 4.86 + 3.55.
            string sVatA = CViewerSession.Text(i_bRateChanged ? "IDS_REPORT_ReceiptVat_VatRateChanged" : "IDS_REPORT_ReceiptVat", 'A');
            Assert.Contains(sarrSummary, s => LabelValue(s).Equals(new KeyValuePair<string, decimal>(sVatA, 15.79m)));
            // The rate list line for A is printed once, and a second time when the rate changed.
            Assert.Equal(i_bRateChanged ? 2 : 1, Regex.Matches(sReport, "PTU A 2\\d\\.00 %").Count);
            Assert.DoesNotContain(CViewerSession.Text("IDS_REPORT_CONTINUITY_ERROR"), sReport);
        }

        /// <summary>A day missing between two day reports is reported, in the detailed report by its number.</summary>
        [Theory]
        [InlineData("m_rdoReport_Detail")]
        [InlineData("m_rdoReport_Summary")]
        public void AMissingDayReportBreaksTheContinuity(string i_sReport)
        {
            string sMedium = CMedium.Make();
            string sIndex = Path.Combine(sMedium, "index.xml");
            // Removes the index entry whose attributes name a _0002.xml file, so day 2 has no day
            // report between days 1 and 3.
            File.WriteAllText(sIndex, Regex.Replace(File.ReadAllText(sIndex, sm_oMediumEncoding), "<FileItem[^>]*_0002\\.xml[^>]*/>", ""), sm_oMediumEncoding);
            string sReport = Join(FullReport(sMedium, i_sReport));
            Assert.Contains(CViewerSession.Text("IDS_REPORT_CONTINUITY_ERROR"), sReport);
            // Only the detailed report names the missing day (00002) after the single-continuity
            // text; the summary carries just the general continuity error.
            Assert.Equal(i_sReport == "m_rdoReport_Detail", Norm(sReport).Contains(Norm(CViewerSession.Text("IDS_REPORT_CONTINUITY_ERROR_SINGLE") + " " + CViewerSession.Text("IDS_REPORT_DayNumber", "00002"))));
        }

        /// <summary>A currency change of one printer is written once, between the days before and after it.</summary>
        [Theory]
        [InlineData("m_rdoReport_Detail")]
        [InlineData("m_rdoReport_Summary")]
        public void ACurrencyChangeIsWrittenOnceBetweenItsDays(string i_sReport)
        {
            string sMedium = CMedium.Make();
            // Sets currency EUR on the third FileItem; the first two keep the medium's own
            // currency, which the expected text gives as PLN.
            EditIndex(sMedium, 3, "currency", "EUR");
            string sReport = Norm(Join(FullReport(sMedium, i_sReport)));
            string sChange = Norm(CViewerSession.Text("IDS_REPORT_CurrencyChanged") + " " + CViewerSession.Text("IDS_REPORT_OldCurrency") + " PLN "
                + CViewerSession.Text("IDS_REPORT_NewCurrency") + " EUR");
            // The change text must appear exactly once in the report.
            Assert.Single(Regex.Matches(sReport, Regex.Escape(sChange)).Cast<Match>());
            int nChange = sReport.IndexOf(sChange);
            // The change must come after the last text of day 2's report and before day 3's report
            // begins.
            Assert.True(sReport.LastIndexOf("Raport nr 00002") < nChange && nChange < sReport.IndexOf("Raport nr 00003"));
        }

        /// <summary>
        /// A printer of another line width starts a printout item of its own width; another
        /// printer's currency is no currency change.
        /// </summary>
        [Theory]
        [InlineData("m_rdoReport_Detail")]
        [InlineData("m_rdoReport_Summary")]
        public void AnotherPrintersWidthStartsItsOwnItem(string i_sReport)
        {
            string sMedium = CMedium.Make();
            // A second medium supplies a printer with another serial, 48 characters per line and
            // EUR.
            string sOther = CMedium.Make("--serial XYZ98765432 --chars 48 --currency EUR");
            // That printer's folder is moved into the first medium, and its FileItems are added
            // before "</CDContent>" so one index lists both printers.
            Directory.Move(Path.Combine(sOther, "XYZ98765432"), Path.Combine(sMedium, "XYZ98765432"));
            string sOtherIndex = File.ReadAllText(Path.Combine(sOther, "index.xml"), sm_oMediumEncoding);
            string sItems = sOtherIndex.Substring(sOtherIndex.IndexOf("<FileItem")).Replace("</CDContent>", "");
            string sIndex = Path.Combine(sMedium, "index.xml");
            File.WriteAllText(sIndex, File.ReadAllText(sIndex, sm_oMediumEncoding).Replace("</CDContent>", sItems + "</CDContent>"), sm_oMediumEncoding);

            CPrintoutItemList.CPrintoutItem[] arrItems = FullReport(sMedium, i_sReport);
            // The report comes as two items in this order: 40 characters for ABC12345678, then 48
            // for XYZ98765432.
            Assert.Equal(new[] { 40, 48 }, arrItems.Select(i => i.p_nCharsPerLine));
            Assert.Contains("ABC12345678", arrItems[0].p_sPrintoutData);
            Assert.Contains("XYZ98765432", arrItems[1].p_sPrintoutData);
            foreach (CPrintoutItemList.CPrintoutItem oItem in arrItems)
                Assert.All(oItem.p_sPrintoutData.Split('\n'), s => Assert.True(s.TrimEnd('\r').Length <= oItem.p_nCharsPerLine, s));
            // The second item has a full 48-character dash line, so its layout uses its own width.
            Assert.Contains(new string('-', 48), arrItems[1].p_sPrintoutData);
            // EUR belongs to a different printer, so no currency change may be written anywhere in
            // the report.
            Assert.DoesNotContain(CViewerSession.Text("IDS_REPORT_CurrencyChanged"), Join(arrItems));
        }
    }
}
