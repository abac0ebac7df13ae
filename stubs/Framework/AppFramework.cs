// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the application core, its command line and results, and the WinForms entry point with the
// start-up order channel, application, command line, Configuration, InitDirectories, InitLogs,
// CreateMainForm, Application.Run.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Telviro.Common.AppFramework.Applications;
using Telviro.Common.Base.Core;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;
using Telviro.Common.Components.ProgramSecurity;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Common.AppFramework.Applications
{
    /// <summary>
    /// Result of a start-up step; null means success.
    /// </summary>
    public class CAppResult
    {
        public CAppResult(string i_sMessage)
        {
            m_sMessage = i_sMessage;
        }

        internal string p_sMessage
        {
            get { return m_sMessage; }
        }

        private readonly string m_sMessage;
    }

    public class CApplicationCoreResult : CAppResult
    {
        public enum EResultCode
        {
            eError,
            eInvalidData,
            eInvalidCommandLine
        }

        public CApplicationCoreResult(EResultCode i_eResultCode)
            : this(i_eResultCode, null)
        {
        }

        internal CApplicationCoreResult(EResultCode i_eResultCode, string i_sDetails)
            : base(i_sDetails == null ? i_eResultCode.ToString() : i_eResultCode + ": " + i_sDetails)
        {
        }
    }

    public class CApplicationCoreConfig
    {
        /// <summary>
        /// Default core settings. Only the log level ("low", "medium", "high") is used; the meaning
        /// of the other values is not known.
        /// </summary>
        public class CConfigDefault
        {
            public CConfigDefault(string i_sLogLevel, bool i_bFlag1, int i_nValue1, int i_nValue2, bool i_bFlag2, int i_nValue3)
            {
                m_sLogLevel = i_sLogLevel;
            }

            internal string p_sLogLevel
            {
                get { return m_sLogLevel; }
            }

            private readonly string m_sLogLevel;
        }
    }

    /// <summary>
    /// Splits command-line arguments of the form name=value, with or without a leading '/' or '-';
    /// an argument without '=' has a name only.
    /// </summary>
    public class CCommandParser
    {
        public class CArgument
        {
            internal CArgument(string i_sName, string i_sValue)
            {
                m_sName = i_sName;
                m_sValue = i_sValue;
            }

            public string p_sName
            {
                get { return m_sName; }
            }

            public string p_sValue
            {
                get { return m_sValue; }
            }

            public bool IsValue()
            {
                return m_sValue != null;
            }

            private readonly string m_sName;
            private readonly string m_sValue;
        }

        internal static CArgument Parse(string i_sArgument)
        {
            string sArgument = (i_sArgument ?? "").TrimStart('/', '-');
            int nPos = sArgument.IndexOf('=');

            if (nPos < 0)
                return new CArgument(sArgument.Trim(), null);

            return new CArgument(sArgument.Substring(0, nPos).Trim(), sArgument.Substring(nPos + 1));
        }
    }

    public abstract class CCommandLineCore
    {
        protected CCommandLineCore(bool i_bAllowEmptyCommandLine)
        {
            m_bAllowEmptyCommandLine = i_bAllowEmptyCommandLine;
        }

        /// <summary>
        /// Called once per argument; false marks the argument invalid.
        /// </summary>
        protected virtual bool HandleArgument(CCommandParser.CArgument i_oArgument, out string o_sErrorMsg)
        {
            o_sErrorMsg = null;
            return true;
        }

        internal CAppResult Parse(string[] i_sarrArgs)
        {
            if ((i_sarrArgs == null || i_sarrArgs.Length == 0) && !m_bAllowEmptyCommandLine)
                return new CApplicationCoreResult(CApplicationCoreResult.EResultCode.eInvalidCommandLine, "no arguments");

            foreach (string sArg in i_sarrArgs ?? new string[0])
            {
                string sErrorMsg;

                if (!HandleArgument(CCommandParser.Parse(sArg), out sErrorMsg))
                    return new CApplicationCoreResult(CApplicationCoreResult.EResultCode.eInvalidCommandLine, sErrorMsg ?? sArg);
            }

            return null;
        }

        private readonly bool m_bAllowEmptyCommandLine;
    }

    public abstract class CApplicationCore
    {
        #region Public
        protected CApplicationCore(string i_sConfigType, CApplicationCoreConfig.CConfigDefault i_oDefaults, CMessageChannel i_oMessageChannel,
            string i_sApplicationName, string i_sVersion, CProgramSecurityData i_oSecurity)
        {
            m_sConfigType = i_sConfigType;
            m_oMessageChannel = i_oMessageChannel;
            m_sApplicationName = i_sApplicationName;

            // Created here, so that it exists also when InitLogs skips the base setup.
            m_oAppLogCore = new CApplicationLogCore(i_oDefaults != null ? i_oDefaults.p_sLogLevel : null);
        }

        public CMessageChannel p_oMessageChannel
        {
            get { return m_oMessageChannel; }
        }
        #endregion

        #region Protected
        protected string GetApplicationName()
        {
            return m_sApplicationName;
        }

        /// <summary>
        /// Loads "&lt;config type&gt;.config.xml" beside the exe into m_oConfigSrc; without the file
        /// the configuration is an empty &lt;Config/&gt;.
        /// </summary>
        protected virtual CAppResult Configuration()
        {
            string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_sConfigType + def_sConfigFileSuffix);
            XmlDocument oDoc = new XmlDocument();

            try
            {
                if (File.Exists(sFile))
                    oDoc.Load(sFile);
                else
                    oDoc.LoadXml("<Config/>");
            }
            catch (XmlException oExc)
            {
                return new CApplicationCoreResult(CApplicationCoreResult.EResultCode.eInvalidData, sFile + ": " + oExc.Message);
            }

            m_oConfigSrc = new CXMLConfigEx(oDoc);
            return null;
        }

        /// <summary>
        /// The log folder is created on the first write, so nothing is needed here.
        /// </summary>
        protected virtual CAppResult InitDirectories()
        {
            return null;
        }

        /// <summary>
        /// Names the log file after the application (the log core was made in the constructor).
        /// </summary>
        protected virtual CAppResult InitLogs()
        {
            CTraceWriter.ChangeDefaultLogName(m_sApplicationName);
            return null;
        }

        protected virtual void Ctor_InitCommandLine()
        {
        }

        protected void Ctor_InitCommandLine(CCommandLineCore i_oCommandLine)
        {
            m_oCommandLine = i_oCommandLine;
        }

        protected CXMLConfigEx m_oConfigSrc;
        protected IApplicationLogCore m_oAppLogCore;
        #endregion

        #region Internal
        /// <summary>
        /// Command line, Configuration, InitDirectories, InitLogs; stops at the first result.
        /// </summary>
        internal CAppResult InitApplication(string[] i_sarrArgs)
        {
            CAppResult oResult = (m_oCommandLine != null) ? m_oCommandLine.Parse(i_sarrArgs) : null;

            if (oResult == null)
                oResult = Configuration();
            if (oResult == null)
                oResult = InitDirectories();
            if (oResult == null)
                oResult = InitLogs();

            return oResult;
        }

        /// <summary>
        /// Logs the failed start-up step and shows it to the user.
        /// </summary>
        internal void ReportResult(CAppResult i_oResult)
        {
            string sText = "Start-up failed: " + i_oResult.p_sMessage;

            m_oAppLogCore.Write(CApplicationLog.def_nLevel_Error, m_sApplicationName, "Core", sText);

            if (m_oMessageChannel != null)
                m_oMessageChannel.ShowMessage(new CMessage_Error(m_sApplicationName, sText, null, true));
        }
        #endregion

        #region Private
        private const string def_sConfigFileSuffix = ".config.xml";

        private readonly string m_sConfigType;
        private readonly CMessageChannel m_oMessageChannel;
        private readonly string m_sApplicationName;
        private CCommandLineCore m_oCommandLine;
        #endregion
    }
}

