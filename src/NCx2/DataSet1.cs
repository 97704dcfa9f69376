/*
 * Typed DataSet holding one table, DataTable1, with string columns A and B. Its overrides make
 * NewRow, Clone and Copy produce the typed table and DataTable1Row, which exposes the two cells as
 * properties.
 */
using System.Collections;
using System.Data;

namespace NCx2
{
    /// <summary>
    /// POST置換表（dataGridView1）の型指定データセット：DataTable1 に文字列の列 A、B を持つ
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            // Adds the single table. The DataTable1 property later finds it by the name
            // "DataTable1".
            Tables.Add(new DataTable1DataTable());
        }

        public DataTable1DataTable DataTable1
        {
            get { return (DataTable1DataTable)Tables["DataTable1"]; }
        }

        public class DataTable1DataTable : DataTable, IEnumerable
        {
            public DataTable1DataTable() : base("DataTable1")
            {
                Columns.Add("A", typeof(string));
                Columns.Add("B", typeof(string));
            }

            public DataTable1Row AddDataTable1Row(string A, string B)
            {
                // This cast succeeds because NewRowFromBuilder below builds DataTable1Row objects.
                DataTable1Row row = (DataTable1Row)NewRow();
                row.A = A;
                row.B = B;
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Lets foreach run over the table directly. Each item is a row from Rows, typed as
            /// object.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// DataTable calls this when cloning or copying, so copies keep the typed table class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DataTable1DataTable();
            }

            protected override System.Type GetRowType()
            {
                return typeof(DataTable1Row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DataTable1Row(builder);
            }
        }

        public class DataTable1Row : DataRow
        {
            internal DataTable1Row(DataRowBuilder rb) : base(rb)
            {
            }

            public string A
            {
                // Reads the cell and casts it to string.
                get { return (string)this["A"]; }
                set { this["A"] = value; }
            }

            public string B
            {
                get { return (string)this["B"]; }
                set { this["B"] = value; }
            }
        }
    }
}
