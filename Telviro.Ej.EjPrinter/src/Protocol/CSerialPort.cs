/*
 * Runs request and response exchanges with a printer over a serial port. The caller sets the port
 * properties, calls Open, Writes a composed request and then calls Read, which polls until the
 * DataReceived handler has assembled a full response. The two sides share the pending request, the
 * byte buffer and the completion flag. Write sets the pending request. The handler, on the port's
 * event thread, appends the incoming bytes and asks that request to parse them. Read's finally
 * block clears the flag and the request and empties the input buffer before the next exchange.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Collections.Generic;
using Telviro.Common.Base.CoreUtils;
using Telviro.Ej.EjPrinter.Protocol.Utils;
using Telviro.Ej.EjPrinter.Protocol.ProtocolMsg;

namespace Telviro.Ej.EjPrinter.Protocol
{
    public sealed class CSerialPort : IDisposable
    {
        #region Communication direction enum
        private enum EComDirection
        {
            eIN,
            eOUT
        }
        #endregion

        #region Constants

        private const string def_sINDirection = "<  ";
        private const string def_sOUTDirection = ">  ";
        
        #endregion

        #region Static members 

        /// <summary>
        /// Static, so one setting covers every instance. When false, a data event marks the
        /// response complete at once and reads and parses nothing.
        /// </summary>
        public static bool AllowTelviroRSEvent = false;

        #endregion

        #region Members 

        /// <summary>
        /// Owned by this instance: Dispose closes and disposes it. The p_ properties below read and
        /// write its settings directly.
        /// </summary>
        public readonly SerialPort m_oSerialPort = new SerialPort();
        private readonly CDevLog m_oCommTrace;

        /// <summary>
        /// The request whose reply is awaited. Write sets it, Read clears it, and OnDataReceived
        /// uses it to parse the incoming bytes.
        /// </summary>
        private CProMsgBase_Req m_oCurrentRequest;
        /// <summary>
        /// Gathers the bytes of one response across several data events. It is set to null rather
        /// than cleared after a parse, because the response object keeps a reference to this same
        /// list.
        /// </summary>
        private CProtocolBytesList m_lstResponseBytes = new CProtocolBytesList();
        /// <summary>
        /// Set by the event handler and polled by Read; Read resets it in its finally block.
        /// </summary>
        private bool m_bIsResponseCompleted;
        private bool m_bDisposed = false;
        #endregion

        #region CTor

        /// <summary>
        /// Takes ownership of the log: Dispose disposes it together with the port. Hooking
        /// DataReceived here means incoming bytes go to OnDataReceived from the first Open on.
        /// </summary>
        public CSerialPort(int i_nLogLevel, CDevLog i_oDevLog)
        {
            CBrinemexAssert.IsNotNull(i_oDevLog);
            m_oCommTrace = i_oDevLog;

            m_oSerialPort.DataReceived += OnDataReceived;
        } 
        #endregion

        #region Public methods

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the first call does any work; later calls find m_bDisposed set and return.
        /// </summary>
        private void Dispose(bool i_bDisposing)
        {
            if (!m_bDisposed)
            {
                if (i_bDisposing)
                {
                    if (m_oSerialPort != null)
                    {
                        // Close comes before Dispose so that an open port is shut before its
                        // resources are released.
                        m_oSerialPort.Close();
                        m_oSerialPort.Dispose();
                    }

                    if (m_oCommTrace != null)
                        m_oCommTrace.Dispose();
                }

                m_bDisposed = true;
            }
        }

        public bool p_bDisposed
        {
            get { return m_bDisposed; }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Set the port settings before Open; SerialPort rejects a PortName change while the port
        /// is open.
        /// </summary>
        public string p_sPortName
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.PortName;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.PortName = value;
            }
        }

        public int p_nBaudRate
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.BaudRate;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.BaudRate = value;
            }
        }

        public int p_nDataBits
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.DataBits;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.DataBits = value;
            }
        }

        public StopBits p_eStopBits
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.StopBits;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.StopBits = value;
            }
        }

        public Parity p_eParity
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.Parity;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.Parity = value;
            }
        }

        public Handshake p_eHandshake
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.Handshake;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.Handshake = value;
            }
        }

        public int p_nWriteTimeout
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.WriteTimeout;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.WriteTimeout = value;
            }
        }

        public int p_nReadTimeout
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.ReadTimeout;
            }
            set
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                m_oSerialPort.ReadTimeout = value;
            }
        }

        public bool p_bIsOpen
        {
            get
            {
                CBrinemexAssert.IsNotNull(m_oSerialPort);
                return m_oSerialPort.IsOpen;
            }
        }

        #endregion

        #region Public methods

        public void Open()
        {
            CBrinemexAssert.IsNotNull(m_oSerialPort);
            m_oSerialPort.Open();
        }

        /// <summary>
        /// The message must already hold its bytes, normally from ComposeFrame, because p_lstBytes
        /// is sent as it stands. The trace is written only after the write succeeds.
        /// </summary>
        public void Write(CProMsgBase_Req i_oMsg)
        {
            CBrinemexAssert.IsNotNull(i_oMsg);

            if (m_oCurrentRequest != null && !m_oCurrentRequest.p_bWaitForResponse)
            {
                m_oCurrentRequest = null;
            }            

            byte[] btData = i_oMsg.p_lstBytes.ToArray();

            // The request is stored before the write so that an early answer finds it.
            m_oCurrentRequest = i_oMsg;
            m_oSerialPort.Write(btData, 0, btData.Length);

            LogCommunication(i_oMsg, EComDirection.eOUT);
        }

        /// <summary>
        /// Call after Write. Returns the parsed response, or null if none was completed in time.
        /// Any exception is logged and rethrown as a CProtocolException. In every case the shared
        /// state is reset, so the next Write starts clean.
        /// </summary>
        public CProMsgBase_Resp Read()
        {
            try
            {
                // Wait for response processing, at most the port's read timeout
                int nWaitedMs = 0;
                // The loop sleeps in 100 ms steps. With ReadTimeout 500 it runs at most five
                // times, about 500 ms. With the default infinite timeout of -1, the check 100 < -1
                // fails, so the loop exits after a single sleep.
                do
                {
                    Thread.Sleep(100);
                    nWaitedMs += 100;
                }
                while (!m_bIsResponseCompleted && nWaitedMs < m_oSerialPort.ReadTimeout);

                // No answer in time: callers treat a missing response as a timeout.
                if (!m_bIsResponseCompleted)
                    return null;

                // The handler stores the parsed response on the pending request, so it is taken
                // from there.
                CProMsgBase_Resp oResult = m_oCurrentRequest.p_oResponseMsg;

                CBrinemexAssert.IsNotNull(oResult);

                LogCommunication(oResult, EComDirection.eIN);
                CBrinemexAssert.IsNotNull(m_oCurrentRequest);

                return m_oCurrentRequest.p_oResponseMsg;
            }
            catch (Exception oEx)
            {
                CExceptionSink.LogException(oEx);
                throw new CProtocolException(oEx, "IDS_CreateResponseException", oEx.Message);
            }
            finally
            {
                // Reset even after a timeout or an exception, so a late reply cannot mark the next
                // request complete.
                m_bIsResponseCompleted = false;
                m_oCurrentRequest = null;

                if (m_oSerialPort != null && m_oSerialPort.IsOpen)
                {
                    // Drops bytes that arrived after the parse, such as the tail of a late or
                    // repeated reply, so they do not start the next response buffer.
                    m_oSerialPort.DiscardInBuffer();
                }
            }
        }

        public void DiscardInBuffer()
        {
            if (m_oSerialPort != null)
                m_oSerialPort.DiscardInBuffer();
        }

        public void Close()
        {
            if (m_oSerialPort != null)
                m_oSerialPort.Close();
        }  
        #endregion

        #region Private methods

        /// <summary>
        /// Runs on the port's event thread, possibly several times for one reply. Each call appends
        /// the chunk and tries to parse. The flag becomes true only when the request accepts the
        /// bytes gathered so far.
        /// </summary>
        private void OnDataReceived(object i_oSender, SerialDataReceivedEventArgs i_oArgs)
        {
            m_bIsResponseCompleted = false;

            if (!AllowTelviroRSEvent)
            {
                m_bIsResponseCompleted = true;
                return;
            }

            // Reads the pending bytes before checking for a request, so data nobody waits for is
            // still drained from the port.
            byte[] btLastData = ReadData_Prv();

            // A local copy, so a concurrent Read that sets the field to null cannot change the
            // request in the middle of this call.
            CProMsgBase_Req oRequest = m_oCurrentRequest;
            if (oRequest == null)
            {
                // Dropping the buffer means the next reply starts from an empty list, not after
                // stray bytes.
                m_lstResponseBytes = null;
                return;    // No one is waiting for data received - discard it!!!
            }
            
            if (m_lstResponseBytes == null)
            {
                m_lstResponseBytes = new CProtocolBytesList();
            }
            m_lstResponseBytes.AddRange(btLastData);

            // False means the bytes so far are incomplete or invalid; they stay buffered and the
            // next chunk is appended to them.
            if (oRequest.CreateResponse(m_lstResponseBytes))
            {
                m_bIsResponseCompleted = true;
                m_lstResponseBytes = null;
            }
        }
        
        /// <summary>
        /// Returns null only when there is no port object. Otherwise it returns a new array sized
        /// to the bytes pending at the moment of the call.
        /// </summary>
        private byte[] ReadData_Prv()
        {
            if (m_oSerialPort == null)
                return null;

            // BytesToRead is read once to size the buffer; only that many bytes are read.
            byte[] btData = new byte[m_oSerialPort.BytesToRead];
            m_oSerialPort.Read(btData, 0, btData.Length);

            return btData;
        }

        /// <summary>
        /// Writes two level-1 lines per message, one in hex and one as characters, each prefixed
        /// with the direction marker. Nothing is logged when there is no trace object.
        /// </summary>
        private void LogCommunication(CProMsgBase i_oMsg, EComDirection i_eComDirection)
        {
            if (m_oCommTrace == null)
            {
                return;
            }

            // Kept only if the direction matches neither case.
            string sDirection = "ERR";
            switch (i_eComDirection)
            {
                case EComDirection.eIN:
                    sDirection = def_sINDirection;
                    break;
                case EComDirection.eOUT:
                    sDirection = def_sOUTDirection;
                    break;
            }

            string sLogText = sDirection + i_oMsg.ToHexString();
            m_oCommTrace.Log(1, sLogText);

            sLogText = sDirection + i_oMsg.ToCharString();
            m_oCommTrace.Log(1, sLogText);
        } 
        #endregion
    }
}
