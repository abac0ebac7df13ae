/*
 * Request that asks the printer for its version identity under the version message code, waits for
 * a reply and parses that reply as a printer-detect response.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

    public class CProMsgPrinterDetect_Req
        : CProMsgBaseSimple_Req
    {
        public CProMsgPrinterDetect_Req()
            : base(CDefs_Protocol.CMessageType.def_sVersion, true)
        {
        }

        protected override CProMsgBase_Resp CreateResponseInternal(UtilsAlias::CProtocolBytesList i_lstResponseBytes)
        {
            return new CProMsgPrinterDetect_Resp(i_lstResponseBytes);
        }
    }
}
