/*
 * Numeric codes that printer operations report, in two enums that extend the shared common
 * definitions class. Zero means success in both, and each later member takes the next value unless
 * it sets its own, as the trailing comments show.
 */
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjPrinter.Defs_EjPrinter
{
    public abstract class CDefs_EjPrinter : CDefs_EjCommon
    {
        #region ResponseCode

        public enum EResponseCode
        {
            eOK = 0,
            eIncorrectCommunicationParam, //1
            eNoSerialPortInit, //2
            eException, //3
            eOperationNotSupported, //4
            eConnectionExists, //5
            eTimeout //6
        }

        #endregion

        #region ResultCode

        public enum EResultCode
        {
            eOK = 0,
            eStop,	//1
            eBadParam,	//2
            eNoInit,	//3
            eExecutionTimeout,	//4
            eNoConnection,	//5
            eConnectionError,	//6
            eCommunicationTimeout,	//7
            eDecline,	//8
            eError,	//9
            eException,	//10
            eAdam = 7
        }       

        #endregion
    }
}
