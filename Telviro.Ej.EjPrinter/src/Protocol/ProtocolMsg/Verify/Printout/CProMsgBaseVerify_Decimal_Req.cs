/*
 * Base for printout property checks that carry a decimal value, written as text with a comma as
 * the decimal separator whatever the current culture.
 */
using System.Globalization;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public abstract class CProMsgBaseVerify_Decimal_Req
        : CProMsgBaseVerifyPrintoutProperty_Req
    {
        private readonly decimal m_dValue;

        public CProMsgBaseVerify_Decimal_Req(string i_sPropertyName, decimal i_dValue)
            : base(i_sPropertyName)
        {
            m_dValue = i_dValue;
        }

        protected decimal p_dValue { get { return m_dValue; } }

        protected override void ComposeFrame_AddParamValues()
        {
            // string.Format uses the current culture, so 12.5m becomes "12.5" under en-US and
            // "12,5" under de-DE; the replace below turns both into "12,5".
            string sValue = string.Format("{0}", m_dValue);
            sValue = sValue.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ",");


            AddNextBytes(sValue);
        }
    }
}
