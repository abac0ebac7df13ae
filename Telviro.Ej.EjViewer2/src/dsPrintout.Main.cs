/*
 * Builds a typed data set for electronic journal data: printouts, files, printers, CDs, day
 * reports and their items, sale items, VAT rates and verification results. The constructor creates
 * the tables first, then the relations between them, then the expression columns that read parent
 * values through those relations, and it calls FillEJ_VatRateTable last. The EJ_Printout default
 * view carries a caller-set filter and sort. GetPrintoutsToShow walks that view under a lock and
 * joins the previews of the printouts into one text. Nested row classes give typed access to
 * column values.
 */
namespace Telviro.Ej.EjViewer2
{
    using System;
    using System.Data;
    using System.IO;
    using Telviro.Common.Base.Utils;
    using Telviro.Interfaces.Common.Components.Messages;
    using Telviro.Ej.EjViewer2.Objects.Printouts;

    /// <summary>
    /// Main part of the data set: the tables, their relations and expression columns.
    /// </summary>
    public partial class dsPrintout
    {
        #region Variables
        /// <summary>
        /// Held while GetPrintoutsToShow walks the printout view, so the walk runs on one thread at
        /// a time.
        /// </summary>
        private readonly object m_oLockObject = new object();
        /// <summary>
        /// Set only by the constructor that takes a log; with the parameterless constructor it
        /// stays null.
        /// </summary>
        private CApplicationLog m_oAppLog;
        private bool m_bVatRatesLoaded;

        /// <summary>
        /// Each table field is assigned once in InitClass and exposed through its read-only
        /// property.
        /// </summary>
        private EJ_PrintoutDataTable tableEJ_Printout;
        private EJ_StatsDataTable tableEJ_Stats;
        private EJ_VatRateDataTable tableEJ_VatRate;
        private EJ_FileDataTable tableEJ_File;
        private EJ_SaleItemDataTable tableEJ_SaleItem;
        private EJ_HistoryDataTable tableEJ_History;
        private EJ_PrinterDataTable tableEJ_Printer;
        private EJ_SerialPortInfoDataTable tableEJ_SerialPortInfo;
        private EJ_CDInfoDataTable tableEJ_CDInfo;
        private EJ_SignaturesDataTable tableEJ_Signatures;
        private EJ_PrinterModelDataTable tableEJ_PrinterModel;
        private EJ_DayReportDataTable tableEJ_DayReport;
        private EJ_DayReportItemDataTable tableEJ_DayReportItem;
        private EJ_DataVerified_ModelDataTable tableEJ_DataVerified_Model;
        #endregion

        #region Constructors
        /// <summary>
        /// EndInit must come before InitExpressions, because the expressions name relations that
        /// InitClass adds. The VAT rate table is filled last, once every table exists.
        /// </summary>
        public dsPrintout()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
            this.InitExpressions();
            this.FillEJ_VatRateTable();
        }

        /// <summary>
        /// The chained parameterless constructor has already built the tables, relations and
        /// expressions before the log is stored.
        /// </summary>
        public dsPrintout(IMessageChannel i_oMessageChannel, CApplicationLog i_oAppLog)
            : this()
        {
            this.m_oAppLog = i_oAppLog;
        }
        #endregion

        #region Properties
        public EJ_PrintoutDataTable EJ_Printout { get { return this.tableEJ_Printout; } }
        public EJ_StatsDataTable EJ_Stats { get { return this.tableEJ_Stats; } }
        public EJ_VatRateDataTable EJ_VatRate { get { return this.tableEJ_VatRate; } }
        public EJ_FileDataTable EJ_File { get { return this.tableEJ_File; } }
        public EJ_SaleItemDataTable EJ_SaleItem { get { return this.tableEJ_SaleItem; } }
        public EJ_HistoryDataTable EJ_History { get { return this.tableEJ_History; } }
        public EJ_PrinterDataTable EJ_Printer { get { return this.tableEJ_Printer; } }
        public EJ_SerialPortInfoDataTable EJ_SerialPortInfo { get { return this.tableEJ_SerialPortInfo; } }
        public EJ_CDInfoDataTable EJ_CDInfo { get { return this.tableEJ_CDInfo; } }
        public EJ_SignaturesDataTable EJ_Signatures { get { return this.tableEJ_Signatures; } }
        public EJ_PrinterModelDataTable EJ_PrinterModel { get { return this.tableEJ_PrinterModel; } }
        public EJ_DayReportDataTable EJ_DayReport { get { return this.tableEJ_DayReport; } }
        public EJ_DayReportItemDataTable EJ_DayReportItem { get { return this.tableEJ_DayReportItem; } }
        public EJ_DataVerified_ModelDataTable EJ_DataVerified_Model { get { return this.tableEJ_DataVerified_Model; } }