namespace Telviro.Common.AppFramework.WinFormApplications
{
    public abstract class CWinFormApplicationBase : CApplicationCore
    {
        protected CWinFormApplicationBase(string i_sConfigType, CApplicationCoreConfig.CConfigDefault i_oDefaults, CMessageChannel i_oMessageChannel,
            string i_sApplicationName, string i_sVersion, CProgramSecurityData i_oSecurity)
            : base(i_sConfigType, i_oDefaults, i_oMessageChannel, i_sApplicationName, i_sVersion, i_oSecurity)
        {
        }

        /// <summary>
        /// The main window, or null when it could not be made.
        /// </summary>
        protected abstract Form CreateMainForm(bool i_bFirstStart);

        internal Form CreateMainFormInternal(bool i_bFirstStart)
        {
            return CreateMainForm(i_bFirstStart);
        }
    }

    public abstract class CWinFormEntryPoint
    {
        /// <summary>
        /// Runs the start-up steps and the main window; returns the exit code (0 after the window
        /// closed, non-zero when a step failed or no window was made).
        /// </summary>
        public int Run(string[] i_sarrArgs)
        {
            CMessageChannel oChannel = CreateMessageChannel();
            CWinFormApplicationBase oApplication = CreateApplication(oChannel) as CWinFormApplicationBase;

            if (oApplication == null)
                return def_nExitCode_InitFailed;

            CAppResult oResult;

            try
            {
                oResult = oApplication.InitApplication(i_sarrArgs);
            }
            catch (Exception oExc)
            {
                CExceptionSink.LogException(oExc);
                oResult = new CApplicationCoreResult(CApplicationCoreResult.EResultCode.eError, oExc.Message);
            }

            if (oResult != null)
            {
                oApplication.ReportResult(oResult);
                return def_nExitCode_InitFailed;
            }

            Form oMainForm = oApplication.CreateMainFormInternal(true);

            if (oMainForm == null)
                return def_nExitCode_NoMainForm;

            Application.Run(oMainForm);
            return 0;
        }

        protected abstract CMessageChannel CreateMessageChannel();

        protected abstract CApplicationCore CreateApplication(CMessageChannel i_oMessageChannel);

        private const int def_nExitCode_InitFailed = 1;
        private const int def_nExitCode_NoMainForm = 2;
    }
}
