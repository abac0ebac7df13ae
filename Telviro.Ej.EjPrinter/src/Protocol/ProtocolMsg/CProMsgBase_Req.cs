/*
 * Base for outgoing requests. ComposeFrame builds the frame bytes in a fixed order: subclass start
 * frame, message code, subclass content, subclass end frame. The serial port sends those bytes. As
 * reply bytes arrive, the port calls CreateResponse, which builds the subclass response and keeps
 * it only if it validated. The stored response is what Read returns. Helper methods append raw
 * bytes, text in code page 1250, or integers as decimal text.
 */
using System.Collections.Generic;
using System.Text;
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    //-----------------------------------------------------------------------------
    //--------Request base for all messages -----------
    public abstract class CProMsgBase_Req : CProMsgBase
    {
        #region Static members

        #endregion

        #region members 

        private readonly CProtocolBytesList m_lstBytes = new CProtocolBytesList();
        /// <summary>
        /// Tells the serial port whether this request expects a reply; Write drops a previous
        /// request that did not.
        /// </summary>
        private readonly bool m_bWaitForResponse;
        private CProMsgBase_Resp m_oResponseMsg;
        #endregion

        #region Constructor 

        protected CProMsgBase_Req(string i_sMessageCode, bool i_bWaitForResponse)
            : base(i_sMessageCode)
        {
            m_bWaitForResponse = i_bWaitForResponse;
        }

        #endregion

        #region Abstract methods 

        // Composing methods - in specific sequence

        protected abstract void ComposeFrame_Content();

        protected abstract void ComposeFrame_StartFrame();

        protected abstract void ComposeFrame_EndFrame();

        #endregion

        #region Properties

        public override CProtocolBytesList p_lstBytes
        {
            get { return m_lstBytes; }
        }

        public void ComposeFrame()
        {
            // Clearing first makes repeated calls rebuild the frame rather than append a second
            // copy.
            m_lstBytes.Clear();

            ComposeFrame_StartFrame();

            AddNextBytes(p_sMessageCode);

            ComposeFrame_Content();

            ComposeFrame_EndFrame();
        }

        public bool p_bWaitForResponse
        {
            get { return m_bWaitForResponse; }
        }

        public CProMsgBase_Resp p_oResponseMsg
        {
            get { return m_oResponseMsg; }
        }

        /// <summary>
        /// Returns true once a valid response has been stored, either by this call or by an earlier
        /// one, since the stored response is never cleared. An invalid parse leaves any earlier
        /// response in place.
        /// </summary>
        public bool CreateResponse(CProtocolBytesList i_lstResponseBytes)
        {
            CProMsgBase_Resp oResponseMsg = CreateResponseInternal(i_lstResponseBytes);

            if (oResponseMsg != null && oResponseMsg.p_bResponseOK)
            {
                m_oResponseMsg = oResponseMsg;
            }

            return m_oResponseMsg != null;
        }

        protected abstract CProMsgBase_Resp CreateResponseInternal(CProtocolBytesList i_lstResponseBytes);
        #endregion

        #region Protected methods 

        protected void AddNextByte(byte i_btNextByte)
        {
            m_lstBytes.Add(i_btNextByte);
        }

        protected void AddNextBytes(IEnumerable<byte> i_btCollection)
        {
            if (i_btCollection == null)
                return;

            m_lstBytes.AddRange(i_btCollection);
        }

        protected void AddNextBytes(string i_sInput)
        {
            // Code page 1250 is a single-byte encoding, so each character gives one byte. A null
            // string makes GetBytes throw.
            byte[] btValue = Encoding.GetEncoding(1250).GetBytes(i_sInput); 

            AddNextBytes(btValue);
        }

        protected void AddNextBytes(int i_nInput)
        {
            // Sent as decimal text: 42 becomes the two bytes of "42".
            AddNextBytes(i_nInput.ToString());
        }

        #endregion
    }
}
