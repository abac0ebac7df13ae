/*
 * Base for checksum verification requests: stores the hash text and writes the content as the
 * subclass's extra bytes followed by the hash. The SHA type string given by the subclass is passed
 * to the verify base as its message code.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Checksum
{
    using EjViewer = Ej.EjViewerCommon.Defs_EjCommon;
    using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

    public abstract class CProMsgBaseVerifyChecksum_Req
        : CProMsgBaseVerify_Req
    {
        #region private data

        private readonly string m_sSHA;

        #endregion

        #region ctor

        protected CProMsgBaseVerifyChecksum_Req(string i_sSHAType, string i_sSHA) : base(i_sSHAType)
        {
            this.m_sSHA = i_sSHA;
        }

        #endregion

        #region public interface

        public string p_sSHA
        {
            get { return m_sSHA; }
        }

        #endregion

        #region CProMsgBaseVerify_Req abstract implementation

        protected abstract void ComposeFrame_Additional();

        /// <summary>
        /// Order matters: subclass bytes precede the hash, so for CProMsgVerifyChecksum_Req the
        /// content is LF, DES_SHA, LF, then the SHA.
        /// </summary>
        protected override void ComposeFrame_Content()
        {
            ComposeFrame_Additional();
            AddNextBytes(m_sSHA);
        }
        #endregion

    }
}
