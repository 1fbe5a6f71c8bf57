// A small working replacement for the Jet OLE DB text driver (Microsoft.Jet.OleDb.4.0), which
// exists on Windows only: just what src/DataSource.cs calls. It reads a comma-separated file with
// a header line from the folder named by the connection string's Data Source.
using System.Data.Common;
using System.IO;
using System.Linq;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            // An empty Data Source is left out by the builder; it means the working folder.
            Folder = builder.TryGetValue("Data Source", out object folder) ? (string)folder : "";
        }

        internal string Folder { get; }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            State = ConnectionState.Open;
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class OleDbDataAdapter
    {
        private readonly string path;

        /// <summary>
        /// The file is the name after FROM, with backslashes taken as separators as on Windows.
        /// </summary>
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            string fileName = selectCommandText.Substring(selectCommandText.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
            path = Path.Combine(selectConnection.Folder, fileName).Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// The header line names the columns; an empty field is DBNull, and a column whose values
        /// are all whole numbers is Int32, as the text driver types it. Returns the rows added.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            string[][] lines = File.ReadLines(path).Where(line => line.Length > 0).Select(line => line.Split(',')).ToArray();
            string[][] rows = lines.Skip(1).ToArray();
            for (int column = 0; column < lines[0].Length; column++)
            {
                string[] values = rows.Select(row => row[column]).Where(value => value.Length > 0).ToArray();
                bool wholeNumbers = values.Length > 0 && values.All(value => int.TryParse(value, out _));
                dataTable.Columns.Add(lines[0][column], wholeNumbers ? typeof(int) : typeof(string));
            }
            foreach (string[] row in rows)
            {
                dataTable.Rows.Add(row.Select(value => value.Length > 0 ? value : (object)DBNull.Value).ToArray());
            }
            return rows.Length;
        }
    }
}
