/*
 * Defines the shared vocabulary of the electronic-journal viewer: enums that classify printouts by
 * group and type, signature-verification and VAT-state flags, format and file-name constants, and
 * static helpers that turn printout enums into localized captions. Caption lookup takes two steps.
 * A private switch maps the enum value to a resource-string ID, and the shared resource manager
 * then resolves that ID to text. The numeric ranges of EPrintoutType drive InitPrintoutGroupsMap,
 * which builds the printout-group map once when the class is first initialized.
 */
namespace Telviro.Ej.EjViewer2.Defs_EjViewer
{
    using System;
    using Telviro.Ej.EjViewer2.Objects;
    using Telviro.Ej.EjViewer2.Objects.Printouts;
    using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

    /// <summary>
    /// Abstract, so it cannot be created directly; its members are constants, nested types and
    /// statics, and are used through the type name.
    /// </summary>
    public abstract class CDefs_EjViewer : CDefs_EjCommon
    {
        /// <summary>
        /// Callback signature that receives one file item as its only argument.
        /// </summary>
        public delegate void DLoadFileItemCallback(CFileItem i_oFileItem);

        #region Enums

        /// <summary>
        /// eUndefined is -1 rather than 0, so a field left at default(EFormatVersion) reads as
        /// eNew, not eUndefined.
        /// </summary>
        public enum EFormatVersion
        {
            eUndefined = -1,
            eNew = 0,
            eOld = 1
        }
      
        /// <summary>
        /// eUnknown is the zero value and gets no entry in def_dictPrintoutGroupsMap; only the
        /// three other groups are keys there.
        /// </summary>
        public enum EPrintoutGroup
        {
            eUnknown = 0,
            eReports,
            eSale,           
            eOther            
        }

        /// <summary>
        /// The numeric value decides the group in InitPrintoutGroupsMap: below 100 is sale, 100 to
        /// 199 is reports, 200 and above is other. A new value must stay inside its block; for
        /// example, a report added past 199 would be grouped as other.
        /// </summary>
        public enum EPrintoutType
        {
            // eSale
            eNONE = 0,
            /// <summary>
            /// The following sale values count up from here, so eSale_RCPT_VERIFY is 2 and
            /// eSale_FORM is 8.
            /// </summary>
            eSale_RCPT = 1,
            eSale_RCPT_VERIFY,
            eSale_RCPT_COPY,
            eSale_RCPT_TRAINING,
            eSale_RCPT_TRAINING_COPY,
            eSale_INV,
            eSale_INV_VERIFY,
            eSale_FORM,

            // eReports
            eReport_REP_SET_HEADER = 100,
            /// <summary>
            /// The report values count up from 100; this one is 101, and the last report value,
            /// eReport_SET_HEADER, ends at 136.
            /// </summary>
            eReport_SET_DATETIME,
            eReport_SET_VAT,
            eReport_ALL_VAT,
            eReport_CURRENT_VAT,
            eReport_TOT,
            eReport_SET_POSID,
            eReport_POWER_ON,
            eReport_APP,                        
            eReport_OPERATORS,
            eReport_DEPARTMENTS,
            eReport_CATEGORIES,
            eReport_PAYMENTS,
            eReport_PAY_INOUT,
            eReport_PAY_TRANSFER,
            eReport_INVENTORY,
            eReport_INIT_FISCAL,
            eReport_INIT_SERIAL,
            eReport_INIT_UNBLOCK_FM,
            eReport_INIT_UNBLOCK_RAM,
            eReport_ITEMS,
            eReport_PERIOD,
            eReport_MNT,
            eReport_DAY,
            eReport_X,
            eReport_TEST,
            eReport_VAT,
            eReport_SERV_INFO,
            eReport_SERV_STAT,
            eReport_SERV_FMSTAT,
            eReport_SERV_RECS,
            eReport_SERV_BLOCK,
            eReport_SERV_VERSION,
            eReport_SERV_CODEPAGE,
            eReport_INIT_EURO_MODE,
            eReport_CALLSERVICE,
            eReport_SET_HEADER,
            
