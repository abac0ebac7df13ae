/*
 * Request that starts a printout verification: the message code is "az" for a day report and "ar"
 * otherwise, the content is the sign text, and the printer's reply is parsed as a status response
 * under that code.
 */
using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifyStart_Req : CProMsgBaseVerify_Req
    {
        private readonly string m_sSign;

        public CProMsgVerifyStart_Req(bool i_bIsDayReport, string i_sSign)
            : base(
                i_bIsDayReport
                    ? CDefs_Protocol.def_sDayReportVerifyStart
                    : CDefs_Protocol.def_sRcpt_InvVerifyStart
            )
        {
            m_sSign = i_sSign;
        }

        protected override void ComposeFrame_Content()
        {
            // The sign is written as given, with no separator around it.
            AddNextBytes(m_sSign);
        }

        protected override CProMsgBase_Resp CreateResponseInternal(UtilsAlias::CProtocolBytesList i_lstResponseBytes)
        {
            return new CProMsgBaseStatus_Resp(this.p_sMessageCode, i_lstResponseBytes);
        }
    }
}
