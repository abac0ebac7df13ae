/*
 * Wraps a serial-port printer protocol object behind blocking calls that each return a result
 * code, a response code and a description, and records each call in a device log. Each public
 * method forwards to a private counterpart, then writes one level-1 log entry keyed by a resource
 * string with the inputs and outcomes. The private operation methods start the matching protocol
 * delegate asynchronously and block until it finishes, a stop event is signaled or the protocol's
 * execution timeout passes. InitConnection must run before any other operation, because those
 * methods dereference the protocol object it creates; Dispose releases that object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;


namespace Telviro.Ej.EjPrinter
{
    using CoreUtils = Telviro.Common.Base.CoreUtils;
    using Globalization = System.Globalization;
    using Interfaces = Telviro.Interfaces;
    using IO = System.IO;
    using Proto = Telviro.Ej.EjPrinter.Protocol;
    using System.Security.AccessControl;
    using EjVieweCommon = Telviro.Ej.EjViewerCommon.Defs_EjCommon;
    using Telviro.Ej.EjPrinter.Defs_EjPrinter;

    public class CEjPrinter
        : IDisposable
    {
        #region [= private data =]

        /// <summary>
        /// Null until InitConnection runs and again after Dispose; the private operation methods
        /// call BeginInvoke on it without a null check, so calling them earlier throws a
        /// NullReferenceException.
        /// </summary>
        private Proto::CProtocolRS m_oProtocolRS;
        /// <summary>
        /// Created once per instance and handed to every protocol object InitConnectionPrv builds,
        /// so one log covers all connections made through this instance.
        /// </summary>
        private CDevLog m_oPrinterLog;
        /// <summary>
        /// Supplies the format string for the connection-exists description in InitConnectionPrv.
        /// </summary>
        private readonly CResourceManager_EjPrinter m_oResourceManager = new CResourceManager_EjPrinter();

        #endregion

        #region [= ctor & dtor =]

        public CEjPrinter()
        {
            // The folder sits under the process's current working directory at construction time,
            // not under the assembly's location.
            string directory = System.IO.Directory.GetCurrentDirectory() + "\\Log";
            if(!Directory.Exists(directory))
            {
                // A failed folder creation is only logged; construction goes on and the device log
                // is still created.
                try
                {
                    Directory.CreateDirectory(directory);
                }
                catch (Exception ex)
                {
                    CoreUtils::CExceptionSink.LogException(ex);
                }
            }

            m_oPrinterLog = new CDevLog("EjPrinterLog", true, 0, 10, new CResourceManager_EjPrinter());
        }

        #endregion

        #region [= public functions zu Operationen =]

        public CDefs_EjPrinter.EResultCode InitConnection(
            int i_nExecutionTimeout,
            int i_nLogLevel,
            string i_sPortName, 
            int i_nBaudRate, 
            Parity i_eParity, 
            int i_nDataBits, 
            StopBits i_eStopBits, 
            Handshake i_eHandShake, 
            int i_nWriteTimeout, 
            int i_nReadTimeout, 
            WaitHandle i_oStopEvent,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // The connection is attempted before the port description is built, so the log entry
            // reports the outcome of this very call.
            CDefs_EjPrinter.EResultCode eRetVal = InitConnectionPrv(i_nExecutionTimeout,
                                                                    i_nLogLevel,
                                                                    i_sPortName, 
                                                                    i_nBaudRate, 
                                                                    i_eParity, 
                                                                    i_nDataBits, 
                                                                    i_eStopBits, 
                                                                    i_eHandShake, 
                                                                    i_nWriteTimeout, 
                                                                    i_nReadTimeout, 
                                                                    i_oStopEvent, 
                                                                    out o_eResponseCode, 
                                                                    out o_sDescription);

            // The combined port settings string is used only for the log entry below and has no
            // effect on the connection.
            string configName = 
                EjVieweCommon::CDefs_EjCommon.GetPortConfig
                ( i_sPortName
                , i_nBaudRate
                , i_eParity
                , i_nDataBits
                , i_eStopBits
                , i_eHandShake
                , i_nWriteTimeout
                , i_nReadTimeout);

            // Logged whether the call succeeded or not; the out values passed here are the ones
            // the caller receives.
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_InitConnectionLog", configName, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode CloseConnection(
            out CDefs_EjPrinter.EResponseCode o_eResponseCode, 
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = CloseConnectionPrv(out o_eResponseCode,
                                                                     out o_sDescription);

            // Closing with no protocol object still logs an entry, with eOK and an empty
            // description.
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_CloseConnectionLog", eRetVal, o_eResponseCode, o_sDescription);
            
            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode VerifyChecksum(
            EjVieweCommon::CDefs_EjCommon.ESHAType i_eSHAType,
            string i_sDES_SHA,
            string i_sSHA,
            WaitHandle i_oStopEvent, 
            out bool o_bChecksumOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = VerifyChecksumPrv(i_eSHAType,
                                                                    i_sDES_SHA,
                                                                   i_sSHA,
                                                                   i_oStopEvent,
                                                                   out o_bChecksumOK,
                                                                   out o_eResponseCode,
                                                                   out o_sDescription);

            // Both hash inputs are written to the log next to the verdict and the result codes.
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_VerifyCheksumLog", i_eSHAType, i_sSHA, i_sDES_SHA, o_bChecksumOK, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode VerifyPrintout_Start(
            bool i_bIsDayReport,
            string i_sSign,
            WaitHandle i_oStopEvent, 
            out bool o_bSignOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = VerifyPrintout_StartPrv(i_bIsDayReport,
                                                                         i_sSign,
                                                                         i_oStopEvent,
                                                                         out o_bSignOK,
                                                                         out o_eResponseCode,
                                                                         out o_sDescription);

            // The log key depends on the report flag, one key for day reports and another for the
            // other printouts.
            this.m_oPrinterLog.Log(1, i_bIsDayReport ? "IDS_PrinterCmd_VerifyStart_DayReportLog" : "IDS_PrinterCmd_VerifyStart_RcptInvLog", i_sSign, o_bSignOK, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode VerifyDayChecksum(
            int i_nDayNumber,
            string i_sSHA,
            WaitHandle i_oStopEvent, 
            out bool o_bChecksumOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = VerifyDayChecksumPrv(i_nDayNumber,
                                                                       i_sSHA,
                                                                       i_oStopEvent,
                                                                       out o_bChecksumOK,
                                                                       out o_eResponseCode,
                                                                       out o_sDescription);
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_VerifyDayCheksumLog", i_nDayNumber, i_sSHA, o_bChecksumOK, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode PrinterDetection(
            WaitHandle i_oStopEvent,
            out string o_sCodeName,
            out string o_sCountry,
            out string o_sVersionId,
            out string o_sVersion,
            out string o_sInternalState,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = PrinterDetectionPrv(i_oStopEvent, out o_sCodeName, out o_sCountry,
                                                                      out o_sVersionId, out o_sVersion, out o_sInternalState, out o_eResponseCode, out o_sDescription);

            // Only the result, response code and description are logged; the detected identity
            // strings are not.
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_PrinterDetectionLog", eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }
        #endregion

        #region [= public functions zu Eigenschaften =]

        public CDefs_EjPrinter.EResultCode GetPrinterSerial(
            WaitHandle i_oStopEvent,
            out string o_sSerial,
            out DateTime? o_tmWriteTime,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = GetPrinterSerialPrv(i_oStopEvent, out o_sSerial, out o_tmWriteTime, out o_eResponseCode, out o_sDescription);

            // The serial number is logged, the write time is not.
            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_ReadSerialLog", o_sSerial, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        public CDefs_EjPrinter.EResultCode GetPrinterModel(
            WaitHandle i_oStopEvent,
            out string o_sModel,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            CDefs_EjPrinter.EResultCode eRetVal = GetPrinterModelPrv(i_oStopEvent, out o_sModel, out o_eResponseCode, out o_sDescription);

            this.m_oPrinterLog.Log(1, "IDS_PrinterCmd_ReadModelLog", o_sModel, eRetVal, o_eResponseCode, o_sDescription);

            return eRetVal;
        }

        #endregion

        #region [= public functions = IDisposable interface =

        /// <summary>
        /// False when no protocol object exists, before InitConnection or after Dispose; otherwise
        /// the protocol's own open state.
        /// </summary>
        public bool p_bIsOpen
        {
            get
            {
                if (m_oProtocolRS == null)
                    return false;

                return m_oProtocolRS.p_bIsOpen;
            }
        }

        /// <summary>
        /// Disposes the protocol object and drops the reference, so p_bIsOpen turns false and a
        /// later InitConnection builds a fresh one; the device log is not released here.
        /// </summary>
        public void Dispose()
        {
            if (m_oProtocolRS != null)
            {
                m_oProtocolRS.Dispose();
                m_oProtocolRS = null;
            }

        }
        #endregion

        #region [= private functions zu Operationen =]

        /// <summary>
        /// Every private operation below follows the same pattern: start the protocol delegate with
        /// BeginInvoke, wait through WaitAnyPrv, map a failed wait to eException and a timeout or
        /// stop to eExecutionTimeout, and only otherwise collect the result with EndInvoke.
        /// </summary>
        private CDefs_EjPrinter.EResultCode GetPrinterModelPrv(
            WaitHandle i_oStopEvent,
            out string o_sModel,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // BeginInvoke runs the delegate on a thread-pool thread; its out arguments must be
            // supplied here, but they receive the operation's values only from EndInvoke.
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delReadModel.BeginInvoke(out o_sModel, out o_eResponseCode, out o_sDescription, null, null);
            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            // WaitAny returns the lowest signaled index, so 0 means the stop event fired; if the
            // delegate has not completed by then the call is reported as eExecutionTimeout, the
            // same as a real timeout. If both handles are signaled, IsCompleted is true and the
            // result is still collected.
            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            // EndInvoke blocks until the delegate is done, fills the out values with what it
            // produced and returns its result code.
            return m_oProtocolRS.p_delReadModel.EndInvoke(out o_sModel, out o_eResponseCode, out o_sDescription, oAsyncResult);
        }

        private CDefs_EjPrinter.EResultCode GetPrinterSerialPrv(
            WaitHandle i_oStopEvent,
            out string o_sSerial,
            out DateTime? o_tmWriteTime,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // Same wait pattern as GetPrinterModelPrv; on an early return o_sSerial and
            // o_tmWriteTime hold only what BeginInvoke assigned, not printer data.
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delGetPrinterSerial.BeginInvoke(out o_sSerial, out o_tmWriteTime, out o_eResponseCode, out o_sDescription, null, null);
            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            return m_oProtocolRS.p_delGetPrinterSerial.EndInvoke(out o_sSerial, out o_tmWriteTime, out o_eResponseCode, out o_sDescription, oAsyncResult);
        }

        private CDefs_EjPrinter.EResultCode VerifyChecksumPrv(
            EjVieweCommon::CDefs_EjCommon.ESHAType i_eSHAType,
            string i_sDES_SHA, 
            string i_sSHA,
            WaitHandle i_oStopEvent, 
            out bool o_bChecksumOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // The SHA type and both hash strings are inputs only; the verdict, response code and
            // description come back through EndInvoke.
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delVerifyChecksum.BeginInvoke(i_eSHAType, i_sDES_SHA, i_sSHA, out o_bChecksumOK, out o_eResponseCode, out o_sDescription, null, null);
            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            return m_oProtocolRS.p_delVerifyChecksum.EndInvoke(out o_bChecksumOK, out o_eResponseCode, out o_sDescription, oAsyncResult);
         }

        private CDefs_EjPrinter.EResultCode VerifyPrintout_StartPrv(
            bool i_bIsDayReport,
            string i_sSign, 
            WaitHandle i_oStopEvent, 
            out bool o_bSignOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // The day-report flag and sign are inputs only; o_bSignOK and the status outputs come
            // back through EndInvoke.
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delVerifyPrintoutStart.BeginInvoke(i_bIsDayReport, i_sSign, out o_bSignOK, out o_eResponseCode, out o_sDescription, null, null);

            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            return m_oProtocolRS.p_delVerifyPrintoutStart.EndInvoke(out o_bSignOK, out o_eResponseCode, out o_sDescription, oAsyncResult);
        }

        private CDefs_EjPrinter.EResultCode VerifyDayChecksumPrv(
            int i_nDayNumber, 
            string i_sSHA, 
            WaitHandle i_oStopEvent, 
            out bool o_bChecksumOK,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delVerifyDayChecksum.BeginInvoke(i_nDayNumber, i_sSHA, out o_bChecksumOK, out o_eResponseCode, out o_sDescription, null, null);
            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            return m_oProtocolRS.p_delVerifyDayChecksum.EndInvoke(out o_bChecksumOK, out o_eResponseCode, out o_sDescription, oAsyncResult);
        }

        private CDefs_EjPrinter.EResultCode PrinterDetectionPrv(
            WaitHandle i_oStopEvent,
            out string o_sCodeName,
            out string o_sCountry,
            out string o_sVersionId,
            out string o_sVersion,
            out string o_sInternalState,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // The five identity strings come back only through EndInvoke; a stop or timeout leaves
            // them as BeginInvoke assigned them.
            IAsyncResult oAsyncResult = m_oProtocolRS.p_delPrinterDetect.BeginInvoke(out o_sCodeName, out o_sCountry, out o_sVersionId, out o_sVersion, out o_sInternalState, out o_eResponseCode, out o_sDescription, null, null);
            int nWaitResult;
            bool bWaitOK = WaitAnyPrv(i_oStopEvent, oAsyncResult, out nWaitResult);
            if (!bWaitOK)
            {
                return CDefs_EjPrinter.EResultCode.eException;
            }

            if (nWaitResult == WaitHandle.WaitTimeout || !oAsyncResult.IsCompleted)
            {
                return CDefs_EjPrinter.EResultCode.eExecutionTimeout;
            }

            return m_oProtocolRS.p_delPrinterDetect.EndInvoke(out o_sCodeName, out o_sCountry, out o_sVersionId,
                                                              out o_sVersion, out o_sInternalState, out o_eResponseCode, out o_sDescription, oAsyncResult);
        }

        /// <summary>
        /// Refuses to open a second connection while one is open; otherwise builds a new protocol
        /// object with the given timeout and log level and opens the port on it.
        /// </summary>
        private CDefs_EjPrinter.EResultCode InitConnectionPrv(
            int i_nExecutionTimeout,
            int i_nLogLevel,
            string i_sPortName, 
            int i_nBaudRate, 
            Parity i_eParity, 
            int i_nDataBits, 
            StopBits i_eStopBits, 
            Handshake i_eHandShake,
            int i_nWriteTimeout, 
            int i_nReadTimeout, 
            WaitHandle i_oStopEvent,
            out CDefs_EjPrinter.EResponseCode o_eResponseCode,
            out string o_sDescription)
        {
            // An open connection is reported as eError with eConnectionExists, and the description
            // names the port already in use: a second call while COM1 is open reports COM1,
            // whatever port was requested.
            if (m_oProtocolRS != null && m_oProtocolRS.p_bIsOpen)
            {
                o_sDescription = string.Format(m_oResourceManager.GetResourceString("IDS_ProtocolInit_ConnectionExists"), m_oProtocolRS.p_sPortName);
                o_eResponseCode = CDefs_EjPrinter.EResponseCode.eConnectionExists;
                return CDefs_EjPrinter.EResultCode.eError;
            }

            // Any earlier protocol object that is not open is replaced here; the new one shares
            // m_oPrinterLog, and its execution timeout later bounds every WaitAnyPrv call.
            m_oProtocolRS = new Proto::CProtocolRS(i_nExecutionTimeout, i_nLogLevel, this.m_oPrinterLog);

            // The port settings go only to the protocol object's InitConnection, whose result is
            // returned unchanged.
            return m_oProtocolRS.InitConnection(i_sPortName, i_nBaudRate, i_eParity, i_nDataBits, i_eStopBits, i_eHandShake, i_nWriteTimeout, i_nReadTimeout, out o_eResponseCode, out o_sDescription);
        }

        private CDefs_EjPrinter.EResultCode CloseConnectionPrv(
            out CDefs_EjPrinter.EResponseCode o_eResponseCode, 
            out string o_sDescription)
        {
            // With no protocol object there is nothing to close, and the call counts as success.
            if (m_oProtocolRS == null)
            {
                o_eResponseCode = CDefs_EjPrinter.EResponseCode.eOK;
                o_sDescription = "";
                return CDefs_EjPrinter.EResultCode.eOK;
            }

            // The protocol object is kept after closing, so p_bIsOpen then reflects its state and
            // a later InitConnection passes the open check once it reports closed.
            return m_oProtocolRS.Close(out o_eResponseCode, out o_sDescription);
        }

        /// <summary>
        /// Blocks until the stop event or the async call's handle is signaled or the execution
        /// timeout runs out; o_nResult is the WaitAny index, 0 for stop and 1 for completion, or
        /// WaitHandle.WaitTimeout. Returns false only if waiting threw.
        /// </summary>
        private bool WaitAnyPrv(WaitHandle i_oStopEvent, IAsyncResult i_oAsyncResult, out int o_nResult)
        {
            CoreUtils.CBrinemexAssert.IsNotNull(i_oStopEvent);
            CoreUtils.CBrinemexAssert.IsNotNull(i_oAsyncResult);

            try
            {
                // The stop event is placed first so that it has index 0 and wins when both handles
                // are signaled at once.
                List<WaitHandle> lstHandles = new List<WaitHandle>();
                lstHandles.Add(i_oStopEvent);
                lstHandles.Add(i_oAsyncResult.AsyncWaitHandle);
                // The timeout is the protocol object's execution timeout, taken as milliseconds by
                // WaitAny.
                o_nResult = WaitHandle.WaitAny(lstHandles.ToArray(), m_oProtocolRS.p_nExecutionTimeout, false);

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; o_nResult is set to 0 only to satisfy the
                // out rule, and callers check the false return before reading it.
                CoreUtils.CExceptionSink.LogException(ex);

                o_nResult = 0;
                return false;
            }
        }
        #endregion
    }
}
