/*
 * Protocol exception whose message is a resource key resolved through a shared resource manager
 * and then formatted with the given arguments; one overload also wraps an inner exception.
 */
namespace Telviro.Ej.EjPrinter.Protocol.Utils
{
    public class CProtocolException
        : System.Exception
    {
        /// <summary>
        /// Static, so every exception instance shares one resource manager.
        /// </summary>
        private static readonly CResourceManager_EjPrinter m_oResourceManager = new CResourceManager_EjPrinter();

        /// <summary>
        /// string.Format throws FormatException if the resource text has a placeholder beyond the
        /// arguments given.
        /// </summary>
        public CProtocolException(System.Exception i_oInnerException, string i_sMessage, params object[] i_oParams)
            : base(string.Format(m_oResourceManager.GetResourceString(i_sMessage), i_oParams), i_oInnerException)
        {
        }

        public CProtocolException(string i_sMessage, params object[] i_oParams)
            : base(string.Format(m_oResourceManager.GetResourceString(i_sMessage), i_oParams))
        {
        }
    }
}
