namespace Telviro.Ej.EjViewer2
{
    using System;
    using System.Data;

    public partial class dsPrintout
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_StatsDataTable : DataTable
        {
            private DataColumn columnPrintoutGroup;
            private DataColumn columnPrintoutType;
            private DataColumn columnCount;
            private DataColumn columnPrintoutTypeId;
            private DataColumn columnPrintoutGroupId;

            public EJ_StatsDataTable()
            {
                this.TableName = "EJ_Stats";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PrintoutGroupColumn { get { return this.columnPrintoutGroup; } }

            public DataColumn PrintoutTypeColumn { get { return this.columnPrintoutType; } }

            public DataColumn CountColumn { get { return this.columnCount; } }

            public DataColumn PrintoutTypeIdColumn { get { return this.columnPrintoutTypeId; } }

            public DataColumn PrintoutGroupIdColumn { get { return this.columnPrintoutGroupId; } }

            public EJ_StatsRow FindByPrintoutGroupPrintoutType(string PrintoutGroup, string PrintoutType)
            {
                return (EJ_StatsRow)this.Rows.Find(new object[] { PrintoutGroup, PrintoutType });
            }

            public EJ_StatsRow NewEJ_StatsRow()
            {
                return (EJ_StatsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_StatsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_StatsRow);
            }

            private void InitClass()
            {
                this.columnPrintoutGroup = AddColumn(this, "PrintoutGroup", typeof(string));
                this.columnPrintoutType = AddColumn(this, "PrintoutType", typeof(string));
                this.columnCount = AddColumn(this, "Count", typeof(int));
                this.columnPrintoutTypeId = AddColumn(this, "PrintoutTypeId", typeof(ulong));
                this.columnPrintoutGroupId = AddColumn(this, "PrintoutGroupId", typeof(int));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_Stats", new DataColumn[] { this.columnPrintoutGroup, this.columnPrintoutType }, true));
                this.columnCount.DefaultValue = 0;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_VatRateDataTable : DataTable
        {
            private DataColumn columnVatRateId;
            private DataColumn columnVatRateName;

            public EJ_VatRateDataTable()
            {
                this.TableName = "EJ_VatRate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn VatRateIdColumn { get { return this.columnVatRateId; } }

            public DataColumn VatRateNameColumn { get { return this.columnVatRateName; } }

            public EJ_VatRateRow NewEJ_VatRateRow()
            {
                return (EJ_VatRateRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_VatRateRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_VatRateRow);
            }

            private void InitClass()
            {
                this.columnVatRateId = AddColumn(this, "VatRateId", typeof(int));
                this.columnVatRateName = AddColumn(this, "VatRateName", typeof(string));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_VatRate", new DataColumn[] { this.columnVatRateId }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_FileDataTable : DataTable
        {
            private DataColumn columnSerial;
            private DataColumn columnDayNumber;
            private DataColumn columnLabel;
            private DataColumn columnFilePath;
            private DataColumn columnEndDateTime;
            private DataColumn columnBeginDateTime;
            private DataColumn columnCurrency;
            private DataColumn columnFiscalmode;
            private DataColumn columnDescription;
            private DataColumn columnIndexSign_Encrypted;
            private DataColumn columnDataSign_Encrypted;
            private DataColumn columnIndexSignVerified;
            private DataColumn columnDataSignVerified;
            private DataColumn columnModel;
            private DataColumn columnCurrentCD;
            private DataColumn columnIndexSignVerified_Status;
            private DataColumn columnDayVerified;

            public EJ_FileDataTable()
            {
                this.TableName = "EJ_File";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn DayNumberColumn { get { return this.columnDayNumber; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn FilePathColumn { get { return this.columnFilePath; } }

            public DataColumn EndDateTimeColumn { get { return this.columnEndDateTime; } }

            public DataColumn BeginDateTimeColumn { get { return this.columnBeginDateTime; } }

            public DataColumn CurrencyColumn { get { return this.columnCurrency; } }

            public DataColumn FiscalmodeColumn { get { return this.columnFiscalmode; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public DataColumn IndexSign_EncryptedColumn { get { return this.columnIndexSign_Encrypted; } }

            public DataColumn DataSign_EncryptedColumn { get { return this.columnDataSign_Encrypted; } }

            public DataColumn IndexSignVerifiedColumn { get { return this.columnIndexSignVerified; } }

            public DataColumn DataSignVerifiedColumn { get { return this.columnDataSignVerified; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn CurrentCDColumn { get { return this.columnCurrentCD; } }

            public DataColumn IndexSignVerified_StatusColumn { get { return this.columnIndexSignVerified_Status; } }

            public DataColumn DayVerifiedColumn { get { return this.columnDayVerified; } }

            public EJ_FileRow NewEJ_FileRow()
            {
                return (EJ_FileRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_FileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_FileRow);
            }

            private void InitClass()
            {
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnDayNumber = AddColumn(this, "DayNumber", typeof(int));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnFilePath = AddColumn(this, "FilePath", typeof(string));
                this.columnEndDateTime = AddColumn(this, "EndDateTime", typeof(DateTime));
                this.columnBeginDateTime = AddColumn(this, "BeginDateTime", typeof(DateTime));
                this.columnCurrency = AddColumn(this, "Currency", typeof(string));
                this.columnFiscalmode = AddColumn(this, "Fiscalmode", typeof(bool));
                this.columnDescription = AddColumn(this, "Description", typeof(string));
                this.columnIndexSign_Encrypted = AddColumn(this, "IndexSign_Encrypted", typeof(string));
                this.columnDataSign_Encrypted = AddColumn(this, "DataSign_Encrypted", typeof(string));
                this.columnIndexSignVerified = AddColumn(this, "IndexSignVerified", typeof(bool));
                this.columnDataSignVerified = AddColumn(this, "DataSignVerified", typeof(bool));
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnCurrentCD = AddColumn(this, "CurrentCD", typeof(bool));
                this.columnIndexSignVerified_Status = AddColumn(this, "IndexSignVerified_Status", typeof(int));
                this.columnDayVerified = AddColumn(this, "DayVerified", typeof(bool));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_File", new DataColumn[] { this.columnSerial, this.columnDayNumber }, true));
                this.columnIndexSignVerified.DefaultValue = false;
                this.columnDataSignVerified.DefaultValue = false;
                this.columnDayVerified.DefaultValue = false;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_SaleItemDataTable : DataTable
        {
            private DataColumn columnSaleItemId;
            private DataColumn columnPrintoutId;
            private DataColumn columnSerial;
            private DataColumn columnDayNumber;
            private DataColumn columnLabel;
            private DataColumn columnVatRateId;
            private DataColumn columnArticleName;
            private DataColumn columnModel;
            private DataColumn columnTotal;

            public EJ_SaleItemDataTable()
            {
                this.TableName = "EJ_SaleItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SaleItemIdColumn { get { return this.columnSaleItemId; } }

            public DataColumn PrintoutIdColumn { get { return this.columnPrintoutId; } }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn DayNumberColumn { get { return this.columnDayNumber; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn VatRateIdColumn { get { return this.columnVatRateId; } }

            public DataColumn ArticleNameColumn { get { return this.columnArticleName; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn TotalColumn { get { return this.columnTotal; } }

            public EJ_SaleItemRow NewEJ_SaleItemRow()
            {
                return (EJ_SaleItemRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_SaleItemRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_SaleItemRow);
            }

            private void InitClass()
            {
                this.columnSaleItemId = AddColumn(this, "SaleItemId", typeof(int));
                this.columnPrintoutId = AddColumn(this, "PrintoutId", typeof(int));
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnDayNumber = AddColumn(this, "DayNumber", typeof(int));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnVatRateId = AddColumn(this, "VatRateId", typeof(int));
                this.columnArticleName = AddColumn(this, "ArticleName", typeof(string));
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnTotal = AddColumn(this, "Total", typeof(decimal));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_SaleItem", new DataColumn[] { this.columnDayNumber, this.columnSerial, this.columnPrintoutId, this.columnSaleItemId }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_HistoryDataTable : DataTable
        {
            private DataColumn columnSerial;
            private DataColumn columnDayNumber;
            private DataColumn columnLabel;
            private DataColumn columnEndDateTime;
            private DataColumn columnPrintoutId;
            private DataColumn columnStatus;
            private DataColumn columnStatusId;
            private DataColumn columnSales;

            public EJ_HistoryDataTable()
            {
                this.TableName = "EJ_History";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn DayNumberColumn { get { return this.columnDayNumber; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn EndDateTimeColumn { get { return this.columnEndDateTime; } }

            public DataColumn PrintoutIdColumn { get { return this.columnPrintoutId; } }

            public DataColumn StatusColumn { get { return this.columnStatus; } }

            public DataColumn StatusIdColumn { get { return this.columnStatusId; } }

            public DataColumn SalesColumn { get { return this.columnSales; } }

            public EJ_HistoryRow NewEJ_HistoryRow()
            {
                return (EJ_HistoryRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_HistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_HistoryRow);
            }

            private void InitClass()
            {
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnDayNumber = AddColumn(this, "DayNumber", typeof(int));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnEndDateTime = AddColumn(this, "EndDateTime", typeof(DateTime));
                this.columnPrintoutId = AddColumn(this, "PrintoutId", typeof(int));
                this.columnStatus = AddColumn(this, "Status", typeof(string));
                this.columnStatusId = AddColumn(this, "StatusId", typeof(int));
                this.columnSales = AddColumn(this, "Sales", typeof(decimal));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_History", new DataColumn[] { this.columnSerial, this.columnDayNumber }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_PrinterDataTable : DataTable
        {
            private DataColumn columnSerial;
            private DataColumn columnModel;
            private DataColumn columnNip;
            private DataColumn columnVersion;
            private DataColumn columnDescription;

            public EJ_PrinterDataTable()
            {
                this.TableName = "EJ_Printer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn NipColumn { get { return this.columnNip; } }

            public DataColumn VersionColumn { get { return this.columnVersion; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public EJ_PrinterRow NewEJ_PrinterRow()
            {
                return (EJ_PrinterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_PrinterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_PrinterRow);
            }

            private void InitClass()
            {
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnNip = AddColumn(this, "Nip", typeof(string));
                this.columnVersion = AddColumn(this, "Version", typeof(string));
                this.columnDescription = AddColumn(this, "Description", typeof(string));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_Printer", new DataColumn[] { this.columnSerial }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_SerialPortInfoDataTable : DataTable
        {
            private DataColumn columnName;
            private DataColumn columnIsOpen;
            private DataColumn columnDescription;

            public EJ_SerialPortInfoDataTable()
            {
                this.TableName = "EJ_SerialPortInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn NameColumn { get { return this.columnName; } }

            public DataColumn IsOpenColumn { get { return this.columnIsOpen; } }

            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public EJ_SerialPortInfoRow FindByName(string Name)
            {
                return (EJ_SerialPortInfoRow)this.Rows.Find(new object[] { Name });
            }

            public EJ_SerialPortInfoRow NewEJ_SerialPortInfoRow()
            {
                return (EJ_SerialPortInfoRow)this.NewRow();
            }

            public void RemoveEJ_SerialPortInfoRow(EJ_SerialPortInfoRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Refreshes the state of every port.
            /// </summary>
            public void UpdateTableData()
            {
                foreach (EJ_SerialPortInfoRow drPort in this.Rows)
                {
                    drPort.UpdateRowData();
                }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_SerialPortInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_SerialPortInfoRow);
            }

            private void InitClass()
            {
                this.columnName = AddColumn(this, "Name", typeof(string));
                this.columnIsOpen = AddColumn(this, "IsOpen", typeof(bool));
                this.columnDescription = AddColumn(this, "Description", typeof(string));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_SerialPortInfo", new DataColumn[] { this.columnName }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public partial class EJ_CDInfoDataTable : DataTable
        {
            /// <summary>
            /// Label of the empty CD info row.
            /// </summary>
            public const string def_sEmptyCdInfo = "NONE";

            private DataColumn columnLabel;
            private DataColumn columnInfo;
            private DataColumn columnCurrentCD;
            private DataColumn columnLoaded;
            private DataColumn columnStatus;

            public EJ_CDInfoDataTable()
            {
                this.TableName = "EJ_CDInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn InfoColumn { get { return this.columnInfo; } }

            public DataColumn CurrentCDColumn { get { return this.columnCurrentCD; } }

            public DataColumn LoadedColumn { get { return this.columnLoaded; } }

            public DataColumn StatusColumn { get { return this.columnStatus; } }

            public EJ_CDInfoRow FindByLabel(string Label)
            {
                return (EJ_CDInfoRow)this.Rows.Find(new object[] { Label });
            }

            public EJ_CDInfoRow NewEJ_CDInfoRow()
            {
                return (EJ_CDInfoRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_CDInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_CDInfoRow);
            }

            private void InitClass()
            {
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnInfo = AddColumn(this, "Info", typeof(string));
                this.columnCurrentCD = AddColumn(this, "CurrentCD", typeof(bool));
                this.columnLoaded = AddColumn(this, "Loaded", typeof(bool));
                this.columnStatus = AddColumn(this, "Status", typeof(string));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_CDInfo", new DataColumn[] { this.columnLabel }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_DayReportDataTable : DataTable
        {
            private DataColumn columnPrintoutId;
            private DataColumn columnSerial;
            private DataColumn columnDayNumber;
            private DataColumn columnLabel;
            private DataColumn columnDayReportId;
            private DataColumn columnReceiptCloseCount;
            private DataColumn columnInvoiceCloseCount;
            private DataColumn columnSign;
            private DataColumn columnModel;
            private DataColumn columnReceiptCancelCount;
            private DataColumn columnInvoiceCancelCount;

            public EJ_DayReportDataTable()
            {
                this.TableName = "EJ_DayReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PrintoutIdColumn { get { return this.columnPrintoutId; } }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn DayNumberColumn { get { return this.columnDayNumber; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn DayReportIdColumn { get { return this.columnDayReportId; } }

            public DataColumn ReceiptCloseCountColumn { get { return this.columnReceiptCloseCount; } }

            public DataColumn InvoiceCloseCountColumn { get { return this.columnInvoiceCloseCount; } }

            public DataColumn SignColumn { get { return this.columnSign; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn ReceiptCancelCountColumn { get { return this.columnReceiptCancelCount; } }

            public DataColumn InvoiceCancelCountColumn { get { return this.columnInvoiceCancelCount; } }

            public EJ_DayReportRow NewEJ_DayReportRow()
            {
                return (EJ_DayReportRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_DayReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_DayReportRow);
            }

            private void InitClass()
            {
                this.columnPrintoutId = AddColumn(this, "PrintoutId", typeof(int));
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnDayNumber = AddColumn(this, "DayNumber", typeof(int));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnDayReportId = AddColumn(this, "DayReportId", typeof(int));
                this.columnReceiptCloseCount = AddColumn(this, "ReceiptCloseCount", typeof(int));
                this.columnInvoiceCloseCount = AddColumn(this, "InvoiceCloseCount", typeof(int));
                this.columnSign = AddColumn(this, "Sign", typeof(string));
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnReceiptCancelCount = AddColumn(this, "ReceiptCancelCount", typeof(int));
                this.columnInvoiceCancelCount = AddColumn(this, "InvoiceCancelCount", typeof(int));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_DayReport", new DataColumn[] { this.columnDayNumber, this.columnSerial, this.columnPrintoutId }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_DayReportItemDataTable : DataTable
        {
            private DataColumn columnPrintoutId;
            private DataColumn columnSerial;
            private DataColumn columnDayNumber;
            private DataColumn columnLabel;
            private DataColumn columnVatRateId;
            private DataColumn columnReceiptTotal;
            private DataColumn columnReceiptVat;
            private DataColumn columnInvoiceTotal;
            private DataColumn columnInvoiceVat;
            private DataColumn columnModel;
            private DataColumn columnReceiptNet;
            private DataColumn columnInvoiceNet;

            public EJ_DayReportItemDataTable()
            {
                this.TableName = "EJ_DayReportItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PrintoutIdColumn { get { return this.columnPrintoutId; } }

            public DataColumn SerialColumn { get { return this.columnSerial; } }

            public DataColumn DayNumberColumn { get { return this.columnDayNumber; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn VatRateIdColumn { get { return this.columnVatRateId; } }

            public DataColumn ReceiptTotalColumn { get { return this.columnReceiptTotal; } }

            public DataColumn ReceiptVatColumn { get { return this.columnReceiptVat; } }

            public DataColumn InvoiceTotalColumn { get { return this.columnInvoiceTotal; } }

            public DataColumn InvoiceVatColumn { get { return this.columnInvoiceVat; } }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn ReceiptNetColumn { get { return this.columnReceiptNet; } }

            public DataColumn InvoiceNetColumn { get { return this.columnInvoiceNet; } }

            public EJ_DayReportItemRow NewEJ_DayReportItemRow()
            {
                return (EJ_DayReportItemRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_DayReportItemRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_DayReportItemRow);
            }

            private void InitClass()
            {
                this.columnPrintoutId = AddColumn(this, "PrintoutId", typeof(int));
                this.columnSerial = AddColumn(this, "Serial", typeof(string));
                this.columnDayNumber = AddColumn(this, "DayNumber", typeof(int));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnVatRateId = AddColumn(this, "VatRateId", typeof(int));
                this.columnReceiptTotal = AddColumn(this, "ReceiptTotal", typeof(decimal));
                this.columnReceiptVat = AddColumn(this, "ReceiptVat", typeof(decimal));
                this.columnInvoiceTotal = AddColumn(this, "InvoiceTotal", typeof(decimal));
                this.columnInvoiceVat = AddColumn(this, "InvoiceVat", typeof(decimal));
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnReceiptNet = AddColumn(this, "ReceiptNet", typeof(decimal));
                this.columnInvoiceNet = AddColumn(this, "InvoiceNet", typeof(decimal));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_DayReportItem", new DataColumn[] { this.columnDayNumber, this.columnSerial, this.columnPrintoutId, this.columnVatRateId }, true));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode]
        public class EJ_DataVerified_ModelDataTable : DataTable
        {
            private DataColumn columnModel;
            private DataColumn columnLabel;
            private DataColumn columnIndexSignVerified_All;
            private DataColumn columnIndexSignVerified;
            private DataColumn columnIndexSignVerified_All_Status;
            private DataColumn columnIndexSignVerified_Status;

            public EJ_DataVerified_ModelDataTable()
            {
                this.TableName = "EJ_DataVerified_Model";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ModelColumn { get { return this.columnModel; } }

            public DataColumn LabelColumn { get { return this.columnLabel; } }

            public DataColumn IndexSignVerified_AllColumn { get { return this.columnIndexSignVerified_All; } }

            public DataColumn IndexSignVerifiedColumn { get { return this.columnIndexSignVerified; } }

            public DataColumn IndexSignVerified_All_StatusColumn { get { return this.columnIndexSignVerified_All_Status; } }

            public DataColumn IndexSignVerified_StatusColumn { get { return this.columnIndexSignVerified_Status; } }

            public EJ_DataVerified_ModelRow FindByModelLabel(string Model, string Label)
            {
                return (EJ_DataVerified_ModelRow)this.Rows.Find(new object[] { Model, Label });
            }

            public EJ_DataVerified_ModelRow NewEJ_DataVerified_ModelRow()
            {
                return (EJ_DataVerified_ModelRow)this.NewRow();
            }

            /// <summary>
            /// Marks every row as not yet computed (-1).
            /// </summary>
            public void ClearVerifiedStatus()
            {
                foreach (EJ_DataVerified_ModelRow drModel in this.Rows)
                {
                    drModel.IndexSignVerified = -1;
                }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_DataVerified_ModelRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EJ_DataVerified_ModelRow);
            }

            private void InitClass()
            {
                this.columnModel = AddColumn(this, "Model", typeof(string));
                this.columnLabel = AddColumn(this, "Label", typeof(string));
                this.columnIndexSignVerified_All = AddColumn(this, "IndexSignVerified_All", typeof(int));
                this.columnIndexSignVerified = AddColumn(this, "IndexSignVerified", typeof(int));
                this.columnIndexSignVerified_All_Status = AddColumn(this, "IndexSignVerified_All_Status", typeof(string));
                this.columnIndexSignVerified_Status = AddColumn(this, "IndexSignVerified_Status", typeof(string));
                this.Constraints.Add(new UniqueConstraint("PK_EJ_DataVerified_Model", new DataColumn[] { this.columnModel, this.columnLabel }, true));
                this.columnIndexSignVerified.DefaultValue = -1;
            }
        }
    }
}
