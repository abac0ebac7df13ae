/*
 * Base for printout property checks that carry an integer, written with ToString, so 42 is sent as
 * "42".
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public abstract class CProMsgBaseVerify_Int_Req
        : CProMsgBaseVerifyPrintoutProperty_Req
    {
        private readonly int m_nValue;

        protected CProMsgBaseVerify_Int_Req(string i_sPropertyName, int i_nValue)
            : base(i_sPropertyName)
        {
            m_nValue = i_nValue;
        }

        protected int p_nValue { get { return m_nValue; } }

        protected override void ComposeFrame_AddParamValues()
        {
            AddNextBytes(m_nValue.ToString());
        }
    }
}
