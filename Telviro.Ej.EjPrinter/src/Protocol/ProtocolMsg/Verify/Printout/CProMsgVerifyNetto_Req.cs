/*
 * Checks a net amount. The property name is looked up from the VAT rate, so each rate gets its own
 * property.
 */
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout {
    public class CProMsgVerifyNetto_Req : CProMsgBaseVerify_Decimal_Req {
        public CProMsgVerifyNetto_Req(decimal i_dNettoValue, CDefs_EjCommon.EVatRate i_eVatRate) : base(CDefs_Protocol.CPrintoutProperty.GetNettoProperty(i_eVatRate), i_dNettoValue) {
        }

        public decimal p_dNettoValue {
            get { return p_dValue; }
        }
    }
}
