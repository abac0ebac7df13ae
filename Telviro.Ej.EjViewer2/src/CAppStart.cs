/*
 * Entry point that refuses to start beside another running copy, then enables visual styles and
 * returns the exit code of CMain.MainInternal.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Telviro.Ej.EjViewer2
{
    public class CAppStart
    {
        [STAThread]
        private static int Main(string[] i_sParams)
        {
            Process[] arrProcesses = Process.GetProcesses();

            int nCountProc = 0;

            foreach (Process oProcess in arrProcesses)
            {
                if (oProcess.ProcessName == "EjViewer2")
                {
                    nCountProc++;
                }

                // The count includes this process, so -1 is returned as soon as a second EjViewer2
                // process is seen.
                if (nCountProc > 1)
                {
                    return -1;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            return CMain.MainInternal(i_sParams);
        }
    }
}
