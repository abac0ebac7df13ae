namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify
{
    /// <summary>
    /// Verify requests use the code "l" plus the subtype id and always wait for a reply.
    /// </summary>
    public abstract class CProMsgBaseVerify_Req : CProMsgBaseNormal_Req
    {
        #region CTor
        protected CProMsgBaseVerify_Req(string i_sAdditionalMsgId)
            : base("l" + i_sAdditionalMsgId, true)
        {
        }
        #endregion
    }
}
