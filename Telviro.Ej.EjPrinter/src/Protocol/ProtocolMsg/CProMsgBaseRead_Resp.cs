/*
 * Parses read-style response frames. The header is ESC, the def_btr byte, and a two-byte
 * big-endian data length, followed by the data. Validation runs from the base response
 * constructor. It fails, which leaves the response unaccepted, until the list holds at least
 * header plus data length bytes. Only then are subclasses asked to parse the data section.
 */
using System;
using Telviro.Ej.EjPrinter.Protocol.Utils;
using Telviro.Common.Base.CoreUtils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    public abstract class CProMsgBaseRead_Resp : CProMsgBase_Resp
    {
        #region Constants

        /// <summary>
        /// Header bytes: ESC, def_btr, length MSB, length LSB.
        /// </summary>
        protected const int def_nHeaderLenth = 4;

        #endregion

        #region Member variables

        private byte m_btMSB;
        private byte m_btLSB; 

        #endregion

        #region CTor

        protected CProMsgBaseRead_Resp(string i_sMessageCode, CProtocolBytesList i_lstBytes) : 
            base(i_sMessageCode, i_lstBytes)
        {
        } 

        #endregion

        #region Properties

        protected byte p_btMSB
        {
            get { return m_btMSB; }
        }

        protected byte p_btLSB
        {
            get { return m_btLSB; }
        } 

        #endregion

        #region Protected virtual methods

        /// <summary>
        /// Decodes exactly the data section after the header as ASCII. It is valid only once the
        /// header has been parsed.
        /// </summary>
        protected string GetData_String()
        {
            return GetString(p_lstBytes, def_nHeaderLenth, p_nDataLength);
        }
        #endregion

        #region Private methods

        protected int p_nDataLength
        {
            get
            {
                // The length is big-endian. For example, MSB 0x01 and LSB 0x2C give 256 + 44 = 300
                // data bytes.
                return m_btMSB * 256 + m_btLSB;
            }
        }

        protected override bool CTor_ValidateAndInit(CProtocolBytesList i_lstBytes)
        {
            // i_lstBytes is never null, because it is null-checked in base class CProMsgBase_Resp.
            if (i_lstBytes == null || i_lstBytes.Count < def_nHeaderLenth)
                return false;

            if (i_lstBytes[0] != CDefs_Protocol.def_btESC)
                return false;
            if (i_lstBytes[1] != CDefs_Protocol.def_btr)
                return false;

            m_btMSB = i_lstBytes[2];
            m_btLSB = i_lstBytes[3];

            // Bytes beyond header plus data are allowed; only a shortfall fails, which makes the
            // serial port wait for more data.
            if (i_lstBytes.Count < def_nHeaderLenth + p_nDataLength)
            {
                return false;
            }
            return CTor_ValidateAndInit_ReadResponse(i_lstBytes);
        }
        #endregion

        /// <summary>
        /// Runs during base-class construction, so a subclass constructor body has not run yet when
        /// this is called.
        /// </summary>
        protected abstract bool CTor_ValidateAndInit_ReadResponse(CProtocolBytesList i_lstBytes);
    }
}
