/*
 * Holds the settings for one serial port connection as plain get/set properties with no
 * validation, and turns them into text through CDefs_EjCommon.GetPortConfig. Defaults are 9600
 * baud, 8 data bits, two stop bits and RTS handshaking, with both timeouts at 4000. The port name
 * starts as null and parity starts as Parity.None, the enum's zero value.
 */
using System.IO.Ports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CSerialPortConfig
    {
        private int m_nBaudRate = 9600;
        private int m_nDataBits = 8;
        private StopBits m_eStopBits = StopBits.Two;
        private Handshake m_eHandshake = Handshake.RequestToSend;
        private int m_nWriteTimeout = 4000;
        private int m_nReadTimeout = 4000;

        public string p_sPortName 
        {
            get { return m_sPortName; }
            set { m_sPortName = value; }
        }

        public int p_nBaudRate
        {
            get { return m_nBaudRate; }
            set { m_nBaudRate = value; }
        }

        public int p_nDataBits
        {
            get { return m_nDataBits; }
            set { m_nDataBits = value; }
        }

        public System.IO.Ports.StopBits p_eStopBits
        {
            get { return m_eStopBits; }
            set { m_eStopBits = value; }
        }

        public System.IO.Ports.Parity p_eParity
        {
            get { return m_eParity; }
            set { m_eParity = value; }
        }

        public System.IO.Ports.Handshake p_eHandshake
        {
            get { return m_eHandshake; }
            set { m_eHandshake = value; }
        }

        public int p_nWriteTimeout
        {
            get { return m_nWriteTimeout; }
            set { m_nWriteTimeout = value; }
        }

        public int p_nReadTimeout
        {
            get { return m_nReadTimeout; }
            set { m_nReadTimeout = value; }
        }

        /// <summary>
        /// Passes every field, including a null port name when none was set, so the output is
        /// whatever GetPortConfig makes of these values.
        /// </summary>
        public override string ToString()
        {
            return CDefs_EjCommon.GetPortConfig(m_sPortName, m_nBaudRate, m_eParity, m_nDataBits, m_eStopBits,
                                                m_eHandshake, m_nWriteTimeout, m_nReadTimeout); 
        }

        private string m_sPortName;
        private Parity m_eParity;
    }
}
