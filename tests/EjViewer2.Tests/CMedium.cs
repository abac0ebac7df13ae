/*
 * Builds sample journal media for the tests by running a Python script as a child process. Each
 * call writes into a new numbered folder under a temporary root that belongs to this test process,
 * and returns that folder's path. Extra script arguments, such as the old-format switch, pass
 * through unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;

namespace Telviro.Ej.EjViewer2.Tests
{
    /// <summary>
    /// A journal medium written by shared/tools/make_sample.py into a fresh folder.
    /// </summary>
    public static class CMedium
    {
        /// <summary>
        /// The process id in the folder name keeps concurrent test runs in separate trees.
        /// </summary>
        private static readonly string sm_sRoot = Path.Combine(Path.GetTempPath(), "ej-tests-" + Process.GetCurrentProcess().Id);
        private static int sm_nCount;

        /// <summary>The repository's root, two folders above this source file.</summary>
        public static string p_sRepoRoot
        {
            // CallerFilePath supplies the path this file had when it was compiled, so the root is
            // found from the source tree, not from where the test binaries run.
            get { return Path.GetFullPath(Path.Combine(SourceDir(), "..", "..")); }
        }

        private static string SourceDir([CallerFilePath] string i_sFile = "")
        {
            return Path.GetDirectoryName(i_sFile);
        }

        public static string Make(string i_sArgs = "")
        {
            string sOut = Path.Combine(sm_sRoot, "m" + (++sm_nCount));
            // The script lies one folder above the repository root.
            string sScript = Path.Combine(p_sRepoRoot, "..", "shared", "tools", "make_sample.py");
            // The script and output paths are quoted, --no-check is always passed, and the extra
            // arguments are appended unquoted.
            ProcessStartInfo oInfo = new ProcessStartInfo("python3", "\"" + sScript + "\" \"" + sOut + "\" --no-check " + i_sArgs)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process oProcess = Process.Start(oInfo))
            {
                // Standard error is kept for the exception message, while standard output is read
                // to the end and dropped.
                string sErr = oProcess.StandardError.ReadToEnd();
                oProcess.StandardOutput.ReadToEnd();
                oProcess.WaitForExit();
                // A non-zero exit of the script fails the calling test with the script's error
                // text.
                if (oProcess.ExitCode != 0)
                    throw new InvalidOperationException("make_sample.py: " + sErr);
            }
            // The folder is not removed afterwards; each call gets a new one.
            return sOut;
        }
    }
}
