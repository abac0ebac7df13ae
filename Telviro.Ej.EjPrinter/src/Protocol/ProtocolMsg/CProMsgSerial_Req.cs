/*
 * A request with code "LP" that waits for a reply and has no content. Each received chunk is
 * parsed as a CProMsgSerial_Resp, and the inherited methods supply the start and end frame bytes.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    //-----------------------------------------------------------------------------
    //---------Identification Messages------------

    //----------Write Request Messages-----------
    //0x1B 0xB0 'L' 'P' 0x1B 0xB3
    public class CProMsgSerial_Req : CProMsgBaseNormal_Req
    {
        #region CTor

        public CProMsgSerial_Req()
            : base("LP", true)
        {
        }
        #endregion

        protected override void ComposeFrame_Content()
        {
            // It's empty
        }

        protected override CProMsgBase_Resp CreateResponseInternal(Utils.CProtocolBytesList i_lstResponseBytes)
        {
            return new CProMsgSerial_Resp(i_lstResponseBytes);
        }
    }
}
