/*
 * Sets up and starts the viewer as a WinForms application on top of CWinFormApplicationBase. The
 * constructor parses the command line and records whether the program runs from a CD-ROM drive.
 * Configuration then reads the format version, and CreateMainForm hands that version, the
 * command-line path and the CD-ROM flag to CMainWnd. The CD-ROM flag also moves logging:
 * InitDirectories picks and creates a log folder under the user's application data instead of
 * beside the executable, and InitLogs then points the trace writer there instead of running the
 * base log setup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Telviro.Ej.EjViewerCommon;

using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Forms;
using Telviro.Ej.EjViewer2.Objects;

using Telviro.Common.AppFramework.Applications;
using Telviro.Common.AppFramework.WinFormApplications;

using Telviro.Common.Base.Utils;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Components.Messages;
using Telviro.Common.Components.ProgramSecurity;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2
{
    public class CAppConsole : CWinFormApplicationBase
    {
        #region Public

        #region CTor
        /// <summary>
        /// Creates m_oCmdLine, whose p_sPath CreateMainForm later reads; the CD-ROM flag is fixed
        /// once here for GetLogDirectory, InitLogs and CreateMainForm.
        /// </summary>
        public CAppConsole(CMessageChannel i_oMessageChannel)
            : base(def_sConfigType, def_oDefaultConfigCore, i_oMessageChannel, "EjViewer2", "1,0,0,0", (CProgramSecurityData)null)
        {
            Ctor_InitCommandLine();

            m_bIsRunningFromCDROMDrive = CEjUtils.IsRunningFromCDROMDrive();
        }
        #endregion

        #region Configuration
        protected override CAppResult Configuration()
        {
            CAppResult oRes = base.Configuration();

            if (oRes != null)
                return oRes;

            // A non-null base result is passed on unchanged; without a /Config/Compatibility node
            // the new format is assumed.
            CXMLConfigEx oXMLEx = m_oConfigSrc.GetChildNode("/Config/Compatibility");

            if (oXMLEx == null)
            {
                m_eFormatVersion = Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eNew;
                return null;
            }

            int nVersion = oXMLEx.GetInt_Optional("@Version", 0);

            // A missing @Version attribute reads as 0; a value not defined in EFormatVersion, or
            // -1 even if defined, fails with eInvalidData.
            if (!Enum.IsDefined(typeof(Defs_EjViewer.CDefs_EjViewer.EFormatVersion), nVersion) || nVersion == -1)
                return new CApplicationCoreResult(CApplicationCoreResult.EResultCode.eInvalidData);

            m_eFormatVersion = (Defs_EjViewer.CDefs_EjViewer.EFormatVersion)nVersion;

            return null;
        }
        #endregion

        #region Create Main Form
        /// <summary>
        /// Any exception while building the exception filter or CMainWnd is logged through
        /// CExceptionSink and yields null instead of a form.
        /// </summary>
        protected override Form CreateMainForm(bool i_bFirstStart)
        {
            try
            {
                IExceptionFilter oExceptionFilter = new CExceptionFilter(m_oAppLogCore, "App", "ExcFilter");

                return new CMainWnd(m_eFormatVersion, m_oCmdLine.p_sPath, m_bIsRunningFromCDROMDrive, oExceptionFilter, p_oMessageChannel, m_oAppLogCore);
            }
            catch (Exception oExc)
            {
                CExceptionSink.LogException(oExc);
                return null;
            }
        }
        #endregion

        #endregion

        #region Protected
        protected override void Ctor_InitCommandLine()
        {
            m_oCmdLine = new CAppCommandLine(true);

            base.Ctor_InitCommandLine(m_oCmdLine);
        }

        /// <summary>
        /// From CD-ROM the base log setup is skipped and the trace writer is sent to
        /// m_sLogDirectory under the application's name; m_sLogDirectory is assigned only in
        /// InitDirectories.
        /// </summary>
        protected override CAppResult InitLogs()
        {
            if (!m_bIsRunningFromCDROMDrive)
                return base.InitLogs();

            string sApplicationName = GetApplicationName();

            CTraceWriter.ChangeDefaultLogDir(m_sLogDirectory);
            CTraceWriter.ChangeDefaultLogName(sApplicationName);

            return null;
        }

        /// <summary>
        /// The log folder is created if absent before the base directory setup runs.
        /// </summary>
        protected override CAppResult InitDirectories()
        {
            m_sLogDirectory = GetLogDirectory();

            if (!Directory.Exists(m_sLogDirectory))
            {
                Directory.CreateDirectory(m_sLogDirectory);
            }

            return base.InitDirectories();
        }
        #endregion

        #region Private
        /// <summary>
        /// Returns a Log subfolder of the executing assembly's directory, or, from CD-ROM, of
        /// ApplicationData plus EJViewer2, giving for example ApplicationData\EJViewer2\Log.
        /// </summary>
        private string GetLogDirectory()
        {
            string sLogDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (m_bIsRunningFromCDROMDrive)
            {
                sLogDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + def_sEJLogDirectory;
            }

            return CEjCommonUtils.PathCombine(sLogDir, "Log");
        }

        private readonly static CApplicationCoreConfig.CConfigDefault def_oDefaultConfigCore = new CApplicationCoreConfig.CConfigDefault("low", false, 0, 0, true, 1 * 100);
        #endregion
        
        #region Variables
        private const string def_sConfigType = "EjViewer2";

        private CAppCommandLine m_oCmdLine;

        protected const string def_sEJLogDirectory = "EJViewer2"; 
        private readonly bool m_bIsRunningFromCDROMDrive;

        private string m_sLogDirectory;

        private CDefs_EjViewer.EFormatVersion m_eFormatVersion;
        #endregion
    }
}
