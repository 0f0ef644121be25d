#pragma warning disable 1591

using CheckRoutineRow = global::Aldetec.Protron.DBAccess.Database.CheckRoutineRow;
using MathFunctionsRow = global::Aldetec.Protron.DBAccess.Database.MathFunctionsRow;

namespace Aldetec.Protron.DBAccess.OldVersions.Prior14 {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Database : global::System.Data.DataSet {
        ///<summary>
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
            public float ValueSettingMaster {
                get {
                    try {
                        return ((float)(this[this.tableCharacteristic.ValueSettingMasterColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ValueSettingMaster\' in table \'Characteristic\' is DBNull.", e);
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SampleCount\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.SampleCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckRoutineRow CheckRoutineRow {
                get {
                    return ((CheckRoutineRow)(this.GetParentRow(this.Table.ParentRelations["CheckRoutineCharacteristic"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CheckRoutineCharacteristic"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MathFunctionsRow MathFunctionsRow {
                get {
                    return ((MathFunctionsRow)(this.GetParentRow(this.Table.ParentRelations["MathFunctionsCharacteristic"])));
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
            public CharacteristicFactorsRow[] GetCharacteristicFactorsRows() {
                if ((this.Table.ChildRelations["CharacteristicCharacteristicFactors"] == null)) {
                    return  new CharacteristicFactorsRow[0];
                }
                return ((CharacteristicFactorsRow[])(this.GetChildRows(this.Table.ChildRelations["CharacteristicCharacteristicFactors"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeCharacteristicFactorsJoinedRow[] GetProbeCharacteristicFactorsJoinedRows() {
                if ((this.Table.ChildRelations["CharacteristicCharacteristicFactors1"] == null)) {
                    return  new ProbeCharacteristicFactorsJoinedRow[0];
                }
                return ((ProbeCharacteristicFactorsJoinedRow[])(this.GetChildRows(this.Table.ChildRelations["CharacteristicCharacteristicFactors1"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProbeRow : global::System.Data.DataRow {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Fangbereich\' in table \'Probe\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbe.FangbereichColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CheckRoutineRow CheckRoutineRow {
                get {
                    return ((CheckRoutineRow)(this.GetParentRow(this.Table.ParentRelations["CheckRoutineProbe1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CheckRoutineProbe1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeTypesRow ProbeTypesRow {
                get {
                    return ((ProbeTypesRow)(this.GetParentRow(this.Table.ParentRelations["ProbeTypesProbe"])));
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
            public CharacteristicFactorsRow[] GetCharacteristicFactorsRows() {
                if ((this.Table.ChildRelations["ProbeCharacteristicFactors"] == null)) {
                    return  new CharacteristicFactorsRow[0];
                }
                return ((CharacteristicFactorsRow[])(this.GetChildRows(this.Table.ChildRelations["ProbeCharacteristicFactors"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ProbeTypesRow : global::System.Data.DataRow {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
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
            public ProbeRow[] GetProbeRows() {
                if ((this.Table.ChildRelations["ProbeTypesProbe"] == null)) {
                    return  new ProbeRow[0];
                }
                return ((ProbeRow[])(this.GetChildRows(this.Table.ChildRelations["ProbeTypesProbe"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CharacteristicFactorsRow : global::System.Data.DataRow {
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
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDCharacteristic\' in table \'CharacteristicFactors\' is DBNull." +
                                "", e);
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
                    } catch (global::System.InvalidCastException e) {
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
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Factor\' in table \'CharacteristicFactors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristicFactors.FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow CharacteristicRow {
                get {
                    return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["CharacteristicCharacteristicFactors"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CharacteristicCharacteristicFactors"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProbeRow ProbeRow {
                get {
                    return ((ProbeRow)(this.GetParentRow(this.Table.ParentRelations["ProbeCharacteristicFactors"])));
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
            public int IDCheckroutine {
                get {
                    try {
                        return ((int)(this[this.tableProbeCharacteristicFactorsJoined.IDCheckroutineColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDCheckroutine\' in table \'ProbeCharacteristicFactorsJoine" +
                                "d\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeCharacteristicFactorsJoined.IDCheckroutineColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IDProbeType {
                get {
                    try {
                        return ((int)(this[this.tableProbeCharacteristicFactorsJoined.IDProbeTypeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IDProbeType\' in table \'ProbeCharacteristicFactorsJoined" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeCharacteristicFactorsJoined.IDProbeTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AdditionalInfo {
                get {
                    try {
                        return ((string)(this[this.tableProbeCharacteristicFactorsJoined.AdditionalInfoColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AdditionalInfo\' in table \'ProbeCharacteristicFactorsJoine" +
                                "d\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeCharacteristicFactorsJoined.AdditionalInfoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Number {
                get {
                    try {
                        return ((int)(this[this.tableProbeCharacteristicFactorsJoined.NumberColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Number\' in table \'ProbeCharacteristicFactorsJoined\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeCharacteristicFactorsJoined.NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableProbeCharacteristicFactorsJoined.SequenceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'ProbeCharacteristicFactorsJoined\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProbeCharacteristicFactorsJoined.SequenceColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///The tables of the current Database with the rows of this version (Probe without the 1.4
        ///columns); CheckRoutine and MathFunctions did not change, their rows are the current ones.
        ///</summary>
        public class CharacteristicDataTable : global::Aldetec.Protron.DBAccess.Database.CharacteristicDataTable<CharacteristicRow> {
            public CharacteristicDataTable() : base(rb => new CharacteristicRow(rb)) { }
        }
        
        public class ProbeDataTable : global::Aldetec.Protron.DBAccess.Database.ProbeDataTable<ProbeRow> {
            public ProbeDataTable() : base(rb => new ProbeRow(rb)) { }
        }
        
        public class ProbeTypesDataTable : global::Aldetec.Protron.DBAccess.Database.ProbeTypesDataTable<ProbeTypesRow> {
            public ProbeTypesDataTable() : base(rb => new ProbeTypesRow(rb)) { }
        }
        
        public class CharacteristicFactorsDataTable : global::Aldetec.Protron.DBAccess.Database.CharacteristicFactorsDataTable<CharacteristicFactorsRow> {
            public CharacteristicFactorsDataTable() : base(rb => new CharacteristicFactorsRow(rb)) { }
        }
        
        public class ProbeCharacteristicFactorsJoinedDataTable : global::Aldetec.Protron.DBAccess.Database.ProbeCharacteristicFactorsJoinedDataTable<ProbeCharacteristicFactorsJoinedRow> {
            public ProbeCharacteristicFactorsJoinedDataTable() : base(rb => new ProbeCharacteristicFactorsJoinedRow(rb)) { }
        }
    }
}

#pragma warning restore 1591
