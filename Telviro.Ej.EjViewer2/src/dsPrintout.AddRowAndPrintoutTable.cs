namespace Telviro.Ej.EjViewer2
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Schema;
    using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
    using Telviro.Ej.EjViewer2.Objects;
    using Telviro.Common.Base.Utils;
    using Telviro.Common.Base.CoreUtils;
    using Telviro.Common.Base.WinFormsCore;
#if !NETFX_CORE
	using System.Xml.Serialization;
#endif

	/// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class dsPrintout: DataSet
    {
        /// <summary>
        /// Adds provided rows to dataset table.
        /// </summary>
        /// <param name="i_dtTable">Table where to add rows.</param>
        /// <param name="i_drNewRow">Row to be added.</param>
        /// <param name="i_bReplaceExistingRow">Flag if to replace existing row.</param>
        /// <returns>true if operation succeded, false otherwise.</returns>
        public bool AddRow(DataTable i_dtTable, DataRow i_drNewRow, bool i_bReplaceExistingRow)
        {
            // Lock access.
            lock (m_oLockObject)
            {
                try
                {
                    i_dtTable.Rows.Add(i_drNewRow);
                    return true;
                }
                catch (ConstraintException cex)
                {
                    DataRow drOldRow;
                    string sFilter;
                    bool bIsDuplicate;
                    bool bOldRowFound = GetRowToRemove(i_dtTable, i_drNewRow, out drOldRow, out sFilter, out bIsDuplicate);
                    // First add log message.
                    string sMsgKey = i_bReplaceExistingRow
                        ? "IDS_Error_RowExists_ReplaceData"
                        : "IDS_Error_RowExists";
                    this.m_oAppLog.LogError(sMsgKey, i_dtTable.TableName, sFilter, cex.Message);

                    if (bOldRowFound)
                    {
                        // Check if we must replace.
                        if (i_bReplaceExistingRow)
                        {
                            // Replace existing row.
                            bool bReplaced = this.ReplaceRow(i_dtTable, i_drNewRow, drOldRow);
                            return bReplaced;
                        }
                    }
                    // Row exists and cannot be replaced...
                    CExceptionSink.LogException(cex);
                    return false;
                }
                catch (Exception ex)
                {
                    CExceptionSink.LogException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Fills EJ_VatRate table with data.
        /// </summary>
        private void FillEJ_VatRateTable()
        {
            if (this.m_bVatRatesLoaded)
            {
                return;
            }

            dsPrintout.EJ_VatRateDataTable dtVatRate = this.EJ_VatRate;

            EJ_VatRateRow rowVatRate;
            foreach (CDefs_EjCommon.EVatRate eVatRate in Enum.GetValues(typeof(CDefs_EjCommon.EVatRate)))
            {
                rowVatRate = GetVatRateRow(eVatRate, dtVatRate);

                if (rowVatRate != null)
                {
                    dtVatRate.Rows.Add(rowVatRate);
                }
            }

            this.m_bVatRatesLoaded = true;
        }

        /// <summary>
        /// Replaces provided row with another.
        /// </summary>
        /// <param name="i_dtTable">Table where replacing will take place.</param>
        /// <param name="i_drNewRow">New row.</param>
        /// <param name="i_drOldRow">Old row.</param>
        /// <returns>True if mergin is successful or false otherwise.</returns>
        private bool ReplaceRow(DataTable i_dtTable, DataRow i_drNewRow, DataRow i_drOldRow)
        {
            try
            {
                if (i_drOldRow != null)
                {
                    i_dtTable.Rows.Remove(i_drOldRow);
                }
                i_dtTable.Rows.Add(i_drNewRow);
                return true;
            }
            catch (Exception ex)
            {
                CExceptionSink.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Gets old row by primary keys (if such row exists).
        /// </summary>
        /// <param name="i_dtTable">Table from which to select row.</param>
        /// <param name="i_drNewRow">New row.</param>
        /// <param name="o_drOldRow">Old row.</param>
        /// <param name="o_sFilter">Filter for row 
        ///     which will be returned as out paramwe in o_drOldRow parameter.</param>
        /// <param name="o_bIsDuplicate">Flag that signals if provided row is duplicate.</param>
        /// <returns>true if row is found, false otherwise.</returns>
        private static bool GetRowToRemove(DataTable i_dtTable, DataRow i_drNewRow, out DataRow o_drOldRow, out string o_sFilter, out bool o_bIsDuplicate)
        {
            o_bIsDuplicate = false;
            DataColumn[] dcPK = i_drNewRow.Table.PrimaryKey;

            if (i_dtTable != i_drNewRow.Table)
            {
                o_drOldRow = null;
                o_sFilter = null;
                return false;
            }

            List<string> lsFilter = new List<string>();
            string sColName, sEntry;
            foreach (DataColumn dcCol in dcPK)
            {
                sColName = dcCol.ColumnName;
                sEntry = string.Format("{0} = {1}", sColName, CEjUtils.GetFilterValue(i_drNewRow[sColName]));
                lsFilter.Add(sEntry);
            }

            o_sFilter = null;
            if (lsFilter.Count > 0)
            {
                o_sFilter = string.Format(" ( {0} ) ", string.Join(" AND ", lsFilter.ToArray()));
            }

            if (o_sFilter == null)
            {
                o_drOldRow = null;
                return true;
            }

            DataRow[] arrRow = i_dtTable.Select(o_sFilter);
            if (arrRow.Length != 1)
            {
                o_drOldRow = null;
                return false;
            }

            o_drOldRow = arrRow[0];

            // Identify duplicate row
            bool bIsDiff = false;
            foreach (DataColumn dcColumn in i_drNewRow.Table.Columns)
            {
                if (string.IsNullOrEmpty(dcColumn.Expression))
                {
                    if (!i_drNewRow[dcColumn].Equals(o_drOldRow[dcColumn]))
                    {
                        bIsDiff = true;
                    }
                }
            }
            o_bIsDuplicate = !bIsDiff;
            return true;
        }

        private static EJ_VatRateRow GetVatRateRow(CDefs_EjCommon.EVatRate i_eVatRate, dsPrintout.EJ_VatRateDataTable i_dtVatRate)
        {
            if (i_eVatRate == CDefs_EjCommon.EVatRate.eError)
            {
                return null;
            }

            EJ_VatRateRow rowVatRate = i_dtVatRate.NewEJ_VatRateRow();
            rowVatRate.VatRateId = (int)i_eVatRate;
            rowVatRate.VatRateName = ((char)i_eVatRate).ToString();
            return rowVatRate;
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
#if !NETFX_CORE
		[Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
#endif
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EJ_PrintoutDataTable
            : global::System.Data.DataTable, IEnumerable<byte[]>
        {          
            private DataColumn columnPrintoutId;
            
            private DataColumn columnSerial;
            
            private DataColumn columnDayNumber;
            
            private DataColumn columnLabel;
            
            private DataColumn columnPrintoutType;
            
            private DataColumn columnPrintoutTypeId;
            
            private DataColumn columnBeginPosition;
            
            private DataColumn columnEndPosition;
            
            private DataColumn columnCanceled;
            
            private DataColumn columnPrintoutDateTime;
            
            private DataColumn columnDES_SHA;
            
            private DataColumn columnCheckSumOK;
            
            private DataColumn columnDescription;
            
            private DataColumn columnEndDateTime;
            
            private DataColumn columnBeginDateTime;

            private DataColumn columnModel;
            
            private DataColumn columnCurrentCD;
            
            private DataColumn columnTotal;
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutDataTable() : this(false)
            {
            }
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutDataTable(bool initExpressions)
            {
                this.TableName = "EJ_Printout";
                this.BeginInit();
                this.InitClass();
                if (initExpressions)
                {
                    this.InitExpressions();
                }
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal EJ_PrintoutDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

#if !NETFX_CORE
			[DebuggerNonUserCode()]
            protected EJ_PrintoutDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context)
            {
                this.InitVars();
            }
#endif

			[DebuggerNonUserCode()]
            public DataColumn PrintoutIdColumn
            {
                get
                {
                    return this.columnPrintoutId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SerialColumn
            {
                get
                {
                    return this.columnSerial;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DayNumberColumn
            {
                get
                {
                    return this.columnDayNumber;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn LabelColumn
            {
                get
                {
                    return this.columnLabel;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PrintoutTypeColumn
            {
                get
                {
                    return this.columnPrintoutType;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PrintoutTypeIdColumn
            {
                get
                {
                    return this.columnPrintoutTypeId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn BeginPositionColumn
            {
                get
                {
                    return this.columnBeginPosition;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn EndPositionColumn
            {
                get
                {
                    return this.columnEndPosition;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CanceledColumn
            {
                get
                {
                    return this.columnCanceled;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PrintoutDateTimeColumn
            {
                get
                {
                    return this.columnPrintoutDateTime;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn DES_SHAColumn
            {
                get
                {
                    return this.columnDES_SHA;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CheckSumOKColumn
            {
                get
                {
                    return this.columnCheckSumOK;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn DescriptionColumn
            {
                get
                {
                    return this.columnDescription;
                }
            }

            [DebuggerNonUserCode()]
            public DataColumn EndDateTimeColumn
            {
                get
                {
                    return this.columnEndDateTime;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn BeginDateTimeColumn
            {
                get
                {
                    return this.columnBeginDateTime;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ModelColumn
            {
                get
                {
                    return this.columnModel;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn CurrentCDColumn
            {
                get
                {
                    return this.columnCurrentCD;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn TotalColumn
            {
                get
                {
                    return this.columnTotal;
                }
            }

            [DebuggerNonUserCode()]
            [Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutRow this[int index]
            {
                get
                {
                    return ((EJ_PrintoutRow)(this.Rows[index]));
                }
            }
            
            public event EJ_PrintoutRowChangeEventHandler EJ_PrintoutRowChanging;
            
            public event EJ_PrintoutRowChangeEventHandler EJ_PrintoutRowChanged;
            
            public event EJ_PrintoutRowChangeEventHandler EJ_PrintoutRowDeleting;
            
            public event EJ_PrintoutRowChangeEventHandler EJ_PrintoutRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddEJ_PrintoutRow(EJ_PrintoutRow row)
            {
                this.Rows.Add(row);
            }

            [DebuggerNonUserCode()]
            public EJ_PrintoutRow AddEJ_PrintoutRow(int PrintoutId, string Serial, int DayNumber, string Label, string PrintoutType, ulong PrintoutTypeId, long BeginPosition, long EndPosition, bool Canceled, System.DateTime PrintoutDateTime, string DES_SHA, bool CheckSumOK, string Description, System.DateTime EndDateTime, System.DateTime BeginDateTime, string Model, bool CurrentCD, decimal Total)
            {
                EJ_PrintoutRow rowEJ_PrintoutRow = ((EJ_PrintoutRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PrintoutId,
                        Serial,
                        DayNumber,
                        Label,
                        PrintoutType,
                        PrintoutTypeId,
                        BeginPosition,
                        EndPosition,
                        Canceled,
                        PrintoutDateTime,
                        DES_SHA,
                        CheckSumOK,
                        Description,
                        EndDateTime,
                        BeginDateTime,
                        Model,
                        CurrentCD,
                        Total};
                rowEJ_PrintoutRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEJ_PrintoutRow);
                return rowEJ_PrintoutRow;
            }
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutRow AddEJ_PrintoutRow(int PrintoutId, 
                        string Serial, 
                        int DayNumber, 
                        string PrintoutType, 
                        ulong PrintoutTypeId, 
                        long BeginPosition, 
                        long EndPosition, 
                        bool Canceled, 
                        System.DateTime PrintoutDateTime, 
                        string DES_SHA, 
                        bool CheckSumOK, 
                        decimal Total)
            {
                EJ_PrintoutRow rowEJ_PrintoutRow = ((EJ_PrintoutRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        PrintoutId,
                        Serial,
                        DayNumber,
                        null,
                        PrintoutType,
                        PrintoutTypeId,
                        BeginPosition,
                        EndPosition,
                        Canceled,
                        PrintoutDateTime,
                        DES_SHA,
                        CheckSumOK,
                        null,
                        null,
                        null,
                        null,
                        null,
                        Total};
                rowEJ_PrintoutRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEJ_PrintoutRow);
                return rowEJ_PrintoutRow;
            }
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutRow FindByDayNumberSerialPrintoutId(int DayNumber, string Serial, int PrintoutId)
            {
                return ((EJ_PrintoutRow)(this.Rows.Find(new object[] {
                            DayNumber,
                            Serial,
                            PrintoutId})));
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [DebuggerNonUserCode()]
            public override DataTable Clone()
            {
                EJ_PrintoutDataTable cln = ((EJ_PrintoutDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance()
            {
                return new EJ_PrintoutDataTable();
            }
            
            [DebuggerNonUserCode()]
            internal void InitVars()
            {
                this.columnPrintoutId = base.Columns["PrintoutId"];
                this.columnSerial = base.Columns["Serial"];
                this.columnDayNumber = base.Columns["DayNumber"];
                this.columnLabel = base.Columns["Label"];
                this.columnPrintoutType = base.Columns["PrintoutType"];
                this.columnPrintoutTypeId = base.Columns["PrintoutTypeId"];
                this.columnBeginPosition = base.Columns["BeginPosition"];
                this.columnEndPosition = base.Columns["EndPosition"];
                this.columnCanceled = base.Columns["Canceled"];
                this.columnPrintoutDateTime = base.Columns["PrintoutDateTime"];
                this.columnDES_SHA = base.Columns["DES_SHA"];
                this.columnCheckSumOK = base.Columns["CheckSumOK"];
                this.columnDescription = base.Columns["Description"];
                this.columnEndDateTime = base.Columns["EndDateTime"];
                this.columnBeginDateTime = base.Columns["BeginDateTime"];
                this.columnModel = base.Columns["Model"];
                this.columnCurrentCD = base.Columns["CurrentCD"];
                this.columnTotal = base.Columns["Total"];
            }
            
            [DebuggerNonUserCode()]
            private void InitClass()
            {
                this.columnPrintoutId = new DataColumn("PrintoutId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPrintoutId);
                this.columnSerial = new DataColumn("Serial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnDayNumber = new DataColumn("DayNumber", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDayNumber);
                this.columnLabel = new DataColumn("Label", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnPrintoutType = new DataColumn("PrintoutType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPrintoutType);
                this.columnPrintoutTypeId = new DataColumn("PrintoutTypeId", typeof(ulong), null, MappingType.Element);
                base.Columns.Add(this.columnPrintoutTypeId);
                this.columnBeginPosition = new DataColumn("BeginPosition", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnBeginPosition);
                this.columnEndPosition = new DataColumn("EndPosition", typeof(long), null, MappingType.Element);
                base.Columns.Add(this.columnEndPosition);
                this.columnCanceled = new DataColumn("Canceled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCanceled);
                this.columnPrintoutDateTime = new DataColumn("PrintoutDateTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnPrintoutDateTime);
                this.columnDES_SHA = new DataColumn("DES_SHA", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDES_SHA);
                this.columnCheckSumOK = new DataColumn("CheckSumOK", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCheckSumOK);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnEndDateTime = new DataColumn("EndDateTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnEndDateTime);
                this.columnBeginDateTime = new DataColumn("BeginDateTime", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnBeginDateTime);
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnCurrentCD = new DataColumn("CurrentCD", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCurrentCD);
                this.columnTotal = new DataColumn("Total", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTotal);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnDayNumber,
                                this.columnSerial,
                                this.columnPrintoutId}, true));
                this.columnPrintoutId.AllowDBNull = false;
                this.columnPrintoutId.DefaultValue = ((int)(-1));
                this.columnSerial.AllowDBNull = false;
                this.columnSerial.DefaultValue = "";
                this.columnDayNumber.AllowDBNull = false;
                this.columnDayNumber.ReadOnly = true;
                this.columnDayNumber.DefaultValue = ((int)(0));
                this.columnLabel.AllowDBNull = false;
                this.columnLabel.ReadOnly = true;
                this.columnPrintoutTypeId.DefaultValue = ((ulong)(0));
                this.columnBeginPosition.DefaultValue = ((long)(-1));
                this.columnEndPosition.DefaultValue = ((long)(-1));
                this.columnCanceled.DefaultValue = ((bool)(false));
                this.columnCheckSumOK.DefaultValue = ((bool)(false));
                this.columnDescription.ReadOnly = true;
                this.columnEndDateTime.ReadOnly = true;
                this.columnBeginDateTime.ReadOnly = true;
                this.columnModel.ReadOnly = true;
                this.columnCurrentCD.ReadOnly = true;
            }
            
            [DebuggerNonUserCode()]
            public EJ_PrintoutRow NewEJ_PrintoutRow()
            {
                return ((EJ_PrintoutRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EJ_PrintoutRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override global::System.Type GetRowType()
            {
                return typeof(EJ_PrintoutRow);
            }
            
            [DebuggerNonUserCode()]
            private void InitExpressions() 
            {
                this.LabelColumn.Expression = "parent(FK_EJ_File_EJ_Printout).Label";
                this.DescriptionColumn.Expression = "parent.Description";
                this.EndDateTimeColumn.Expression = "parent.EndDateTime";
                this.BeginDateTimeColumn.Expression = "parent.BeginDateTime";
                this.ModelColumn.Expression = "parent(FK_EJ_File_EJ_Printout).Model";
                this.CurrentCDColumn.Expression = "parent(FK_EJ_File_EJ_Printout).CurrentCD";
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.EJ_PrintoutRowChanged != null))
                {
                    this.EJ_PrintoutRowChanged(this, new EJ_PrintoutRowChangeEvent(((EJ_PrintoutRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.EJ_PrintoutRowChanging != null))
                {
                    this.EJ_PrintoutRowChanging(this, new EJ_PrintoutRowChangeEvent(((EJ_PrintoutRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.EJ_PrintoutRowDeleted != null))
                {
                    this.EJ_PrintoutRowDeleted(this, new EJ_PrintoutRowChangeEvent(((EJ_PrintoutRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.EJ_PrintoutRowDeleting != null))
                {
                    this.EJ_PrintoutRowDeleting(this, new EJ_PrintoutRowChangeEvent(((EJ_PrintoutRow)(e.Row)), e.Action));
                }
            }

            [DebuggerNonUserCode()]
            public void RemoveEJ_PrintoutRow(EJ_PrintoutRow row)
            {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                dsPrintout ds = new dsPrintout();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "EJ_PrintoutDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace))
                {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try
                    {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); )
                        {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length))
                            {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); )
                                {
                                    ;
                                }
                                if ((s1.Position == s1.Length))
                                {
                                    return type;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if ((s1 != null))
                        {
                            s1.Close();
                        }
                        if ((s2 != null))
                        {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }

            /// <summary>
            /// Get enumerator for printout bytes.
            /// </summary>
            /// <returns>Enumerator</returns>
            System.Collections.Generic.IEnumerator<byte[]> IEnumerable<byte[]>.GetEnumerator()
            {
                EJ_PrintoutDataTable dtPrintout = this;
                foreach (EJ_PrintoutRow rowPrintout in dtPrintout.Rows)
                {
                    if (rowPrintout.p_oPrintout != null)
                    {
                        yield return rowPrintout.p_oPrintout.GetPrintoutBytes();
                    }
                    else
                    {
                        yield return null;
                    }
                }
                yield break;
            }
        }
    }
}
