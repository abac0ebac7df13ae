namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    public abstract class CProMsgBaseNormal_Req : CProMsgBase_Req
    {
        #region CTor
        protected CProMsgBaseNormal_Req(string i_sMessageCode, bool i_bWaitForResponse)
            : base(i_sMessageCode, i_bWaitForResponse)
        {
        }
        #endregion

        #region Composing methods - in specific sequence
        // Composing methods - in specific sequence

        protected override void ComposeFrame_StartFrame()
        {
            AddNextByte(0x1B);  // ESC
            AddNextByte(0xB0);
        }

        protected override void ComposeFrame_EndFrame()
        {
            AddNextByte(0x1B);  // ESC
            AddNextByte(0xB3);
        }

        #endregion
    }
}