        /// <summary>
        /// Row filter of the EJ_Printout default view.
        /// </summary>
        public string p_sEJ_Printout_FilterValue
        {
            // Whatever filter is set here limits the rows that GetPrintoutsToShow walks.
            get { return this.tableEJ_Printout.DefaultView.RowFilter; }
            set { this.tableEJ_Printout.DefaultView.RowFilter = value; }
        }

        /// <summary>
        /// Sort expression of the EJ_Printout default view.
        /// </summary>
        public string p_sEJ_Printout_SortExpr
        {
            // This sort sets the order in which GetPrintoutsToShow writes the previews.
            get { return this.tableEJ_Printout.DefaultView.Sort; }
            set { this.tableEJ_Printout.DefaultView.Sort = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Previews of the printouts in the EJ_Printout default view, in view order. Printing is
        /// enabled only if the view has rows and every printout is enabled; the width is the widest
        /// one (-1 with no rows).
        /// </summary>
        public string GetPrintoutsToShow(out bool o_bPrintEnabled, out int o_nCharsPerLine)
        {
            StringWriter oSWriter = new StringWriter();
            // Starts at -1 so that Math.Max picks the widest printout; with an empty view it stays
            // -1.
            o_nCharsPerLine = -1;

            lock (m_oLockObject)
            {
                DataView dvPrintout = this.tableEJ_Printout.DefaultView;
                // An empty view disables printing. Otherwise printing starts as enabled and is
                // ANDed with each printout's flag.
                o_bPrintEnabled = dvPrintout.Count > 0;

                foreach (DataRowView drvPrintout in dvPrintout)
                {
                    // Each view row is cast to the typed row so that its attached printout object
                    // can be read.
                    CPrintoutBase oPrintout = ((EJ_PrintoutRow)drvPrintout.Row).p_oPrintout;
                    oSWriter.WriteLine(oPrintout.GetPrintoutPreview());
                    o_bPrintEnabled &= oPrintout.p_bPrintoutEnabled;
                    // Example: printouts 40, 56 and 48 characters wide give 56. If any one of them
                    // is disabled, o_bPrintEnabled ends false.
                    o_nCharsPerLine = Math.Max(o_nCharsPerLine, oPrintout.p_nCharsPerLine);
                }
            }

            return oSWriter.ToString();
        }
        #endregion

        #region Private methods
        private void InitClass()
        {
            this.DataSetName = "dsPrintout";
            // Every table joins the data set before any relation is added, because a DataRelation
            // needs its columns in tables of the same data set.
            this.Tables.Add(this.tableEJ_Printout = new EJ_PrintoutDataTable(false));
            this.Tables.Add(this.tableEJ_Stats = new EJ_StatsDataTable());
            this.Tables.Add(this.tableEJ_VatRate = new EJ_VatRateDataTable());
            this.Tables.Add(this.tableEJ_File = new EJ_FileDataTable());
            this.Tables.Add(this.tableEJ_SaleItem = new EJ_SaleItemDataTable());
            this.Tables.Add(this.tableEJ_History = new EJ_HistoryDataTable());
            this.Tables.Add(this.tableEJ_Printer = new EJ_PrinterDataTable());
            this.Tables.Add(this.tableEJ_SerialPortInfo = new EJ_SerialPortInfoDataTable());
            this.Tables.Add(this.tableEJ_CDInfo = new EJ_CDInfoDataTable());
            this.Tables.Add(this.tableEJ_Signatures = new EJ_SignaturesDataTable());
            this.Tables.Add(this.tableEJ_PrinterModel = new EJ_PrinterModelDataTable());
            this.Tables.Add(this.tableEJ_DayReport = new EJ_DayReportDataTable());
            this.Tables.Add(this.tableEJ_DayReportItem = new EJ_DayReportItemDataTable());
            this.Tables.Add(this.tableEJ_DataVerified_Model = new EJ_DataVerified_ModelDataTable());

            EJ_PrintoutDataTable dtPrintout = this.tableEJ_Printout;
            EJ_FileDataTable dtFile = this.tableEJ_File;
            EJ_DayReportDataTable dtDayReport = this.tableEJ_DayReport;
            EJ_DataVerified_ModelDataTable dtVerified = this.tableEJ_DataVerified_Model;

            // With the last argument true, each relation adds a unique constraint on the parent
            // columns and a foreign key on the child columns. Here a file row, keyed by Serial and
            // DayNumber, is the parent of its printouts.
            this.Relations.Add(new DataRelation("FK_EJ_File_EJ_Printout",
                new DataColumn[] { dtFile.SerialColumn, dtFile.DayNumberColumn },
                new DataColumn[] { dtPrintout.SerialColumn, dtPrintout.DayNumberColumn }, true));
            // The columns are listed as DayNumber, Serial, PrintoutId, the same order as the day
            // report table's primary key.
            this.Relations.Add(new DataRelation("FK_EJ_Printout_EJ_DayReport",
                new DataColumn[] { dtPrintout.DayNumberColumn, dtPrintout.SerialColumn, dtPrintout.PrintoutIdColumn },
                new DataColumn[] { dtDayReport.DayNumberColumn, dtDayReport.SerialColumn, dtDayReport.PrintoutIdColumn }, true));
            // Sale items hang off a printout by the same three columns, which are also the leading
            // columns of the sale item key.
            this.Relations.Add(new DataRelation("FK_EJ_Printout_EJ_SaleItem",
                new DataColumn[] { dtPrintout.DayNumberColumn, dtPrintout.SerialColumn, dtPrintout.PrintoutIdColumn },
                new DataColumn[] { this.tableEJ_SaleItem.DayNumberColumn, this.tableEJ_SaleItem.SerialColumn, this.tableEJ_SaleItem.PrintoutIdColumn }, true));
            // Day report items are children of a day report by the same triple; VatRateId
            // completes the item's own key.
            this.Relations.Add(new DataRelation("FK_EJ_DayReportItem_EJ_DayReport",
                new DataColumn[] { dtDayReport.DayNumberColumn, dtDayReport.SerialColumn, dtDayReport.PrintoutIdColumn },
                new DataColumn[] { this.tableEJ_DayReportItem.DayNumberColumn, this.tableEJ_DayReportItem.SerialColumn, this.tableEJ_DayReportItem.PrintoutIdColumn }, true));
            // VAT rate ids act as parents for both day report items and sale items.
            this.Relations.Add(new DataRelation("FK_EJ_VatRate_EJ_DayReportItem", this.tableEJ_VatRate.VatRateIdColumn, this.tableEJ_DayReportItem.VatRateIdColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_VatRate_EJ_PrintoutData", this.tableEJ_VatRate.VatRateIdColumn, this.tableEJ_SaleItem.VatRateIdColumn, true));
            // The printer serial is the parent key for files and for history rows.
            this.Relations.Add(new DataRelation("FK_EJ_Printer_EJ_File", this.tableEJ_Printer.SerialColumn, dtFile.SerialColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_Printer_EJ_History", this.tableEJ_Printer.SerialColumn, this.tableEJ_History.SerialColumn, true));
            // The CD label is the parent key for files, history, signatures and verification rows.
            this.Relations.Add(new DataRelation("FK_EJ_CDInfo_EJ_File", this.tableEJ_CDInfo.LabelColumn, dtFile.LabelColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_CDInfo_EJ_History", this.tableEJ_CDInfo.LabelColumn, this.tableEJ_History.LabelColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_CDInfo_EJ_Signatures", this.tableEJ_CDInfo.LabelColumn, this.tableEJ_Signatures.LabelColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_CDInfo_EJ_DataVerified_Model", this.tableEJ_CDInfo.LabelColumn, dtVerified.LabelColumn, true));
            // The printer model is the parent key for printers, signatures and verification rows.
            this.Relations.Add(new DataRelation("FK_EJ_PrinterModel_EJ_Printer", this.tableEJ_PrinterModel.ModelColumn, this.tableEJ_Printer.ModelColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_PrinterModel_EJ_Signatures", this.tableEJ_PrinterModel.ModelColumn, this.tableEJ_Signatures.ModelColumn, true));
            this.Relations.Add(new DataRelation("FK_EJ_PrinterModel_EJ_DataVerified_Model", this.tableEJ_PrinterModel.ModelColumn, dtVerified.ModelColumn, true));
            // EJ_File.Model is an expression column, so this relation has no constraint.
            this.Relations.Add(new DataRelation("EJ_File_EJ_DataVerified_Model",
                new DataColumn[] { dtVerified.ModelColumn, dtVerified.LabelColumn },
                new DataColumn[] { dtFile.ModelColumn, dtFile.LabelColumn }, false));
        }

        /// <summary>
        /// Expression columns; set once the relations they name exist.
        /// </summary>
        private void InitExpressions()
        {
            EJ_PrintoutDataTable dtPrintout = this.tableEJ_Printout;
            // These columns mirror the parent file row of each printout. With no parent file they
            // are DBNull.
            dtPrintout.LabelColumn.Expression = "parent(FK_EJ_File_EJ_Printout).Label";
            dtPrintout.DescriptionColumn.Expression = "parent(FK_EJ_File_EJ_Printout).Description";
            dtPrintout.EndDateTimeColumn.Expression = "parent(FK_EJ_File_EJ_Printout).EndDateTime";
            dtPrintout.BeginDateTimeColumn.Expression = "parent(FK_EJ_File_EJ_Printout).BeginDateTime";
            // Reaches the printer's model through two hops: printout to file through Serial and
            // DayNumber, then file to printer through Serial.
            dtPrintout.ModelColumn.Expression = "parent(FK_EJ_File_EJ_Printout).Model";
            dtPrintout.CurrentCDColumn.Expression = "parent(FK_EJ_File_EJ_Printout).CurrentCD";
            // A file's model comes from the printer with the same Serial, and its CurrentCD from
            // the CD with the same Label.
            this.tableEJ_File.ModelColumn.Expression = "parent(FK_EJ_Printer_EJ_File).Model";
            this.tableEJ_File.CurrentCDColumn.Expression = "parent(FK_EJ_CDInfo_EJ_File).CurrentCD";
            // The search matches sale items to the selected printers by model.
            this.tableEJ_SaleItem.ModelColumn.Expression = "parent(FK_EJ_Printout_EJ_SaleItem).Model";
            // The search reads a printout's total through its sale items.
            this.tableEJ_SaleItem.TotalColumn.Expression = "parent(FK_EJ_Printout_EJ_SaleItem).Total";
            // Display texts of the port list and of the grids of CCDLoaderForm.
            this.tableEJ_SerialPortInfo.DescriptionColumn.Expression = "Name + IIF(IsOpen, ' (zajęty)', '')";
            // Status text follows the Loaded flag.
            this.tableEJ_CDInfo.StatusColumn.Expression = "IIF(Loaded, 'wczytany', 'niewczytany')";
            // 1 maps to the verified text and 0 to the not-verified text; any other value, such as
            // the default -1, gives an empty string.
            this.tableEJ_DataVerified_Model.IndexSignVerified_StatusColumn.Expression =
                "IIF(IndexSignVerified = 1, 'zweryfikowane', IIF(IndexSignVerified = 0, 'niezweryfikowane', ''))";
        }

        /// <summary>
        /// Adds a new column to a table.
        /// </summary>
        private static DataColumn AddColumn(DataTable i_dtTable, string i_sName, Type i_oType)
        {
            // Columns built here have no expression and map as XML elements; each nested table's
            // InitClass adds its columns through this helper.
            DataColumn dcColumn = new DataColumn(i_sName, i_oType, null, MappingType.Element);
            i_dtTable.Columns.Add(dcColumn);
            return dcColumn;
        }
        #endregion

        #region Row change events
        /// <summary>
        /// Handler signatures for the typed row-change events of the printout, signature and
        /// printer model tables.
        /// </summary>
        public delegate void EJ_PrintoutRowChangeEventHandler(object sender, EJ_PrintoutRowChangeEvent e);

        public delegate void EJ_SignaturesRowChangeEventHandler(object sender, EJ_SignaturesRowChangeEvent e);

        public delegate void EJ_PrinterModelRowChangeEventHandler(object sender, EJ_PrinterModelRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class EJ_SignaturesRowChangeEvent : EventArgs
        {
            /// <summary>
            /// The changed row and the action, fixed at construction and read back through Row and
            /// Action.
            /// </summary>
            private readonly EJ_SignaturesRow eventRow;
            private readonly DataRowAction eventAction;

            public EJ_SignaturesRowChangeEvent(EJ_SignaturesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EJ_SignaturesRow Row { get { return this.eventRow; } }

            public DataRowAction Action { get { return this.eventAction; } }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class EJ_PrinterModelRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Same shape as the signature event arguments, for printer model rows.
            /// </summary>
            private readonly EJ_PrinterModelRow eventRow;
            private readonly DataRowAction eventAction;

            public EJ_PrinterModelRowChangeEvent(EJ_PrinterModelRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EJ_PrinterModelRow Row { get { return this.eventRow; } }

            public DataRowAction Action { get { return this.eventAction; } }
        }
        #endregion

        /// <summary>
        ///Represents strongly named DataRow class (first part).
        ///</summary>
        public partial class EJ_PrintoutRow
        {
            /// <summary>
            /// The row keeps its own table typed, so the property accessors can reach the column
            /// objects directly.
            /// </summary>
            private readonly EJ_PrintoutDataTable tableEJ_Printout;
            private CPrintoutBase m_oPrintout;

            internal EJ_PrintoutRow(DataRowBuilder rb)
                : base(rb)
            {
                // The builder has already bound the row to its table, so this cast reads back the
                // table that created the row.
                this.tableEJ_Printout = (EJ_PrintoutDataTable)this.Table;
            }

            public int PrintoutId
            {
                // A DBNull value makes this cast throw InvalidCastException. That exception is not
                // wrapped here, unlike PrintoutType.
                get { return (int)this[this.tableEJ_Printout.PrintoutIdColumn]; }
                set { this[this.tableEJ_Printout.PrintoutIdColumn] = value; }
            }

            public string Serial
            {
                get { return (string)this[this.tableEJ_Printout.SerialColumn]; }
                set { this[this.tableEJ_Printout.SerialColumn] = value; }
            }

            public int DayNumber
            {
                get { return (int)this[this.tableEJ_Printout.DayNumberColumn]; }
                set { this[this.tableEJ_Printout.DayNumberColumn] = value; }
            }

            public string Label
            {
                get { return (string)this[this.tableEJ_Printout.LabelColumn]; }
                set { this[this.tableEJ_Printout.LabelColumn] = value; }
            }

            public string PrintoutType
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableEJ_Printout.PrintoutTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        // Casting DBNull to string throws InvalidCastException; it is rethrown as
                        // StrongTypingException and keeps the cause as its inner exception.
                        throw new StrongTypingException("The value for column 'PrintoutType' in table 'EJ_Printout' is DBNull.", e);
                    }
                }
                set { this[this.tableEJ_Printout.PrintoutTypeColumn] = value; }
            }
        }
    }
}
