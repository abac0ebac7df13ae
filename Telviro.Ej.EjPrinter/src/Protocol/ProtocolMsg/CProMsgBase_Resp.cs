/*
 * Base for incoming responses. The constructor keeps the caller's byte list and at once runs the
 * subclass's validation. The result becomes p_bResponseOK, which the request checks before it
 * accepts the response. Helpers decode byte ranges as ASCII for subclasses.
 */
using System.Text;
using Telviro.Ej.EjPrinter.Protocol.Utils;
using Telviro.Common.Base.CoreUtils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    //-----------------------------------------------------------------------------
    //--------Response base for all messages -----------
    public abstract class CProMsgBase_Resp : CProMsgBase
    {
        #region Static members 

        #endregion

        #region members 

        private readonly CProtocolBytesList m_lstBytes = new CProtocolBytesList();

        private bool m_bResponseOK;
        #endregion

        #region Constructor 

        protected CProMsgBase_Resp(string i_sMessageCode, CProtocolBytesList i_lstBytes)
            : base(i_sMessageCode)
        {
            CBrinemexAssert.IsNotNull(i_lstBytes);

            // Keeps the caller's list itself, which replaces the empty list from the field
            // initializer.
            m_lstBytes = i_lstBytes;
            // A virtual call from the constructor, so subclass fields set in constructor bodies
            // are not yet assigned when validation runs.
            m_bResponseOK = CTor_ValidateAndInit(i_lstBytes);
        }
        #endregion

        #region Abstract methods 

        protected abstract bool CTor_ValidateAndInit(CProtocolBytesList i_lstBytes);

        #endregion

        #region Properties 

        public override CProtocolBytesList p_lstBytes
        {
            get { return m_lstBytes; }
        }

        public bool p_bResponseOK
        {
            get { return m_bResponseOK; }
        }
        #endregion

        #region Protected methods 

        protected string GetString(CProtocolBytesList i_lstBytes, int i_nStartPos, int i_nCount)
        {
            if (i_lstBytes == null)
                return null;

            // Encoding.ASCII turns bytes above 0x7F into '?'.
            return Encoding.ASCII.GetString(i_lstBytes.ToArray(), i_nStartPos, i_nCount);
        }

        protected string GetString(CProtocolBytesList i_lstBytes, int i_nStartPos)
        {
            if (i_lstBytes == null)
                return null;

            // Leaves out the final byte. With 10 bytes and start 4 it decodes indices 4 to 8,
            // which is 5 characters.
            return Encoding.ASCII.GetString(i_lstBytes.ToArray(), i_nStartPos, i_lstBytes.Count - i_nStartPos - 1);
        }

        protected string GetString(CProtocolBytesList i_lstBytes)
        {
            if (i_lstBytes == null)
                return null;

            return Encoding.ASCII.GetString(i_lstBytes.ToArray());
        }

        #endregion
    }
}
