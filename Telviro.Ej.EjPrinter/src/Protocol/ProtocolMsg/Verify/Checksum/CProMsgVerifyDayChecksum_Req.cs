/*
 * Asks the printer to verify the checksum for one day, under message code "s". The base class
 * carries the hash string. The day number and a line feed are appended afterwards, and the reply
 * is a single status byte.
 */
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Checksum {
    public class CProMsgVerifyDayChecksum_Req : CProMsgBaseVerifyChecksum_Req {
        private readonly int m_nDayNumber;

        public CProMsgVerifyDayChecksum_Req(int i_nDayNumber, string i_sSHA) : base("s", i_sSHA) {
            m_nDayNumber = i_nDayNumber;
        }

        /// <summary>
        /// The line feed ends the day number, so the printer can tell where it stops.
        /// </summary>
        protected override void ComposeFrame_Additional() {
            AddNextBytes(m_nDayNumber);
            AddNextByte(CDefs_Protocol.def_btLF);
        }

        /// <summary>
        /// The status is read with ACK/NAK rules; p_bSuccess says whether the day matched.
        /// </summary>
        protected override CProMsgBase_Resp CreateResponseInternal(CProtocolBytesList i_lstResponseBytes) {
            return new CProMsgBaseStatus_Resp(p_sMessageCode, i_lstResponseBytes);
        }
    }
}
