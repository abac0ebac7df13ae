// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the application log, the log core, the developer trace and the trace file writer. Every write
// appends to a file in the "Log" folder and never throws.
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;

using Telviro.Common.Base.Utils;
using Telviro.Common.Utils.FileDump;
using Telviro.Interfaces.Common.Base.Defs;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Common.Base.Utils
{
    /// <summary>
    /// Default folder and name of the log files (the exe's "Log" folder and the exe's name).
    /// </summary>
    public static class CTraceWriter
    {
        #region Public
        public static void ChangeDefaultLogDir(string i_sLogDir)
        {
            if (!string.IsNullOrEmpty(i_sLogDir))
                sm_sDefaultLogDir = i_sLogDir;
        }

        public static void ChangeDefaultLogName(string i_sLogName)
        {
            if (!string.IsNullOrEmpty(i_sLogName))
                sm_sDefaultLogName = i_sLogName;
        }
        #endregion

        #region Internal
        internal static string p_sDefaultLogFile
        {
            get { return GetLogFile(sm_sDefaultLogName); }
        }

        internal static string GetLogFile(string i_sLogName)
        {
            return Path.Combine(sm_sDefaultLogDir, i_sLogName + CDefs_Framework.def_sLogExtension);
        }
        #endregion

        #region Private
        private static string GetEntryName()
        {
            Assembly oEntry = Assembly.GetEntryAssembly();

            return (oEntry != null) ? oEntry.GetName().Name : "Trace";
        }

        private static volatile string sm_sDefaultLogDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CDefs_Framework.def_sLogFolder);
        private static volatile string sm_sDefaultLogName = GetEntryName();
        #endregion
    }

    /// <summary>
    /// Per-module logger over an IApplicationLogCore; ids are looked up as resources.
    /// </summary>
    public class CApplicationLog
    {
        #region Public
        public CApplicationLog(ResourceManager i_oResourceManager, IApplicationLogCore i_oLogCore, string i_sApplication, string i_sModule)
        {
            m_oResourceManager = i_oResourceManager;
            m_oLogCore = i_oLogCore;
            m_sApplication = i_sApplication;
            m_sModule = i_sModule;
        }

        public IApplicationLogCore p_oLogCore
        {
            get { return m_oLogCore; }
        }

        public void LogError(string i_sResourceId, params object[] i_oParams)
        {
            Log(def_nLevel_Error, i_sResourceId, i_oParams);
        }

        public void LogWarning(string i_sResourceId, params object[] i_oParams)
        {
            Log(def_nLevel_Warning, i_sResourceId, i_oParams);
        }

        public void LogMedium(string i_sResourceId, params object[] i_oParams)
        {
            Log(def_nLevel_Medium, i_sResourceId, i_oParams);
        }

        internal const int def_nLevel_Error = 0;
        internal const int def_nLevel_Warning = 1;
        internal const int def_nLevel_Medium = 2;
        #endregion

        #region Private
        /// <summary>
        /// A missing resource logs the id followed by the parameters.
        /// </summary>
        private void Log(int i_nLevel, string i_sResourceId, object[] i_oParams)
        {
            try
            {
                if (m_oLogCore == null)
                    return;

                string sText = (m_oResourceManager != null && i_sResourceId != null) ? m_oResourceManager.GetString(i_sResourceId) : null;
                bool bHasParams = (i_oParams != null && i_oParams.Length > 0);

                if (string.IsNullOrEmpty(sText))
                    sText = bHasParams ? i_sResourceId + ": " + string.Join(", ", i_oParams) : i_sResourceId;
                else if (bHasParams)
                {
                    try
                    {
                        sText = string.Format(sText, i_oParams);
                    }
                    catch (FormatException)
                    {
                        sText = sText + ": " + string.Join(", ", i_oParams);
                    }
                }

                m_oLogCore.Write(i_nLevel, m_sApplication, m_sModule, sText);
            }
            catch (Exception)
            {
                // Logging never disturbs the caller.
            }
        }

        private readonly ResourceManager m_oResourceManager;
        private readonly IApplicationLogCore m_oLogCore;
        private readonly string m_sApplication;
        private readonly string m_sModule;
        #endregion
    }

    /// <summary>
    /// Developer trace written to "&lt;log name&gt;.log" in the default log folder. Each write opens
    /// and closes the file, so there is no buffering and writes after Dispose still work.
    /// </summary>
    public class CDevelopTrace : IDisposable
    {
        #region Public
        /// <summary>
        /// i_nBufferSize is not used: the trace is never buffered.
        /// </summary>
        public CDevelopTrace(string i_sLogName, bool i_bAppendLog, int i_nBufferSize, int i_nMaxTraceLevel)
        {
            m_sLogName = i_sLogName;
            m_nMaxTraceLevel = i_nMaxTraceLevel;

            if (!i_bAppendLog)
                CFileDump.Truncate(CTraceWriter.GetLogFile(m_sLogName));
        }

        public void Write(string i_sText)
        {
            CFileDump.Append(CTraceWriter.GetLogFile(m_sLogName), i_sText);
        }

        public void WriteLine(string i_sText)
        {
            Write(i_sText + Environment.NewLine);
        }

        public void Log(int i_nTraceLevel, string i_sFormat, params object[] i_oParams)
        {
            if (i_nTraceLevel > m_nMaxTraceLevel)
                return;

            string sText = i_sFormat;

            try
            {
                if (i_oParams != null && i_oParams.Length > 0)
                    sText = string.Format(i_sFormat, i_oParams);
            }
            catch (FormatException)
            {
                sText = i_sFormat + ": " + string.Join(", ", i_oParams);
            }

            Log(i_nTraceLevel, sText);
        }

        /// <summary>
        /// The text is written verbatim (it may carry braces).
        /// </summary>
        public void Log(int i_nTraceLevel, string i_sText)
        {
            if (i_nTraceLevel <= m_nMaxTraceLevel)
                WriteLine(DateTime.Now.ToString(CDefs_Framework.def_sTimeFormat) + " [" + i_nTraceLevel + "] " + i_sText);
        }

        public void Dispose()
        {
            // No file is held open.
        }
        #endregion

        #region Private
        private readonly string m_sLogName;
        private readonly int m_nMaxTraceLevel;
        #endregion
    }
}

