/*
 * Checks the printout number under property "PrnoutNr".
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout {
    public class CProMsgVerifyPrintoutNr_Req : CProMsgBaseVerify_Int_Req {
        public CProMsgVerifyPrintoutNr_Req(int i_nPrintoutNr) : base("PrnoutNr", i_nPrintoutNr) {
        }

        public int p_nPrintoutNr {
            get { return p_nValue; }
        }
    }
}
