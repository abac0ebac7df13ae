/*
 * Builds the request that asks the printer to check a hash pair. The SHA type enum, cast to a
 * character, becomes the message code, and the content sent is LF, the DES_SHA text, LF, then the
 * SHA text appended by the base. The reply is parsed as a status response under the same message
 * code.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Checksum
{
    using EjViewer = Ej.EjViewerCommon.Defs_EjCommon;
    using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

    public class CProMsgVerifyChecksum_Req
        : CProMsgBaseVerifyChecksum_Req
    {
        #region private data

        private readonly EjViewer::CDefs_EjCommon.ESHAType m_eShaType;
        private readonly string m_sDES_SHA;
        #endregion

        /// <summary>
        /// An ESHAType member whose underlying value is 49 gives the message code "1".
        /// </summary>
        public CProMsgVerifyChecksum_Req(EjViewer::CDefs_EjCommon.ESHAType i_eSHAType, string i_sDES_SHA, string i_sSHA)
            : base(((char)i_eSHAType).ToString(), i_sSHA)
        {
            this.m_eShaType = i_eSHAType;
            this.m_sDES_SHA = i_sDES_SHA;
        }

        public EjViewer::CDefs_EjCommon.ESHAType p_eShaType
        {
            get { return this.m_eShaType; }
        }

        public string p_sDES_SHA
        {
            get { return m_sDES_SHA; }
        }

        #region CProMsgBaseVerifyChecksum_Req overrides

        protected override void ComposeFrame_Additional()
        {
            AddNextByte(CDefs_Protocol.def_btLF);
            AddNextBytes(m_sDES_SHA);
            AddNextByte(CDefs_Protocol.def_btLF);
        }

        protected override CProMsgBase_Resp CreateResponseInternal(UtilsAlias::CProtocolBytesList i_lstResponseBytes)
        {
            // A null byte list yields no response object rather than a status response.
            if (i_lstResponseBytes == null)
            {
                return null;
            }

            return new CProMsgBaseStatus_Resp(this.p_sMessageCode, i_lstResponseBytes);
        }
        #endregion
    }
}
