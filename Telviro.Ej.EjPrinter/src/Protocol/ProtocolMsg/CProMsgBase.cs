/*
 * Shared base for request and response messages. It holds the message code and formats the
 * message's bytes as hex or character text for the communication trace. Each subclass supplies the
 * bytes: requests compose them, responses receive them.
 */
using Telviro.Common.Base.CoreUtils;
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    //-----------------------------------------------------------------------------
    //--------only common functionalities---------
    public abstract class CProMsgBase
    {
        #region members 

        private readonly string m_sMessageCode;

        #endregion

        #region Properties

        /// <summary>
        /// The composed frame for requests and the received bytes for responses; the two string
        /// formatters below read from it.
        /// </summary>
        public abstract CProtocolBytesList p_lstBytes { get; } 

        #endregion
        
        protected CProMsgBase(string i_sMessageCode)
        {
            m_sMessageCode = i_sMessageCode;
        }

        public string p_sMessageCode
        {
            get { return m_sMessageCode; }
        }

        public string ToHexString()
        {
            return p_lstBytes.ToHexString();
        }

        public string ToCharString()
        {
            return p_lstBytes.ToCharString();
        }
    }
}
