#pragma warning disable 1591

namespace Aldetec.Protron.DBAccess {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Database : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CharacteristicRow : global::System.Data.DataRow {
            
            private CharacteristicDataTable tableCharacteristic;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CharacteristicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCharacteristic = ((CharacteristicDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCharacteristic.IDColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDMathfunction {
                get {
                    return ((int)(this[this.tableCharacteristic.IDMathfunctionColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Number {
                get {
                    return ((int)(this[this.tableCharacteristic.NumberColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableCharacteristic.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NameProtron {
                get {
                    try {
                        return ((string)(this[this.tableCharacteristic.NameProtronColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NameProtron\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.NameProtronColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueNominal {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueNominalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueNominal\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueNominalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueSettingMaster {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueSettingMasterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSettingMaster\' in table \'Characteristic\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueSettingMasterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueUT {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueUTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueUT\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueUTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueLT {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueLTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueLT\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueLTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueUWL {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueUWLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueUWL\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueUWLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float ValueLWL {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueLWLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueLWL\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.ValueLWLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SequenceNumber {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.SequenceNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SequenceNumber\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.SequenceNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DecimalPlaces {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.DecimalPlacesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DecimalPlaces\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.DecimalPlacesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SampleCount {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.SampleCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SampleCount\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.SampleCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.CheckRoutineRow CheckRoutineRow {
                get {
                    return ((Database.CheckRoutineRow)(this.GetParentRow(this.Table.ParentRelations["CheckRoutineCharacteristic"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CheckRoutineCharacteristic"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.MathFunctionsRow MathFunctionsRow {
                get {
                    return ((Database.MathFunctionsRow)(this.GetParentRow(this.Table.ParentRelations["MathFunctionsCharacteristic"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["MathFunctionsCharacteristic"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDCheckroutineNull() {
                return this.IsNull(this.tableCharacteristic.IDCheckroutineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDCheckroutineNull() {
                this[this.tableCharacteristic.IDCheckroutineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDMathfunctionNull() {
                return this.IsNull(this.tableCharacteristic.IDMathfunctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDMathfunctionNull() {
                this[this.tableCharacteristic.IDMathfunctionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberNull() {
                return this.IsNull(this.tableCharacteristic.NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberNull() {
                this[this.tableCharacteristic.NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableCharacteristic.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableCharacteristic.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameProtronNull() {
                return this.IsNull(this.tableCharacteristic.NameProtronColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameProtronNull() {
                this[this.tableCharacteristic.NameProtronColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNominalNull() {
                return this.IsNull(this.tableCharacteristic.ValueNominalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNominalNull() {
                this[this.tableCharacteristic.ValueNominalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueSettingMasterNull() {
                return this.IsNull(this.tableCharacteristic.ValueSettingMasterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueSettingMasterNull() {
                this[this.tableCharacteristic.ValueSettingMasterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueUTNull() {
                return this.IsNull(this.tableCharacteristic.ValueUTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueUTNull() {
                this[this.tableCharacteristic.ValueUTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueLTNull() {
                return this.IsNull(this.tableCharacteristic.ValueLTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueLTNull() {
                this[this.tableCharacteristic.ValueLTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueUWLNull() {
                return this.IsNull(this.tableCharacteristic.ValueUWLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueUWLNull() {
                this[this.tableCharacteristic.ValueUWLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueLWLNull() {
                return this.IsNull(this.tableCharacteristic.ValueLWLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueLWLNull() {
                this[this.tableCharacteristic.ValueLWLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNumberNull() {
                return this.IsNull(this.tableCharacteristic.SequenceNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNumberNull() {
                this[this.tableCharacteristic.SequenceNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDecimalPlacesNull() {
                return this.IsNull(this.tableCharacteristic.DecimalPlacesColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDecimalPlacesNull() {
                this[this.tableCharacteristic.DecimalPlacesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSampleCountNull() {
                return this.IsNull(this.tableCharacteristic.SampleCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSampleCountNull() {
                this[this.tableCharacteristic.SampleCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.CharacteristicFactorsRow[] GetCharacteristicFactorsRows() {
                if ((this.Table.ChildRelations["CharacteristicCharacteristicFactors"] == null)) {
                    return new CharacteristicFactorsRow[0];
                }
                else {
                    return ((Database.CharacteristicFactorsRow[])(base.GetChildRows(this.Table.ChildRelations["CharacteristicCharacteristicFactors"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.ProbeCharacteristicFactorsJoinedRow[] GetProbeCharacteristicFactorsJoinedRows() {
                if ((this.Table.ChildRelations["CharacteristicCharacteristicFactors1"] == null)) {
                    return new ProbeCharacteristicFactorsJoinedRow[0];
                }
                else {
                    return ((Database.ProbeCharacteristicFactorsJoinedRow[])(base.GetChildRows(this.Table.ChildRelations["CharacteristicCharacteristicFactors1"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProbeRow : global::System.Data.DataRow {
            
            private ProbeDataTable tableProbe;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProbe = ((ProbeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableProbe.IDColumn]));
                }
                set {
                    this[this.tableProbe.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDCheckroutine {
                get {
                    try {
                        return ((int)(this[this.tableProbe.IDCheckroutineColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDCheckroutine\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.IDCheckroutineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProbeType {
                get {
                    try {
                        return ((int)(this[this.tableProbe.IDProbeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDProbeType\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.IDProbeTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AdditionalInfo {
                get {
                    try {
                        return ((string)(this[this.tableProbe.AdditionalInfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AdditionalInfo\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.AdditionalInfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Number {
                get {
                    try {
                        return ((int)(this[this.tableProbe.NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Number\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableProbe.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Scans {
                get {
                    try {
                        return ((int)(this[this.tableProbe.ScansColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Scans\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.ScansColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Inverted {
                get {
                    try {
                        return ((bool)(this[this.tableProbe.InvertedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Inverted\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.InvertedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Fangbereich {
                get {
                    try {
                        return ((float)(this[this.tableProbe.FangbereichColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fangbereich\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.FangbereichColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxMinTaster {
                get {
                    try {
                        return ((bool)(this[this.tableProbe.IsMaxMinTasterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsMaxMinTaster\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.IsMaxMinTasterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DiffMaxMinKalibration {
                get {
                    try {
                        return ((float)(this[this.tableProbe.DiffMaxMinKalibrationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DiffMaxMinKalibration\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.DiffMaxMinKalibrationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.CheckRoutineRow CheckRoutineRow {
                get {
                    return ((Database.CheckRoutineRow)(this.GetParentRow(this.Table.ParentRelations["CheckRoutineProbe1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CheckRoutineProbe1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.ProbeTypesRow ProbeTypesRow {
                get {
                    return ((Database.ProbeTypesRow)(this.GetParentRow(this.Table.ParentRelations["ProbeTypesProbe"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProbeTypesProbe"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDCheckroutineNull() {
                return this.IsNull(this.tableProbe.IDCheckroutineColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDCheckroutineNull() {
                this[this.tableProbe.IDCheckroutineColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDProbeTypeNull() {
                return this.IsNull(this.tableProbe.IDProbeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDProbeTypeNull() {
                this[this.tableProbe.IDProbeTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdditionalInfoNull() {
                return this.IsNull(this.tableProbe.AdditionalInfoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAdditionalInfoNull() {
                this[this.tableProbe.AdditionalInfoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberNull() {
                return this.IsNull(this.tableProbe.NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberNull() {
                this[this.tableProbe.NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableProbe.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                this[this.tableProbe.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScansNull() {
                return this.IsNull(this.tableProbe.ScansColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScansNull() {
                this[this.tableProbe.ScansColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvertedNull() {
                return this.IsNull(this.tableProbe.InvertedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvertedNull() {
                this[this.tableProbe.InvertedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFangbereichNull() {
                return this.IsNull(this.tableProbe.FangbereichColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFangbereichNull() {
                this[this.tableProbe.FangbereichColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsMaxMinTasterNull() {
                return this.IsNull(this.tableProbe.IsMaxMinTasterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsMaxMinTasterNull() {
                this[this.tableProbe.IsMaxMinTasterColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDiffMaxMinKalibrationNull() {
                return this.IsNull(this.tableProbe.DiffMaxMinKalibrationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDiffMaxMinKalibrationNull() {
                this[this.tableProbe.DiffMaxMinKalibrationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.CharacteristicFactorsRow[] GetCharacteristicFactorsRows() {
                if ((this.Table.ChildRelations["ProbeCharacteristicFactors"] == null)) {
                    return new CharacteristicFactorsRow[0];
                }
                else {
                    return ((Database.CharacteristicFactorsRow[])(base.GetChildRows(this.Table.ChildRelations["ProbeCharacteristicFactors"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProbeTypesRow : global::System.Data.DataRow {
            
            private ProbeTypesDataTable tableProbeTypes;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeTypesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProbeTypes = ((ProbeTypesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableProbeTypes.IDColumn]));
                }
                set {
                    this[this.tableProbeTypes.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableProbeTypes.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'ProbeTypes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeTypes.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool NeedsAdditionalInfo {
                get {
                    try {
                        return ((bool)(this[this.tableProbeTypes.NeedsAdditionalInfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NeedsAdditionalInfo\' in table \'ProbeTypes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeTypes.NeedsAdditionalInfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTextLocalizeEntry {
                get {
                    try {
                        return ((int)(this[this.tableProbeTypes.IDTextLocalizeEntryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDTextLocalizeEntry\' in table \'ProbeTypes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeTypes.IDTextLocalizeEntryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDExportable {
                get {
                    try {
                        return ((int)(this[this.tableProbeTypes.IDExportableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDExportable\' in table \'ProbeTypes\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeTypes.IDExportableColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableProbeTypes.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableProbeTypes.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNeedsAdditionalInfoNull() {
                return this.IsNull(this.tableProbeTypes.NeedsAdditionalInfoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNeedsAdditionalInfoNull() {
                this[this.tableProbeTypes.NeedsAdditionalInfoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTextLocalizeEntryNull() {
                return this.IsNull(this.tableProbeTypes.IDTextLocalizeEntryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDTextLocalizeEntryNull() {
                this[this.tableProbeTypes.IDTextLocalizeEntryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDExportableNull() {
                return this.IsNull(this.tableProbeTypes.IDExportableColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDExportableNull() {
                this[this.tableProbeTypes.IDExportableColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.ProbeRow[] GetProbeRows() {
                if ((this.Table.ChildRelations["ProbeTypesProbe"] == null)) {
                    return new ProbeRow[0];
                }
                else {
                    return ((Database.ProbeRow[])(base.GetChildRows(this.Table.ChildRelations["ProbeTypesProbe"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CharacteristicFactorsRow : global::System.Data.DataRow {
            
            private CharacteristicFactorsDataTable tableCharacteristicFactors;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CharacteristicFactorsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCharacteristicFactors = ((CharacteristicFactorsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCharacteristicFactors.IDColumn]));
                }
                set {
                    this[this.tableCharacteristicFactors.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDCharacteristic {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristicFactors.IDCharacteristicColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDCharacteristic\' in table \'CharacteristicFactors\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableCharacteristicFactors.IDCharacteristicColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProbe {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristicFactors.IDProbeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDProbe\' in table \'CharacteristicFactors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristicFactors.IDProbeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Factor {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristicFactors.FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Factor\' in table \'CharacteristicFactors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristicFactors.FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.CharacteristicRow CharacteristicRow {
                get {
                    return ((Database.CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["CharacteristicCharacteristicFactors"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CharacteristicCharacteristicFactors"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Database.ProbeRow ProbeRow {
                get {
                    return ((Database.ProbeRow)(this.GetParentRow(this.Table.ParentRelations["ProbeCharacteristicFactors"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProbeCharacteristicFactors"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDCharacteristicNull() {
                return this.IsNull(this.tableCharacteristicFactors.IDCharacteristicColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDCharacteristicNull() {
                this[this.tableCharacteristicFactors.IDCharacteristicColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDProbeNull() {
                return this.IsNull(this.tableCharacteristicFactors.IDProbeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDProbeNull() {
                this[this.tableCharacteristicFactors.IDProbeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFactorNull() {
                return this.IsNull(this.tableCharacteristicFactors.FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFactorNull() {
                this[this.tableCharacteristicFactors.FactorColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProbeCharacteristicFactorsJoinedRow : global::System.Data.DataRow {
            
            private ProbeCharacteristicFactorsJoinedDataTable tableProbeCharacteristicFactorsJoined;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeCharacteristicFactorsJoinedRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProbeCharacteristicFactorsJoined = ((ProbeCharacteristicFactorsJoinedDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Number {
                get {
                    return ((int)(this[this.tableProbeCharacteristicFactorsJoined.NumberColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Factor {
                get {
                    return ((float)(this[this.tableProbeCharacteristicFactorsJoined.FactorColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProbe {
                get {
                    return ((int)(this[this.tableProbeCharacteristicFactorsJoined.IDProbeColumn]));
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class. The row class is a type parameter so that
        ///OldVersions.Prior14 builds its rows in the same table.
        ///</summary>
        public class CharacteristicDataTable<TRow> : TypedDataTable<TRow> where TRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CharacteristicDataTable(global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow) : 
                    base("Characteristic", newRow, "ID", typeof(int), "IDCheckroutine", typeof(int), "IDMathfunction", typeof(int), "Number", typeof(int), "Name", typeof(string), "NameProtron", typeof(string), 
                         "ValueNominal", typeof(float), "ValueSettingMaster", typeof(float), "ValueUT", typeof(float), "ValueLT", typeof(float), "ValueUWL", typeof(float), "ValueLWL", typeof(float), 
                         "SequenceNumber", typeof(int), "DecimalPlaces", typeof(int), "SampleCount", typeof(int)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn IDCheckroutineColumn { get { return this.Columns["IDCheckroutine"]; } }
            public global::System.Data.DataColumn IDMathfunctionColumn { get { return this.Columns["IDMathfunction"]; } }
            public global::System.Data.DataColumn NumberColumn { get { return this.Columns["Number"]; } }
            public global::System.Data.DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public global::System.Data.DataColumn NameProtronColumn { get { return this.Columns["NameProtron"]; } }
            public global::System.Data.DataColumn ValueNominalColumn { get { return this.Columns["ValueNominal"]; } }
            public global::System.Data.DataColumn ValueSettingMasterColumn { get { return this.Columns["ValueSettingMaster"]; } }
            public global::System.Data.DataColumn ValueUTColumn { get { return this.Columns["ValueUT"]; } }
            public global::System.Data.DataColumn ValueLTColumn { get { return this.Columns["ValueLT"]; } }
            public global::System.Data.DataColumn ValueUWLColumn { get { return this.Columns["ValueUWL"]; } }
            public global::System.Data.DataColumn ValueLWLColumn { get { return this.Columns["ValueLWL"]; } }
            public global::System.Data.DataColumn SequenceNumberColumn { get { return this.Columns["SequenceNumber"]; } }
            public global::System.Data.DataColumn DecimalPlacesColumn { get { return this.Columns["DecimalPlaces"]; } }
            public global::System.Data.DataColumn SampleCountColumn { get { return this.Columns["SampleCount"]; } }
        }
        
        public class CharacteristicDataTable : CharacteristicDataTable<CharacteristicRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicDataTable() : 
                    base(rb => new CharacteristicRow(rb)) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class. The 1.4 columns IsMaxMinTaster and
        ///DiffMaxMinKalibration stay empty when OldVersions.Prior14 fills it.
        ///</summary>
        public class ProbeDataTable<TRow> : TypedDataTable<TRow> where TRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeDataTable(global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow) : 
                    base("Probe", newRow, "ID", typeof(int), "IDCheckroutine", typeof(int), "IDProbeType", typeof(int), "AdditionalInfo", typeof(string), "Number", typeof(int), 
                         "Sequence", typeof(int), "Scans", typeof(int), "Inverted", typeof(bool), "Fangbereich", typeof(float), "IsMaxMinTaster", typeof(bool), "DiffMaxMinKalibration", typeof(float)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn IDCheckroutineColumn { get { return this.Columns["IDCheckroutine"]; } }
            public global::System.Data.DataColumn IDProbeTypeColumn { get { return this.Columns["IDProbeType"]; } }
            public global::System.Data.DataColumn AdditionalInfoColumn { get { return this.Columns["AdditionalInfo"]; } }
            public global::System.Data.DataColumn NumberColumn { get { return this.Columns["Number"]; } }
            public global::System.Data.DataColumn SequenceColumn { get { return this.Columns["Sequence"]; } }
            public global::System.Data.DataColumn ScansColumn { get { return this.Columns["Scans"]; } }
            public global::System.Data.DataColumn InvertedColumn { get { return this.Columns["Inverted"]; } }
            public global::System.Data.DataColumn FangbereichColumn { get { return this.Columns["Fangbereich"]; } }
            public global::System.Data.DataColumn IsMaxMinTasterColumn { get { return this.Columns["IsMaxMinTaster"]; } }
            public global::System.Data.DataColumn DiffMaxMinKalibrationColumn { get { return this.Columns["DiffMaxMinKalibration"]; } }
        }
        
        public class ProbeDataTable : ProbeDataTable<ProbeRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeDataTable() : 
                    base(rb => new ProbeRow(rb)) {
            }
        }
        
        public class ProbeTypesDataTable<TRow> : TypedDataTable<TRow> where TRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeTypesDataTable(global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow) : 
                    base("ProbeTypes", newRow, "ID", typeof(int), "Name", typeof(string), "NeedsAdditionalInfo", typeof(bool), "IDTextLocalizeEntry", typeof(int), "IDExportable", typeof(int)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public global::System.Data.DataColumn NeedsAdditionalInfoColumn { get { return this.Columns["NeedsAdditionalInfo"]; } }
            public global::System.Data.DataColumn IDTextLocalizeEntryColumn { get { return this.Columns["IDTextLocalizeEntry"]; } }
            public global::System.Data.DataColumn IDExportableColumn { get { return this.Columns["IDExportable"]; } }
        }
        
        public class ProbeTypesDataTable : ProbeTypesDataTable<ProbeTypesRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeTypesDataTable() : 
                    base(rb => new ProbeTypesRow(rb)) {
            }
        }
        
        public class CharacteristicFactorsDataTable<TRow> : TypedDataTable<TRow> where TRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CharacteristicFactorsDataTable(global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow) : 
                    base("CharacteristicFactors", newRow, "ID", typeof(int), "IDCharacteristic", typeof(int), "IDProbe", typeof(int), "Factor", typeof(float)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn IDCharacteristicColumn { get { return this.Columns["IDCharacteristic"]; } }
            public global::System.Data.DataColumn IDProbeColumn { get { return this.Columns["IDProbe"]; } }
            public global::System.Data.DataColumn FactorColumn { get { return this.Columns["Factor"]; } }
        }
        
        public class CharacteristicFactorsDataTable : CharacteristicFactorsDataTable<CharacteristicFactorsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicFactorsDataTable() : 
                    base(rb => new CharacteristicFactorsRow(rb)) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class of the query joining Probe and
        ///CharacteristicFactors.
        ///</summary>
        public class ProbeCharacteristicFactorsJoinedDataTable<TRow> : TypedDataTable<TRow> where TRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProbeCharacteristicFactorsJoinedDataTable(global::System.Func<global::System.Data.DataRowBuilder, TRow> newRow) : 
                    base("ProbeCharacteristicFactorsJoined", newRow, "IDCheckroutine", typeof(int), "IDProbeType", typeof(int), "AdditionalInfo", typeof(string), "Number", typeof(int), 
                         "Sequence", typeof(int), "Factor", typeof(float), "IDProbe", typeof(int), "IDCharacteristic", typeof(int)) {
            }
            
            public global::System.Data.DataColumn IDCheckroutineColumn { get { return this.Columns["IDCheckroutine"]; } }
            public global::System.Data.DataColumn IDProbeTypeColumn { get { return this.Columns["IDProbeType"]; } }
            public global::System.Data.DataColumn AdditionalInfoColumn { get { return this.Columns["AdditionalInfo"]; } }
            public global::System.Data.DataColumn NumberColumn { get { return this.Columns["Number"]; } }
            public global::System.Data.DataColumn SequenceColumn { get { return this.Columns["Sequence"]; } }
            public global::System.Data.DataColumn FactorColumn { get { return this.Columns["Factor"]; } }
            public global::System.Data.DataColumn IDProbeColumn { get { return this.Columns["IDProbe"]; } }
        }
        
        public class ProbeCharacteristicFactorsJoinedDataTable : ProbeCharacteristicFactorsJoinedDataTable<ProbeCharacteristicFactorsJoinedRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeCharacteristicFactorsJoinedDataTable() : 
                    base(rb => new ProbeCharacteristicFactorsJoinedRow(rb)) {
            }
        }
        
        public class CheckRoutineDataTable : TypedDataTable<CheckRoutineRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckRoutineDataTable() : 
                    base("CheckRoutine", rb => new CheckRoutineRow(rb), "ID", typeof(int), "Name", typeof(string), "NameProtron", typeof(string), "RingMemory", typeof(bool), "TimeLastSaved", typeof(global::System.DateTime)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public global::System.Data.DataColumn NameProtronColumn { get { return this.Columns["NameProtron"]; } }
            public global::System.Data.DataColumn RingMemoryColumn { get { return this.Columns["RingMemory"]; } }
            public global::System.Data.DataColumn TimeLastSavedColumn { get { return this.Columns["TimeLastSaved"]; } }
        }
        
        public class MathFunctionsDataTable : TypedDataTable<MathFunctionsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MathFunctionsDataTable() : 
                    base("MathFunctions", rb => new MathFunctionsRow(rb), "ID", typeof(int), "IDExportable", typeof(int), "Name", typeof(string), "IDTextLocalizeEntry", typeof(int)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn IDExportableColumn { get { return this.Columns["IDExportable"]; } }
            public global::System.Data.DataColumn NameColumn { get { return this.Columns["Name"]; } }
            public global::System.Data.DataColumn IDTextLocalizeEntryColumn { get { return this.Columns["IDTextLocalizeEntry"]; } }
        }
        
        public class FirmwareSpecsDataTable : TypedDataTable<FirmwareSpecsRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FirmwareSpecsDataTable() : 
                    base("FirmwareSpecs", rb => new FirmwareSpecsRow(rb), "Firmware", typeof(string), "CheckroutineBinFileVersion", typeof(byte), "ID", typeof(int)) {
            }
            
            public global::System.Data.DataColumn FirmwareColumn { get { return this.Columns["Firmware"]; } }
            public global::System.Data.DataColumn CheckroutineBinFileVersionColumn { get { return this.Columns["CheckroutineBinFileVersion"]; } }
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
        }
        
        public class DeviceDataTable : TypedDataTable<DeviceRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DeviceDataTable() : 
                    base("Device", rb => new DeviceRow(rb), "ID", typeof(int), "Name", typeof(string)) {
            }
            
            public global::System.Data.DataColumn IDColumn { get { return this.Columns["ID"]; } }
            public global::System.Data.DataColumn NameColumn { get { return this.Columns["Name"]; } }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CheckRoutineRow : global::System.Data.DataRow {
            
            private CheckRoutineDataTable tableCheckRoutine;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CheckRoutineRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCheckRoutine = ((CheckRoutineDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableCheckRoutine.IDColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableCheckRoutine.NameColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NameProtron {
                get {
                    return ((string)(this[this.tableCheckRoutine.NameProtronColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RingMemory {
                get {
                    return ((bool)(this[this.tableCheckRoutine.RingMemoryColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime TimeLastSaved {
                get {
                    return ((global::System.DateTime)(this[this.tableCheckRoutine.TimeLastSavedColumn]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MathFunctionsRow : global::System.Data.DataRow {
            
            private MathFunctionsDataTable tableMathFunctions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MathFunctionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMathFunctions = ((MathFunctionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableMathFunctions.IDColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDExportable {
                get {
                    return ((int)(this[this.tableMathFunctions.IDExportableColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableMathFunctions.NameColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDTextLocalizeEntry {
                get {
                    return ((int)(this[this.tableMathFunctions.IDTextLocalizeEntryColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDTextLocalizeEntryNull() {
                return this.IsNull(this.tableMathFunctions.IDTextLocalizeEntryColumn);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class FirmwareSpecsRow : global::System.Data.DataRow {
            
            private FirmwareSpecsDataTable tableFirmwareSpecs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FirmwareSpecsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableFirmwareSpecs = ((FirmwareSpecsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Firmware {
                get {
                    return ((string)(this[this.tableFirmwareSpecs.FirmwareColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte CheckroutineBinFileVersion {
                get {
                    return ((byte)(this[this.tableFirmwareSpecs.CheckroutineBinFileVersionColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableFirmwareSpecs.IDColumn]));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DeviceRow : global::System.Data.DataRow {
            
            private DeviceDataTable tableDevice;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DeviceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDevice = ((DeviceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableDevice.IDColumn]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableDevice.NameColumn]));
                }
            }
        }
    }
}
#pragma warning restore 1591