            // eOther
            eOther_MENU = 200,
            /// <summary>
            /// The other values continue from 200, so this is 201 and eOther_EJ_CLOSE_CARRIER is
            /// 206.
            /// </summary>
            eOther_LOGIN,
            eOther_CAP,
            eOther_EJ_ACK_NAK,
            eOther_CABLE_DISCONNECT,
            eOther_EJ_FILL,
            eOther_EJ_CLOSE_CARRIER,
            /// <summary>
            /// Fixed at 250, which leaves 207 to 249 unused; it still falls in the other group
            /// because it is at least 200.
            /// </summary>
            eOther_OTHER = 250
        }
   
        public enum EReport
        {
            eNone,
            eDetail,
            eSummary
        }

        public enum EReportDataType
        {
            eReceiptNet,
            eReceiptVat,
            eInvoiceNet,
            eInvoiceVat,
            eGranVat
        }

        public enum EReportType
        {
            eNone,
            eDate,
            eDayReportNo,
            eMonth,
            eFull
        }

        /// <summary>
        /// Bit flags, so one value can request both checks; test them with CheckVerifyType rather
        /// than with ==.
        /// </summary>
        [Flags]
        public enum ESignVerifyType
        {
            bDataSign = 0x0001,
            bIndexSign = 0x0002
        }

        /// <summary>
        /// bNone is the empty combination (0), so test it with == bNone; masking with &amp; bNone
        /// always gives 0.
        /// </summary>
        [Flags]
        public enum EVatRateState
        {
            bNone = 0x0000,
            bOK = 0x0001,
            bUndefined = 0x0002,
            bReleased = 0x0004
        }
        
        public enum EVerifyLevel
        {
            eModel,
            eSerial
        }

        #endregion Enums

        #region Constants

        public const bool def_bELZAB_Version = false;

        /// <summary>
        /// Both bits are set, so CheckVerifyType against this default passes only when a value
        /// holds both data and index signing.
        /// </summary>
        public const ESignVerifyType def_eSignVerifyType = ESignVerifyType.bDataSign | ESignVerifyType.bIndexSign;
        public const ESignVerifyType def_eSignVerifyType_Serial_OldFormat = ESignVerifyType.bDataSign | ESignVerifyType.bIndexSign;
        /// <summary>
        /// Period reports request only the index bit, so a value holding bIndexSign alone satisfies
        /// this.
        /// </summary>
        public const ESignVerifyType def_eSignVerifyType_PeriodReports = ESignVerifyType.bIndexSign;
        public const ESignVerifyType def_eSignVerifyType_PeriodReports_OldFormat = ESignVerifyType.bIndexSign;

        /// <summary>
        /// Custom .NET format strings; HH is the 24-hour hour and MM is the month, while mm is
        /// minutes.
        /// </summary>
        public const string def_sDateTimeFormat_Full = "yyyy-MM-dd HH:mm:ss";
        public const string def_sDateTimeFormat_Simple = "yyyy-MM-dd HH:mm";
        public const string def_sDateFormat = "yyyy-MM-dd";

        public const string def_sEmptySerialFilter = " Serial = '???' ";

        public const string def_sIndexFileName = "index.xml";
        public const string def_sSignaturesFileName = "signatures.xml";
        public const string def_sCDInfoFileName = "metryka.txt";

        public const int def_nExecutionTimeout = 20000;
        public const int def_nLogLevel = 10;
        public const bool def_bTestMode = false;

        /// <summary>
        /// Width in characters of one printout line.
        /// </summary>
        public const int def_nCharsPerLine = 42;

        public const int def_nPrintoutMargin = 5;
        
        /// <summary>
        /// Initialized in textual order, before m_oResourceManager below, so InitPrintoutGroupsMap
        /// must not call the name helpers. readonly fixes only the reference; the map and its lists
        /// can still be changed.
        /// </summary>
        public static readonly CPrintoutGroupsMap def_dictPrintoutGroupsMap = InitPrintoutGroupsMap(); 

