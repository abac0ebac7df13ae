#pragma warning disable 1591

namespace Telviro.Ej.EjViewer2.Defs_EjViewer {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class EjViewer {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal EjViewer() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telviro.Ej.EjViewer2.Defs_EjViewer.EjViewer", typeof(EjViewer).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string IDS_AllDataVerify_NoDataToVerify {
            get {
                return ResourceManager.GetString("IDS_AllDataVerify_NoDataToVerify", resourceCulture);
            }
        }
        
        internal static string IDS_AllDataVerify_Sucsess_SwitchPrinter {
            get {
                return ResourceManager.GetString("IDS_AllDataVerify_Sucsess_SwitchPrinter", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_AppName {
            get {
                return ResourceManager.GetString("IDS_CAP_AppName", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_AppName_DevVersion {
            get {
                return ResourceManager.GetString("IDS_CAP_AppName_DevVersion", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_EJViewerMsg {
            get {
                return ResourceManager.GetString("IDS_CAP_EJViewerMsg", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_FILEITEM_FORMAT {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_FILEITEM_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_FILEITEM_FORMAT2 {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_FILEITEM_FORMAT2", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_FILEITEM_HEADER_FORMAT {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_FILEITEM_HEADER_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_FILENOTFOUND {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_FILENOTFOUND", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_HISTORY_FORMAT {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_HISTORY_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_ERROR_HISTORY_LOADFILE {
            get {
                return ResourceManager.GetString("IDS_CAP_ERROR_HISTORY_LOADFILE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_GROUP_Other {
            get {
                return ResourceManager.GetString("IDS_CAP_GROUP_Other", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_GROUP_Reports {
            get {
                return ResourceManager.GetString("IDS_CAP_GROUP_Reports", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_GROUP_Sale {
            get {
                return ResourceManager.GetString("IDS_CAP_GROUP_Sale", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_GROUP_Unknown {
            get {
                return ResourceManager.GetString("IDS_CAP_GROUP_Unknown", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_INFO_NOT_CDROM {
            get {
                return ResourceManager.GetString("IDS_CAP_INFO_NOT_CDROM", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_ALL_VAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_ALL_VAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_ALL_VAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_ALL_VAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_APP {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_APP", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_APP_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_APP_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CABLE_DISCONNECT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CABLE_DISCONNECT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CABLE_DISCONNECT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CABLE_DISCONNECT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CALLSERVICE {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CALLSERVICE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CALLSERVICE_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CALLSERVICE_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CAP {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CAP", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CAP_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CAP_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CATEGORIES {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CATEGORIES", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CATEGORIES_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CATEGORIES_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CURRENT_VAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CURRENT_VAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_CURRENT_VAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_CURRENT_VAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_DAY_CLOSURE {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_DAY_CLOSURE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_DAY_CLOSURE_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_DAY_CLOSURE_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_DEPARTMENTS {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_DEPARTMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_DEPARTMENTS_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_DEPARTMENTS_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_ACK_NAK {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_ACK_NAK", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_ACK_NAK_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_ACK_NAK_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_CLOSE_CARRIER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_CLOSE_CARRIER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_CLOSE_CARRIER_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_CLOSE_CARRIER_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_FILL {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_FILL", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_EJ_FILL_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_EJ_FILL_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_FORM {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_FORM", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_FORM_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_FORM_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_EURO_MODE {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_EURO_MODE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_EURO_MODE_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_EURO_MODE_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_FISCAL {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_FISCAL", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_FISCAL_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_FISCAL_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_SERIAL {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_SERIAL", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_SERIAL_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_SERIAL_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_UNBLOCK_FM {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_UNBLOCK_FM", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_UNBLOCK_FM_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_UNBLOCK_FM_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_UNBLOCK_RAM {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_UNBLOCK_RAM", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INIT_UNBLOCK_RAM_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INIT_UNBLOCK_RAM_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVENTORY {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVENTORY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVENTORY_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVENTORY_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVOICE {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVOICE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVOICE_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVOICE_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVOICE_VERIFY {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVOICE_VERIFY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_INVOICE_VERIFY_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_INVOICE_VERIFY_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_ITEMS {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_ITEMS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_ITEMS_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_ITEMS_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_LOGIN {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_LOGIN", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_LOGIN_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_LOGIN_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_MENU {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_MENU", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_MENU_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_MENU_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_MNT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_MNT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_MNT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_MNT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_NAME {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_NUMBER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_NUMBER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_OPERATORS {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_OPERATORS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_OPERATORS_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_OPERATORS_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_OTHER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_OTHER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_OTHER_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_OTHER_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAY_INOUT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAY_INOUT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAY_INOUT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAY_INOUT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAY_TRANSFER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAY_TRANSFER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAY_TRANSFER_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAY_TRANSFER_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAYMENTS {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAYMENTS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PAYMENTS_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PAYMENTS_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PERIOD {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PERIOD", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_PERIOD_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_PERIOD_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_POWER_ON {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_POWER_ON", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_POWER_ON_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_POWER_ON_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_COPY {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_COPY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_COPY_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_COPY_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_TRAINING {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_TRAINING", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_TRAINING_COPY {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_TRAINING_COPY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_TRAINING_COPY_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_TRAINING_COPY_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_TRAINING_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_TRAINING_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_VERIFY {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_VERIFY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_RCPT_VERIFY_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_RCPT_VERIFY_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_REP_SET_HEADER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_REP_SET_HEADER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_REP_SET_HEADER_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_REP_SET_HEADER_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_BLOCK {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_BLOCK", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_BLOCK_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_BLOCK_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_CODEPAGE {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_CODEPAGE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_CODEPAGE_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_CODEPAGE_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_FMSTAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_FMSTAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_FMSTAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_FMSTAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_INFO {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_INFO", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_INFO_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_INFO_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_RECS {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_RECS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_RECS_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_RECS_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_STAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_STAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_STAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_STAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_VERSION {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_VERSION", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SERV_VERSION_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SERV_VERSION_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_DATETIME {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_DATETIME", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_DATETIME_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_DATETIME_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_HEADER {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_HEADER", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_HEADER_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_HEADER_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_POSID {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_POSID", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_POSID_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_POSID_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_VAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_VAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_SET_VAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_SET_VAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_TEST {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_TEST", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_TEST_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_TEST_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_TOT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_TOT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_TOT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_TOT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_VAT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_VAT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_VAT_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_VAT_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_X {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_X", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_PRT_X_SHORT {
            get {
                return ResourceManager.GetString("IDS_CAP_PRT_X_SHORT", resourceCulture);
            }
        }
        
        internal static string IDS_CDDataReadError_InsertAnotherCD {
            get {
                return ResourceManager.GetString("IDS_CDDataReadError_InsertAnotherCD", resourceCulture);
            }
        }
        
        internal static string IDS_CDDataReadNotRequired_InsertAnotherCD {
            get {
                return ResourceManager.GetString("IDS_CDDataReadNotRequired_InsertAnotherCD", resourceCulture);
            }
        }
        
        internal static string IDS_CDNotReady {
            get {
                return ResourceManager.GetString("IDS_CDNotReady", resourceCulture);
            }
        }
        
        internal static string IDS_CDVerify_AllDataFiles_Fail {
            get {
                return ResourceManager.GetString("IDS_CDVerify_AllDataFiles_Fail", resourceCulture);
            }
        }
        
        internal static string IDS_CDVerify_Sucsess {
            get {
                return ResourceManager.GetString("IDS_CDVerify_Sucsess", resourceCulture);
            }
        }
        
        internal static string IDS_ChecksumCalculateError {
            get {
                return ResourceManager.GetString("IDS_ChecksumCalculateError", resourceCulture);
            }
        }
        
        internal static string IDS_DataVerify_Failed {
            get {
                return ResourceManager.GetString("IDS_DataVerify_Failed", resourceCulture);
            }
        }
        
        internal static string IDS_DataVerify_Failed_DAT_Offline {
            get {
                return ResourceManager.GetString("IDS_DataVerify_Failed_DAT_Offline", resourceCulture);
            }
        }
        
        internal static string IDS_DataVerify_Failed_XML_Offline {
            get {
                return ResourceManager.GetString("IDS_DataVerify_Failed_XML_Offline", resourceCulture);
            }
        }
        
        internal static string IDS_DataVerify_Sucsess_Model {
            get {
                return ResourceManager.GetString("IDS_DataVerify_Sucsess_Model", resourceCulture);
            }
        }
        
        internal static string IDS_DataVerify_Sucsess_Serial {
            get {
                return ResourceManager.GetString("IDS_DataVerify_Sucsess_Serial", resourceCulture);
            }
        }
        
        internal static string IDS_DayChecksumVerify_Sucsess {
            get {
                return ResourceManager.GetString("IDS_DayChecksumVerify_Sucsess", resourceCulture);
            }
        }
        
        internal static string IDS_DayNumberRangeInvalidData {
            get {
                return ResourceManager.GetString("IDS_DayNumberRangeInvalidData", resourceCulture);
            }
        }
        
        internal static string IDS_Error_LoadXML {
            get {
                return ResourceManager.GetString("IDS_Error_LoadXML", resourceCulture);
            }
        }
        
        internal static string IDS_Error_RowExists {
            get {
                return ResourceManager.GetString("IDS_Error_RowExists", resourceCulture);
            }
        }
        
        internal static string IDS_Error_RowExists_ReplaceData {
            get {
                return ResourceManager.GetString("IDS_Error_RowExists_ReplaceData", resourceCulture);
            }
        }
        
        internal static string IDS_Error_WrongDataFormat {
            get {
                return ResourceManager.GetString("IDS_Error_WrongDataFormat", resourceCulture);
            }
        }
        
        internal static string IDS_FullCDVerify_NoDataToVerify_SwitchPrinter {
            get {
                return ResourceManager.GetString("IDS_FullCDVerify_NoDataToVerify_SwitchPrinter", resourceCulture);
            }
        }
        
        internal static string IDS_FullCDVerify_SignatureNotFound_AllDataVerifyRequired {
            get {
                return ResourceManager.GetString("IDS_FullCDVerify_SignatureNotFound_AllDataVerifyRequired", resourceCulture);
            }
        }
        
        internal static string IDS_FullCDVerify_Sucsess_SwitchPrinter {
            get {
                return ResourceManager.GetString("IDS_FullCDVerify_Sucsess_SwitchPrinter", resourceCulture);
            }
        }
        
        internal static string IDS_InitConnectionNotPossible {
            get {
                return ResourceManager.GetString("IDS_InitConnectionNotPossible", resourceCulture);
            }
        }
        
        internal static string IDS_InvalidDataInCDInfoFile {
            get {
                return ResourceManager.GetString("IDS_InvalidDataInCDInfoFile", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_CDInfoGrid__ColumnName_DataVerifiedStatus_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_CDInfoGrid__ColumnName_DataVerifiedStatus_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_CDInfoGrid__ColumnName_Label_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_CDInfoGrid__ColumnName_Label_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_CDInfoGrid__ColumnName_Status_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_CDInfoGrid__ColumnName_Status_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_DataVeriefiedGrid__ColumnName_DataVerifiedStatus_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_DataVeriefiedGrid__ColumnName_DataVerifiedStatus_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_DataVeriefiedGrid__ColumnName_Label_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_DataVeriefiedGrid__ColumnName_Label_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_DataVeriefiedGrid__ColumnName_Model_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_DataVeriefiedGrid__ColumnName_Model_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_EndDateTime_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_EndDateTime_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_Label_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_Label_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_PrintoutGroup_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_PrintoutGroup_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_PrintoutId_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_PrintoutId_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_Sales_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_Sales_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_Serial_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_Serial_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_HistoryGrid__ColumnName_Status_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_HistoryGrid__ColumnName_Status_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_BeginPosition_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_BeginPosition_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_CheckSumOK_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_CheckSumOK_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_Count_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_Count_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_EndPosition_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_EndPosition_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_FileDesc_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_FileDesc_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_PrintoutDateTime_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_PrintoutDateTime_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_PrintoutGroup_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_PrintoutGroup_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_PrintoutId_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_PrintoutId_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LABEL_PrintoutGrid__ColumnName_PrintoutType_Text {
            get {
                return ResourceManager.GetString("IDS_LABEL_PrintoutGrid__ColumnName_PrintoutType_Text", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_CHARS_PER_LINE {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_CHARS_PER_LINE", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_DAY_REPORT_VAT_RATE_TOTALS {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_DAY_REPORT_VAT_RATE_TOTALS", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_DIRECTORYNOTFOUND {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_DIRECTORYNOTFOUND", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_FILEITEM_FORMAT {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_FILEITEM_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_FILEITEM_FORMAT2 {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_FILEITEM_FORMAT2", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_FILEITEM_HEADER_FORMAT {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_FILEITEM_HEADER_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", resourceCulture);
            }
        }
        
        internal static string IDS_LOG_ERROR_XMLFILE_LOAD_ERROR {
            get {
                return ResourceManager.GetString("IDS_LOG_ERROR_XMLFILE_LOAD_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_NoDataForPeriodReports {
            get {
                return ResourceManager.GetString("IDS_NoDataForPeriodReports", resourceCulture);
            }
        }
        
        internal static string IDS_NoDataToVerify {
            get {
                return ResourceManager.GetString("IDS_NoDataToVerify", resourceCulture);
            }
        }
        
        internal static string IDS_NoDataToVerify_Model {
            get {
                return ResourceManager.GetString("IDS_NoDataToVerify_Model", resourceCulture);
            }
        }
        
        internal static string IDS_NoPrinterConnection {
            get {
                return ResourceManager.GetString("IDS_NoPrinterConnection", resourceCulture);
            }
        }
        
        internal static string IDS_PeriodPrintout_DataReadRequired {
            get {
                return ResourceManager.GetString("IDS_PeriodPrintout_DataReadRequired", resourceCulture);
            }
        }
        
        internal static string IDS_PeriodReport_NoDataToProceed {
            get {
                return ResourceManager.GetString("IDS_PeriodReport_NoDataToProceed", resourceCulture);
            }
        }
        
        internal static string IDS_PrinterCommError {
            get {
                return ResourceManager.GetString("IDS_PrinterCommError", resourceCulture);
            }
        }
        
        internal static string IDS_PrinterRequestFailed {
            get {
                return ResourceManager.GetString("IDS_PrinterRequestFailed", resourceCulture);
            }
        }
        
        internal static string IDS_PrinterRequestFailed_PrinterBusy {
            get {
                return ResourceManager.GetString("IDS_PrinterRequestFailed_PrinterBusy", resourceCulture);
            }
        }
        
        internal static string IDS_PrintoutRangeInvalidData {
            get {
                return ResourceManager.GetString("IDS_PrintoutRangeInvalidData", resourceCulture);
            }
        }
        
        internal static string IDS_PrintoutVerify_Fail {
            get {
                return ResourceManager.GetString("IDS_PrintoutVerify_Fail", resourceCulture);
            }
        }
        
        internal static string IDS_PrintoutVerify_Sucsess {
            get {
                return ResourceManager.GetString("IDS_PrintoutVerify_Sucsess", resourceCulture);
            }
        }
        
        internal static string IDS_PrintoutVerifyError_NoSign {
            get {
                return ResourceManager.GetString("IDS_PrintoutVerifyError_NoSign", resourceCulture);
            }
        }
        
        internal static string IDS_PrintoutVerifySign_Sucsess {
            get {
                return ResourceManager.GetString("IDS_PrintoutVerifySign_Sucsess", resourceCulture);
            }
        }
        
        internal static string IDS_ReadCDData_NotRequired {
            get {
                return ResourceManager.GetString("IDS_ReadCDData_NotRequired", resourceCulture);
            }
        }
        
        internal static string IDS_ReadFile_ObjectCreated {
            get {
                return ResourceManager.GetString("IDS_ReadFile_ObjectCreated", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CarrierType {
            get {
                return ResourceManager.GetString("IDS_REPORT_CarrierType", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CloseCarrier {
            get {
                return ResourceManager.GetString("IDS_REPORT_CloseCarrier", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CloseCarrierSHA {
            get {
                return ResourceManager.GetString("IDS_REPORT_CloseCarrierSHA", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CONTINUITY_ERROR {
            get {
                return ResourceManager.GetString("IDS_REPORT_CONTINUITY_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CONTINUITY_ERROR_RANGE {
            get {
                return ResourceManager.GetString("IDS_REPORT_CONTINUITY_ERROR_RANGE", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CONTINUITY_ERROR_SINGLE {
            get {
                return ResourceManager.GetString("IDS_REPORT_CONTINUITY_ERROR_SINGLE", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_Currency {
            get {
                return ResourceManager.GetString("IDS_REPORT_Currency", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_CurrencyChanged {
            get {
                return ResourceManager.GetString("IDS_REPORT_CurrencyChanged", resourceCulture);
            }
        }
        
        internal static string IDS_Report_DateRange {
            get {
                return ResourceManager.GetString("IDS_Report_DateRange", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_DayNumber {
            get {
                return ResourceManager.GetString("IDS_REPORT_DayNumber", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_DayReportInfo {
            get {
                return ResourceManager.GetString("IDS_REPORT_DayReportInfo", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Details {
            get {
                return ResourceManager.GetString("IDS_Report_Details", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Full {
            get {
                return ResourceManager.GetString("IDS_Report_Full", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_GranTotSummary {
            get {
                return ResourceManager.GetString("IDS_REPORT_GranTotSummary", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_GranVat {
            get {
                return ResourceManager.GetString("IDS_REPORT_GranVat", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_GranVatSummaryHeader {
            get {
                return ResourceManager.GetString("IDS_REPORT_GranVatSummaryHeader", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceCancelCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceCancelCount", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceCloseCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceCloseCount", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceNet {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceNet", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceReleased {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceReleased", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceVat {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceVat", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_InvoiceVat_VatRateChanged {
            get {
                return ResourceManager.GetString("IDS_REPORT_InvoiceVat_VatRateChanged", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_LinesCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_LinesCount", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Month {
            get {
                return ResourceManager.GetString("IDS_Report_Month", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_NetSummary {
            get {
                return ResourceManager.GetString("IDS_REPORT_NetSummary", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_NewCurrency {
            get {
                return ResourceManager.GetString("IDS_REPORT_NewCurrency", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_NIP {
            get {
                return ResourceManager.GetString("IDS_REPORT_NIP", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_OldCurrency {
            get {
                return ResourceManager.GetString("IDS_REPORT_OldCurrency", resourceCulture);
            }
        }
        
        internal static string IDS_Report_PrintoutRange {
            get {
                return ResourceManager.GetString("IDS_Report_PrintoutRange", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_RamClearsCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_RamClearsCount", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptCancelCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptCancelCount", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptCloseCount {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptCloseCount", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptNet {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptNet", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptReleased {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptReleased", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptVat {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptVat", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_ReceiptVat_VatRateChanged {
            get {
                return ResourceManager.GetString("IDS_REPORT_ReceiptVat_VatRateChanged", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_Serial {
            get {
                return ResourceManager.GetString("IDS_REPORT_Serial", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_SHA {
            get {
                return ResourceManager.GetString("IDS_REPORT_SHA", resourceCulture);
            }
        }
        
        internal static string IDS_Report_Summary {
            get {
                return ResourceManager.GetString("IDS_Report_Summary", resourceCulture);
            }
        }
        
        internal static string IDS_Report_SummaryForDetailedReport {
            get {
                return ResourceManager.GetString("IDS_Report_SummaryForDetailedReport", resourceCulture);
            }
        }
        
        internal static string IDS_REPORT_VatSummary {
            get {
                return ResourceManager.GetString("IDS_REPORT_VatSummary", resourceCulture);
            }
        }
        
        internal static string IDS_SearchForm_NoResultsFound {
            get {
                return ResourceManager.GetString("IDS_SearchForm_NoResultsFound", resourceCulture);
            }
        }
        
        internal static string IDS_SerialPortBusy {
            get {
                return ResourceManager.GetString("IDS_SerialPortBusy", resourceCulture);
            }
        }
        
        internal static string IDS_SignatureNotFound_Model_AllDataFiles {
            get {
                return ResourceManager.GetString("IDS_SignatureNotFound_Model_AllDataFiles", resourceCulture);
            }
        }
        
        internal static string IDS_SignatureNotFound_Model_FullCd {
            get {
                return ResourceManager.GetString("IDS_SignatureNotFound_Model_FullCd", resourceCulture);
            }
        }
        
        internal static string IDS_SignatureNotFound_Model_Index {
            get {
                return ResourceManager.GetString("IDS_SignatureNotFound_Model_Index", resourceCulture);
            }
        }
        
        internal static string IDS_SignaturesNotFound_FullCDVerifyImpossible {
            get {
                return ResourceManager.GetString("IDS_SignaturesNotFound_FullCDVerifyImpossible", resourceCulture);
            }
        }
        
        internal static string IDS_TotalsRangeInvalidData {
            get {
                return ResourceManager.GetString("IDS_TotalsRangeInvalidData", resourceCulture);
            }
        }
        
        internal static string IDS_BrinemexXML_ReadError {
            get {
                return ResourceManager.GetString("IDS_BrinemexXML_ReadError", resourceCulture);
            }
        }
        
        internal static string IDS_UnsupportedVerifyAction {
            get {
                return ResourceManager.GetString("IDS_UnsupportedVerifyAction", resourceCulture);
            }
        }
        
        internal static string IDS_VerifyData_OldFormat_StartQuestion {
            get {
                return ResourceManager.GetString("IDS_VerifyData_OldFormat_StartQuestion", resourceCulture);
            }
        }
        
        internal static string IDS_VerifyError_Model {
            get {
                return ResourceManager.GetString("IDS_VerifyError_Model", resourceCulture);
            }
        }
        
        internal static string IDS_Warning_UnsuportedPrintoutType {
            get {
                return ResourceManager.GetString("IDS_Warning_UnsuportedPrintoutType", resourceCulture);
            }
        }
    }
}
