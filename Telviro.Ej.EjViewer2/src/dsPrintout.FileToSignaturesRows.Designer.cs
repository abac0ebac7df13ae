namespace Telviro.Ej.EjViewer2 {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsPrintout : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EJ_FileRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerifiedNull() {
                return this.IsNull(this.tableEJ_File.IndexSignVerifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerifiedNull() {
                this[this.tableEJ_File.IndexSignVerifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataSignVerifiedNull() {
                return this.IsNull(this.tableEJ_File.DataSignVerifiedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataSignVerifiedNull() {
                this[this.tableEJ_File.DataSignVerifiedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_File.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_File.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentCDNull() {
                return this.IsNull(this.tableEJ_File.CurrentCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentCDNull() {
                this[this.tableEJ_File.CurrentCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSignVerified_StatusNull() {
                return this.IsNull(this.tableEJ_File.IndexSignVerified_StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSignVerified_StatusNull() {
                this[this.tableEJ_File.IndexSignVerified_StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrintoutRow[] GetEJ_PrintoutRows() {
                if ((this.Table.ChildRelations["FK_EJ_File_EJ_Printout"] == null)) {
                    return new EJ_PrintoutRow[0];
                }
                else {
                    return ((EJ_PrintoutRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_File_EJ_Printout"])));
                }
            }

            /// <summary>
            /// Datos del fichero
            /// </summary>
            public Telviro.Ej.EjViewer2.Objects.CFileItem p_oFileItem {
                get { return m_oFileItem; }
                set { m_oFileItem = value; }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_SaleItemRow : global::System.Data.DataRow {
            
            private EJ_SaleItemDataTable tableEJ_SaleItem;
            
            private Telviro.Ej.EjViewer2.Objects.Printouts.Sale.CSaleItem m_oSaleItem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_SaleItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_SaleItem = ((EJ_SaleItemDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SaleItemId {
                get {
                    return ((int)(this[this.tableEJ_SaleItem.SaleItemIdColumn]));
                }
                set {
                    this[this.tableEJ_SaleItem.SaleItemIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintoutId {
                get {
                    return ((int)(this[this.tableEJ_SaleItem.PrintoutIdColumn]));
                }
                set {
                    this[this.tableEJ_SaleItem.PrintoutIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_SaleItem.SerialColumn]));
                }
                set {
                    this[this.tableEJ_SaleItem.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayNumber {
                get {
                    return ((int)(this[this.tableEJ_SaleItem.DayNumberColumn]));
                }
                set {
                    this[this.tableEJ_SaleItem.DayNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_SaleItem.LabelColumn]));
                }
                set {
                    this[this.tableEJ_SaleItem.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VatRateId {
                get {
                    try {
                        return ((int)(this[this.tableEJ_SaleItem.VatRateIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VatRateId\' in table \'EJ_SaleItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SaleItem.VatRateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ArticleName {
                get {
                    try {
                        return ((string)(this[this.tableEJ_SaleItem.ArticleNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ArticleName\' in table \'EJ_SaleItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SaleItem.ArticleNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_SaleItem.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_SaleItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SaleItem.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Total {
                get {
                    try {
                        return ((decimal)(this[this.tableEJ_SaleItem.TotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Total\' in table \'EJ_SaleItem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SaleItem.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_VatRateRow EJ_VatRateRow {
                get {
                    return ((EJ_VatRateRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_VatRate_EJ_PrintoutData"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_VatRate_EJ_PrintoutData"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrintoutRow EJ_PrintoutRowParent {
                get {
                    return ((EJ_PrintoutRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_Printout_EJ_SaleItem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_Printout_EJ_SaleItem"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVatRateIdNull() {
                return this.IsNull(this.tableEJ_SaleItem.VatRateIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVatRateIdNull() {
                this[this.tableEJ_SaleItem.VatRateIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsArticleNameNull() {
                return this.IsNull(this.tableEJ_SaleItem.ArticleNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetArticleNameNull() {
                this[this.tableEJ_SaleItem.ArticleNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_SaleItem.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_SaleItem.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalNull() {
                return this.IsNull(this.tableEJ_SaleItem.TotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalNull() {
                this[this.tableEJ_SaleItem.TotalColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Item de venta
            /// </summary>
            public Telviro.Ej.EjViewer2.Objects.Printouts.Sale.CSaleItem p_oSaleItem {
            get { return m_oSaleItem; }
            set { m_oSaleItem = value; }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_HistoryRow : global::System.Data.DataRow {
            
            private EJ_HistoryDataTable tableEJ_History;

            private Telviro.Ej.EjViewer2.Objects.CHistoryItem m_oHistoryItem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_HistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_History = ((EJ_HistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_History.SerialColumn]));
                }
                set {
                    this[this.tableEJ_History.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayNumber {
                get {
                    return ((int)(this[this.tableEJ_History.DayNumberColumn]));
                }
                set {
                    this[this.tableEJ_History.DayNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_History.LabelColumn]));
                }
                set {
                    this[this.tableEJ_History.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_History.EndDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDateTime\' in table \'EJ_History\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_History.EndDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintoutId {
                get {
                    try {
                        return ((int)(this[this.tableEJ_History.PrintoutIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintoutId\' in table \'EJ_History\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_History.PrintoutIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableEJ_History.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'EJ_History\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_History.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StatusId {
                get {
                    try {
                        return ((int)(this[this.tableEJ_History.StatusIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StatusId\' in table \'EJ_History\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_History.StatusIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Sales {
                get {
                    try {
                        return ((decimal)(this[this.tableEJ_History.SalesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sales\' in table \'EJ_History\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_History.SalesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_CDInfoRow EJ_CDInfoRow {
                get {
                    return ((EJ_CDInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_CDInfo_EJ_History"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_CDInfo_EJ_History"]);
                }                
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterRow EJ_PrinterRow {
                get {
                    return ((EJ_PrinterRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_Printer_EJ_History"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_Printer_EJ_History"]);
                }             
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateTimeNull() {
                return this.IsNull(this.tableEJ_History.EndDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateTimeNull() {
                this[this.tableEJ_History.EndDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutIdNull() {
                return this.IsNull(this.tableEJ_History.PrintoutIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutIdNull() {
                this[this.tableEJ_History.PrintoutIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableEJ_History.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableEJ_History.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusIdNull() {
                return this.IsNull(this.tableEJ_History.StatusIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusIdNull() {
                this[this.tableEJ_History.StatusIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalesNull() {
                return this.IsNull(this.tableEJ_History.SalesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalesNull() {
                this[this.tableEJ_History.SalesColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Datos de linea de histórico
            /// </summary>
            public Telviro.Ej.EjViewer2.Objects.CHistoryItem p_oHistoryItem {
                get { return m_oHistoryItem; }
                set { m_oHistoryItem = value; }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_PrinterRow : global::System.Data.DataRow {
            private EJ_PrinterDataTable tableEJ_Printer;
            private Telviro.Ej.EjViewer2.Objects.CPrinter m_oPrinter;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_PrinterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_Printer = ((EJ_PrinterDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_Printer.SerialColumn]));
                }
                set {
                    this[this.tableEJ_Printer.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printer.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_Printer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printer.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Nip {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printer.NipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Nip\' in table \'EJ_Printer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printer.NipColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printer.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'EJ_Printer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printer.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printer.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EJ_Printer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printer.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterModelRow EJ_PrinterModelRow {
                get {
                    return ((EJ_PrinterModelRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_Printer"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_PrinterModel_EJ_Printer"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_Printer.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_Printer.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNipNull() {
                return this.IsNull(this.tableEJ_Printer.NipColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNipNull() {
                this[this.tableEJ_Printer.NipColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableEJ_Printer.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableEJ_Printer.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEJ_Printer.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEJ_Printer.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_HistoryRow[] GetEJ_HistoryRows() {
                if ((this.Table.ChildRelations["FK_EJ_Printer_EJ_History"] == null)) {
                    return new EJ_HistoryRow[0];
                }
                else {
                    return ((EJ_HistoryRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_Printer_EJ_History"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRow[] GetEJ_FileRows() {
                if ((this.Table.ChildRelations["FK_EJ_Printer_EJ_File"] == null)) {
                    return new EJ_FileRow[0];
                }
                else {
                    return ((EJ_FileRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_Printer_EJ_File"])));
                }
            }

            /// <summary>
            /// Datos de la impresora
            /// </summary>
            public Telviro.Ej.EjViewer2.Objects.CPrinter p_oPrinter {
                get { return m_oPrinter; }
                set { m_oPrinter = value; }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_SerialPortInfoRow : global::System.Data.DataRow {
            
            private EJ_SerialPortInfoDataTable tableEJ_SerialPortInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_SerialPortInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_SerialPortInfo = ((EJ_SerialPortInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableEJ_SerialPortInfo.NameColumn]));
                }
                set {
                    this[this.tableEJ_SerialPortInfo.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpen {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_SerialPortInfo.IsOpenColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsOpen\' in table \'EJ_SerialPortInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SerialPortInfo.IsOpenColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEJ_SerialPortInfo.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EJ_SerialPortInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_SerialPortInfo.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsOpenNull() {
                return this.IsNull(this.tableEJ_SerialPortInfo.IsOpenColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsOpenNull() {
                this[this.tableEJ_SerialPortInfo.IsOpenColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEJ_SerialPortInfo.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEJ_SerialPortInfo.DescriptionColumn] = global::System.Convert.DBNull;
            }

            public void UpdateRowData()
            {
                this.IsOpen = this.CheckSerialPortIsOpen();
            }

            private bool CheckSerialPortIsOpen()
            {
                using (System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort(this.Name))
                {
                    try
                    {
                        serialPort.Open();
                        serialPort.Close();
                        return false;
                    }
                    catch (System.UnauthorizedAccessException)
                    {
                        return true;
                    }
                    catch (System.Exception)
                    {
                        return true;
                    }
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_CDInfoRow : global::System.Data.DataRow {
            
            private EJ_CDInfoDataTable tableEJ_CDInfo;

            private Telviro.Ej.EjViewer2.Objects.CCDInfo m_oCDInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_CDInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_CDInfo = ((EJ_CDInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_CDInfo.LabelColumn]));
                }
                set {
                    this[this.tableEJ_CDInfo.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Info {
                get {
                    return ((string)(this[this.tableEJ_CDInfo.InfoColumn]));
                }
                set {
                    this[this.tableEJ_CDInfo.InfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CurrentCD {
                get {
                    return ((bool)(this[this.tableEJ_CDInfo.CurrentCDColumn]));
                }
                set {
                    this[this.tableEJ_CDInfo.CurrentCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Loaded {
                get {
                    return ((bool)(this[this.tableEJ_CDInfo.LoadedColumn]));
                }
                set {
                    this[this.tableEJ_CDInfo.LoadedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableEJ_CDInfo.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'EJ_CDInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_CDInfo.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableEJ_CDInfo.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableEJ_CDInfo.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DataVerified_ModelRow[] GetEJ_DataVerified_ModelRows() {
                if ((this.Table.ChildRelations["FK_EJ_CDInfo_EJ_DataVerified_Model"] == null)) {
                    return new EJ_DataVerified_ModelRow[0];
                }
                else {
                    return ((EJ_DataVerified_ModelRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_CDInfo_EJ_DataVerified_Model"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SignaturesRow[] GetEJ_SignaturesRows() {
                if ((this.Table.ChildRelations["FK_EJ_CDInfo_EJ_Signatures"] == null)) {
                    return new EJ_SignaturesRow[0];
                }
                else {
                    return ((EJ_SignaturesRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_CDInfo_EJ_Signatures"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_HistoryRow[] GetEJ_HistoryRows() {
                if ((this.Table.ChildRelations["FK_EJ_CDInfo_EJ_History"] == null)) {
                    return new EJ_HistoryRow[0];
                }
                else {
                    return ((EJ_HistoryRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_CDInfo_EJ_History"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRow[] GetEJ_FileRows() {
                if ((this.Table.ChildRelations["FK_EJ_CDInfo_EJ_File"] == null)) {
                    return new EJ_FileRow[0];
                }
                else {
                    return ((EJ_FileRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_CDInfo_EJ_File"])));
                }
            }
            
            /// <summary>
            /// Consulta si el CD es válido
            /// </summary>
            public bool p_bIsValidCD {
                get {
                    return (Label != "NONE");
                }
            }

            /// <summary>
            /// Datos del certificado
            /// </summary>
            public Telviro.Ej.EjViewer2.Objects.CCDInfo p_oCDInfo {
                get { return m_oCDInfo; }
                set { m_oCDInfo = value; }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EJ_SignaturesRow : global::System.Data.DataRow {
            
            private EJ_SignaturesDataTable tableEJ_Signatures;

            private Telviro.Ej.EjViewer2.Objects.CSignatureInfo m_oSignatureInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_SignaturesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_Signatures = ((EJ_SignaturesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_Signatures.LabelColumn]));
                }
                set {
                    this[this.tableEJ_Signatures.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    return ((string)(this[this.tableEJ_Signatures.ModelColumn]));
                }
                set {
                    this[this.tableEJ_Signatures.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Sign {
                get {
                    return ((string)(this[this.tableEJ_Signatures.SignColumn]));
                }
                set {
                    this[this.tableEJ_Signatures.SignColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Verified {
                get {
                    return ((bool)(this[this.tableEJ_Signatures.VerifiedColumn]));
                }
                set {
                    this[this.tableEJ_Signatures.VerifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_CDInfoRow EJ_CDInfoRow {
                get {
                    return ((EJ_CDInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_CDInfo_EJ_Signatures"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_CDInfo_EJ_Signatures"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
