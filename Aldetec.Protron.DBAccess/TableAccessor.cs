using System;
using System.Data;
using System.Data.OleDb;

namespace Aldetec.Protron.DBAccess {
    
    
    /// <summary>
    ///Base of the table accessors written after CharacteristicAccessor: a lazily built connection
    ///from the application settings, one OleDbCommand per statement whose parameters are bound by
    ///position to the ? marks, and the fill, scalar and non-query calls on those commands. A call
    ///opens the connection only if it is closed and then closes it again.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class TableAccessor : global::System.ComponentModel.Component {
        
        private OleDbConnection _connection;
        
        private OleDbCommand[] _commandCollection;
        
        internal OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this._connection = new OleDbConnection();
                    this._connection.ConnectionString = this.ConnectionString;
                }
                return this._connection;
            }
        }
        
        /// <summary>
        /// The program database; the accessors of the settings database override this.
        /// </summary>
        protected virtual string ConnectionString {
            get {
                return Properties.Settings.Default.Protron_PrüfplanungConnectionString;
            }
        }
        
        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this._commandCollection = this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        protected abstract OleDbCommand[] InitCommandCollection();
        
        protected OleDbCommand NewCommand(string commandText, params OleDbParameter[] parameters) {
            OleDbCommand command = new OleDbCommand();
            command.Connection = this.Connection;
            command.CommandText = commandText;
            command.CommandType = CommandType.Text;
            foreach (OleDbParameter parameter in parameters) {
                command.Parameters.Add(parameter);
            }
            return command;
        }
        
        protected static OleDbParameter Parameter(string name, OleDbType type, int size = 0) {
            return new OleDbParameter(name, type, size, ParameterDirection.Input, 0, 0, name, DataRowVersion.Current, false, null);
        }
        
        protected TTable Fill<TTable>(int commandIndex, TTable dataTable, params object[] values) where TTable : DataTable {
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = this.Bind(commandIndex, values);
            adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// The first column of the first row, or null when there is no row or the value is NULL.
        /// </summary>
        protected Nullable<T> Scalar<T>(int commandIndex, params object[] values) where T : struct {
            object returnValue = this.Execute(this.Bind(commandIndex, values), false);
            if (((returnValue == null) || (returnValue is DBNull))) {
                return null;
            }
            return ((T)(global::System.Convert.ChangeType(returnValue, typeof(T))));
        }
        
        protected string ScalarString(int commandIndex, params object[] values) {
            return (this.Execute(this.Bind(commandIndex, values), false) as string);
        }
        
        /// <summary>
        /// The number of rows the statement changed.
        /// </summary>
        protected int NonQuery(int commandIndex, params object[] values) {
            return ((int)(this.Execute(this.Bind(commandIndex, values), true)));
        }
        
        private OleDbCommand Bind(int commandIndex, object[] values) {
            OleDbCommand dbCommand = this.CommandCollection[commandIndex];
            for (int i = 0; (i < values.Length); i = (i + 1)) {
                dbCommand.Parameters[i].Value = (values[i] ?? DBNull.Value);
            }
            return dbCommand;
        }
        
        private object Execute(OleDbCommand command, bool nonQuery) {
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            try {
                return (nonQuery ? command.ExecuteNonQuery() : command.ExecuteScalar());
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
        }
    }
}
