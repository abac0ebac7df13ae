/*
 * Parses two kinds of printer reply. The "LP" reply carries a serial number and an optional write
 * time. The status reply is a single byte, which the day-checksum verify request uses as its
 * response. Each type checks its bytes in the base-class constructor hook and keeps the parsed
 * values in fields.
 */
using System;
using System.Globalization;
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg {
    public class CProMsgSerial_Resp : CProMsgBaseRead_Resp {
        private string m_sSerial;
        private DateTime? m_tmWriteTime;

        public CProMsgSerial_Resp(CProtocolBytesList i_lstBytes) : base("LP", i_lstBytes) {
        }

        public string p_sSerial {
            get { return m_sSerial; }
        }
        public DateTime? p_tmWriteTime {
            get { return m_tmWriteTime; }
        }

        protected override bool CTor_ValidateAndInit_ReadResponse(CProtocolBytesList i_lstBytes) {
            string sData = GetData_String();
            string[] arrParts = sData.Split('\n');
            // Exactly one '\n' is required, so a trailing newline (three parts) rejects the reply.
            if (arrParts.Length != 2) {
                return false;
            }
            m_sSerial = arrParts[0];
            DateTime tmWrite;
            // The pattern puts the time directly before day.month.year with no separator between
            // them. If parsing fails, p_tmWriteTime stays null but the reply is still accepted.
            // Passing null as the provider means the current culture is used.
            if (DateTime.TryParseExact(arrParts[1], "HH:mm:ssdd.MM.yyyy", null, DateTimeStyles.None, out tmWrite)) {
                m_tmWriteTime = tmWrite;
            }
            return true;
        }
    }

    public class CProMsgBaseStatus_Resp : Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.CProMsgBase_Resp {
        private byte m_btStatus;

        public CProMsgBaseStatus_Resp(string i_sMessageCode, Telviro.Ej.EjPrinter.Protocol.Utils.CProtocolBytesList i_lstBytes) : base(i_sMessageCode, i_lstBytes) {
        }

        public byte p_btStatus {
            get { return m_btStatus; }
        }
        public bool p_bSuccess {
            get { return m_btStatus == CDefs_Protocol.def_btACK; }
        }

        /// <summary>
        /// Only a one-byte reply is accepted. An empty or longer list is invalid.
        /// </summary>
        protected override bool CTor_ValidateAndInit(Telviro.Ej.EjPrinter.Protocol.Utils.CProtocolBytesList i_lstBytes) {
            if (i_lstBytes == null) {
                return false;
            }
            if (i_lstBytes.Count != 1) {
                return false;
            }
            m_btStatus = i_lstBytes[0];
            // Three byte values count as valid, but p_bSuccess is true only for ACK. Any other
            // accepted value reads as not successful.
            return m_btStatus == CDefs_Protocol.def_btACK || m_btStatus == CDefs_Protocol.def_btNAK || m_btStatus == 163;
        }
    }
}
