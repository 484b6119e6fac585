// Stand-in for the Jet 4.0 OLE DB provider, which exists only on Windows (Mono's own
// System.Data.OleDb is not implemented). It holds only the members of System.Data.OleDb that the
// program calls and hands the work to SQLite through Mono.Data.Sqlite: db.mdb is an SQLite file.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        /// <summary>
        /// Keeps only the Data Source of the Jet connection string. Its path arrives with a Windows
        /// backslash, which SQLite, opening the file natively, does not take.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
                if (part.StartsWith("Data Source="))
                    sqlite = new SqliteConnection("Data Source=" +
                        part.Substring("Data Source=".Length).Replace('\\', Path.DirectorySeparatorChar));
        }

        public void Open()
        {
            sqlite.Open();
        }
    }

    public class OleDbCommand
    {
        internal SqliteCommand sqlite = new SqliteCommand();

        public OleDbConnection Connection
        {
            set { sqlite.Connection = value.sqlite; }
        }

        public string CommandText
        {
            get { return sqlite.CommandText; }
            set { sqlite.CommandText = value; }
        }

        /// <summary>
        /// SQLite binds a parameter named @ID to a ? placeholder by position, as OLE DB does.
        /// </summary>
        public SqliteParameterCollection Parameters
        {
            get { return sqlite.Parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(sqlite.ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            sqlite = reader;
        }

        public bool IsClosed
        {
            get { return sqlite.IsClosed; }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public object GetValue(int i)
        {
            return sqlite.GetValue(i);
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbDataAdapter
    {
        internal SqliteDataAdapter sqlite = new SqliteDataAdapter();

        public OleDbCommand SelectCommand
        {
            set { sqlite.SelectCommand = value.sqlite; }
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return sqlite.Fill(dataSet, srcTable);
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            return sqlite.Update(dataSet, srcTable);
        }
    }

    /// <summary>
    /// Writes the adapter's INSERT, UPDATE and DELETE from its select command.
    /// </summary>
    public class OleDbCommandBuilder
    {
        private SqliteCommandBuilder sqlite = new SqliteCommandBuilder();

        public OleDbDataAdapter DataAdapter
        {
            set { sqlite.DataAdapter = value.sqlite; }
        }
    }
}
