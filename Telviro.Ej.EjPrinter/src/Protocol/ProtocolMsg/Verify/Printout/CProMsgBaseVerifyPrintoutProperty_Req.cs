/*
 * Builds verify requests that all share message code "b" and differ by a property name written
 * first in the content, with each subclass adding its own values; the printer's answer becomes a
 * status response.
 */
using Telviro.Common.Base.CoreUtils;
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public abstract class CProMsgBaseVerifyPrintoutProperty_Req : CProMsgBaseVerify_Req
    {
        #region Member variables
        private readonly string m_sPropertyName;
        #endregion

        #region CTor

        /// <summary>
        /// Passing "b" to the base fixes the message code for every property, so only the name set
        /// here tells the requests apart.
        /// </summary>
        protected CProMsgBaseVerifyPrintoutProperty_Req(string i_sPropertyName) : 
            base("b")
        {
            m_sPropertyName = i_sPropertyName;
        }

        #endregion
        
        #region Properties

        public string p_sPropertyName
        {
            get { return m_sPropertyName; }
        }
        #endregion

        #region Composing methods - in specific sequence 

        /// <summary>
        /// Property name, a line feed, then the value: "SerialNr" LF serial, or "Date" LF
        /// dd-MM-yyyy.
        /// </summary>
        protected override void ComposeFrame_Content()
        {
            AddNextBytes(m_sPropertyName);
            AddNextByte(CDefs_Protocol.def_btLF);  // LF
            ComposeFrame_AddParamValues();
        }
        #endregion

        #region Protected abstract

        protected abstract void ComposeFrame_AddParamValues(); 

        #endregion
        protected override CProMsgBase_Resp CreateResponseInternal(CProtocolBytesList i_lstResponseBytes)
        {
            // The status response takes this request's message code, so it is also "b" whatever
            // the property.
            return new CProMsgBaseStatus_Resp(p_sMessageCode, i_lstResponseBytes);
        }
    }
}
