/*
 * Reads and writes rows of a Characteristic table over an OLE DB connection. A shared data
 * adapter, a connection and an array of six prepared commands are each created the first time
 * their property is read. The connection takes its string from the application settings unless a
 * caller assigns one, and assigning one pushes it into every command. Query methods point the
 * adapter's SelectCommand at a prepared command, fill a new typed table and return it. Write
 * methods fill positional parameters, open the connection only if it was closed, run the
 * statement, close the connection again only if it had been closed, and return the affected row
 * count. Commands are reused across calls, so each call overwrites the parameter values left by
 * the one before.
 */
namespace Aldetec.Protron.DBAccess.DatabaseTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class CharacteristicAccessor : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Adapter used only for filling tables. InitAdapter creates it on the first read of
        /// Adapter and gives it the table mapping; each query method swaps in its own SelectCommand
        /// before filling.
        /// </summary>
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        /// <summary>
        /// Connection shared by all six commands. It stays null until Connection is first read or
        /// assigned.
        /// </summary>
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        /// <summary>
        /// Prepared commands by index: 0 selects every row, 1 inserts, 2 selects by check routine
        /// and number, 3 selects by check routine, 4 rewrites the editable columns of a row, and 5
        /// changes only its math function reference. Methods pick commands by these indexes, so
        /// reordering the array means changing every method that uses them.
        /// </summary>
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;
        
        /// <summary>
        /// Backing field for ClearBeforeFill; the constructor sets it to true.
        /// </summary>
        private bool _clearBeforeFill;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public CharacteristicAccessor() {
            // Only the flag is set here. Adapter, connection and commands are built on first use,
            // so constructing an instance reads neither the settings nor the database.
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                // The first read builds the adapter and its table mapping; later reads return the
                // same instance.
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                // The first read creates a connection from the settings string; a connection that
                // was assigned is returned as is.
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored first so that, if the commands do not exist yet,
                // InitCommandCollection reads this new value through the Connection getter when it
                // builds them.
                this._connection = value;
                // Reading Adapter here builds the adapter if needed. InitAdapter sets no insert,
                // delete or update command, so each of these checks skips a command that is still
                // null.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection builds all six commands if they do not exist yet. Each
                // of them is then repointed at the new connection, so later queries and writes all
                // use it.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                // The six commands are built together on the first read, not one at a time.
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitAdapter() {
            // Only the table mapping is configured here. SelectCommand stays unset until a query
            // method assigns one of the prepared commands.
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // "Table" is the name a data adapter gives the first result set it reads, so this
            // mapping applies to every fill done through this adapter.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Characteristic";
            // Each of the fifteen mappings pairs a result column with the table column of the same
            // name, so nothing is renamed; the mappings only tie result columns to the
            // Characteristic table's columns.
            tableMapping.ColumnMappings.Add("ID", "ID");
            tableMapping.ColumnMappings.Add("IDCheckroutine", "IDCheckroutine");
            tableMapping.ColumnMappings.Add("IDMathfunction", "IDMathfunction");
            tableMapping.ColumnMappings.Add("Number", "Number");
            tableMapping.ColumnMappings.Add("Name", "Name");
            tableMapping.ColumnMappings.Add("NameProtron", "NameProtron");
            tableMapping.ColumnMappings.Add("ValueNominal", "ValueNominal");
            tableMapping.ColumnMappings.Add("ValueSettingMaster", "ValueSettingMaster");
            tableMapping.ColumnMappings.Add("ValueUT", "ValueUT");
            tableMapping.ColumnMappings.Add("ValueLT", "ValueLT");
            tableMapping.ColumnMappings.Add("ValueUWL", "ValueUWL");
            tableMapping.ColumnMappings.Add("ValueLWL", "ValueLWL");
            tableMapping.ColumnMappings.Add("SequenceNumber", "SequenceNumber");
            tableMapping.ColumnMappings.Add("DecimalPlaces", "DecimalPlaces");
            tableMapping.ColumnMappings.Add("SampleCount", "SampleCount");
            this._adapter.TableMappings.Add(tableMapping);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitConnection() {
            // Called only from the Connection getter when no connection exists yet. The new
            // connection is not opened here.
            this._connection = new global::System.Data.OleDb.OleDbConnection();
            // The connection string comes from the application settings, so pointing at another
            // database needs no change to this class.
            this._connection.ConnectionString = Properties.Settings.Default.Protron_PrüfplanungConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitCommandCollection() {
            // Each command gets the same connection, read through the property so that a missing
            // connection is created first. A command reaches the database only when a fill or a
            // write method runs it.
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[6];
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // Plain select of all fifteen columns, with no filter and no ordering. GetData uses
            // it.
            this._commandCollection[0].CommandText = @"SELECT     ID, IDCheckroutine, IDMathfunction, [Number], Name, NameProtron, ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL,
                      SequenceNumber, DecimalPlaces, SampleCount
FROM         Characteristic";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            // OLE DB binds the question-mark placeholders by position, not by name, so the
            // parameters below must stay in the order of this column list. ID is not in the list,
            // so the insert leaves that column to the database.
            this._commandCollection[1].CommandText = @"INSERT INTO Characteristic
                      (IDCheckroutine, IDMathfunction, Name, NameProtron, [Number], ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL,
                      SequenceNumber, DecimalPlaces, SampleCount)
VALUES     (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            // The constructor arguments are name, OLE DB type, size, direction, precision, scale,
            // source column, row version, null mapping and initial value. Source column and
            // version only matter when an adapter copies values from a DataRow; addNew sets each
            // Value directly.
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDMathfunction", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDMathfunction", global::System.Data.DataRowVersion.Current, false, null));
            // The two text parameters declare sizes of 50 and 8 characters.
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Name", global::System.Data.OleDb.OleDbType.WChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("NameProtron", global::System.Data.OleDb.OleDbType.WChar, 8, global::System.Data.ParameterDirection.Input, 0, 0, "NameProtron", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Current, false, null));
            // The six value parameters are declared as Single with precision 7, while addNew
            // passes decimal arguments into them.
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueNominal", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueNominal", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueSettingMaster", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueSettingMaster", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueUT", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueUT", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueLT", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueLT", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueUWL", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueUWL", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueLWL", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueLWL", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SequenceNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SequenceNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("DecimalPlaces", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DecimalPlaces", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SampleCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SampleCount", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[2].Connection = this.Connection;
            // Neither IDCheckroutine nor Number is selected, so Fill does not set those columns in
            // the returned rows. The caller already has both as arguments.
            this._commandCollection[2].CommandText = @"SELECT     ID, IDMathfunction, Name, NameProtron, ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL, SequenceNumber,
                      DecimalPlaces, SampleCount
FROM         Characteristic
WHERE     (IDCheckroutine = ?) AND ([Number] = ?)
ORDER BY [Number]";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            // The first placeholder is IDCheckroutine and the second is Number, matching their
            // order in the WHERE clause.
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[3] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[3].Connection = this.Connection;
            // Like command 2, but filtered only by check routine. This one includes Number, so the
            // returned rows can be told apart, and they come back in ascending Number order.
            this._commandCollection[3].CommandText = @"SELECT     ID, IDMathfunction, Name, [Number], NameProtron, ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL, SequenceNumber,
                      DecimalPlaces, SampleCount
FROM         Characteristic
WHERE     (IDCheckroutine = ?)
ORDER BY [Number]";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[4].Connection = this.Connection;
            // The eleven SET placeholders come first and the two WHERE placeholders last.
            // Parameters 0 to 10 are new values, and 11 and 12 locate the row by check routine and
            // number rather than by ID.
            this._commandCollection[4].CommandText = @"UPDATE    Characteristic
SET              Name = ?, NameProtron = ?, ValueNominal = ?, ValueSettingMaster = ?, ValueUT = ?, ValueLT = ?, ValueUWL = ?, ValueLWL = ?, SequenceNumber = ?,
                      DecimalPlaces = ?, SampleCount = ?
WHERE     (IDCheckroutine = ?) AND ([Number] = ?)";
            this._commandCollection[4].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Name", global::System.Data.OleDb.OleDbType.WChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("NameProtron", global::System.Data.OleDb.OleDbType.WChar, 8, global::System.Data.ParameterDirection.Input, 0, 0, "NameProtron", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueNominal", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueNominal", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueSettingMaster", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueSettingMaster", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueUT", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueUT", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueLT", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueLT", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueUWL", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueUWL", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("ValueLWL", global::System.Data.OleDb.OleDbType.Single, 0, global::System.Data.ParameterDirection.Input, 7, 0, "ValueLWL", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SequenceNumber", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SequenceNumber", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("DecimalPlaces", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "DecimalPlaces", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("SampleCount", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "SampleCount", global::System.Data.DataRowVersion.Current, false, null));
            // The Original_ parameters would only read the Original row version when filled from a
            // DataRow. The update method assigns their values directly, so here they just hold the
            // key of the row to change.
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[5] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[5].Connection = this.Connection;
            // Changes only the math function reference of the rows matching check routine and
            // number; every other column is left untouched.
            this._commandCollection[5].CommandText = @"UPDATE    Characteristic
SET              IDMathFunction = ?
WHERE     (IDCheckroutine = ?) AND ([Number] = ?)";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDMathfunction", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDMathfunction", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        private global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable GetData() {
            // Selects every row through command 0. Fill opens a closed connection itself and
            // closes it again afterwards, so no explicit open is needed here.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A new table is created on each call, so rows from earlier fills never mix into this
            // result.
            global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable dataTable = new global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public virtual global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable get1ByIDCheckroutineAndNumber(int IDCheckroutine, int Number) {
            // SelectCommand is replaced on each query, so the command of whichever query ran last
            // stays assigned until the next query.
            this.Adapter.SelectCommand = this.CommandCollection[2];
            // Parameter values stay on the shared command after the call returns, until the next
            // call overwrites them.
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(IDCheckroutine));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(Number));
            // Example: IDCheckroutine 4 and Number 2 return the rows of routine 4 whose Number is
            // 2, or an empty table if none match.
            global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable dataTable = new global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public virtual global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable getByIDCheckroutine(int IDCheckroutine) {
            // Uses command 3, which filters on the check routine only. An IDCheckroutine with no
            // matching rows yields an empty table, not null.
            this.Adapter.SelectCommand = this.CommandCollection[3];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(IDCheckroutine));
            global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable dataTable = new global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int addNew(global::System.Nullable<int> IDCheckroutine, global::System.Nullable<int> IDMathfunction, string Name, string NameProtron, global::System.Nullable<int> Number, global::System.Nullable<decimal> ValueNominal, global::System.Nullable<decimal> ValueSettingMaster, global::System.Nullable<decimal> ValueUT, global::System.Nullable<decimal> ValueLT, global::System.Nullable<decimal> ValueUWL, global::System.Nullable<decimal> ValueLWL, global::System.Nullable<int> SequenceNumber, global::System.Nullable<int> DecimalPlaces, int SampleCount) {
            // Uses the shared insert command. Each argument goes into its positional slot, in the
            // same order as the INSERT column list.
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[1];
            // A nullable argument without a value becomes DBNull, so that column is stored as
            // NULL. Name and NameProtron follow the same rule for a null string.
            if ((IDCheckroutine.HasValue == true)) {
                command.Parameters[0].Value = ((int)(IDCheckroutine.Value));
            }
            else {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((IDMathfunction.HasValue == true)) {
                command.Parameters[1].Value = ((int)(IDMathfunction.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((Name == null)) {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Name));
            }
            if ((NameProtron == null)) {
                command.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(NameProtron));
            }
            if ((Number.HasValue == true)) {
                command.Parameters[4].Value = ((int)(Number.Value));
            }
            else {
                command.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ValueNominal.HasValue == true)) {
                command.Parameters[5].Value = ((decimal)(ValueNominal.Value));
            }
            else {
                command.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((ValueSettingMaster.HasValue == true)) {
                command.Parameters[6].Value = ((decimal)(ValueSettingMaster.Value));
            }
            else {
                command.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((ValueUT.HasValue == true)) {
                command.Parameters[7].Value = ((decimal)(ValueUT.Value));
            }
            else {
                command.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((ValueLT.HasValue == true)) {
                command.Parameters[8].Value = ((decimal)(ValueLT.Value));
            }
            else {
                command.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((ValueUWL.HasValue == true)) {
                command.Parameters[9].Value = ((decimal)(ValueUWL.Value));
            }
            else {
                command.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((ValueLWL.HasValue == true)) {
                command.Parameters[10].Value = ((decimal)(ValueLWL.Value));
            }
            else {
                command.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((SequenceNumber.HasValue == true)) {
                command.Parameters[11].Value = ((int)(SequenceNumber.Value));
            }
            else {
                command.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((DecimalPlaces.HasValue == true)) {
                command.Parameters[12].Value = ((int)(DecimalPlaces.Value));
            }
            else {
                command.Parameters[12].Value = global::System.DBNull.Value;
            }
            // SampleCount is not nullable, so every insert supplies a value for it.
            command.Parameters[13].Value = ((int)(SampleCount));
            // The state is remembered so that the connection is closed afterwards only if this
            // method opened it. A connection the caller left open stays open, which lets several
            // writes share one open connection.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            // The bitwise test checks the Open flag within the state value. For example, a Closed
            // connection has no Open flag, so it is opened here.
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
			try
			{
				// ExecuteNonQuery returns the number of affected rows; a single-row VALUES insert
				// gives 1.
				returnValue = command.ExecuteNonQuery();
			}
			finally
			{
				// This runs in finally, so a connection opened above is closed even when the
				// statement throws, and the exception still reaches the caller.
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
				    command.Connection.Close();
				}
			}
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int update(string Name, string NameProtron, decimal ValueNominal, decimal ValueSettingMaster, decimal ValueUT, decimal ValueLT, decimal ValueUWL, decimal ValueLWL, int SequenceNumber, int DecimalPlaces, int SampleCount, int Original_IDCheckroutine, int Original_Number) {
            // Uses command 4. All value arguments are non-nullable, so this method cannot set any
            // of these columns to NULL.
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[4];
            // A null string throws before the connection is opened, so a rejected call never
            // reaches the database.
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((NameProtron == null)) {
                throw new global::System.ArgumentNullException("NameProtron");
            }
            else {
                command.Parameters[1].Value = ((string)(NameProtron));
            }
            // Decimal arguments go into the parameters that command 4 declares as Single.
            command.Parameters[2].Value = ((decimal)(ValueNominal));
            command.Parameters[3].Value = ((decimal)(ValueSettingMaster));
            command.Parameters[4].Value = ((decimal)(ValueUT));
            command.Parameters[5].Value = ((decimal)(ValueLT));
            command.Parameters[6].Value = ((decimal)(ValueUWL));
            command.Parameters[7].Value = ((decimal)(ValueLWL));
            command.Parameters[8].Value = ((int)(SequenceNumber));
            command.Parameters[9].Value = ((int)(DecimalPlaces));
            command.Parameters[10].Value = ((int)(SampleCount));
            // Parameters 11 and 12 fill the WHERE clause. For example, Original_IDCheckroutine 4
            // and Original_Number 2 rewrite every row of routine 4 whose Number is 2.
            command.Parameters[11].Value = ((int)(Original_IDCheckroutine));
            command.Parameters[12].Value = ((int)(Original_Number));
            // Same pattern as in addNew: the connection is opened only if closed, and closed
            // afterwards only if this call opened it.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
			try
			{
				// The count is the number of rows the WHERE clause matched. It is 0 when no row
				// has that check routine and number, and no exception is raised in that case.
				returnValue = command.ExecuteNonQuery();
			}
			finally
			{
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
				    command.Connection.Close();
				}
			}
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int updateReferenceMathFunction(global::System.Nullable<int> IDMathfunction, global::System.Nullable<int> Original_IDCheckroutine, global::System.Nullable<int> Original_Number) {
            // Uses command 5. Unlike update, every argument is nullable, and a missing value
            // becomes DBNull.
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[5];
            if ((IDMathfunction.HasValue == true)) {
                command.Parameters[0].Value = ((int)(IDMathfunction.Value));
            }
            else {
                // A null IDMathfunction stores NULL, which clears the reference on the matched
                // rows.
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
            // A null key argument puts NULL into the WHERE comparison, which matches no row under
            // SQL comparison rules, so the call then returns 0.
            if ((Original_IDCheckroutine.HasValue == true)) {
                command.Parameters[1].Value = ((int)(Original_IDCheckroutine.Value));
            }
            else {
                command.Parameters[1].Value = global::System.DBNull.Value;
            }
            if ((Original_Number.HasValue == true)) {
                command.Parameters[2].Value = ((int)(Original_Number.Value));
            }
            else {
                command.Parameters[2].Value = global::System.DBNull.Value;
            }
            // Connection handling mirrors addNew and update: open only if closed, and close in
            // finally only if it had been closed before.
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
			try
			{
				returnValue = command.ExecuteNonQuery();
			}
			finally
			{
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
				    command.Connection.Close();
				}
			}
            // Returns the row count from ExecuteNonQuery, 0 when nothing matched.
            return returnValue;
        }
    }
}
