/*
 * Check request for the gross printout total, sending the Brutto property name with the amount
 * formatted by the decimal base.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifyBrutto_Req
        : CProMsgBaseVerify_Decimal_Req
    {
        public CProMsgVerifyBrutto_Req(decimal i_dBruttoValue)
            : base(CDefs_Protocol.CPrintoutProperty.def_sBrutto, i_dBruttoValue)
        {
        }

        public decimal p_dBruttoValue
        {
            get {return p_dValue;}
        }
    }
}
