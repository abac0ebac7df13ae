/*
 * Verifies a serial number by sending the given text unchanged as the parameter value.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifySerialNr_Req : CProMsgBaseVerifyPrintoutProperty_Req
    {
        #region Member variables
        private readonly string m_sSerial;
        #endregion

        #region CTor

        public CProMsgVerifySerialNr_Req(string i_sSerial) : base("SerialNr")
        {
            m_sSerial = i_sSerial;
        }
        #endregion

        #region Properties
        
        public string p_sSerial
        {
            get { return m_sSerial; }
        } 
        #endregion
        
        protected override void ComposeFrame_AddParamValues()
        {
            // Encoded in code page 1250 by the helper; a null serial makes the encoding call
            // throw.
            AddNextBytes(m_sSerial);
        }
    }
}
