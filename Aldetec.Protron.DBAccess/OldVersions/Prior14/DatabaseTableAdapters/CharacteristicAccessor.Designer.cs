namespace Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class CharacteristicAccessor : global::System.ComponentModel.Component {
        
        private global::System.Data.OleDb.OleDbDataAdapter _adapter;
        
        private global::System.Data.OleDb.OleDbConnection _connection;
        
        private global::System.Data.OleDb.OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CharacteristicAccessor() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.OleDb.OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.OleDb.OleDbConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.OleDb.OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.OleDb.OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.OleDb.OleDbDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Characteristic";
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
        private void InitConnection() {
            this._connection = new global::System.Data.OleDb.OleDbConnection();
            this._connection.ConnectionString = global::Aldetec.Protron.DBAccess.Properties.Settings.Default.Protron_PrüfplanungConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.OleDb.OleDbCommand[6];
            this._commandCollection[0] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT     ID, IDCheckroutine, IDMathfunction, [Number], Name, NameProtron, ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL, \r\n" +
                "                      SequenceNumber, DecimalPlaces, SampleCount\r\nFROM         Characteristic";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "INSERT INTO Characteristic\r\n                      (IDCheckroutine, IDMathfunction, Name, NameProtron, [Number], ValueNominal, ValueSettingMaster, ValueUT, ValueLT, ValueUWL, ValueLWL, \r\n" +
                "                      SequenceNumber, DecimalPlaces, SampleCount)\r\nVALUES     (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._commandCollection[1].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDMathfunction", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDMathfunction", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Name", global::System.Data.OleDb.OleDbType.WChar, 50, global::System.Data.ParameterDirection.Input, 0, 0, "Name", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("NameProtron", global::System.Data.OleDb.OleDbType.WChar, 8, global::System.Data.ParameterDirection.Input, 0, 0, "NameProtron", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[1].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Current, false, null));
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
            this._commandCollection[2].CommandText = "SELECT     ID, IDMathfunction, Name, NameProtron, ValueNominal, ValueSettingMaster, Va" +
                "lueUT, ValueLT, ValueUWL, ValueLWL, SequenceNumber, \r\n                      Decimal" +
                "Places, SampleCount\r\nFROM         Characteristic\r\nWHERE     (IDCheckroutine = ?" +
                ") AND ([Number] = ?)\r\nORDER BY [Number]";
            this._commandCollection[2].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[2].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[3] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "SELECT     ID, IDMathfunction, Name, [Number], NameProtron, ValueNominal, ValueSetting" +
                "Master, ValueUT, ValueLT, ValueUWL, ValueLWL, SequenceNumber, \r\n                  " +
                "    DecimalPlaces, SampleCount\r\nFROM         Characteristic\r\nWHERE     (IDChec" +
                "kroutine = ?)\r\nORDER BY [Number]";
            this._commandCollection[3].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[3].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[4] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[4].Connection = this.Connection;
            this._commandCollection[4].CommandText = "UPDATE    Characteristic\r\nSET              Name = ?, NameProtron = ?, ValueNominal = ?, ValueSettingMaster = ?, ValueUT = ?, ValueLT = ?, ValueUWL = ?, ValueLWL = ?, SequenceNumber = ?, \r\n" +
                "                      DecimalPlaces = ?, SampleCount = ?\r\nWHERE     (IDCheckroutine = ?) AND ([Number] = ?)";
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
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[4].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[5] = new global::System.Data.OleDb.OleDbCommand();
            this._commandCollection[5].Connection = this.Connection;
            this._commandCollection[5].CommandText = "UPDATE    Characteristic\r\nSET              IDMathFunction = ?\r\nWHERE     (IDCheckroutine = ?) AND ([Number] = ?)";
            this._commandCollection[5].CommandType = global::System.Data.CommandType.Text;
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("IDMathfunction", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDMathfunction", global::System.Data.DataRowVersion.Current, false, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_IDCheckroutine", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "IDCheckroutine", global::System.Data.DataRowVersion.Original, false, null));
            this._commandCollection[5].Parameters.Add(new global::System.Data.OleDb.OleDbParameter("Original_Number", global::System.Data.OleDb.OleDbType.Integer, 0, global::System.Data.ParameterDirection.Input, 0, 0, "Number", global::System.Data.DataRowVersion.Original, false, null));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        private Database.CharacteristicDataTable GetData()  {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            Database.CharacteristicDataTable dataTable = new Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual Database.CharacteristicDataTable get1ByIDCheckroutineAndNumber(int IDCheckroutine, int Number) {
            this.Adapter.SelectCommand = this.CommandCollection[2];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(IDCheckroutine));
            this.Adapter.SelectCommand.Parameters[1].Value = ((int)(Number));
            Database.CharacteristicDataTable dataTable = new Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, false)]
        public virtual Database.CharacteristicDataTable getByIDCheckroutine(int IDCheckroutine) {
            this.Adapter.SelectCommand = this.CommandCollection[3];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(IDCheckroutine));
            Database.CharacteristicDataTable dataTable = new Database.CharacteristicDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int addNew(global::System.Nullable<int> IDCheckroutine, global::System.Nullable<int> IDMathfunction, string Name, string NameProtron, global::System.Nullable<int> Number, global::System.Nullable<decimal> ValueNominal, global::System.Nullable<decimal> ValueSettingMaster, global::System.Nullable<decimal> ValueUT, global::System.Nullable<decimal> ValueLT, global::System.Nullable<decimal> ValueUWL, global::System.Nullable<decimal> ValueLWL, global::System.Nullable<int> SequenceNumber, global::System.Nullable<int> DecimalPlaces, int SampleCount) {
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[1];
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
            command.Parameters[13].Value = ((int)(SampleCount));
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int update(string Name, string NameProtron, decimal ValueNominal, decimal ValueSettingMaster, decimal ValueUT, decimal ValueLT, decimal ValueUWL, decimal ValueLWL, int SequenceNumber, int DecimalPlaces, int SampleCount, int Original_IDCheckroutine, int Original_Number) {
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[4];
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
            command.Parameters[2].Value = ((decimal)(ValueNominal));
            command.Parameters[3].Value = ((decimal)(ValueSettingMaster));
            command.Parameters[4].Value = ((decimal)(ValueUT));
            command.Parameters[5].Value = ((decimal)(ValueLT));
            command.Parameters[6].Value = ((decimal)(ValueUWL));
            command.Parameters[7].Value = ((decimal)(ValueLWL));
            command.Parameters[8].Value = ((int)(SequenceNumber));
            command.Parameters[9].Value = ((int)(DecimalPlaces));
            command.Parameters[10].Value = ((int)(SampleCount));
            command.Parameters[11].Value = ((int)(Original_IDCheckroutine));
            command.Parameters[12].Value = ((int)(Original_Number));
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, false)]
        public virtual int updateReferenceMathFunction(global::System.Nullable<int> IDMathfunction, global::System.Nullable<int> Original_IDCheckroutine, global::System.Nullable<int> Original_Number) {
            global::System.Data.OleDb.OleDbCommand command = this.CommandCollection[5];
            if ((IDMathfunction.HasValue == true)) {
                command.Parameters[0].Value = ((int)(IDMathfunction.Value));
            }
            else {
                command.Parameters[0].Value = global::System.DBNull.Value;
            }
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
            global::System.Data.ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
