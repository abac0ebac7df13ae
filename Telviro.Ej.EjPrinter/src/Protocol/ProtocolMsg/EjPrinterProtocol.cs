/*
 * Holds request messages and the byte-list type that carries response frames. Property requests
 * all use message code "Lc" and put only the property name into the frame content.
 * CProMsgModel_Req pairs the "software.product" query with CProMsgModel_Resp through
 * CreateResponseInternal. The verify requests name a printout property and the value to check.
 * CProtocolBytesList gives several text views of raw bytes.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg {
    public  abstract class CProMsgBaseGetProperty_Req : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.CProMsgBaseNormal_Req {
        private readonly string m_sProperty;

        /// <summary>
        /// The property name must not be empty, because it is the whole content of the frame.
        /// </summary>
        protected CProMsgBaseGetProperty_Req(string i_sProperty) : base("Lc", true) {
            Telviro.Common.Base.CoreUtils.CBrinemexAssert.StringNotEmpty(i_sProperty);
            m_sProperty = i_sProperty;
        }

        public string p_sProperty {
            get { return m_sProperty; }
        }

        protected override void ComposeFrame_Content() {
            AddNextBytes(m_sProperty);
        }
    }

    public class CProMsgModel_Req : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.CProMsgBaseGetProperty_Req {
        public CProMsgModel_Req() : base("software.product") {
        }

        /// <summary>
        /// The request builds its own typed response, so callers get a parsed model without knowing
        /// the reply format.
        /// </summary>
        protected override Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.CProMsgBase_Resp CreateResponseInternal(Telviro.Ej.EjPrinter.Protocol.Utils.CProtocolBytesList i_lstResponseBytes) {
            return new CProMsgModel_Resp(i_lstResponseBytes);
        }
    }
}
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout {
    /// <summary>
    /// Receipt-number check. Formatting of the number is left to the int base class.
    /// </summary>
    public class CProMsgVerifyRcptNr_Req : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout.CProMsgBaseVerify_Int_Req {
        public CProMsgVerifyRcptNr_Req(int i_nRcptNr) : base("RcptNr", i_nRcptNr) {
        }

        public int p_nRcptNr {
            get { return p_nValue; }
        }
    }

    /// <summary>
    /// VAT value check under the fixed property name "Vat".
    /// </summary>
    public class CProMsgVerifyVat_Req : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout.CProMsgBaseVerify_Decimal_Req {
        public CProMsgVerifyVat_Req(decimal i_dVatValue) : base("Vat", i_dVatValue) {
        }

        public decimal p_dVatValue {
            get { return p_dValue; }
        }
    }

    public class CProMsgVerifyTime_Req : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout.CProMsgBaseVerifyPrintoutProperty_Req {
        private readonly System.DateTime m_tmTime;

        public CProMsgVerifyTime_Req(System.DateTime i_tmTime) : base("Time") {
            m_tmTime = i_tmTime;
        }

        public System.DateTime p_tmTime {
            get { return m_tmTime; }
        }

        protected override void ComposeFrame_AddParamValues() {
            // Only hours and minutes are sent, so seconds and the date of m_tmTime never reach the
            // printer.
            string sTime = m_tmTime.ToString("HH:mm");
            AddNextBytes(sTime);
        }
    }
}
namespace Telviro.Ej.EjPrinter.Protocol.Utils {
    public class CProtocolBytesList : System.Collections.Generic.List<byte> {
        public CProtocolBytesList() {
        }

        public CProtocolBytesList(System.Collections.Generic.IEnumerable<byte> i_eCollection) : base(i_eCollection) {
        }

        /// <summary>
        /// Each byte is appended as decimal digits with no separator. Bytes {1, 23} and {12, 3}
        /// both give "123", so this text cannot be parsed back into bytes.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(Count);
            foreach (byte bt in this) {
                sb.Append(bt);
            }
            return sb.ToString();
        }

        public string ToString(string i_sFormat) {
            return Telviro.Ej.EjViewerCommon.CEjCommonUtils.BytesToString(this, i_sFormat, true);
        }

        public string ToCharString() {
            return Telviro.Ej.EjViewerCommon.CEjCommonUtils.BytesToCharString(this);
        }

        public string ToHexString() {
            return Telviro.Ej.EjViewerCommon.CEjCommonUtils.BytesToHexString(this, true);
        }

        /// <summary>
        /// Shortcut for an empty frame, e.g. no reply bytes received.
        /// </summary>
        public bool p_bIsEmpty {
            get { return Count == 0; }
        }
    }
}