        #endregion Constants

        #region Static members

        /// <summary>
        /// The single resource manager shared by GetPrintoutTypeName and GetPrintoutGroupName.
        /// </summary>
        private static readonly CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();

        /// <summary>
        /// True when every bit of the expected value is present in the given value. For example,
        /// given 3 (both bits) and expected 2 (bIndexSign): 3 &amp; 2 = 2, so the result is true.
        /// Given 2 and expected 3: 2 &amp; 3 = 2, which is not 3, so the result is false. An
        /// expected value of 0 is always satisfied.
        /// </summary>
        public static bool CheckVerifyType(ESignVerifyType i_eVerifyType, ESignVerifyType i_eExpectedVerifyType)
        {
            return ((i_eVerifyType & i_eExpectedVerifyType) == i_eExpectedVerifyType);
        }

        /// <summary>
        /// Resolves the resource ID chosen by GetPrintoutTypePrv into display text; i_bShortName
        /// selects the _SHORT variant of the ID.
        /// </summary>
        public static string GetPrintoutTypeName(EPrintoutType i_ePrintoutType, bool i_bShortName)
        {
            string sResourceStringID = GetPrintoutTypePrv(i_ePrintoutType, i_bShortName);
            return m_oResourceManager.GetResourceString(sResourceStringID);
        }
      
        /// <summary>
        /// Same two-step lookup as GetPrintoutTypeName, for group captions.
        /// </summary>
        public static string GetPrintoutGroupName(EPrintoutGroup i_ePrintoutGroup)
        {
            string sResourceStringID = GetPrintoutGroupPrv(i_ePrintoutGroup);
            return m_oResourceManager.GetResourceString(sResourceStringID);
        }

        /// <summary>
        /// eUnknown, and any integer cast to EPrintoutGroup that matches no case, falls through to
        /// the Unknown ID.
        /// </summary>
        private static string GetPrintoutGroupPrv(EPrintoutGroup i_ePrintoutGroup)
        {
            switch (i_ePrintoutGroup)
            {
                case EPrintoutGroup.eReports:
                    return "IDS_CAP_GROUP_Reports";
                case EPrintoutGroup.eSale:
                    return "IDS_CAP_GROUP_Sale";
                case EPrintoutGroup.eOther:
                    return "IDS_CAP_GROUP_Other";
            }
            return "IDS_CAP_GROUP_Unknown";
        }

