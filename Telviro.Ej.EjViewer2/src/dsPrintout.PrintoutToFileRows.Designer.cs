namespace Telviro.Ej.EjViewer2 {
    
    
    public partial class dsPrintout : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EJ_PrintoutRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ulong PrintoutTypeId {
                get {
                    try {
                        return ((ulong)(this[this.tableEJ_Printout.PrintoutTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintoutTypeId\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.PrintoutTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long BeginPosition {
                get {
                    try {
                        return ((long)(this[this.tableEJ_Printout.BeginPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BeginPosition\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.BeginPositionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long EndPosition {
                get {
                    try {
                        return ((long)(this[this.tableEJ_Printout.EndPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndPosition\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.EndPositionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Canceled {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_Printout.CanceledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Canceled\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.CanceledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PrintoutDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_Printout.PrintoutDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintoutDateTime\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.PrintoutDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DES_SHA {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printout.DES_SHAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DES_SHA\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.DES_SHAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CheckSumOK {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_Printout.CheckSumOKColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CheckSumOK\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.CheckSumOKColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printout.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_Printout.EndDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDateTime\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.EndDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime BeginDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_Printout.BeginDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BeginDateTime\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.BeginDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_Printout.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CurrentCD {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_Printout.CurrentCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentCD\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.CurrentCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Total {
                get {
                    try {
                        return ((decimal)(this[this.tableEJ_Printout.TotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Total\' in table \'EJ_Printout\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Printout.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_FileRow EJ_FileRowParent {
                get {
                    return ((EJ_FileRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_File_EJ_Printout"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_File_EJ_Printout"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutTypeNull() {
                return this.IsNull(this.tableEJ_Printout.PrintoutTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutTypeNull() {
                this[this.tableEJ_Printout.PrintoutTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutTypeIdNull() {
                return this.IsNull(this.tableEJ_Printout.PrintoutTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutTypeIdNull() {
                this[this.tableEJ_Printout.PrintoutTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeginPositionNull() {
                return this.IsNull(this.tableEJ_Printout.BeginPositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeginPositionNull() {
                this[this.tableEJ_Printout.BeginPositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndPositionNull() {
                return this.IsNull(this.tableEJ_Printout.EndPositionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndPositionNull() {
                this[this.tableEJ_Printout.EndPositionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCanceledNull() {
                return this.IsNull(this.tableEJ_Printout.CanceledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCanceledNull() {
                this[this.tableEJ_Printout.CanceledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutDateTimeNull() {
                return this.IsNull(this.tableEJ_Printout.PrintoutDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutDateTimeNull() {
                this[this.tableEJ_Printout.PrintoutDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDES_SHANull() {
                return this.IsNull(this.tableEJ_Printout.DES_SHAColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDES_SHANull() {
                this[this.tableEJ_Printout.DES_SHAColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckSumOKNull() {
                return this.IsNull(this.tableEJ_Printout.CheckSumOKColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckSumOKNull() {
                this[this.tableEJ_Printout.CheckSumOKColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEJ_Printout.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEJ_Printout.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateTimeNull() {
                return this.IsNull(this.tableEJ_Printout.EndDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateTimeNull() {
                this[this.tableEJ_Printout.EndDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeginDateTimeNull() {
                return this.IsNull(this.tableEJ_Printout.BeginDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeginDateTimeNull() {
                this[this.tableEJ_Printout.BeginDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableEJ_Printout.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableEJ_Printout.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentCDNull() {
                return this.IsNull(this.tableEJ_Printout.CurrentCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentCDNull() {
                this[this.tableEJ_Printout.CurrentCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalNull() {
                return this.IsNull(this.tableEJ_Printout.TotalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalNull() {
                this[this.tableEJ_Printout.TotalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DayReportRow[] GetEJ_DayReportRows() {
                if ((this.Table.ChildRelations["FK_EJ_Printout_EJ_DayReport"] == null)) {
                    return new EJ_DayReportRow[0];
                }
                else {
                    return ((EJ_DayReportRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_Printout_EJ_DayReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SaleItemRow[] GetEJ_SaleItemRows() {
                if ((this.Table.ChildRelations["FK_EJ_Printout_EJ_SaleItem"] == null)) {
                    return new EJ_SaleItemRow[0];
                }
                else {
                    return ((EJ_SaleItemRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_Printout_EJ_SaleItem"])));
                }
            }
            

            public Telviro.Ej.EjViewer2.Objects.Printouts. CPrintoutBase p_oPrintout {
                get {
                    return m_oPrintout;
                }
                set {
                    m_oPrintout = value;
                }
            }

            public byte[] GetPrintoutBytes() {
                if (m_oPrintout == null) return null;
                return m_oPrintout.GetPrintoutBytes();
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_StatsRow : global::System.Data.DataRow {
            private EJ_StatsDataTable tableEJ_Stats;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_StatsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_Stats = ((EJ_StatsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrintoutGroup {
                get {
                    return ((string)(this[this.tableEJ_Stats.PrintoutGroupColumn]));
                }
                set {
                    this[this.tableEJ_Stats.PrintoutGroupColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PrintoutType {
                get {
                    return ((string)(this[this.tableEJ_Stats.PrintoutTypeColumn]));
                }
                set {
                    this[this.tableEJ_Stats.PrintoutTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Count {
                get {
                    try {
                        return ((int)(this[this.tableEJ_Stats.CountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Count\' in table \'EJ_Stats\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Stats.CountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ulong PrintoutTypeId {
                get {
                    try {
                        return ((ulong)(this[this.tableEJ_Stats.PrintoutTypeIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintoutTypeId\' in table \'EJ_Stats\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Stats.PrintoutTypeIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PrintoutGroupId {
                get {
                    try {
                        return ((int)(this[this.tableEJ_Stats.PrintoutGroupIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintoutGroupId\' in table \'EJ_Stats\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_Stats.PrintoutGroupIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCountNull() {
                return this.IsNull(this.tableEJ_Stats.CountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCountNull() {
                this[this.tableEJ_Stats.CountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutTypeIdNull() {
                return this.IsNull(this.tableEJ_Stats.PrintoutTypeIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutTypeIdNull() {
                this[this.tableEJ_Stats.PrintoutTypeIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPrintoutGroupIdNull() {
                return this.IsNull(this.tableEJ_Stats.PrintoutGroupIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPrintoutGroupIdNull() {
                this[this.tableEJ_Stats.PrintoutGroupIdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_VatRateRow : global::System.Data.DataRow {
            private EJ_VatRateDataTable tableEJ_VatRate;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_VatRateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_VatRate = ((EJ_VatRateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VatRateId {
                get {
                    return ((int)(this[this.tableEJ_VatRate.VatRateIdColumn]));
                }
                set {
                    this[this.tableEJ_VatRate.VatRateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VatRateName {
                get {
                    try {
                        return ((string)(this[this.tableEJ_VatRate.VatRateNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VatRateName\' in table \'EJ_VatRate\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_VatRate.VatRateNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVatRateNameNull() {
                return this.IsNull(this.tableEJ_VatRate.VatRateNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVatRateNameNull() {
                this[this.tableEJ_VatRate.VatRateNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DayReportItemRow[] GetEJ_DayReportItemRows() {
                if ((this.Table.ChildRelations["FK_EJ_VatRate_EJ_DayReportItem"] == null)) {
                    return new EJ_DayReportItemRow[0];
                }
                else {
                    return ((EJ_DayReportItemRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_VatRate_EJ_DayReportItem"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_SaleItemRow[] GetEJ_SaleItemRows() {
                if ((this.Table.ChildRelations["FK_EJ_VatRate_EJ_PrintoutData"] == null)) {
                    return new EJ_SaleItemRow[0];
                }
                else {
                    return ((EJ_SaleItemRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EJ_VatRate_EJ_PrintoutData"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EJ_FileRow : global::System.Data.DataRow {
            private EJ_FileDataTable tableEJ_File;

            Telviro.Ej.EjViewer2. Objects. CFileItem m_oFileItem = null;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EJ_FileRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEJ_File = ((EJ_FileDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    return ((string)(this[this.tableEJ_File.SerialColumn]));
                }
                set {
                    this[this.tableEJ_File.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DayNumber {
                get {
                    return ((int)(this[this.tableEJ_File.DayNumberColumn]));
                }
                set {
                    this[this.tableEJ_File.DayNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Label {
                get {
                    return ((string)(this[this.tableEJ_File.LabelColumn]));
                }
                set {
                    this[this.tableEJ_File.LabelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FilePath {
                get {
                    return ((string)(this[this.tableEJ_File.FilePathColumn]));
                }
                set {
                    this[this.tableEJ_File.FilePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_File.EndDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDateTime\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.EndDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime BeginDateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEJ_File.BeginDateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BeginDateTime\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.BeginDateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Currency {
                get {
                    try {
                        return ((string)(this[this.tableEJ_File.CurrencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Currency\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.CurrencyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Fiscalmode {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_File.FiscalmodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fiscalmode\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.FiscalmodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableEJ_File.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IndexSign_Encrypted {
                get {
                    try {
                        return ((string)(this[this.tableEJ_File.IndexSign_EncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSign_Encrypted\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.IndexSign_EncryptedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DataSign_Encrypted {
                get {
                    try {
                        return ((string)(this[this.tableEJ_File.DataSign_EncryptedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataSign_Encrypted\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.DataSign_EncryptedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IndexSignVerified {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_File.IndexSignVerifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.IndexSignVerifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DataSignVerified {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_File.DataSignVerifiedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataSignVerified\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.DataSignVerifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableEJ_File.ModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Model\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CurrentCD {
                get {
                    try {
                        return ((bool)(this[this.tableEJ_File.CurrentCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentCD\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.CurrentCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IndexSignVerified_Status {
                get {
                    try {
                        return ((int)(this[this.tableEJ_File.IndexSignVerified_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IndexSignVerified_Status\' in table \'EJ_File\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEJ_File.IndexSignVerified_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DayVerified {
                get {
                    return ((bool)(this[this.tableEJ_File.DayVerifiedColumn]));
                }
                set {
                    this[this.tableEJ_File.DayVerifiedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_PrinterRow EJ_PrinterRow {
                get {
                    return ((EJ_PrinterRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_Printer_EJ_File"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_Printer_EJ_File"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_CDInfoRow EJ_CDInfoRow {
                get {
                    return ((EJ_CDInfoRow)(this.GetParentRow(this.Table.ParentRelations["FK_EJ_CDInfo_EJ_File"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EJ_CDInfo_EJ_File"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EJ_DataVerified_ModelRow EJ_DataVerified_ModelRowParent {
                get {
                    return ((EJ_DataVerified_ModelRow)(this.GetParentRow(this.Table.ParentRelations["EJ_File_EJ_DataVerified_Model"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["EJ_File_EJ_DataVerified_Model"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateTimeNull() {
                return this.IsNull(this.tableEJ_File.EndDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateTimeNull() {
                this[this.tableEJ_File.EndDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeginDateTimeNull() {
                return this.IsNull(this.tableEJ_File.BeginDateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeginDateTimeNull() {
                this[this.tableEJ_File.BeginDateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrencyNull() {
                return this.IsNull(this.tableEJ_File.CurrencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrencyNull() {
                this[this.tableEJ_File.CurrencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFiscalmodeNull() {
                return this.IsNull(this.tableEJ_File.FiscalmodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFiscalmodeNull() {
                this[this.tableEJ_File.FiscalmodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableEJ_File.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableEJ_File.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndexSign_EncryptedNull() {
                return this.IsNull(this.tableEJ_File.IndexSign_EncryptedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndexSign_EncryptedNull() {
                this[this.tableEJ_File.IndexSign_EncryptedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataSign_EncryptedNull() {
                return this.IsNull(this.tableEJ_File.DataSign_EncryptedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataSign_EncryptedNull() {
                this[this.tableEJ_File.DataSign_EncryptedColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
