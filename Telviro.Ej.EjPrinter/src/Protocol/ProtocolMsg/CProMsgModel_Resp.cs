/*
 * Reads the printer's model from the reply to a "software.product" property query. The model is
 * the second line of the property text; any further lines are ignored.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg {
    public class CProMsgModel_Resp : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.CProMsgBaseGetProperty_Resp {
        private string m_sModel;

        public CProMsgModel_Resp(Telviro.Ej.EjPrinter.Protocol.Utils.CProtocolBytesList i_lstBytes) : base("software.product", i_lstBytes) {
        }

        public string p_sModel {
            get { return m_sModel; }
        }

        /// <summary>
        /// For example, "x\nABC" gives model "ABC". One line, or an empty second line, makes the
        /// reply invalid.
        /// </summary>
        protected override bool CTor_ValidateAndInit_ReadPropertyData() {
            string[] arrLines = p_sPropertyData.Split('\n');
            if (arrLines.Length < 2) {
                return false;
            }
            m_sModel = arrLines[1];
            return !string.IsNullOrEmpty(m_sModel);
        }
    }
}