namespace Telviro.Common.Base.Core
{
    /// <summary>
    /// Log core of the application: one line per entry into the default log file. Entries above
    /// the maximum level ("low" = errors and warnings, "medium" adds medium, "high" everything) are
    /// dropped.
    /// </summary>
    internal class CApplicationLogCore : IApplicationLogCore
    {
        public CApplicationLogCore(string i_sLogLevel)
        {
            switch ((i_sLogLevel ?? "").ToLowerInvariant())
            {
                case "medium":
                    m_nMaxLevel = CApplicationLog.def_nLevel_Medium;
                    break;
                case "high":
                    m_nMaxLevel = int.MaxValue;
                    break;
                default:
                    m_nMaxLevel = CApplicationLog.def_nLevel_Warning;
                    break;
            }
        }

        public void Write(int i_nLevel, string i_sApplication, string i_sModule, string i_sText)
        {
            if (i_nLevel > m_nMaxLevel)
                return;

            string sLevel = (i_nLevel == CApplicationLog.def_nLevel_Error) ? "ERROR" : (i_nLevel == CApplicationLog.def_nLevel_Warning) ? "WARNING" : "INFO";

            CFileDump.Append(CTraceWriter.p_sDefaultLogFile, DateTime.Now.ToString(CDefs_Framework.def_sTimeFormat) + " " + sLevel + " " +
                i_sApplication + "/" + i_sModule + " " + i_sText + Environment.NewLine);
        }

        private readonly int m_nMaxLevel;
    }
}

namespace Telviro.Common.Utils.FileDump
{
    /// <summary>
    /// Serialised appends to text files (UTF-8); the folder is created on demand, failures are
    /// swallowed (the program may run from read-only media).
    /// </summary>
    internal static class CFileDump
    {
        public static void Append(string i_sFile, string i_sText)
        {
            try
            {
                lock (sm_oLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(i_sFile));
                    File.AppendAllText(i_sFile, i_sText, sm_oEncoding);
                }
            }
            catch (Exception)
            {
            }
        }

        public static void Truncate(string i_sFile)
        {
            try
            {
                lock (sm_oLock)
                {
                    if (File.Exists(i_sFile))
                        File.WriteAllText(i_sFile, "", sm_oEncoding);
                }
            }
            catch (Exception)
            {
            }
        }

        private static readonly object sm_oLock = new object();
        private static readonly Encoding sm_oEncoding = new UTF8Encoding(false);
    }
}
