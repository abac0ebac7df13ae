/*
 * Wraps a request between a start mark, ESC then MFB, and an end mark, ESC then MFE, leaving the
 * content and the wait-for-response flag to subclasses.
 */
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
            AddNextByte(CDefs_Protocol.def_btESC);  // ESC
            AddNextByte(CDefs_Protocol.def_btMFB);
        }

        protected override void ComposeFrame_EndFrame()
        {
            // Only the second byte, MFE rather than MFB, tells the end mark from the start mark.
            AddNextByte(CDefs_Protocol.def_btESC);  // ESC
            AddNextByte(CDefs_Protocol.def_btMFE);
        }

        #endregion
    }
}
