/*
 * Writes a trace log that opens with a banner and launch timestamp, then forwards each message to
 * the base trace. Before forwarding, the message is treated as a resource key and replaced by its
 * resource text when a resource manager is present and the lookup yields a non-empty string;
 * otherwise the raw message is logged.
 */
using System;





using Telviro.Common.Base.Utils;



namespace Telviro.Ej.EjPrinter
{
    public class CDevLog : CDevelopTrace
    {
        #region Constants

        private const string    def_sBannerLine = "========================================\n";
        private const string    def_sSep = "----------------------------------------\n";
        /// <summary>
        /// Milliseconds follow a colon rather than a dot.
        /// </summary>
        private const string    def_sDateTimeFormat = @"yyyy-MM-dd HH:mm:ss:fff";

        #endregion

        #region Fields

        /// <summary>
        /// May be null, in which case messages are logged exactly as given.
        /// </summary>
        private readonly CResourceManagerEx		m_oResorceManager;

        #endregion


        #region Constructors

        public CDevLog(string i_sLogName, bool i_bAppendLog, int i_nBufferSize, int i_nMaxTraceLevel, CResourceManagerEx i_oResorceManager)
            : base(i_sLogName, i_bAppendLog, i_nBufferSize, i_nMaxTraceLevel)
        {
            m_oResorceManager = i_oResorceManager;
            // The header is written in the constructor, so it is logged once per instance, ahead
            // of any Log call.
            Write(def_sBannerLine);
            Write("LAUNCHED AT : ");
            WriteLine(DateTime.Now.ToString(def_sDateTimeFormat));
            Write(def_sSep);
        }

        #endregion


        #region Methods

        #region Public Methods

        public void Log(int i_nTraceLevel, string i_sMessage, params object[] i_oParams)
        {
	        // The key is resolved first, so the resolved text is what gets passed with the
	        // parameters to the base Log.
	        string sMessageText = GetMessageText(i_sMessage);
	        base.Log(i_nTraceLevel, sMessageText, i_oParams);
        }

        public void Log(int i_nTraceLevel, string i_sMessage)
        {
	        string sMessageText = GetMessageText(i_sMessage);
	        base.Log(i_nTraceLevel, sMessageText);
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Returns the input unchanged when there is no manager, or when the lookup gives null or
        /// empty; for example, a key with no matching resource is logged as the key itself.
        /// </summary>
        private string GetMessageText(string i_sMessage)
        {
	        string sMessage = i_sMessage;

	        if (null != m_oResorceManager)
	        {
		        sMessage = m_oResorceManager.GetResourceString(i_sMessage);
		        if (string.IsNullOrEmpty(sMessage))
			        return i_sMessage;
	        }
	        return sMessage;
        }

        #endregion
        #endregion
    }
}
