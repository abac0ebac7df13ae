// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the interfaces, enums and marker types of the Telviro.Interfaces namespaces.
using System;

using Telviro.Common.Components.Messages;

namespace Telviro.Interfaces.Common.Base.Utils
{
    /// <summary>
    /// What a CResourceManagerEx does when a key is missing; every miss returns an empty string.
    /// </summary>
    public enum ENoMessageAction
    {
        NMA_NoMessage = 0,
        eWriteDebug = 1,
        ReturnEmptyResourceString = 2
    }

    /// <summary>
    /// Application-wide log sink; implementations are thread-safe and never throw.
    /// </summary>
    public interface IApplicationLogCore
    {
        void Write(int i_nLevel, string i_sApplication, string i_sModule, string i_sText);
    }
}

namespace Telviro.Interfaces.Common.Components.Messages
{
    public enum EMessageResponse
    {
        eNONE,
        eOK,
        eCANCEL,
        eYES,
        eNO,
        RETRY,
        eABORT,
        eIGNORE
    }

    public interface IMessageChannel
    {
        /// <summary>
        /// Shows the message to the user and returns the button pressed; callable from any thread.
        /// </summary>
        EMessageResponse ShowMessage(CMessage i_oMessage);
    }

    public interface IExceptionFilter
    {
        /// <summary>
        /// Logs the exception; true when it was handled.
        /// </summary>
        bool HandleException(Exception i_oException);
    }
}

namespace Telviro.Interfaces.Common.Base.Defs
{
    /// <summary>
    /// Names shared by the log writers.
    /// </summary>
    internal static class CDefs_Framework
    {
        public const string def_sLogFolder = "Log";
        public const string def_sLogExtension = ".log";
        public const string def_sTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";
    }
}

namespace Telviro.Interfaces.Security.Certificates
{
    /// <summary>
    /// Certificate of the maker's security layer; this program uses none of its members.
    /// </summary>
    public class X509Certificate
    {
    }
}
