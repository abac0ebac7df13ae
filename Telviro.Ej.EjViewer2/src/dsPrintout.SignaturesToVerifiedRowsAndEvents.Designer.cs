namespace Telviro.Ej.EjViewer2 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsPrintout : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EJ_SignaturesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterModelRow EJ_PrinterModelRow {
                get {
                    return ((EJ_PrinterModelRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_Signatures"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_Signatures"]);
                }
            }
            
            public global::Telviro.Ej.EjViewer2.Objects.CSignatureInfo p_oSignatureInfo {
                get {
                    return this.m_oSignatureInfo;
                }
                set {
                    this.m_oSignatureInfo = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_PrinterModelRow : global::System.Data.DataRow {
            
            private EJ_PrinterModelDataTable tableEJ_PrinterModel;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_PrinterModelRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_PrinterModel = ((EJ_PrinterModelDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tableEJ_PrinterModel.ModelColumn]));
                }
                set {
                    this[this.tableEJ_PrinterModel.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEJ_PrinterModel.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EJ_PrinterModel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_PrinterModel.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEJ_PrinterModel.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEJ_PrinterModel.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DataVerified_ModelRow[] GetEJ_DataVerified_ModelRows() {
                if ((this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_DataVerified_Model"] == null)) {
                    return new EJ_DataVerified_ModelRow[0];
                }
                else {
                    return ((EJ_DataVerified_ModelRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_DataVerified_Model"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SignaturesRow[] GetEJ_SignaturesRows() {
                if ((this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_Signatures"] == null)) {
                    return new EJ_SignaturesRow[0];
                }
                else {
                    return ((EJ_SignaturesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_Signatures"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterRow[] GetEJ_PrinterRows() {
                if ((this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_Printer"] == null)) {
                    return new EJ_PrinterRow[0];
                }
                else {
                    return ((EJ_PrinterRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_PrinterModel_EJ_Printer"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_DayReportRow : global::System.Data.DataRow {
            
            private EJ_DayReportDataTable tableEJ_DayReport;

            private Objects.Printouts.Reports.CPrintout_DayReport m_oDayReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_DayReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_DayReport = ((EJ_DayReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintoutId {
                get {
                    return ((int)(this[this.tableEJ_DayReport.PrintoutIdColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.PrintoutIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_DayReport.SerialColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayNumber {
                get {
                    return ((int)(this[this.tableEJ_DayReport.DayNumberColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.DayNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_DayReport.LabelColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayReportId {
                get {
                    return ((int)(this[this.tableEJ_DayReport.DayReportIdColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.DayReportIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReceiptCloseCount {
                get {
                    return ((int)(this[this.tableEJ_DayReport.ReceiptCloseCountColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.ReceiptCloseCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvoiceCloseCount {
                get {
                    return ((int)(this[this.tableEJ_DayReport.InvoiceCloseCountColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.InvoiceCloseCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sign {
                get {
                    return ((string)(this[this.tableEJ_DayReport.SignColumn]));
                }
                set {
                    this[this.tableEJ_DayReport.SignColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_DayReport.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_DayReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReport.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReceiptCancelCount {
                get {
                    try {
                        return ((int)(this[this.tableEJ_DayReport.ReceiptCancelCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReceiptCancelCount\' in table \'EJ_DayReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReport.ReceiptCancelCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvoiceCancelCount {
                get {
                    try {
                        return ((int)(this[this.tableEJ_DayReport.InvoiceCancelCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvoiceCancelCount\' in table \'EJ_DayReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReport.InvoiceCancelCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrintoutRow EJ_PrintoutRowParent {
                get {
                    return ((EJ_PrintoutRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_Printout_EJ_DayReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_Printout_EJ_DayReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_DayReport.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_DayReport.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReceiptCancelCountNull() {
                return this.IsNull(this.tableEJ_DayReport.ReceiptCancelCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReceiptCancelCountNull() {
                this[this.tableEJ_DayReport.ReceiptCancelCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceCancelCountNull() {
                return this.IsNull(this.tableEJ_DayReport.InvoiceCancelCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceCancelCountNull() {
                this[this.tableEJ_DayReport.InvoiceCancelCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DayReportItemRow[] GetEJ_DayReportItemRows() {
                if ((this.Table.ChildRelations["FK_EJ_DayReportItem_EJ_DayReport"] == null)) {
                    return new EJ_DayReportItemRow[0];
                }
                else {
                    return ((EJ_DayReportItemRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_DayReportItem_EJ_DayReport"])));
                }
            }

            public Objects.Printouts.Reports.CPrintout_DayReport p_oDayReport {
                get {
                    return this.m_oDayReport;
                }
                set {
                    this.m_oDayReport = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_DayReportItemRow : global::System.Data.DataRow {
            
            private EJ_DayReportItemDataTable tableEJ_DayReportItem;

            private Objects.Printouts.Reports.CDayReportItemData m_oDayReportItemData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_DayReportItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_DayReportItem = ((EJ_DayReportItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintoutId {
                get {
                    return ((int)(this[this.tableEJ_DayReportItem.PrintoutIdColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.PrintoutIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_DayReportItem.SerialColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayNumber {
                get {
                    return ((int)(this[this.tableEJ_DayReportItem.DayNumberColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.DayNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_DayReportItem.LabelColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VatRateId {
                get {
                    return ((int)(this[this.tableEJ_DayReportItem.VatRateIdColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.VatRateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReceiptTotal {
                get {
                    return ((decimal)(this[this.tableEJ_DayReportItem.ReceiptTotalColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.ReceiptTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReceiptVat {
                get {
                    return ((decimal)(this[this.tableEJ_DayReportItem.ReceiptVatColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.ReceiptVatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal InvoiceTotal {
                get {
                    return ((decimal)(this[this.tableEJ_DayReportItem.InvoiceTotalColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.InvoiceTotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal InvoiceVat {
                get {
                    return ((decimal)(this[this.tableEJ_DayReportItem.InvoiceVatColumn]));
                }
                set {
                    this[this.tableEJ_DayReportItem.InvoiceVatColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_DayReportItem.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_DayReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReportItem.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReceiptNet {
                get {
                    try {
                        return ((decimal)(this[this.tableEJ_DayReportItem.ReceiptNetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReceiptNet\' in table \'EJ_DayReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReportItem.ReceiptNetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal InvoiceNet {
                get {
                    try {
                        return ((decimal)(this[this.tableEJ_DayReportItem.InvoiceNetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvoiceNet\' in table \'EJ_DayReportItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DayReportItem.InvoiceNetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_VatRateRow EJ_VatRateRow {
                get {
                    return ((EJ_VatRateRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_VatRate_EJ_DayReportItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_VatRate_EJ_DayReportItem"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DayReportRow EJ_DayReportRowParent {
                get {
                    return ((EJ_DayReportRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_DayReportItem_EJ_DayReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_DayReportItem_EJ_DayReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_DayReportItem.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_DayReportItem.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReceiptNetNull() {
                return this.IsNull(this.tableEJ_DayReportItem.ReceiptNetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReceiptNetNull() {
                this[this.tableEJ_DayReportItem.ReceiptNetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceNetNull() {
                return this.IsNull(this.tableEJ_DayReportItem.InvoiceNetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceNetNull() {
                this[this.tableEJ_DayReportItem.InvoiceNetColumn] = global::System.Convert.DBNull;
            }

            public Objects.Printouts.Reports.CDayReportItemData p_oDayReportItemData {
                get {
                    return this.m_oDayReportItemData;
                }
                set {
                    this.m_oDayReportItemData = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_DataVerified_ModelRow : global::System.Data.DataRow {
            
            private EJ_DataVerified_ModelDataTable tableEJ_DataVerified_Model;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_DataVerified_ModelRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_DataVerified_Model = ((EJ_DataVerified_ModelDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tableEJ_DataVerified_Model.ModelColumn]));
                }
                set {
                    this[this.tableEJ_DataVerified_Model.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_DataVerified_Model.LabelColumn]));
                }
                set {
                    this[this.tableEJ_DataVerified_Model.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IndexSignVerified_All {
                get {
                    try {
                        return ((int)(this[this.tableEJ_DataVerified_Model.IndexSignVerified_AllColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified_All\' in table \'EJ_DataVerified_Model\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DataVerified_Model.IndexSignVerified_AllColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IndexSignVerified {
                get {
                    try {
                        return ((int)(this[this.tableEJ_DataVerified_Model.IndexSignVerifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified\' in table \'EJ_DataVerified_Model\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DataVerified_Model.IndexSignVerifiedColumn] = value;
                }

            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IndexSignVerified_All_Status {
                get {
                    try {
                        return ((string)(this[this.tableEJ_DataVerified_Model.IndexSignVerified_All_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified_All_Status\' in table \'EJ_DataVerified_Model\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DataVerified_Model.IndexSignVerified_All_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IndexSignVerified_Status {
                get {
                    try {
                        return ((string)(this[this.tableEJ_DataVerified_Model.IndexSignVerified_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified_Status\' in table \'EJ_DataVerified_Model\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_DataVerified_Model.IndexSignVerified_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_CDInfoRow EJ_CDInfoRow {
                get {
                    return ((EJ_CDInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_CDInfo_EJ_DataVerified_Model"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_CDInfo_EJ_DataVerified_Model"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterModelRow EJ_PrinterModelRow {
                get {
                    return ((EJ_PrinterModelRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_DataVerified_Model"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_DataVerified_Model"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerified_AllNull() {
                return this.IsNull(this.tableEJ_DataVerified_Model.IndexSignVerified_AllColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerified_AllNull() {
                this[this.tableEJ_DataVerified_Model.IndexSignVerified_AllColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerifiedNull() {
                return this.IsNull(this.tableEJ_DataVerified_Model.IndexSignVerifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerifiedNull() {
                this[this.tableEJ_DataVerified_Model.IndexSignVerifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerified_All_StatusNull() {
                return this.IsNull(this.tableEJ_DataVerified_Model.IndexSignVerified_All_StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerified_All_StatusNull() {
                this[this.tableEJ_DataVerified_Model.IndexSignVerified_All_StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerified_StatusNull() {
                return this.IsNull(this.tableEJ_DataVerified_Model.IndexSignVerified_StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerified_StatusNull() {
                this[this.tableEJ_DataVerified_Model.IndexSignVerified_StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRow[] GetEJ_FileRows() {
                if ((this.Table.ChildRelations["EJ_File_EJ_DataVerified_Model"] == null)) {
                    return new EJ_FileRow[0];
                }
                else {
                    return ((EJ_FileRow[])(base.GetChildRows(this.Table.ChildRelations["EJ_File_EJ_DataVerified_Model"])));
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_PrintoutRowChangeEvent : global::System.EventArgs {
            
            private EJ_PrintoutRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrintoutRowChangeEvent(EJ_PrintoutRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrintoutRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_StatsRowChangeEvent : global::System.EventArgs {
            
            private EJ_StatsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_StatsRowChangeEvent(EJ_StatsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_StatsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_VatRateRowChangeEvent : global::System.EventArgs {
            
            private EJ_VatRateRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_VatRateRowChangeEvent(EJ_VatRateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_VatRateRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_FileRowChangeEvent : global::System.EventArgs {
            
            private EJ_FileRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRowChangeEvent(EJ_FileRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_SaleItemRowChangeEvent : global::System.EventArgs {
            
            private EJ_SaleItemRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SaleItemRowChangeEvent(EJ_SaleItemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SaleItemRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_HistoryRowChangeEvent : global::System.EventArgs {
            
            private EJ_HistoryRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_HistoryRowChangeEvent(EJ_HistoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_HistoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_PrinterRowChangeEvent : global::System.EventArgs {
            
            private EJ_PrinterRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterRowChangeEvent(EJ_PrinterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_SerialPortInfoRowChangeEvent : global::System.EventArgs {
            
            private EJ_SerialPortInfoRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SerialPortInfoRowChangeEvent(EJ_SerialPortInfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SerialPortInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
