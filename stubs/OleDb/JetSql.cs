// Part of the stand-in for the Access database engine (not run under Mono): carries the Access
// SQL forms the program sends that SQLite does not run as written, with the effect the Access
// engine gives them, and maps declared column types to the .NET types the Access engine returns.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const string Name = @"(\[[^\]]+\]|\w+)";
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ALTER\s+COLUMN\s+" + Name + @"\s+(.*?)[\s;]*$", Options);
        private static readonly Regex AddUnique = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ADD\s+CONSTRAINT\s+" + Name + @"\s+UNIQUE\s*(\(.*\))[\s;]*$", Options);
        private static readonly Regex AddColumn = new Regex(@"^\s*ALTER\s+TABLE\s+" + Name + @"\s+ADD\s+(?:COLUMN\s+)?" + Name + @"\s+(.*?)[\s;]*$", Options);
        private static readonly Regex NotNull = new Regex(@"\s+NOT\s+NULL\b", Options);
        private static readonly Regex Default = new Regex(@"\bDEFAULT\b", Options);

        public static bool IsDdl(string sql)
        {
            return Regex.IsMatch(sql, @"^\s*(CREATE|ALTER|DROP)\b", Options);
        }

        /// <summary>
        /// The statement with Access's "/" (always a floating point division) made one for SQLite,
        /// which divides whole numbers without remainder.
        /// </summary>
        public static string Translate(string sql)
        {
            StringBuilder result = new StringBuilder(sql.Length);
            char quote = '\0';
            foreach (char c in sql)
            {
                if (Outside(ref quote, c) && c == '/')
                    result.Append("*1.0");
                result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// Runs a CREATE, ALTER or DROP statement. SQLite knows neither ALTER COLUMN nor ADD
        /// CONSTRAINT, and adds a NOT NULL column only with a default or to an empty table; the
        /// Access engine adds it to a filled table, leaving the existing rows empty (a BIT column
        /// False), and holds new rows to it.
        /// </summary>
        public static void ExecuteDdl(SqliteConnection connection, string sql)
        {
            Match match;
            if ((match = AlterColumn.Match(sql)).Success)
            {
                // Refused, as by the Access engine, when the column is to become NOT NULL and
                // holds empty values.
                if (NotNull.IsMatch(match.Groups[3].Value) && Convert.ToInt64(Scalar(connection, "SELECT COUNT(*) FROM " + match.Groups[1].Value + " WHERE " + match.Groups[2].Value + " IS NULL")) > 0)
                    throw new InvalidOperationException("Column " + match.Groups[2].Value + " of table " + match.Groups[1].Value + " holds empty values.");
                ReplaceColumnDefinition(connection, match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
            }
            else if ((match = AddUnique.Match(sql)).Success)
            {
                Execute(connection, "CREATE UNIQUE INDEX " + match.Groups[2].Value + " ON " + match.Groups[1].Value + " " + match.Groups[3].Value);
            }
            else if ((match = AddColumn.Match(sql)).Success)
            {
                string table = match.Groups[1].Value, column = match.Groups[2].Value, definition = match.Groups[3].Value;
                if (Regex.IsMatch(definition, @"^BIT\b", Options) && !Default.IsMatch(definition))
                    definition += " DEFAULT 0";
                if (NotNull.IsMatch(definition) && !Default.IsMatch(definition))
                {
                    Execute(connection, "ALTER TABLE " + table + " ADD COLUMN " + column + " " + NotNull.Replace(definition, String.Empty));
                    ReplaceColumnDefinition(connection, table, column, definition);
                }
                else
                    Execute(connection, "ALTER TABLE " + table + " ADD COLUMN " + column + " " + definition);
            }
            else
                Execute(connection, sql);
        }

        /// <summary>
        /// Gives a column a new type and constraints in the table's stored CREATE statement, the
        /// way SQLite itself adds columns; the rows stay as they are.
        /// </summary>
        private static void ReplaceColumnDefinition(SqliteConnection connection, string table, string column, string definition)
        {
            string create = (string)Scalar(connection, "SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", Unquote(table));
            if (create == null)
                throw new InvalidOperationException("Table " + table + " not found.");

            int open = create.IndexOf('('), close = create.LastIndexOf(')');
            List<string> items = SplitTopLevel(create.Substring(open + 1, close - open - 1));
            int index = items.FindIndex(item => Unquote(item.Trim().Split(' ', '\t', '\r', '\n')[0]).Equals(Unquote(column), StringComparison.OrdinalIgnoreCase));
            if (index < 0)
                throw new InvalidOperationException("Column " + column + " not found in table " + table + ".");
            string leading = items[index].Substring(0, items[index].Length - items[index].TrimStart().Length);
            items[index] = leading + column + " " + definition;
            create = create.Substring(0, open + 1) + String.Join(",", items) + create.Substring(close);

            long schemaVersion = Convert.ToInt64(Scalar(connection, "PRAGMA schema_version"));
            Execute(connection, "PRAGMA writable_schema = ON");
            try
            {
                using (SqliteCommand command = new SqliteCommand("UPDATE sqlite_master SET sql = ? WHERE type = 'table' AND name = ? COLLATE NOCASE", connection))
                {
                    command.Parameters.Add(new SqliteParameter { Value = create });
                    command.Parameters.Add(new SqliteParameter { Value = Unquote(table) });
                    command.ExecuteNonQuery();
                }
                // A new schema version makes SQLite read the changed CREATE statement.
                Execute(connection, "PRAGMA schema_version = " + (schemaVersion + 1));
            }
            finally
            {
                Execute(connection, "PRAGMA writable_schema = OFF");
            }
        }

        /// <summary>Column definitions and constraints of a CREATE TABLE, split at top-level commas.</summary>
        private static List<string> SplitTopLevel(string list)
        {
            List<string> items = new List<string>();
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i < list.Length; i++)
            {
                char c = list[i];
                if (!Outside(ref quote, c))
                    continue;
                if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                else if (c == ',' && depth == 0)
                {
                    items.Add(list.Substring(start, i - start));
                    start = i + 1;
                }
            }
            items.Add(list.Substring(start));
            return items;
        }

        /// <summary>
        /// Follows strings and [names] through a statement, one character at a time: true when c
        /// stands outside them and opens none.
        /// </summary>
        private static bool Outside(ref char quote, char c)
        {
            if (quote != '\0')
            {
                if (c == quote)
                    quote = '\0';
                return false;
            }
            if (c == '\'' || c == '"')
                quote = c;
            else if (c == '[')
                quote = ']';
            return quote == '\0';
        }

        private static string Unquote(string name)
        {
            return name.Trim('[', ']', '"');
        }

        private static void Execute(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        private static object Scalar(SqliteConnection connection, string sql, params object[] values)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The .NET type the Access engine gives for a declared column type. A column without one
        /// (an expression such as COUNT(*)) keeps SQLite's type, but as Int32: the Access engine
        /// has no 64-bit integers.
        /// </summary>
        public static Type JetType(string declaredType, Type sqliteType)
        {
            string name = (declaredType ?? String.Empty).Split('(')[0].Trim().ToUpperInvariant();
            switch (name)
            {
                case "INTEGER":
                    return typeof(int);
                case "SINGLE":
                    return typeof(float);
                case "BIT":
                    return typeof(bool);
                case "TINYINT":
                    return typeof(byte);
                case "DATETIME":
                    return typeof(DateTime);
                case "TEXT":
                    return typeof(string);
            }
            return sqliteType == typeof(long) ? typeof(int) : sqliteType;
        }

        public static object ToJet(object value, Type type)
        {
            if (value is DBNull || value.GetType() == type)
                return value;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
