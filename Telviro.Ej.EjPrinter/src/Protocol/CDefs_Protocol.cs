/*
 * Collects the constants of the printer protocol: single control bytes, verification request
 * codes, message type codes, a printer property name and the printout property names. The nested
 * abstract classes only group constants and one helper, and cannot be instantiated.
 */
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;


namespace Telviro.Ej.EjPrinter.Protocol
{
    using EjViewer = Ej.EjViewerCommon.Defs_EjCommon;

    public abstract class CDefs_Protocol
    {
        /// <summary>
        /// ASCII escape; simple requests open their frame with it.
        /// </summary>
        public const byte def_btESC = 0x1B;
        public const byte def_btMFB = 0xB0;
        public const byte def_btMFE = 0xB3;
        public const byte def_btMFB1 = 0xB1;
        public const byte def_btMFB2 = 0xB2;
        /// <summary>
        /// Separator and NUL share the value zero.
        /// </summary>
        public const byte def_btSEP = 0x00;
        /// <summary>
        /// ASCII line feed; the checksum request places it before and after the DES_SHA text.
        /// </summary>
        public const byte def_btLF = 0x0A;         
        public const byte def_btNUL = 0x00;
        /// <summary>
        /// ASCII acknowledge and negative acknowledge.
        /// </summary>
        public const byte def_btACK = 0x06;
        public const byte def_btNAK = 0x15;
        public const byte def_btr = 0x72;           // 'r'

        /// <summary>
        /// The start code is chosen in CProMsgVerifyStart_Req: "az" for day reports, "ar"
        /// otherwise.
        /// </summary>
        public const string def_sVerifyDayChecksum = "s";
        public const string def_sRcpt_InvVerifyStart = "ar";
        public const string def_sDayReportVerifyStart = "az";
        public const string def_sVerifyPrintoutProperty = "b";
        public const string def_sVerifyEnd = "c";

        public abstract class CMessageType
        {
            public const string def_sVerifyChecksum = "l";
            public const string def_sVersion = "\u00A0v";
            public const string def_sSerial = "LP";
            public const string def_sProperty = "Lc";
        }

        public abstract class CPrinterProperty
        {
            public const string def_sModel = "software.product";
        }

        public abstract class CPrintoutProperty
        {
            public const string def_sVat = "Vat";
            public const string def_sItem = "Item";
            public const string def_sRepNr = "RepNr";
            public const string def_sPrnoutNr = "PrnoutNr";
            /// <summary>
            /// Protected, so code outside this class builds a netto name through GetNettoProperty.
            /// </summary>
            protected const string def_sNetto = "Netto";
            public const string def_sBrutto = "Brutto";
            public const string def_sSerialNr = "SerialNr";
            public const string def_sRcptNr = "RcptNr";
            public const string def_sTime = "Time";
            public const string def_sDate = "Date";

            /// <summary>
            /// Appends the VAT rate's underlying value as one character: a rate whose value is 65
            /// yields "NettoA".
            /// </summary>
            public static string GetNettoProperty(EjViewer::CDefs_EjCommon.EVatRate i_eVatRate)
            {
                return string.Format("{0}{1}", CPrintoutProperty.def_sNetto, (char)i_eVatRate);
            }            
        }

    }
}