        /// <summary>
        /// Each case returns the ID with a _SHORT suffix when i_bShortName is true. IDs mostly
        /// repeat the enum name without its group prefix; the exceptions are noted below.
        /// </summary>
        private static string GetPrintoutTypePrv(EPrintoutType i_ePrintoutType, bool i_bShortName)
        {
            switch (i_ePrintoutType)
            {
                // eSale
                case EPrintoutType.eSale_RCPT:
                    return i_bShortName ? "IDS_CAP_PRT_RCPT_SHORT" : "IDS_CAP_PRT_RCPT";
                case EPrintoutType.eSale_RCPT_VERIFY:
                    return i_bShortName ? "IDS_CAP_PRT_RCPT_VERIFY_SHORT" : "IDS_CAP_PRT_RCPT_VERIFY";
                case EPrintoutType.eSale_RCPT_COPY:
                    return i_bShortName ? "IDS_CAP_PRT_RCPT_COPY_SHORT" : "IDS_CAP_PRT_RCPT_COPY";
                case EPrintoutType.eSale_RCPT_TRAINING:
                    return i_bShortName ? "IDS_CAP_PRT_RCPT_TRAINING_SHORT" : "IDS_CAP_PRT_RCPT_TRAINING";
                case EPrintoutType.eSale_RCPT_TRAINING_COPY:
                    return i_bShortName ? "IDS_CAP_PRT_RCPT_TRAINING_COPY_SHORT" : "IDS_CAP_PRT_RCPT_TRAINING_COPY";
                case EPrintoutType.eSale_INV:
                    // Invoice types use INVOICE in the ID, not INV as in the enum name.
                    return i_bShortName ? "IDS_CAP_PRT_INVOICE_SHORT" : "IDS_CAP_PRT_INVOICE";
                case EPrintoutType.eSale_INV_VERIFY:
                    return i_bShortName ? "IDS_CAP_PRT_INVOICE_VERIFY_SHORT" : "IDS_CAP_PRT_INVOICE_VERIFY";
                case EPrintoutType.eSale_FORM:
                    return i_bShortName ? "IDS_CAP_PRT_FORM_SHORT" : "IDS_CAP_PRT_FORM";

                // eReports
                case EPrintoutType.eReport_REP_SET_HEADER:
                    return i_bShortName ? "IDS_CAP_PRT_REP_SET_HEADER_SHORT" : "IDS_CAP_PRT_REP_SET_HEADER";
                case EPrintoutType.eReport_SET_DATETIME:
                    return i_bShortName ? "IDS_CAP_PRT_SET_DATETIME_SHORT" : "IDS_CAP_PRT_SET_DATETIME";
                case EPrintoutType.eReport_SET_VAT:
                    return i_bShortName ? "IDS_CAP_PRT_SET_VAT_SHORT" : "IDS_CAP_PRT_SET_VAT";
                case EPrintoutType.eReport_ALL_VAT:
                    return i_bShortName ? "IDS_CAP_PRT_ALL_VAT_SHORT" : "IDS_CAP_PRT_ALL_VAT";
                case EPrintoutType.eReport_CURRENT_VAT:
                    return i_bShortName ? "IDS_CAP_PRT_CURRENT_VAT_SHORT" : "IDS_CAP_PRT_CURRENT_VAT";
                case EPrintoutType.eReport_TOT:
                    return i_bShortName ? "IDS_CAP_PRT_TOT_SHORT" : "IDS_CAP_PRT_TOT";
                case EPrintoutType.eReport_SET_POSID:
                    return i_bShortName ? "IDS_CAP_PRT_SET_POSID_SHORT" : "IDS_CAP_PRT_SET_POSID";
                case EPrintoutType.eReport_POWER_ON:
                    return i_bShortName ? "IDS_CAP_PRT_POWER_ON_SHORT" : "IDS_CAP_PRT_POWER_ON";
                case EPrintoutType.eReport_APP:
                    return i_bShortName ? "IDS_CAP_PRT_APP_SHORT" : "IDS_CAP_PRT_APP";
                case EPrintoutType.eReport_OPERATORS:
                    return i_bShortName ? "IDS_CAP_PRT_OPERATORS_SHORT" : "IDS_CAP_PRT_OPERATORS";
                case EPrintoutType.eReport_DEPARTMENTS:
                    return i_bShortName ? "IDS_CAP_PRT_DEPARTMENTS_SHORT" : "IDS_CAP_PRT_DEPARTMENTS";
                case EPrintoutType.eReport_CATEGORIES:
                    return i_bShortName ? "IDS_CAP_PRT_CATEGORIES_SHORT" : "IDS_CAP_PRT_CATEGORIES";
                case EPrintoutType.eReport_PAYMENTS:
                    return i_bShortName ? "IDS_CAP_PRT_PAYMENTS_SHORT" : "IDS_CAP_PRT_PAYMENTS";
                case EPrintoutType.eReport_PAY_INOUT:
                    return i_bShortName ? "IDS_CAP_PRT_PAY_INOUT_SHORT" : "IDS_CAP_PRT_PAY_INOUT";
                case EPrintoutType.eReport_PAY_TRANSFER:
                    return i_bShortName ? "IDS_CAP_PRT_PAY_TRANSFER_SHORT" : "IDS_CAP_PRT_PAY_TRANSFER";
                case EPrintoutType.eReport_INVENTORY:
                    return i_bShortName ? "IDS_CAP_PRT_INVENTORY_SHORT" : "IDS_CAP_PRT_INVENTORY";
                case EPrintoutType.eReport_INIT_FISCAL:
                    return i_bShortName ? "IDS_CAP_PRT_INIT_FISCAL_SHORT" : "IDS_CAP_PRT_INIT_FISCAL";
                case EPrintoutType.eReport_INIT_SERIAL:
                    return i_bShortName ? "IDS_CAP_PRT_INIT_SERIAL_SHORT" : "IDS_CAP_PRT_INIT_SERIAL";
                case EPrintoutType.eReport_INIT_UNBLOCK_FM:
                    return i_bShortName ? "IDS_CAP_PRT_INIT_UNBLOCK_FM_SHORT" : "IDS_CAP_PRT_INIT_UNBLOCK_FM";
                case EPrintoutType.eReport_INIT_UNBLOCK_RAM:
                    return i_bShortName ? "IDS_CAP_PRT_INIT_UNBLOCK_RAM_SHORT" : "IDS_CAP_PRT_INIT_UNBLOCK_RAM";
                case EPrintoutType.eReport_ITEMS:
                    return i_bShortName ? "IDS_CAP_PRT_ITEMS_SHORT" : "IDS_CAP_PRT_ITEMS";
                case EPrintoutType.eReport_PERIOD:
                    return i_bShortName ? "IDS_CAP_PRT_PERIOD_SHORT" : "IDS_CAP_PRT_PERIOD";
                case EPrintoutType.eReport_MNT:
                    return i_bShortName ? "IDS_CAP_PRT_MNT_SHORT" : "IDS_CAP_PRT_MNT";
                case EPrintoutType.eReport_DAY:
                    // eReport_DAY maps to the DAY_CLOSURE IDs, so a search for a DAY ID will not
                    // find its resource.
                    return i_bShortName ? "IDS_CAP_PRT_DAY_CLOSURE_SHORT" : "IDS_CAP_PRT_DAY_CLOSURE";
                case EPrintoutType.eReport_X:
                    return i_bShortName ? "IDS_CAP_PRT_X_SHORT" : "IDS_CAP_PRT_X";
                case EPrintoutType.eReport_TEST:
                    return i_bShortName ? "IDS_CAP_PRT_TEST_SHORT" : "IDS_CAP_PRT_TEST";
                case EPrintoutType.eReport_VAT:
                    return i_bShortName ? "IDS_CAP_PRT_VAT_SHORT" : "IDS_CAP_PRT_VAT";
                case EPrintoutType.eReport_SERV_INFO:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_INFO_SHORT" : "IDS_CAP_PRT_SERV_INFO";
                case EPrintoutType.eReport_SERV_STAT:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_STAT_SHORT" : "IDS_CAP_PRT_SERV_STAT";
                case EPrintoutType.eReport_SERV_FMSTAT:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_FMSTAT_SHORT" : "IDS_CAP_PRT_SERV_FMSTAT";
                case EPrintoutType.eReport_SERV_RECS:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_RECS_SHORT" : "IDS_CAP_PRT_SERV_RECS";
                case EPrintoutType.eReport_SERV_BLOCK:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_BLOCK_SHORT" : "IDS_CAP_PRT_SERV_BLOCK";
                case EPrintoutType.eReport_SERV_VERSION:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_VERSION_SHORT" : "IDS_CAP_PRT_SERV_VERSION";
                case EPrintoutType.eReport_SERV_CODEPAGE:
                    return i_bShortName ? "IDS_CAP_PRT_SERV_CODEPAGE_SHORT" : "IDS_CAP_PRT_SERV_CODEPAGE";
                case EPrintoutType.eReport_INIT_EURO_MODE:
                    return i_bShortName ? "IDS_CAP_PRT_INIT_EURO_MODE_SHORT" : "IDS_CAP_PRT_INIT_EURO_MODE";
                case EPrintoutType.eReport_CALLSERVICE:
                    return i_bShortName ? "IDS_CAP_PRT_CALLSERVICE_SHORT" : "IDS_CAP_PRT_CALLSERVICE";
                case EPrintoutType.eReport_SET_HEADER:
                    return i_bShortName ? "IDS_CAP_PRT_SET_HEADER_SHORT" : "IDS_CAP_PRT_SET_HEADER";

                // eOther
                case EPrintoutType.eOther_MENU:
                    return i_bShortName ? "IDS_CAP_PRT_MENU_SHORT" : "IDS_CAP_PRT_MENU";
                case EPrintoutType.eOther_LOGIN:
                    return i_bShortName ? "IDS_CAP_PRT_LOGIN_SHORT" : "IDS_CAP_PRT_LOGIN";
                case EPrintoutType.eOther_CAP:
                    return i_bShortName ? "IDS_CAP_PRT_CAP_SHORT" : "IDS_CAP_PRT_CAP";
                case EPrintoutType.eOther_EJ_ACK_NAK:
                    return i_bShortName ? "IDS_CAP_PRT_EJ_ACK_NAK_SHORT" : "IDS_CAP_PRT_EJ_ACK_NAK";
                case EPrintoutType.eOther_CABLE_DISCONNECT:
                    return i_bShortName ? "IDS_CAP_PRT_CABLE_DISCONNECT_SHORT" : "IDS_CAP_PRT_CABLE_DISCONNECT";
                case EPrintoutType.eOther_EJ_FILL:
                    return i_bShortName ? "IDS_CAP_PRT_EJ_FILL_SHORT" : "IDS_CAP_PRT_EJ_FILL";
                case EPrintoutType.eOther_EJ_CLOSE_CARRIER:
                    return i_bShortName ? "IDS_CAP_PRT_EJ_CLOSE_CARRIER_SHORT" : "IDS_CAP_PRT_EJ_CLOSE_CARRIER";
                case EPrintoutType.eOther_OTHER:
                    return i_bShortName ? "IDS_CAP_PRT_OTHER_SHORT" : "IDS_CAP_PRT_OTHER";
            }
            // eNONE and unmatched cast values share the eOther_OTHER IDs, so they show the same
            // caption as an explicit "other" printout.
            return i_bShortName ? "IDS_CAP_PRT_OTHER_SHORT" : "IDS_CAP_PRT_OTHER";
        }

