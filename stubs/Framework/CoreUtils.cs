// Stand-in that replaces the maker's framework library (not available), written from its callers:
// Telviro.Common.Base.CoreUtils (exception sink, asserts, disposable base).
using System;

using Telviro.Common.Base.CoreUtils.Exceptions;
using Telviro.Common.Base.Utils;
using Telviro.Common.Utils.FileDump;
using Telviro.Interfaces.Common.Base.Defs;

namespace Telviro.Common.Base.CoreUtils
{
    /// <summary>
    /// Last-resort exception log: writes into the default trace file, works before any
    /// initialisation and never throws.
    /// </summary>
    public static class CExceptionSink
    {
        public static void LogException(Exception i_oException)
        {
            try
            {
                string sLine = DateTime.Now.ToString(CDefs_Framework.def_sTimeFormat) + " EXCEPTION " + i_oException + Environment.NewLine;

                System.Diagnostics.Debug.WriteLine(sLine);
                CFileDump.Append(CTraceWriter.p_sDefaultLogFile, sLine);
            }
            catch
            {
                // Nothing is left to report to.
            }
        }
    }

    /// <summary>
    /// Argument checks; a failed check throws.
    /// </summary>
    public static class CBrinemexAssert
    {
        public static void IsNotNull(object i_oValue)
        {
            if (i_oValue == null)
                throw new CAssertException("Value must not be null.");
        }

        public static void StringNotEmpty(string i_sValue)
        {
            if (string.IsNullOrEmpty(i_sValue))
                throw new CAssertException("String must not be empty.");
        }
    }

    public abstract class CDisposableCore : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool i_bDisposing)
        {
        }
    }
}

namespace Telviro.Common.Base.CoreUtils.Exceptions
{
    internal class CAssertException : Exception
    {
        public CAssertException(string i_sMessage)
            : base(i_sMessage)
        {
        }
    }
}
