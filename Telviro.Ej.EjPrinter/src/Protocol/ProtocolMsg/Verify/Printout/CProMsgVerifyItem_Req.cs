/*
 * Checks one printed item line under property "Item". It sends the VAT rate, then the article name
 * converted from its text form to bytes.
 */
using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout {
    public class CProMsgVerifyItem_Req : CProMsgBaseVerifyPrintoutProperty_Req {
        private readonly string m_sArticleName;
        private readonly CDefs_EjCommon.EVatRate m_eVatRate;

        public CProMsgVerifyItem_Req(string i_sArticleName, CDefs_EjCommon.EVatRate i_eVatRate) : base("Item") {
            m_sArticleName = i_sArticleName;
            m_eVatRate = i_eVatRate;
        }

        public string p_sArticleName {
            get { return m_sArticleName; }
        }
        public CDefs_EjCommon.EVatRate p_eVatRate {
            get { return m_eVatRate; }
        }

        /// <summary>
        /// The VAT rate goes first, as a two-byte value. The name bytes follow, so this order must
        /// match what the printer expects.
        /// </summary>
        protected override void ComposeFrame_AddParamValues() {
            AddNextBytes((ushort)m_eVatRate);
            byte[] arrNameBytes = CEjCommonUtils.ASCII64ToBIN(m_sArticleName);
            AddNextBytes(arrNameBytes);
        }
    }
}
