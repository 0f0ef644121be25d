// Stand-in for System.Data.OleDb.OleDbConnection, the OLE DB client of the Access database
// engine, which does not run under Mono. The file named by "Data Source=" in the connection
// string is a SQLite database, opened through Mono.Data.Sqlite.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        /// <summary>The open SQLite connection, null while closed.</summary>
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        /// <summary>
        /// The database file: "Data Source" of the connection string, with |DataDirectory| replaced
        /// by the AppDomain's "DataDirectory" (the program's folder when it is not set).
        /// </summary>
        public string DataSource
        {
            get
            {
                Common.DbConnectionStringBuilder builder = new Common.DbConnectionStringBuilder();
                builder.ConnectionString = ConnectionString;
                object value;
                string file = builder.TryGetValue("Data Source", out value) ? (string)value : String.Empty;
                const string strDataDirectory = "|DataDirectory|";
                if (file.StartsWith(strDataDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    file = dir.TrimEnd('\\', '/') + "\\" + file.Substring(strDataDirectory.Length).TrimStart('\\', '/');
                }
                return file.Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public string Database
        {
            get { return DataSource; }
        }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            // Like the Access engine, a missing file is an error, not a new empty database.
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSource;
            builder.FailIfMissing = true;
            SqliteConnection connection = new SqliteConnection(builder.ToString());
            connection.Open();
            Sqlite = connection;
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public OleDbCommand CreateCommand()
        {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this;
            return command;
        }
    }
}
