// Stand-in for System.Data.OleDb.OleDbCommand of the Access engine's OLE DB client (not run
// under Mono). The statement runs on the connection's SQLite database; Access forms that SQLite
// does not know are carried by JetSql, and results come back in the types the Access engine gives.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        /// <summary>Only CommandType.Text is used.</summary>
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>Rows changed by INSERT, UPDATE or DELETE; 0 for DDL, as the Access engine reports.</summary>
        public int ExecuteNonQuery()
        {
            SqliteConnection connection = OpenSqlite();
            if (JetSql.IsDdl(CommandText))
            {
                JetSql.ExecuteDdl(connection, CommandText);
                return 0;
            }
            using (SqliteCommand command = CreateSqliteCommand(connection))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>First column of the first row, null when there is no row.</summary>
        public object ExecuteScalar()
        {
            using (JetDataReader reader = ExecuteJetReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        internal JetDataReader ExecuteJetReader()
        {
            SqliteCommand command = CreateSqliteCommand(OpenSqlite());
            return new JetDataReader(command, command.ExecuteReader());
        }

        private SqliteConnection OpenSqlite()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            return Connection.Sqlite;
        }

        private SqliteCommand CreateSqliteCommand(SqliteConnection connection)
        {
            SqliteCommand command = new SqliteCommand(JetSql.Translate(CommandText), connection);
            // Unnamed parameters bind to the "?" marks in the order they were added.
            foreach (OleDbParameter parameter in parameters.All)
            {
                SqliteParameter sqliteParameter = new SqliteParameter();
                sqliteParameter.Value = parameter.StoredValue;
                command.Parameters.Add(sqliteParameter);
            }
            return command;
        }
    }
}