        /// <summary>
        /// Builds the group map by dividing every EPrintoutType value into one of three lists by
        /// its numeric range. The map is created once, through the static field initializer.
        /// </summary>
        private static CPrintoutGroupsMap InitPrintoutGroupsMap()
        {
            CPrintoutGroupsMap dictPrintoutGroupsMap = new CPrintoutGroupsMap();
            CPrintoutTypesList lstSales = new CPrintoutTypesList();
            CPrintoutTypesList lstReports = new CPrintoutTypesList();
            CPrintoutTypesList lstOthers = new CPrintoutTypesList();
            // Enum.GetValues returns the values sorted by their numeric value, so each list is
            // filled in ascending enum order.
            foreach(EPrintoutType eType in Enum.GetValues(typeof(EPrintoutType)))
            {
                // eNONE (0) also passes this test, so it ends up in the sale list together with
                // the receipt, invoice and form types.
                if ((int)eType < 100)
                {
                    lstSales.Add(eType);
                }
                else if ((int)eType < 200)
                {
                    // Values 100 to 199, the report block.
                    lstReports.Add(eType);
                }
                else
                {
                    // Every value of 200 or more, including eOther_OTHER at 250.
                    lstOthers.Add(eType);
                }
            }
            // Only these three groups become keys; eUnknown is left out of the map.
            dictPrintoutGroupsMap.Add(EPrintoutGroup.eSale, lstSales);
            dictPrintoutGroupsMap.Add(EPrintoutGroup.eReports, lstReports);
            dictPrintoutGroupsMap.Add(EPrintoutGroup.eOther, lstOthers);
         
            return dictPrintoutGroupsMap;
        }

        #endregion Static members
    }
}
