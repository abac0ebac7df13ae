/*
 * Drives a printer over a serial link and exposes its operations (detection, model, serial number,
 * checksum checks and printout-start check) as delegates bound in the constructor. InitConnection
 * configures and opens a CSerialPort wrapper, the delegate methods then talk through it, and Close
 * or Dispose release it. PrinterDetection picks one of two paths per instance: framed
 * request/response messages sent through SendMessage, or direct byte exchanges on the inner port
 * (ESC plus a command byte, an ACK, then payload bytes polled by ReadFromEcr). The m_bIsEcr flag
 * it sets is the shared state that steers the later checksum, serial and model calls, so detection
 * has to run first for the byte path to be taken. Each operation returns an EResultCode and
 * reports details through out response-code and description parameters.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Telviro.Common.Base.CoreUtils;
using Telviro.Ej.EjPrinter.Protocol.ProtocolMsg;
using Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Checksum;
using Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Ej.EjPrinter.Defs_EjPrinter;
using static Telviro.Ej.EjViewerCommon.Defs_EjCommon.CDefs_EjCommon;
using static Telviro.Ej.EjPrinter.Defs_EjPrinter.CDefs_EjPrinter;

namespace Telviro.Ej.EjPrinter.Protocol
{
  public class CProtocolRS: IDisposable
  {
    /// <summary>
    /// Set to true only by PrinterDetection, for device codes 0x89 to 0x8E; nothing in this class
    /// clears it.
    /// </summary>
    private bool m_bIsEcr = false;
    /// <summary>
    /// Model name picked from the detection code; ReadModel returns it on the byte path and it
    /// stays null until detection sets it.
    /// </summary>
    private string m_sEcrModel = null;
    /// <summary>
    /// Used only to format the exception description in Close.
    /// </summary>
    private readonly CResourceManager_EjPrinter m_oResourceManager = new CResourceManager_EjPrinter();
    /// <summary>
    /// False both before InitConnection and after Close, because Close sets the wrapper field to
    /// null.
    /// </summary>
    public bool p_bIsOpen
    {
      get
      {
        if (m_oSerialPort == null) return false;
        return m_oSerialPort.p_bIsOpen;
      }
    }

    public string p_sPortName
    {
      get
      {
        if (m_oSerialPort == null) return null;
        return m_oSerialPort.p_sPortName;
      }
    }

    public int p_nExecutionTimeout
    {
      get { return m_nExecutionTimeout; }
    }

    public int p_nLogLevel
    {
      get { return m_nLogLevel; }
    }

    private readonly int m_nExecutionTimeout;
    private readonly int m_nLogLevel;
    /// <summary>
    /// Created by InitConnection and set to null by Close; the byte-level methods bypass the
    /// wrapper and use its inner m_oSerialPort field directly.
    /// </summary>
    private CSerialPort m_oSerialPort;
    private CDevLog m_oPrinterLog;

    /// <summary>
    /// The devlog must not be null; it and the log level are later passed to the serial wrapper
    /// created in InitConnection. No port is opened here. Each private operation is bound once to
    /// its delegate field so callers can invoke it through the read-only p_del properties.
    /// </summary>
    public CProtocolRS(int i_nExecutionTimeout, int i_nLogLevel, CDevLog i_oDevLog)
    {
      CBrinemexAssert.IsNotNull(i_oDevLog);

      m_nExecutionTimeout = i_nExecutionTimeout;
      m_nLogLevel = i_nLogLevel;
      m_oPrinterLog = i_oDevLog;

      m_delVerifyChecksum = new DVerifyChecksum(VerifyChecksum);
      m_delPrinterDetect = new DPrinterDetect(PrinterDetection);
      m_delGetPrinterSerial = new DGetPrinterSerial(GetPrinterSerial);
      m_delReadModel = new DReadModel(ReadModel);
      m_delVerifyDayChecksum = new DVerifyDayChecksum(VerifyDayChecksum);
      m_delVerifyPrintout_Start = new DVerifyPrintout_Start(VerifyPrintout_Start);
    }

    #region Interface methods
    /// <summary>
    /// A closed or disposed-but-unnulled wrapper is reused, and a new one is created only when the
    /// field is null, as it is at first use and after Close. If the wrapper is already open,
    /// nothing is changed and the call returns eError with eConnectionExists. A failure while
    /// assigning settings or opening returns eError (not eException) with the exception message.
    /// </summary>
    internal EResultCode InitConnection(string i_sPortName,
                                      int i_nBaudRate,
                                      Parity i_eParity,
                                      int i_nDataBits,
                                      StopBits i_eStopBits,
                                      Handshake i_eHandShake,
                                      int i_nWriteTimeout,
                                      int i_nReadTimeout,
                                      out EResponseCode o_eResponseCode,
                                      out string o_sDescription)
    {
      //utworzenie połaczenia RS
      if (m_oSerialPort == null)
      {
        m_oSerialPort = new CSerialPort(m_nLogLevel, m_oPrinterLog);
      }
      else
      {
        if (m_oSerialPort.p_bIsOpen)
        {
          o_eResponseCode = EResponseCode.eConnectionExists;
          o_sDescription = "";
          return EResultCode.eError;
        }
      }

      // All settings are assigned before Open, so the port opens with the requested baud rate,
      // framing and timeouts.
      try
      {
        m_oSerialPort.p_sPortName = i_sPortName;
        m_oSerialPort.p_nBaudRate = i_nBaudRate;
        m_oSerialPort.p_eParity = i_eParity;
        m_oSerialPort.p_nDataBits = i_nDataBits;
        m_oSerialPort.p_eStopBits = i_eStopBits;
        m_oSerialPort.p_eHandshake = i_eHandShake;
        m_oSerialPort.p_nWriteTimeout = i_nWriteTimeout;
        m_oSerialPort.p_nReadTimeout = i_nReadTimeout;
        m_oSerialPort.Open();
      }
      catch (Exception ex)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = ex.Message;
        CExceptionSink.LogException(ex);
        return EResultCode.eError;
      }

      o_eResponseCode = EResponseCode.eOK;
      o_sDescription = "";
      return EResultCode.eOK;
    }

    /// <summary>
    /// Expects InitConnection to have created the wrapper, since the open check runs outside the
    /// try. On success the field becomes null, so p_bIsOpen reports false and the next
    /// InitConnection builds a fresh wrapper. A failure in Dispose returns eException with the
    /// resource-formatted text naming "Close".
    /// </summary>
    public EResultCode Close(out EResponseCode o_eResponseCode, out string o_sDescription)
    {
      if (m_oSerialPort.p_bIsOpen)
      {
        m_oSerialPort.Close();
      }
      //zwolnij obiekt. nie jest mozliwe ponowne wykorzystanie
      try
      {
        m_oSerialPort.Dispose();
        m_oSerialPort = null;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = string.Format(m_oResourceManager.GetResourceString("IDS_ProtocolException"), "Close", e.Message);
        CExceptionSink.LogException(e);
        return EResultCode.eException;
      }
      o_eResponseCode = EResponseCode.eOK;
      o_sDescription = "";
      return EResultCode.eOK;
    }

    /// <summary>
    /// Unlike Close, this leaves the field pointing at the disposed wrapper and calls Close without
    /// checking p_bIsOpen first.
    /// </summary>
    public void Dispose()
    {
      if (m_oSerialPort != null)
      {
        m_oSerialPort.Close();
        m_oSerialPort.Dispose();
      }
    }

    #endregion

    #region Delegaty
    /// <summary>
    /// Each delegate type below matches the signature of one private method; its instance is made
    /// once in the constructor and handed out by a get-only property.
    /// </summary>
    public delegate EResultCode DGetPrinterSerial(out string o_sSerial,
                                                  out DateTime? o_tmWriteTime,
                                                  out EResponseCode o_eResponseCode,
                                                  out string o_sDescription);

    public DGetPrinterSerial p_delGetPrinterSerial
    {
      get { return m_delGetPrinterSerial; }
    }

    private readonly DGetPrinterSerial m_delGetPrinterSerial;


    public delegate EResultCode DPrinterDetect(out string o_sCodeName,
                                               out string o_sCountry,
                                               out string o_sVersionId,
                                               out string o_sVersion,
                                               out string o_sInternalState,
                                               out EResponseCode o_eResponseCode,
                                               out string o_sDescription);

    public DPrinterDetect p_delPrinterDetect
    {
      get { return m_delPrinterDetect; }
    }

    private readonly DPrinterDetect m_delPrinterDetect;

    public delegate EResultCode DReadModel(out string o_sModel, out EResponseCode o_eResponseCode,
                                         out string o_sDescription);

    public DReadModel p_delReadModel
    {
      get { return m_delReadModel; }
    }

    private readonly DReadModel m_delReadModel;

    /// <summary>
    /// The DES_SHA and SHA strings are passed straight to VerifyChecksum; on the byte path only
    /// their first 40 ASCII bytes are sent.
    /// </summary>
    public delegate EResultCode DVerifyChecksum(ESHAType i_eSHAType,
                                                string i_sDES_SHA,
                                                string i_sSHA,
                                                out bool o_bChecksumOK,
                                                out EResponseCode o_eResponseCode,
                                                out string o_sDescription);

    public DVerifyChecksum p_delVerifyChecksum
    {
      get { return m_delVerifyChecksum; }
    }

    private readonly DVerifyChecksum m_delVerifyChecksum;

    public delegate EResultCode DVerifyDayChecksum(int i_nDayNumber,
                                                   string i_sSHA,
                                                   out bool o_bChecksumOK,
                                                   out EResponseCode o_eResponseCode,
                                                   out string o_sDescription);

    public DVerifyDayChecksum p_delVerifyDayChecksum
    {
      get { return m_delVerifyDayChecksum; }
    }

    private readonly DVerifyDayChecksum m_delVerifyDayChecksum;

    public delegate EResultCode DVerifyPrintout_Start(bool i_bIsDayReport,
                                                      string i_sSign,
                                                      out bool o_bOK,
                                                      out EResponseCode o_eResponseCode,
                                                      out string o_sDescription);

    public DVerifyPrintout_Start p_delVerifyPrintoutStart
    {
      get { return m_delVerifyPrintout_Start; }
    }

    private DVerifyPrintout_Start m_delVerifyPrintout_Start;

    #endregion

    #region Private members


    /// <summary>
    /// On the byte path, the method clears pending input and sends ESC and command 246. If an ACK
    /// comes back, it sends the day number as two bytes and then the SHA, and reads one status
    /// byte. If no ACK arrives, the received byte itself is judged as the status, and if nothing
    /// arrives buffer[0] keeps the byte written there earlier. Status 0 means success. Statuses 1
    /// and 0x87 have their own descriptions, and any other non-zero value gets the generic one.
    /// Every non-zero status returns eCommunicationTimeout while the response code stays eOK.
    /// </summary>
    private EResultCode VerifyDayChecksum(int i_nDayNumber,
                                          string i_sSHA,
                                          out bool o_bChecksumOK,
                                          out EResponseCode o_eResponseCode,
                                          out string o_sDescription)
    {
      try
      {
        CProMsgBaseStatus_Resp oRespMsg = null;
        if (m_bIsEcr)
        {
          m_oSerialPort.m_oSerialPort.DiscardInBuffer();
          byte[] buffer = new byte[10];
          buffer[0] = CDefs_Protocol.def_btESC;
          buffer[1] = 246;
          m_oSerialPort.m_oSerialPort.Write(buffer, 0, 2);
          ReadFromEcr(buffer, 1);
          if (buffer[0] == CDefs_Protocol.def_btACK)
          {
            var asciiEncoding = new System.Text.ASCIIEncoding();
            byte[] btarrDayByte = new byte[1];
            // Bytes 0 and 1 of the int are sent in that order; on a little-endian machine day 300
            // (0x012C) goes out as 0x2C then 0x01, and bytes above the second are dropped.
            Buffer.BlockCopy(BitConverter.GetBytes(i_nDayNumber), 0, btarrDayByte, 0, 1);
            m_oSerialPort.m_oSerialPort.Write(btarrDayByte, 0, 1);
            Buffer.BlockCopy(BitConverter.GetBytes(i_nDayNumber), 1, btarrDayByte, 0, 1);
            m_oSerialPort.m_oSerialPort.Write(btarrDayByte, 0, 1);
            // The 50-byte array is replaced by the encoded string, so i_sSHA must encode to at
            // least 40 bytes or Write throws and the catch returns eException; characters past the
            // 40th are not sent.
            byte[] btarrSHA = new byte[50];
            btarrSHA = asciiEncoding.GetBytes(i_sSHA);
            m_oSerialPort.m_oSerialPort.Write(btarrSHA, 0, 40);
            ReadFromEcr(buffer, 1);
          }
          if (buffer[0] == 0)
          {
            o_bChecksumOK = true;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "";
            return EResultCode.eOK;
          }
          if (buffer[0] == 1)
          {
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Skasowany CMOS";
            return EResultCode.eCommunicationTimeout;
          }
          if (buffer[0] == 0x87)
          {
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Błąd weryfikacji sum";
            return EResultCode.eCommunicationTimeout;
          }
          o_bChecksumOK = false;
          o_eResponseCode = EResponseCode.eOK;
          o_sDescription = "inny błąd - DayCheckSum ECR";
          return EResultCode.eCommunicationTimeout;

        }
        // Framed path: a missing reply, or one that is not a status response, is reported as
        // eExecutionTimeout with eTimeout; otherwise the device's success flag is returned.
        var oReqMsg = new CProMsgVerifyDayChecksum_Req(i_nDayNumber, i_sSHA);
        var oMsgResp = SendMessage(oReqMsg);

        oRespMsg = oMsgResp as CProMsgBaseStatus_Resp;
        if (oRespMsg == null)
        {
          o_bChecksumOK = false;
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          return EResultCode.eExecutionTimeout;
        }
        o_bChecksumOK = oRespMsg.p_bSuccess;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        o_bChecksumOK = false;
        return EResultCode.eException;
      }
    }



    /// <summary>
    /// The byte path goes through CheckSHA and maps its status byte. 0 is success. 1, 0x6C and 0x87
    /// each have their own description, and other values get a generic one. Status 0x72 triggers
    /// retries. Every non-zero outcome returns eCommunicationTimeout with response code eOK.
    /// </summary>
    private EResultCode VerifyChecksum(ESHAType i_eSHAType, string i_sDES_SHA, string i_sSHA, out bool o_bChecksumOK, out EResponseCode o_eResponseCode, out string o_sDescription)
    {
      try
      {
        CProMsgBaseStatus_Resp oRespMsg = null;
        if (m_bIsEcr)
        {
          m_oSerialPort.m_oSerialPort.DiscardInBuffer();
          byte[] btarrSHA = new byte[100];
          byte[] btarrDES_SHA = new byte[100];
          var asciiEncoding = new System.Text.ASCIIEncoding();
          // Both strings must encode to at least 40 bytes, because CheckSHA writes exactly 40
          // bytes of each.
          btarrSHA = asciiEncoding.GetBytes(i_sSHA);
          btarrDES_SHA = asciiEncoding.GetBytes(i_sDES_SHA);
          // The type byte is the enum's numeric value minus the code of '0'; an enum value of 50
          // (the code of '2') is sent as 2.
          int nStatus = CheckSHA((byte)((byte)i_eSHAType - (byte)'0'), btarrSHA, btarrDES_SHA);
          if (nStatus == 0)
          {
            o_bChecksumOK = true;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "";
            return EResultCode.eOK;
          }
          if (nStatus == 1)
          {
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Skasowany CMOS";
            return EResultCode.eCommunicationTimeout;
          }
          if (nStatus == 0x6c)
          {
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Parametr poza zakresem 1";
            return EResultCode.eCommunicationTimeout;
          }
          if (nStatus == 0x87)
          {
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Błąd weryfikacji sum";
            return EResultCode.eCommunicationTimeout;
          }
          // Status 0x72 is retried up to twice more while it persists, for three exchanges in
          // total; any non-zero result after that, even 1 or 0x87, gets the same description as
          // 0x87.
          if (nStatus == 0x72)
          {
            for (int i = 0; nStatus == 0x72 && i < 2; i++)
            {
              nStatus = CheckSHA((byte)((byte)i_eSHAType - (byte)'0'), btarrSHA, btarrDES_SHA);
            }
            if (nStatus == 0)
            {
              o_bChecksumOK = true;
              o_eResponseCode = EResponseCode.eOK;
              o_sDescription = "";
              return EResultCode.eOK;
            }
            o_bChecksumOK = false;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "Błąd weryfikacji sum";
            return EResultCode.eCommunicationTimeout;
          }
          o_bChecksumOK = false;
          o_eResponseCode = EResponseCode.eOK;
          o_sDescription = "inny błąd - CheckSum ECR";
          return EResultCode.eCommunicationTimeout;

        }
        // Framed path, identical in handling to the framed path of VerifyDayChecksum.
        var oReqMsg = new CProMsgVerifyChecksum_Req(i_eSHAType, i_sDES_SHA, i_sSHA);
        var oMsgResp = SendMessage(oReqMsg);

        oRespMsg = oMsgResp as CProMsgBaseStatus_Resp;
        if (oRespMsg == null)
        {
          o_bChecksumOK = false;
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          return EResultCode.eExecutionTimeout;
        }
        o_bChecksumOK = oRespMsg.p_bSuccess;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        o_bChecksumOK = false;
        return EResultCode.eException;
      }
    }

    /// <summary>
    /// Uses only the framed path, whatever m_bIsEcr holds; a missing or wrongly typed reply becomes
    /// eExecutionTimeout.
    /// </summary>
    private EResultCode VerifyPrintout_Start(bool i_bIsDayReport, string i_sSign, out bool o_bSignOK, out EResponseCode o_eResponseCode, out string o_sDescription)
    {
      try
      {
        var oReqMsg = new CProMsgVerifyStart_Req(i_bIsDayReport, i_sSign);
        var oMsgResp = SendMessage(oReqMsg);

        var oRespMsg = oMsgResp as CProMsgBaseStatus_Resp;
        if (oRespMsg == null)
        {
          o_bSignOK = false;
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          return EResultCode.eExecutionTimeout;
        }
        o_bSignOK = oRespMsg.p_bSuccess;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        o_bSignOK = false;
        return EResultCode.eException;
      }
    }

    /// <summary>
    /// Sends ESC and command 254 as raw bytes and reads up to four bytes: ACK, a device code and
    /// two more bytes. Codes 0x89 to 0x8E switch the instance to the byte path and return at once.
    /// Codes 0x80 to 0x82 re-enable the static AllowTelviroRSEvent and repeat detection with a
    /// framed message. Any other outcome leaves the static flag false.
    /// </summary>
    private EResultCode PrinterDetection(out string o_sCodeName,
                                         out string o_sCountry,
                                         out string o_sVersionId,
                                         out string o_sVersion,
                                         out string o_sInternalState,
                                         out EResponseCode o_eResponseCode,
                                         out string o_sDescription)
    {
      try
      {
        // The flag lives on CSerialPort itself, so turning it off here affects every wrapper
        // instance until the framed branch turns it back on.
        CSerialPort.AllowTelviroRSEvent = false;
        m_oSerialPort.m_oSerialPort.DiscardInBuffer();
        byte[] buffer = new byte[0x05];
        buffer[0] = CDefs_Protocol.def_btESC;
        buffer[1] = 254;
        m_oSerialPort.m_oSerialPort.Write(buffer, 0, 2);
        CProMsgPrinterDetect_Resp oRespMsg = null;
        bool bIsFramedProtocol = false;
        // The read result is ignored; bytes that never arrive leave the earlier contents of buffer
        // in place, and the ACK test below decides what happens.
        ReadFromEcr(buffer, 4);
        if (buffer[0] == CDefs_Protocol.def_btACK)
        {
          // Codes 0x89 to 0x8E select the raw-byte ECR path. m_bIsEcr and m_sEcrModel stay set for this
          // instance, so from then on checksum, serial and model calls use direct byte I/O instead
          // of framed messages.
          if ((buffer[1] >= 0x89) && (buffer[1] <= 0x8e))
          {
            m_bIsEcr = true;
            // The three tests cover all six codes in the range checked above, so m_sEcrModel is
            // never null once m_bIsEcr is true.
            if ((buffer[1] == 0x89) || (buffer[1] == 0x8a)) m_sEcrModel = "ALFA MAX E";
            if (buffer[1] == 0x8b) m_sEcrModel = "MINI E";
            if ((buffer[1] == 0x8c) || (buffer[1] == 0x8d) || (buffer[1] == 0x8e)) m_sEcrModel = "DELTA MAX E";
            o_sCodeName = "";
            o_sCountry = "";
            o_sVersionId = "";
            // Both bytes are reported as decimal text, so a byte 0x15 becomes "21".
            o_sVersion = buffer[2].ToString();
            o_sInternalState = buffer[3].ToString();
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "";
            return EResultCode.eOK;
          }
          if ((buffer[1] >= 0x80) && (buffer[1] <= 0x82)) bIsFramedProtocol = true;

          if (bIsFramedProtocol)
          {
            CSerialPort.AllowTelviroRSEvent = true;
            var oReqMsg = new CProMsgPrinterDetect_Req();
            var oMsgResp = SendMessage(oReqMsg);
            oRespMsg = oMsgResp as CProMsgPrinterDetect_Resp;
          }
        }

        // Reached with null when no ACK came back, when the code is in neither range, or when the
        // framed reply is missing or of another type; all of these return eExecutionTimeout.
        if (oRespMsg == null)
        {
          o_sCodeName = null;
          o_sCountry = null;
          o_sVersionId = null;
          o_sVersion = null;
          o_sInternalState = null;
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          return EResultCode.eExecutionTimeout;
        }
        o_sCodeName = oRespMsg.p_sCodeName;
        o_sCountry = oRespMsg.p_sCountry;
        o_sVersionId = oRespMsg.p_sVersionId;
        o_sVersion = oRespMsg.p_sVersionName;
        o_sInternalState = oRespMsg.p_sInternalState;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        o_sCodeName = null;
        o_sCountry = null;
        o_sVersionId = null;
        o_sVersion = null;
        o_sInternalState = null;
        return EResultCode.eException;
      }
    }

    private EResultCode ReadModel(out string o_sModel, out EResponseCode o_eResponseCode,
                                            out string o_sDescription)
    {
      try
      {
        // On the ECR path the model comes from the detection step, so PrinterDetection must run
        // first. Otherwise m_bIsEcr is false and the framed request is used.
        if (m_bIsEcr)
        {
          o_sModel = m_sEcrModel;
          o_eResponseCode = EResponseCode.eOK;
          o_sDescription = "";
          return EResultCode.eOK;
        }
        // Framed path: the model comes from the device's response; a missing reply yields a null
        // model and eExecutionTimeout.
        var oReqMsg = new CProMsgModel_Req();
        var oMsgResp = SendMessage(oReqMsg);
        var oRespMsg = oMsgResp as CProMsgModel_Resp;
        if (oRespMsg == null)
        {
          o_sModel = null;
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          return EResultCode.eExecutionTimeout;
        }
        o_sModel = oRespMsg.p_sModel;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        o_sModel = null;
        return EResultCode.eException;
      }
    }

    /// <summary>
    /// On the byte path, the method sends ESC and command 113, and on an ACK reads 11 bytes decoded
    /// as ASCII into the serial number. No write time is available there, so it is always null. A
    /// non-ACK reply returns eException with the CMOS description. The framed path takes the serial
    /// number and write time from the response message instead.
    /// </summary>
    private EResultCode GetPrinterSerial(out string o_sSerial, out DateTime? o_tmWriteTime, out EResponseCode o_eResponseCode, out string o_sDescription)
    {
      try
      {
        CProMsgSerial_Resp oRespMsg = null;
        if (m_bIsEcr)
        {
          m_oSerialPort.m_oSerialPort.DiscardInBuffer();
          byte[] btarrBuffer = new byte[12];
          btarrBuffer[0] = CDefs_Protocol.def_btESC;
          btarrBuffer[1] = 113;
          m_oSerialPort.m_oSerialPort.Write(btarrBuffer, 0, 2);
          ReadFromEcr(btarrBuffer, 1);
          if (btarrBuffer[0] == CDefs_Protocol.def_btACK)
          {
            // The read result is not checked, so positions that receive no byte keep their earlier
            // contents and end up in the decoded string.
            ReadFromEcr(btarrBuffer, 11);
            var asciiEncoding = new System.Text.ASCIIEncoding();
            o_sSerial = asciiEncoding.GetString(btarrBuffer, 0, 11);
            o_tmWriteTime = null;
            o_eResponseCode = EResponseCode.eOK;
            o_sDescription = "";
            return EResultCode.eOK;
          }
          o_sSerial = "";
          o_tmWriteTime = null;
          o_eResponseCode = EResponseCode.eException;
          o_sDescription = "Skasowana pamięć CMOS";
          return EResultCode.eException;
        }
        var oReqMsg = new CProMsgSerial_Req();
        var oMsgResp = SendMessage(oReqMsg);

        oRespMsg = oMsgResp as CProMsgSerial_Resp;
        if (oRespMsg == null)
        {
          o_eResponseCode = EResponseCode.eTimeout;
          o_sDescription = "";
          o_sSerial = "";
          o_tmWriteTime = null;
          return EResultCode.eExecutionTimeout;
        }
        o_sSerial = oRespMsg.p_sSerial;
        o_tmWriteTime = oRespMsg.p_tmWriteTime;
        o_eResponseCode = EResponseCode.eOK;
        o_sDescription = "";
        return EResultCode.eOK;
      }
      catch (Exception e)
      {
        o_sSerial = "";
        o_tmWriteTime = null;
        o_eResponseCode = EResponseCode.eException;
        o_sDescription = e.Message;
        CExceptionSink.LogException(e);
        return EResultCode.eException;
      }
    }

    #region low level SendMessage

    /// <summary>
    /// The frame is composed here, right before sending, so callers only construct the request; a
    /// null request yields null after the assertion.
    /// </summary>
    private CProMsgBase_Resp SendMessage(CProMsgBase_Req i_oMsg)
    {
      CBrinemexAssert.IsNotNull(i_oMsg);
      if (i_oMsg == null)
        return null;
      i_oMsg.ComposeFrame();
      return SendMsgAndWaitForResponse(i_oMsg);
    }

    /// <summary>
    /// The braces after the open check are not part of the if, so Write and Read run even when the
    /// port reports closed; only the input discard is conditional. Requests that do not wait for a
    /// response return null, which callers' casts then report as a timeout.
    /// </summary>
    private CProMsgBase_Resp SendMsgAndWaitForResponse(CProMsgBase_Req i_oMsg)
    {
      CBrinemexAssert.IsNotNull(i_oMsg);
      if (i_oMsg == null)
        return null;
      if (m_oSerialPort.p_bIsOpen)
        m_oSerialPort.DiscardInBuffer();
      {
        m_oSerialPort.Write(i_oMsg);
        if (!i_oMsg.p_bWaitForResponse)
          return null;
        return m_oSerialPort.Read();
      }
    }

    #endregion
    #endregion

    /// <summary>
    /// Fills buf one byte at a time and stops at the first byte that does not arrive. It returns
    /// true only if all Len bytes were read. With Len 4 and the third byte missing, n ends at 2,
    /// false is returned, and buf[2] and buf[3] keep their old values.
    /// </summary>
    bool ReadFromEcr(byte[] buf, int Len)
    {
      int nBytesRead, n;
      var btarrOneByte = new byte[1];
      for (n = 0; n < Len; n++)
      {
        nBytesRead = 0;
        // Each byte gets up to 500 polls 10 ms apart, roughly five seconds of sleeping before it
        // is given up.
        for (int i = 0; i < 500; i++)
        {
          nBytesRead = m_oSerialPort.m_oSerialPort.Read(btarrOneByte, 0, 1);
          if (nBytesRead == 1) break;
          System.Threading.Thread.Sleep(10);
        }
        if (nBytesRead == 0) break;
        buf[n] = btarrOneByte[0];
      }
      if (n == Len) return true;
      else return false;
    }

    /// <summary>
    /// Sends ESC and command 0xF5, and after an ACK writes the type byte, 40 bytes of sha and then
    /// 40 bytes of dsha. It returns the single status byte read back. Without an ACK it returns the
    /// byte that came instead, or the ESC still in buf[0] if nothing arrived. VerifyChecksum passes
    /// its SHA string as sha and DES_SHA as dsha.
    /// </summary>
    int CheckSHA(byte typ, byte[] sha, byte[] dsha)
    {
      var buf = new byte[10];
      buf[0] = CDefs_Protocol.def_btESC;
      buf[1] = 0xf5;
      m_oSerialPort.m_oSerialPort.Write(buf, 0, 2);
      ReadFromEcr(buf, 1);
      if (buf[0] == CDefs_Protocol.def_btACK)
      {
        buf[0] = typ;
        m_oSerialPort.m_oSerialPort.Write(buf, 0, 1);
        m_oSerialPort.m_oSerialPort.Write(sha, 0, 40);
        m_oSerialPort.m_oSerialPort.Write(dsha, 0, 40);
        ReadFromEcr(buf, 1);
      }
      return buf[0];
    }
  }
}
