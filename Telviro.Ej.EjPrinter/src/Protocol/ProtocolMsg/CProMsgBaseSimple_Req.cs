/*
 * Base for requests without parameters: the frame start step writes only the escape byte, and the
 * content and end steps write nothing.
 */
using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    public abstract class CProMsgBaseSimple_Req : CProMsgBase_Req
    {
        protected CProMsgBaseSimple_Req(string i_sMessageCode, bool i_bWaitForResponse)
            : base(i_sMessageCode, i_bWaitForResponse)
        {
        }

        protected override void ComposeFrame_StartFrame()
        {
            AddNextByte(CDefs_Protocol.def_btESC);
        }

        protected override void ComposeFrame_Content()
        {
        }

        protected override void ComposeFrame_EndFrame()
        {
        }
    }
}
