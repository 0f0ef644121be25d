// Stand-in for System.Data.OleDb.OleDbDataAdapter of the Access engine's OLE DB client (not run
// under Mono): fills a table from its SelectCommand, with values in the types the Access engine
// gives for the declared column types (JetDataReader).
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only the select side is used here: nothing in this stub runs the insert, delete or update
    /// commands, while the real adapter's Update sends them for changed rows.
    /// </summary>
    public sealed class OleDbDataAdapter : DataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbCommand InsertCommand { get; set; }

        public OleDbCommand DeleteCommand { get; set; }

        public OleDbCommand UpdateCommand { get; set; }

        /// <summary>Opens the connection for the fill when it is closed, and closes it again.</summary>
        public int Fill(DataTable dataTable)
        {
            // Without a SelectCommand or a connection, this stub throws a NullReferenceException
            // here; the real adapter throws an InvalidOperationException.
            OleDbConnection connection = SelectCommand.Connection;
            bool bOpened = connection.State == ConnectionState.Closed;
            if (bOpened)
                connection.Open();
            try
            {
                using (JetDataReader reader = SelectCommand.ExecuteJetReader())
                {
                    return Fill(new DataTable[] { dataTable }, reader, 0, 0);
                }
            }
            finally
            {
                if (bOpened)
                    connection.Close();
            }
        }
    }

    /// <summary>A SQLite result read with the Access engine's types (JetSql.JetType).</summary>
    internal sealed class JetDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        public JetDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public override Type GetFieldType(int ordinal)
        {
            return JetSql.JetType(reader.GetDataTypeName(ordinal), reader.GetFieldType(ordinal));
        }

        public override object GetValue(int ordinal)
        {
            return JetSql.ToJet(reader.GetValue(ordinal), GetFieldType(ordinal));
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool Read() { return reader.Read(); }
        public override bool NextResult() { return reader.NextResult(); }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                reader.Dispose();
                command.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
