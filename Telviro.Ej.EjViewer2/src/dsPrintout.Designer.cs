using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace Telviro.Ej.EjViewer2
{
    public partial class dsPrintout
    {
        partial class EJ_CDInfoDataTable
        {
            [System.Diagnostics.DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTypedTableSchema(xs, "EJ_CDInfoDataTable");
            }
        }

        [Serializable]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public class EJ_SignaturesDataTable : DataTable, IEnumerable
        {
            private DataColumn columnLabel;
            private DataColumn columnModel;
            private DataColumn columnSign;
            private DataColumn columnVerified;

            [System.Diagnostics.DebuggerNonUserCode]
            public EJ_SignaturesDataTable()
            {
                this.TableName = "EJ_Signatures";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal EJ_SignaturesDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected EJ_SignaturesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn LabelColumn
            {
                get { return this.columnLabel; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn ModelColumn
            {
                get { return this.columnModel; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn SignColumn
            {
                get { return this.columnSign; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn VerifiedColumn
            {
                get { return this.columnVerified; }
            }

            [Browsable(false)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_SignaturesRow this[int index]
            {
                get { return (dsPrintout.EJ_SignaturesRow)this.Rows[index]; }
            }

            public event dsPrintout.EJ_SignaturesRowChangeEventHandler EJ_SignaturesRowChanging;

            public event dsPrintout.EJ_SignaturesRowChangeEventHandler EJ_SignaturesRowChanged;

            public event dsPrintout.EJ_SignaturesRowChangeEventHandler EJ_SignaturesRowDeleting;

            public event dsPrintout.EJ_SignaturesRowChangeEventHandler EJ_SignaturesRowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            public void AddEJ_SignaturesRow(dsPrintout.EJ_SignaturesRow row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_SignaturesRow AddEJ_SignaturesRow(dsPrintout.EJ_CDInfoRow parentEJ_CDInfoRowByFK_EJ_CDInfo_EJ_Signatures, dsPrintout.EJ_PrinterModelRow parentEJ_PrinterModelRowByFK_EJ_PrinterModel_EJ_Signatures, string Sign, bool Verified)
            {
                dsPrintout.EJ_SignaturesRow rowEJ_SignaturesRow = (dsPrintout.EJ_SignaturesRow)this.NewRow();
                object[] columnValuesArray = new object[] { null, null, Sign, Verified };
                if (parentEJ_CDInfoRowByFK_EJ_CDInfo_EJ_Signatures != null)
                {
                    columnValuesArray[0] = parentEJ_CDInfoRowByFK_EJ_CDInfo_EJ_Signatures[0];
                }
                if (parentEJ_PrinterModelRowByFK_EJ_PrinterModel_EJ_Signatures != null)
                {
                    columnValuesArray[1] = parentEJ_PrinterModelRowByFK_EJ_PrinterModel_EJ_Signatures[0];
                }
                rowEJ_SignaturesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEJ_SignaturesRow);
                return rowEJ_SignaturesRow;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_SignaturesRow FindByLabelModel(string Label, string Model)
            {
                return (dsPrintout.EJ_SignaturesRow)this.Rows.Find(new object[] { Label, Model });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public override DataTable Clone()
            {
                dsPrintout.EJ_SignaturesDataTable cln = (dsPrintout.EJ_SignaturesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new dsPrintout.EJ_SignaturesDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnLabel = this.Columns["Label"];
                this.columnModel = this.Columns["Model"];
                this.columnSign = this.Columns["Sign"];
                this.columnVerified = this.Columns["Verified"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnLabel = new DataColumn("Label", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnLabel);
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnModel);
                this.columnSign = new DataColumn("Sign", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSign);
                this.columnVerified = new DataColumn("Verified", typeof(bool), null, MappingType.Element);
                this.Columns.Add(this.columnVerified);
                this.Constraints.Add(new UniqueConstraint("PK_EJ_Signatures", new DataColumn[] { this.columnLabel, this.columnModel }, true));
                this.columnLabel.AllowDBNull = false;
                this.columnModel.AllowDBNull = false;
                this.columnSign.AllowDBNull = false;
                this.columnSign.DefaultValue = "";
                this.columnVerified.AllowDBNull = false;
                this.columnVerified.DefaultValue = false;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_SignaturesRow NewEJ_SignaturesRow()
            {
                return (dsPrintout.EJ_SignaturesRow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new dsPrintout.EJ_SignaturesRow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(dsPrintout.EJ_SignaturesRow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.EJ_SignaturesRowChanged != null)
                {
                    this.EJ_SignaturesRowChanged(this, new dsPrintout.EJ_SignaturesRowChangeEvent((dsPrintout.EJ_SignaturesRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.EJ_SignaturesRowChanging != null)
                {
                    this.EJ_SignaturesRowChanging(this, new dsPrintout.EJ_SignaturesRowChangeEvent((dsPrintout.EJ_SignaturesRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.EJ_SignaturesRowDeleted != null)
                {
                    this.EJ_SignaturesRowDeleted(this, new dsPrintout.EJ_SignaturesRowChangeEvent((dsPrintout.EJ_SignaturesRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.EJ_SignaturesRowDeleting != null)
                {
                    this.EJ_SignaturesRowDeleting(this, new dsPrintout.EJ_SignaturesRowChangeEvent((dsPrintout.EJ_SignaturesRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void RemoveEJ_SignaturesRow(dsPrintout.EJ_SignaturesRow row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTypedTableSchema(xs, "EJ_SignaturesDataTable");
            }
        }

        [Serializable]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
        public partial class EJ_PrinterModelDataTable : DataTable, IEnumerable
        {
            private DataColumn columnModel;
            private DataColumn columnDescription;

            [System.Diagnostics.DebuggerNonUserCode]
            public EJ_PrinterModelDataTable()
            {
                this.TableName = "EJ_PrinterModel";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal EJ_PrinterModelDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected EJ_PrinterModelDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn ModelColumn
            {
                get { return this.columnModel; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [Browsable(false)]
            [System.Diagnostics.DebuggerNonUserCode]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_PrinterModelRow this[int index]
            {
                get { return (dsPrintout.EJ_PrinterModelRow)this.Rows[index]; }
            }

            public event dsPrintout.EJ_PrinterModelRowChangeEventHandler EJ_PrinterModelRowChanging;

            public event dsPrintout.EJ_PrinterModelRowChangeEventHandler EJ_PrinterModelRowChanged;

            public event dsPrintout.EJ_PrinterModelRowChangeEventHandler EJ_PrinterModelRowDeleting;

            public event dsPrintout.EJ_PrinterModelRowChangeEventHandler EJ_PrinterModelRowDeleted;

            [System.Diagnostics.DebuggerNonUserCode]
            public void AddEJ_PrinterModelRow(dsPrintout.EJ_PrinterModelRow row)
            {
                this.Rows.Add(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_PrinterModelRow AddEJ_PrinterModelRow(string Model, string Description)
            {
                dsPrintout.EJ_PrinterModelRow rowEJ_PrinterModelRow = (dsPrintout.EJ_PrinterModelRow)this.NewRow();
                object[] columnValuesArray = new object[] { Model, Description };
                rowEJ_PrinterModelRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEJ_PrinterModelRow);
                return rowEJ_PrinterModelRow;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_PrinterModelRow FindByModel(string Model)
            {
                return (dsPrintout.EJ_PrinterModelRow)this.Rows.Find(new object[] { Model });
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public virtual IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public override DataTable Clone()
            {
                dsPrintout.EJ_PrinterModelDataTable cln = (dsPrintout.EJ_PrinterModelDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataTable CreateInstance()
            {
                return new dsPrintout.EJ_PrinterModelDataTable();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            internal void InitVars()
            {
                this.columnModel = this.Columns["Model"];
                this.columnDescription = this.Columns["Description"];
            }

            [System.Diagnostics.DebuggerNonUserCode]
            private void InitClass()
            {
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnModel);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDescription);
                this.Constraints.Add(new UniqueConstraint("PK_EJ_PrinterModel", new DataColumn[] { this.columnModel }, true));
                this.columnModel.AllowDBNull = false;
                this.columnModel.Unique = true;
                this.columnModel.DefaultValue = "";
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public dsPrintout.EJ_PrinterModelRow NewEJ_PrinterModelRow()
            {
                return (dsPrintout.EJ_PrinterModelRow)this.NewRow();
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new dsPrintout.EJ_PrinterModelRow(builder);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override Type GetRowType()
            {
                return typeof(dsPrintout.EJ_PrinterModelRow);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.EJ_PrinterModelRowChanged != null)
                {
                    this.EJ_PrinterModelRowChanged(this, new dsPrintout.EJ_PrinterModelRowChangeEvent((dsPrintout.EJ_PrinterModelRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (this.EJ_PrinterModelRowChanging != null)
                {
                    this.EJ_PrinterModelRowChanging(this, new dsPrintout.EJ_PrinterModelRowChangeEvent((dsPrintout.EJ_PrinterModelRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (this.EJ_PrinterModelRowDeleted != null)
                {
                    this.EJ_PrinterModelRowDeleted(this, new dsPrintout.EJ_PrinterModelRowChangeEvent((dsPrintout.EJ_PrinterModelRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (this.EJ_PrinterModelRowDeleting != null)
                {
                    this.EJ_PrinterModelRowDeleting(this, new dsPrintout.EJ_PrinterModelRowChangeEvent((dsPrintout.EJ_PrinterModelRow)e.Row, e.Action));
                }
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public void RemoveEJ_PrinterModelRow(dsPrintout.EJ_PrinterModelRow row)
            {
                this.Rows.Remove(row);
            }

            [System.Diagnostics.DebuggerNonUserCode]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs)
            {
                return BuildTypedTableSchema(xs, "EJ_PrinterModelDataTable");
            }
        }

        /// <summary>
        /// Builds the typed table schema for the given table type name and
        /// registers the data set schema in the set unless an identical one is already there.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private static XmlSchemaComplexType BuildTypedTableSchema(XmlSchemaSet xs, string tableTypeName)
        {
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            dsPrintout ds = new dsPrintout();

            XmlSchemaAny anySchema = new XmlSchemaAny();
            anySchema.Namespace = "http://www.w3.org/2001/XMLSchema";
            anySchema.MinOccurs = 0m;
            anySchema.MaxOccurs = decimal.MaxValue;
            anySchema.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(anySchema);

            XmlSchemaAny anyDiffgram = new XmlSchemaAny();
            anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            anyDiffgram.MinOccurs = 1m;
            anyDiffgram.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(anyDiffgram);

            XmlSchemaAttribute namespaceAttribute = new XmlSchemaAttribute();
            namespaceAttribute.Name = "namespace";
            namespaceAttribute.FixedValue = ds.Namespace;
            type.Attributes.Add(namespaceAttribute);

            XmlSchemaAttribute tableTypeAttribute = new XmlSchemaAttribute();
            tableTypeAttribute.Name = "tableTypeName";
            tableTypeAttribute.FixedValue = tableTypeName;
            type.Attributes.Add(tableTypeAttribute);

            type.Particle = sequence;

            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace))
            {
                MemoryStream s1 = new MemoryStream();
                MemoryStream s2 = new MemoryStream();
                try
                {
                    XmlSchema schema = null;
                    dsSchema.Write(s1);
                    IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
                    while (schemas.MoveNext())
                    {
                        schema = (XmlSchema)schemas.Current;
                        s2.SetLength(0);
                        schema.Write(s2);
                        if (s1.Length == s2.Length)
                        {
                            s1.Position = 0;
                            s2.Position = 0;
                            while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte())
                            {
                            }
                            if (s1.Position == s1.Length)
                            {
                                return type;
                            }
                        }
                    }
                }
                finally
                {
                    if (s1 != null)
                    {
                        s1.Close();
                    }
                    if (s2 != null)
                    {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
    }
}
