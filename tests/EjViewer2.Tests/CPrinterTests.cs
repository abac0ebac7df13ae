using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Forms;
using Telviro.Interfaces.Common.Components.Messages;

using Xunit;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// Connect / disconnect, port settings, verification against the printer
    /// stand-in (stubs/printer-up.sh) on a pty port; the test process needs the pty shim (LD_PRELOAD).
    /// The stand-in is an ECR model, whose checksum mismatch the protocol reports as a communication
    /// failure (IDS_PrinterCommError).
    /// </summary>
    public class CPrinterTests : IDisposable
    {
        internal static readonly string sm_sPort = Environment.GetEnvironmentVariable("PRINTER_PORT") ?? "/dev/ttyS9";
        private static readonly string sm_sRun = Path.Combine(Path.GetTempPath(), "ej-tests-printer-" + Process.GetCurrentProcess().Id);

        // A cable with no printer at its other end.
        private Process m_oCable;

        #region Helpers
        /// <summary>Runs stubs/printer-up.sh (a medium to start the stand-in on, or "stop").</summary>
        internal static void PrinterUp(string i_sArgs)
        {
            // The script path is quoted so a repository root with spaces survives. i_sArgs is
            // appended as given, so callers must quote each of their own arguments, as Start does.
            ProcessStartInfo oInfo = new ProcessStartInfo("bash", "\"" + Path.Combine(CMedium.p_sRepoRoot, "stubs", "printer-up.sh") + "\" " + i_sArgs)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            oInfo.EnvironmentVariables["PRINTER_RUN"] = sm_sRun;
            oInfo.EnvironmentVariables["PRINTER_PORT"] = sm_sPort;
            // Standard output is drained and dropped. Standard error is kept only so that a
            // failing script puts its own error text into the assertion message.
            using (Process oProcess = Process.Start(oInfo))
            {
                oProcess.StandardOutput.ReadToEnd();
                string sErr = oProcess.StandardError.ReadToEnd();
                oProcess.WaitForExit();
                Assert.True(oProcess.ExitCode == 0, "printer-up.sh: " + sErr);
            }
        }

        /// <summary>
        /// Starts the stand-in on an untouched medium of the same format and the viewer on the
        /// medium i_sArgs write (make_sample.py is deterministic).
        /// </summary>
        private static CViewerSession Start(string i_sArgs, bool i_bConnect = true)
        {
            string sPrinterMedium = CMedium.Make(Regex.Replace(i_sArgs, "--corrupt \\S+", ""));
            PrinterUp("\"" + sPrinterMedium + "\" \"" + typeof(CMainWnd).Assembly.Location + "\"");
            return Open(i_sArgs, i_bConnect);
        }

        private static CViewerSession Open(string i_sArgs, bool i_bConnect)
        {
            // Only an argument string containing "--format old" passes 1 as the session's second
            // argument; any other string passes null.
            CViewerSession oSession = new CViewerSession(CMedium.Make(i_sArgs), i_sArgs.Contains("--format old") ? 1 : (int?)null);
            if (i_bConnect)
            {
                Connect(oSession);
                // A connect that succeeds shows no message, so any recorded text here means the
                // connect failed.
                Assert.Empty(oSession.m_oChannel.p_sarrTexts);
            }
            return oSession;
        }

        private static CPrinterControl Printer(CViewerSession i_oSession)
        {
            return CViewerSession.Field<CPrinterControl>(i_oSession.p_oMainWnd, "m_oPrinterControl");
        }

        private static void ClickPrinter(CViewerSession i_oSession, string i_sButton)
        {
            CPrinterControl oPrinter = Printer(i_oSession);
            Button oButton = CViewerSession.Field<Button>(oPrinter, i_sButton);
            // BeginInvoke queues the click on the control's UI thread and returns at once. A click
            // that opens a modal dialog or message box therefore doesn't block the test thread,
            // and callers poll for the outcome instead.
            oPrinter.BeginInvoke(new Action(() => oButton.PerformClick()));
        }

        private static string ButtonText(CViewerSession i_oSession)
        {
            return i_oSession.Ui(() => CViewerSession.Field<Button>(Printer(i_oSession), "m_btnInitOrClose").Text);
        }

        /// <summary>Picks the port and clicks "Podłącz"; waits for the button to turn or a message.</summary>
        private static void Connect(CViewerSession i_oSession)
        {
            // The port is chosen by value on the UI thread, so the combo box must list sm_sPort
            // among its values.
            i_oSession.Ui(() => CViewerSession.Field<ComboBox>(Printer(i_oSession), "m_cbComm").SelectedValue = sm_sPort);
            ClickPrinter(i_oSession, "m_btnInitOrClose");
            // Waits for either outcome: a recorded message means the connect failed, and a button
            // reading "Odłącz" means it succeeded.
            CViewerSession.WaitUntil(() => i_oSession.m_oChannel.p_sarrTexts.Length > 0 || ButtonText(i_oSession) == "Odłącz");
        }

        /// <summary>The message the action shows, once the form's worker that showed it has ended.</summary>
        private static string Result(CViewerSession i_oSession, Form i_oForm, int i_nMessage = 0)
        {
            // Waits for the message first and then for the form to go idle, so the worker behind
            // it has ended before the test goes on. i_nMessage picks which recorded message to
            // wait for, such as 1 for the answer that follows a start question.
            string sText = i_oSession.WaitMessage(i_nMessage);
            i_oSession.WaitIdle(i_oForm);
            return sText;
        }

        /// <summary>Clicks a main window button once it is enabled and returns the message it shows.</summary>
        private static string ClickForMessage(CViewerSession i_oSession, string i_sButton)
        {
            // Polls Enabled on the UI thread, because the button stays disabled until the needed
            // selection or connection state is reached.
            CViewerSession.WaitUntil(() => i_oSession.Ui(() => CViewerSession.Field<Button>(i_oSession.p_oMainWnd, i_sButton).Enabled));
            i_oSession.Click(i_oSession.p_oMainWnd, i_sButton);
            return Result(i_oSession, i_oSession.p_oMainWnd);
        }

        /// <summary>
        /// A framed-protocol printer at the cable's other end: it accepts detection (ESC 254) and
        /// then answers nothing. It ends with the cable.
        /// </summary>
        private static void AcceptDetectionThenFallSilent(string i_sCableEnd)
        {
            // Opens the cable end for reading and writing on descriptor 3. It consumes the two
            // detection bytes, writes a fixed four-byte reply, and then reads and discards
            // everything. Later requests therefore get no answer, and cat ends only when the cable
            // closes.
            ProcessStartInfo oInfo = new ProcessStartInfo("bash", "-c \"exec 3<>'" + i_sCableEnd + "'; head -c 2 <&3 >/dev/null; printf '\\006\\200\\000\\000' >&3; cat <&3 >/dev/null\"") { UseShellExecute = false };
            // The shell must not load the pty shim that the test process itself needs.
            oInfo.EnvironmentVariables.Remove("LD_PRELOAD");
            // The process isn't kept, because it ends together with the cable.
            Process.Start(oInfo);
        }

        public void Dispose()
        {
            PrinterUp("stop");
            if (m_oCable != null)
            {
                // SIGTERM lets socat remove its link.
                Process.Start("kill", m_oCable.Id.ToString()).WaitForExit();
                // Waiting for socat's exit ensures its links are gone before the next test creates
                // the port again.
                m_oCable.WaitForExit();
            }
        }
        #endregion

        [Fact]
        public void ConnectsShowsThePrinterAndDisconnects()
        {
            using (CViewerSession oSession = Start(""))
            {
                CPrinterControl oPrinter = Printer(oSession);
                Assert.Equal("DELTA MAX E", oSession.Ui(() => oPrinter.p_sPrinterModel));
                Assert.Equal("ABC12345678", oSession.Ui(() => oPrinter.p_sPrinterSerial));
                // The window title carries the port and baud rate; 9600 is what a connect without
                // changed port settings shows.
                Assert.Contains("[" + sm_sPort + "; 9600;", oSession.Ui(() => oSession.p_oMainWnd.Text));

                ClickPrinter(oSession, "m_btnInitOrClose");
                CViewerSession.WaitUntil(() => ButtonText(oSession) == "Podłącz");
                // The port is free again: another open of it succeeds.
                using (SerialPort oPort = new SerialPort(sm_sPort))
                {
                    // Open would throw here if the viewer still held the port after disconnecting.
                    oPort.Open();
                }
                Assert.Empty(oSession.m_oChannel.p_sarrTexts);
            }
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, false)]
        [InlineData(false, true)]
        public void ConnectToABusyPortOrToNoPrinterShowsItsMessage(bool i_bBusy, bool i_bSilentPrinter)
        {
            if (!i_bBusy)
            {
                ProcessStartInfo oInfo = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + sm_sPort + " pty,raw,echo=0,link=" + sm_sRun + "-cable") { UseShellExecute = false };
                oInfo.EnvironmentVariables.Remove("LD_PRELOAD");
                m_oCable = Process.Start(oInfo);
                // Both links must exist before the viewer tries to open its end.
                CViewerSession.WaitUntil(() => File.Exists(sm_sPort) && File.Exists(sm_sRun + "-cable"));
                if (i_bSilentPrinter)
                    AcceptDetectionThenFallSilent(sm_sRun + "-cable");
            }
            using (CViewerSession oSession = i_bBusy ? Start("", false) : Open("", false))
            using (SerialPort oOtherUser = new SerialPort(sm_sPort))
            {
                if (i_bBusy)
                    oOtherUser.Open();
                Stopwatch oWatch = Stopwatch.StartNew();
                Connect(oSession);
                Assert.Equal(i_bBusy ? CViewerSession.Text("IDS_SerialPortBusy", sm_sPort) : CViewerSession.Text("IDS_NoPrinterConnection"), Result(oSession, oSession.p_oMainWnd));
                // An answer that never comes is given up after the port's read timeout, well within
                // the execution timeout.
                Assert.True(oWatch.ElapsedMilliseconds < CDefs_EjViewer.def_nExecutionTimeout, oWatch.ElapsedMilliseconds + " ms");
                Assert.Equal("Podłącz", ButtonText(oSession));
                Assert.Equal("", oSession.Ui(() => Printer(oSession).p_sPrinterModel));
            }
        }

        [Fact]
        public void PortSettingsAreUsedAtTheNextConnect()
        {
            // The session stays unconnected, so the port settings are only applied at the later
            // Connect.
            using (CViewerSession oSession = Start("", false))
            {
                // OK keeps 19200; Anuluj drops 38400.
                foreach (string sButton in new[] { "m_btnOK", "m_btnCancel" })
                {
                    ClickPrinter(oSession, "m_btnPortConfig");
                    CPortConfigForm oForm = oSession.WaitForForm<CPortConfigForm>();
                    oSession.Ui(() => CViewerSession.Field<ComboBox>(oForm, "m_cbBaudRate").SelectedItem = sButton == "m_btnOK" ? "19200" : "38400");
                    oSession.Click(oForm, sButton);
                    // Either disposal or hiding counts as closed, so the loop doesn't depend on
                    // how the dialog ends.
                    CViewerSession.WaitUntil(() => oForm.IsDisposed || !oSession.Ui(() => oForm.Visible));
                }
                Connect(oSession);
                Assert.Empty(oSession.m_oChannel.p_sarrTexts);
                // A title showing 19200 proves that OK stored its rate and Cancel discarded 38400.
                Assert.Contains("[" + sm_sPort + "; 19200;", oSession.Ui(() => oSession.p_oMainWnd.Text));
            }
        }

        [Theory]
        [InlineData("", "IDS_PrintoutVerify_Sucsess")]
        [InlineData("--corrupt tamper-dat", "IDS_PrinterCommError")]
        public void VerifiesAPrintout(string i_sArgs, string i_sMessage)
        {
            using (CViewerSession oSession = Start(i_sArgs))
            {
                // Day 2's first receipt (printout 7), the one tamper-dat changes.
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                CLoadAndBrowseTests.SelectRow(oSession, 1);
                Assert.Equal(CViewerSession.Text(i_sMessage), ClickForMessage(oSession, "m_btnPrintoutVerify"));
                if (i_sMessage == "IDS_PrintoutVerify_Sucsess")
                    CViewerSession.WaitUntil(() => oSession.Ui(() => CViewerSession.Field<Button>(oSession.p_oMainWnd, "m_btnPrint").Enabled));
            }
        }

        [Theory]
        [InlineData("", "IDS_DayChecksumVerify_Sucsess")]
        [InlineData("--format old", "IDS_DayChecksumVerify_Sucsess")]
        [InlineData("--corrupt tamper-dat", "IDS_PrinterCommError")]
        public void VerifiesADay(string i_sArgs, string i_sMessage)
        {
            using (CViewerSession oSession = Start(i_sArgs))
            {
                CLoadAndBrowseTests.Select(oSession, CLoadAndBrowseTests.Day(oSession, 1));
                // The old format case checks that day checksums verify for that format as well.
                Assert.Equal(CViewerSession.Text(i_sMessage), ClickForMessage(oSession, "m_btnVerifyDayChecksum"));
            }
        }

        [Theory]
        [InlineData("", "m_rdoFullCD", "m_rdoModel", "IDS_CDVerify_Sucsess")]
        [InlineData("", "m_rdoAllData", "m_rdoModel", "IDS_CDVerify_Sucsess")]
        [InlineData("", "m_rdoAllData", "m_rdoSerial", "IDS_CDVerify_Sucsess")]
        [InlineData("--corrupt tamper-dat", "m_rdoAllData", "m_rdoModel", "IDS_PrinterCommError")]
        [InlineData("--corrupt tamper-dat", "m_rdoAllData", "m_rdoSerial", "IDS_PrinterCommError")]
        [InlineData("--corrupt tamper-xml", "m_rdoAllData", "m_rdoModel", "IDS_PrinterCommError")]
        public void VerifiesTheMediumData(string i_sArgs, string i_sType, string i_sLevel, string i_sMessage)
        {
            using (CViewerSession oSession = Start(i_sArgs))
            {
                // The full medium check hashes the day reports of loaded data: the printer is browsed first.
                CLoadAndBrowseTests.Select(oSession, oSession.Ui(() => CLoadAndBrowseTests.Tree(oSession.p_oMainWnd).Nodes[0]));
                ClickPrinter(oSession, "m_btnDataVerify");
                CCDVerifyForm oForm = oSession.WaitForForm<CCDVerifyForm>();
                // The verification type and level are set on the UI thread before Verify is
                // clicked.
                oSession.Ui(() => CViewerSession.Field<RadioButton>(oForm, i_sType).Checked = true);
                oSession.Ui(() => CViewerSession.Field<RadioButton>(oForm, i_sLevel).Checked = true);
                oSession.Click(oForm, "m_btnVerify");
                // Result waits on the dialog's own worker, not the main window's, because the
                // dialog runs the verification.
                Assert.Equal(CViewerSession.Text(i_sMessage), Result(oSession, oForm));
                // The dialog is closed before the window: a modal loop ended by the session's
                // close can leave the shared UI thread's next session ending at once.
                oSession.Ui(() => oForm.Close());
                CViewerSession.WaitUntil(() => oForm.IsDisposed);
            }
        }

        [Theory]
        [InlineData("--format old", "IDS_DataVerify_Sucsess_Serial")]
        [InlineData("--format old --corrupt tamper-dat", "IDS_PrinterCommError")]
        [InlineData("--format old --corrupt tamper-xml", "IDS_DataVerify_Failed_XML_Offline")]
        public void VerifiesTheOldFormatData(string i_sArgs, string i_sMessage)
        {
            using (CViewerSession oSession = Start(i_sArgs))
            {
                // The answer is queued before the click, so the start question the verification
                // asks receives "yes".
                oSession.m_oChannel.m_qAnswers.Enqueue(EMessageResponse.eYES);
                ClickPrinter(oSession, "m_btnDataVerify");
                Assert.Equal(CViewerSession.Text("IDS_VerifyData_OldFormat_StartQuestion", "ABC12345678"), oSession.WaitMessage());
                string sDay2 = "ABC12345678_20240305_213016_0002.xml";
                // The result is the second recorded message, index 1. Keys ending in "Serial" are
                // formatted with the printer serial, and other keys with day 2's XML file name.
                // For example, tamper-xml gives IDS_DataVerify_Failed_XML_Offline with that file
                // name.
                Assert.Equal(CViewerSession.Text(i_sMessage, i_sMessage.EndsWith("Serial") ? "ABC12345678" : sDay2), Result(oSession, oSession.p_oMainWnd, 1));
            }
        }
    }
}
