/*
 * Check request for the printout's report number, sending the RepNr property name with the integer
 * value.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifyRepNr_Req
        : CProMsgBaseVerify_Int_Req
    {
        public CProMsgVerifyRepNr_Req(int i_nRepNr)
            : base(CDefs_Protocol.CPrintoutProperty.def_sRepNr, i_nRepNr)
        {
        }
        
        public int p_nRepNr
        {
            get {return p_nValue;}
        }
    }
}
