/*
 * Request that ends a printout verification with the "c" code and no content; it has no response
 * type, so asking it to create one throws NotSupportedException.
 */
using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifyEnd_Req : CProMsgBaseVerify_Req
    {
        public CProMsgVerifyEnd_Req()
            : base(CDefs_Protocol.def_sVerifyEnd)
        {
        }

        protected override void ComposeFrame_Content()
        {
            // do nothing
        }

        protected override CProMsgBase_Resp CreateResponseInternal(UtilsAlias::CProtocolBytesList i_lstResponseBytes)
        {
            throw new System.NotSupportedException();
        }
    }
}
