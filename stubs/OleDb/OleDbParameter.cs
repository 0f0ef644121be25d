// Stand-in for System.Data.OleDb.OleDbParameter, OleDbParameterCollection and OleDbType of the
// Access engine's OLE DB client (not run under Mono). Parameters bind by position to the "?"
// marks; the value is sent in the form the Access engine stores for the parameter's type.
using System.Collections.Generic;
using System.Globalization;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Boolean,
        Date,
        Integer,
        Single,
        WChar
    }

    public sealed class OleDbParameter
    {
        private readonly OleDbType oleDbType;
        private readonly int size;

        public OleDbParameter(string name, OleDbType dataType, int size, ParameterDirection direction, byte precision, byte scale,
                              string sourceColumn, DataRowVersion sourceVersion, bool sourceColumnNullMapping, object value)
        {
            this.oleDbType = dataType;
            this.size = size;
            Value = value;
        }

        public object Value { get; set; }

        /// <summary>Value as stored: Single rounded to float, dates to milliseconds, text cut to Size characters.</summary>
        internal object StoredValue
        {
            get
            {
                if (Value == null || Value is DBNull)
                    return DBNull.Value;
                switch (oleDbType)
                {
                    case OleDbType.Boolean:
                        return Convert.ToBoolean(Value, CultureInfo.InvariantCulture);
                    case OleDbType.Date:
                        // The engine keeps a date as an OLE Automation date: whole milliseconds
                        return DateTime.FromOADate(Convert.ToDateTime(Value, CultureInfo.InvariantCulture).ToOADate());
                    case OleDbType.Integer:
                        return Convert.ToInt32(Value, CultureInfo.InvariantCulture);
                    case OleDbType.Single:
                        return (double)Convert.ToSingle(Value, CultureInfo.InvariantCulture);
                    case OleDbType.WChar:
                        string text = Convert.ToString(Value, CultureInfo.InvariantCulture);
                        return size > 0 && text.Length > size ? text.Substring(0, size) : text;
                }
                return Value;
            }
        }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> parameters = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter parameter)
        {
            parameters.Add(parameter);
            return parameter;
        }

        public OleDbParameter this[int index]
        {
            get { return parameters[index]; }
        }

        internal IEnumerable<OleDbParameter> All
        {
            get { return parameters; }
        }
    }
}
