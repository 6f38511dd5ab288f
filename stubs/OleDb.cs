// Stand-in for System.Data.OleDb with the Excel provider (Microsoft.ACE.OLEDB.12.0), a Windows
// driver that Mono's System.Data.OleDb does not implement. It holds only what Form1 calls and
// hands the reading on to ExcelDataReader: the workbook named by the connection string's Data
// Source, the sheet named in the select ([Sheet1$]), HDR=YES taking the first row as the column
// names, cell values as the reader types them and an empty cell as DBNull.
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string connectionString;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        internal string DataSource
        {
            get { return Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim(); }
        }

        internal bool HasHeader
        {
            get { return Regex.IsMatch(connectionString, @"HDR=YES", RegexOptions.IgnoreCase); }
        }

        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommand;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommand, OleDbConnection connection)
        {
            this.selectCommand = selectCommand;
            this.connection = connection;
        }

        public int Fill(DataSet dataSet)
        {
            string sheet = Regex.Match(selectCommand, @"\[(.*)\$\]").Groups[1].Value;
            using (FileStream stream = File.Open(connection.DataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Name != sheet)
                {
                    if (!reader.NextResult())
                    {
                        throw new InvalidOperationException("'" + sheet + "' is not a sheet of " + connection.DataSource + ".");
                    }
                }
                DataTable table = new DataTable(sheet);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add("F" + (i + 1), typeof(object));
                }
                bool header = connection.HasHeader;
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = reader.GetValue(i) ?? DBNull.Value;
                        if (header && values[i] != DBNull.Value && !table.Columns.Contains(values[i].ToString()))
                        {
                            table.Columns[i].ColumnName = values[i].ToString();
                        }
                    }
                    if (!header)
                    {
                        table.Rows.Add(values);
                    }
                    header = false;
                }
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
        }
    }
}
