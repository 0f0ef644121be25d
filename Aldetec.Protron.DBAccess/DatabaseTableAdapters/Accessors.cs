/*
 * Gives the program typed access to the tables of the main database through one accessor class per
 * table, each deriving from TableAccessor. Every class builds its OleDbCommand array in
 * InitCommandCollection, and its public methods pick a command by its position in that array and
 * pass the values for its ? placeholders to Fill (result tables), Scalar or ScalarString (single
 * values) or NonQuery (changes, returning an int). Because OLE DB binds parameters by position,
 * not by name, the argument order of each call must follow the placeholders of its SQL. Reordering
 * an array shifts every index that refers to it.
 */
using System;
using System.Data.OleDb;

namespace Aldetec.Protron.DBAccess.DatabaseTableAdapters {
    
    
    /// <summary>
    ///Reads the single values of Systemdata by their ID: texts from TextValue, numbers from
    ///NumericValue. A missing row or an empty value gives null.
    ///</summary>
    public class SystemdataAccessor : TableAccessor {
        
        /// <summary>
        /// The position in this array is the command number used below: 0 reads TextValue and 1
        /// reads NumericValue, both filtered by the row's ID.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT TextValue FROM Systemdata WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT NumericValue FROM Systemdata WHERE (ID = ?)", Parameter("ID", OleDbType.Integer))};
        }
        
        /// <summary>
        /// ScalarString serves the text column and Scalar&lt;float&gt; the number column, so every
        /// numeric value arrives as float?, even counts, flags and IDs, and callers convert it
        /// themselves.
        /// </summary>
        private string getTextValue(int ID) { return this.ScalarString(0, ID); }
        private float? getNumericValue(int ID) { return this.Scalar<float>(1, ID); }
        
        /// <summary>
        /// Each getter reads one fixed row of Systemdata; the number passed is that row's ID, so
        /// renumbering a row in the database means changing it here. IDs not listed, such as 21 or
        /// 23 to 26, are not read by this class.
        /// </summary>
        public virtual string getFilenameBaseProtronCheckroutine() { return this.getTextValue(1); }
        public virtual string getFilenameExtensionProtronCheckroutine() { return this.getTextValue(2); }
        /// <summary>
        /// Reads row 3 of Systemdata in the main database; SettingsAccessor has its own
        /// getDBVersion that reads the settings database.
        /// </summary>
        public virtual string getDBVersion() { return this.getTextValue(3); }
        public virtual float? getDefaultCharacteristicCountPerCheckroutine() { return this.getNumericValue(4); }
        public virtual float? getProbeCount() { return this.getNumericValue(5); }
        public virtual float? getProtronNeededCharacteristics() { return this.getNumericValue(6); }
        public virtual float? getProtronFormatStringLength() { return this.getNumericValue(7); }
        public virtual float? getMaxProtronCheckroutineSlots() { return this.getNumericValue(8); }
        public virtual float? getDefaultValueProbeFangbereich() { return this.getNumericValue(9); }
        public virtual float? getDefaultValueNominalValue() { return this.getNumericValue(10); }
        public virtual float? getDefaultValueSettingMaster() { return this.getNumericValue(11); }
        public virtual float? getDefaultValueUpperTolerance() { return this.getNumericValue(12); }
        public virtual float? getDefaultValueLowerTolerance() { return this.getNumericValue(13); }
        public virtual float? getDefaultValueUpperWarnLimit() { return this.getNumericValue(14); }
        public virtual float? getDefaultValueLowerWarnLimit() { return this.getNumericValue(15); }
        public virtual float? getDefaultValueSequenceNumber() { return this.getNumericValue(16); }
        public virtual float? getDefaultValueScansPerProbe() { return this.getNumericValue(17); }
        public virtual float? getDefaultValueCharacteristicDecimalPlaces() { return this.getNumericValue(18); }
        public virtual float? getDefaultValueSampleCount() { return this.getNumericValue(19); }
        public virtual float? getDefaultValueProbeInvert() { return this.getNumericValue(20); }
        public virtual float? getBaseIDForExpectedFileSizeByVersion() { return this.getNumericValue(22); }
        public virtual float? getDefaultValueRingMemory() { return this.getNumericValue(27); }
        public virtual float? getDefaultValueProbeIsMaxMinKalibration() { return this.getNumericValue(28); }
        public virtual float? getDefaultValueProbeDiffMaxMinKalibration() { return this.getNumericValue(29); }
        public virtual string getFilenameBaseProtronMeasurementData() { return this.getTextValue(34); }
        public virtual string getFilenameExtensionProtronMeasurementData() { return this.getTextValue(35); }
        public virtual float? getMinimumAllowedFactor() { return this.getNumericValue(36); }
        public virtual float? getMaximumAllowedFactor() { return this.getNumericValue(37); }
        public virtual float? getPlausiDecimalPlacesMin() { return this.getNumericValue(40); }
        public virtual float? getPlausiDecimalPlacesMax() { return this.getNumericValue(41); }
        public virtual float? getPlausiFangbereichMin() { return this.getNumericValue(42); }
        public virtual float? getPlausiFangbereichMax() { return this.getNumericValue(43); }
        public virtual float? getPlausiSampleCountMin() { return this.getNumericValue(44); }
        public virtual float? getPlausiSampleCountMax() { return this.getNumericValue(45); }
        public virtual float? getPlausiDiffMaxMinMin() { return this.getNumericValue(46); }
        public virtual float? getPlausiScansMin() { return this.getNumericValue(47); }
        public virtual float? getPlausiScansMax() { return this.getNumericValue(48); }
        public virtual string getFileExtensionSeparator() { return this.getTextValue(60); }
        public virtual string getFileExtensionXls() { return this.getTextValue(61); }
        public virtual string getFileExtensionCsv() { return this.getTextValue(62); }
        public virtual string getFileExtensionDfq() { return this.getTextValue(63); }
        public virtual string getFileExtensionDfd() { return this.getTextValue(64); }
        public virtual string getFileExtensionDfx() { return this.getTextValue(65); }
        public virtual float? getDecimalPlacesOnConvertData() { return this.getNumericValue(75); }
        public virtual float? getMarker4YearIllegalMeasurementData() { return this.getNumericValue(90); }
        public virtual float? getBaseIDForProtronNeededProbes() { return this.getNumericValue(100); }
        public virtual string getFilenameInfofileProtron() { return this.getTextValue(110); }
        public virtual string getInfofileProtronSectionNameDevice() { return this.getTextValue(111); }
        public virtual string getInfofileProtronKeyFirmware() { return this.getTextValue(112); }
        /// <summary>
        /// Reads exactly row ID. Nothing here adds the float? returned by
        /// getBaseIDForExpectedFileSizeByVersion, so any such sum is formed, and converted to int,
        /// by the caller.
        /// </summary>
        public virtual float? getExpectedProtronFileSizeByFileVersionPlusBaseID(int ID) { return this.getNumericValue(ID); }
        /// <summary>
        /// The same plain NumericValue lookup of row ID as the method above. The value from
        /// getBaseIDForProtronNeededProbes is not added here either.
        /// </summary>
        public virtual float? getProtronNeededProbesByFileVersionPlusBaseID(int ID) { return this.getNumericValue(ID); }
    }
    
    /// <summary>
    ///The check routines. Their ID is not generated by the table: nextInsertID hands out the next
    ///free one before addNew. Deleting a check routine deletes its characteristics, probes and
    ///factors with it (relations with cascading delete).
    ///</summary>
    public class CheckRoutineAccessor : TableAccessor {
        
        /// <summary>
        /// Command order: 0 all rows sorted by Name, 1 one row by ID, 2 MAX(ID), 3 insert, 4
        /// delete, 5 and 6 counts by Name and NameProtron, 7 ID by NameProtron, 8 RingMemory by ID,
        /// 9 TimeLastSaved by NameProtron, 10 to 12 updates. The sizes 50 for Name and 8 for
        /// NameProtron recur in several commands and must be changed together.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT ID, Name, NameProtron, RingMemory, TimeLastSaved FROM Checkroutine ORDER BY Name"),
                this.NewCommand("SELECT ID, Name, NameProtron, RingMemory, TimeLastSaved FROM Checkroutine WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT MAX(ID) FROM Checkroutine"),
                this.NewCommand("INSERT INTO Checkroutine (ID, Name, NameProtron, RingMemory, TimeLastSaved) VALUES (?, ?, ?, ?, ?)", 
                    Parameter("ID", OleDbType.Integer), Parameter("Name", OleDbType.WChar, 50), Parameter("NameProtron", OleDbType.WChar, 8), Parameter("RingMemory", OleDbType.Boolean), Parameter("TimeLastSaved", OleDbType.Date)),
                this.NewCommand("DELETE FROM Checkroutine WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT COUNT(*) FROM Checkroutine WHERE (Name = ?)", Parameter("Name", OleDbType.WChar, 50)),
                this.NewCommand("SELECT COUNT(*) FROM Checkroutine WHERE (NameProtron = ?)", Parameter("NameProtron", OleDbType.WChar, 8)),
                this.NewCommand("SELECT ID FROM Checkroutine WHERE (NameProtron = ?)", Parameter("NameProtron", OleDbType.WChar, 8)),
                this.NewCommand("SELECT RingMemory FROM Checkroutine WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT TimeLastSaved FROM Checkroutine WHERE (NameProtron = ?)", Parameter("NameProtron", OleDbType.WChar, 8)),
                this.NewCommand("UPDATE Checkroutine SET Name = ?, NameProtron = ?, RingMemory = ? WHERE (ID = ?)", 
                    Parameter("Name", OleDbType.WChar, 50), Parameter("NameProtron", OleDbType.WChar, 8), Parameter("RingMemory", OleDbType.Boolean), Parameter("ID", OleDbType.Integer)),
                this.NewCommand("UPDATE Checkroutine SET RingMemory = ? WHERE (ID = ?)", Parameter("RingMemory", OleDbType.Boolean), Parameter("ID", OleDbType.Integer)),
                this.NewCommand("UPDATE Checkroutine SET TimeLastSaved = ? WHERE (ID = ?)", Parameter("TimeLastSaved", OleDbType.Date), Parameter("ID", OleDbType.Integer))};
        }
        
        /// <summary>
        /// getAll is sorted by Name; getByID gives an empty table when no row has that ID.
        /// </summary>
        public virtual Database.CheckRoutineDataTable getAll() { return this.Fill(0, new Database.CheckRoutineDataTable()); }
        public virtual Database.CheckRoutineDataTable getByID(int ID) { return this.Fill(1, new Database.CheckRoutineDataTable(), ID); }
        
        /// <summary>
        /// The highest ID plus 1; 1 for an empty table.
        /// </summary>
        public virtual int? nextInsertID() { return this.Scalar<int>(2).GetValueOrDefault() + 1; }
        
        /// <summary>
        /// Arguments go in the column order of the INSERT. TimeLastSaved is set here; update leaves
        /// it alone, and updateTimestamp sets it on its own.
        /// </summary>
        public virtual int addNew(int ID, string Name, string NameProtron, bool RingMemory, DateTime TimeLastSaved) { return this.NonQuery(3, ID, Name, NameProtron, RingMemory, TimeLastSaved); }
        public virtual int delete(int ID) { return this.NonQuery(4, ID); }
        /// <summary>
        /// COUNT(*) without grouping always returns one row, so a name that is not present gives 0
        /// rather than no row; a result above 0 means the name is already used.
        /// </summary>
        public virtual int? getCheckroutineCountByName(string Name) { return this.Scalar<int>(5, Name); }
        public virtual int? getCheckroutineCountByProtronname(string NameProtron) { return this.Scalar<int>(6, NameProtron); }
        /// <summary>
        /// This and getTimestampByNameProtron look rows up by the short Protron name, not by ID;
        /// when no row has that name, the query returns no row.
        /// </summary>
        public virtual int? getIDByNameProtron(string NameProtron) { return this.Scalar<int>(7, NameProtron); }
        public virtual bool? getRingMemoryFlagByID(int ID) { return this.Scalar<bool>(8, ID); }
        public virtual DateTime? getTimestampByNameProtron(string NameProtron) { return this.Scalar<DateTime>(9, NameProtron); }
        /// <summary>
        /// ID is the last argument because the WHERE placeholder follows the SET placeholders.
        /// TimeLastSaved is not part of this update.
        /// </summary>
        public virtual int update(string Name, string NameProtron, bool RingMemory, int ID) { return this.NonQuery(10, Name, NameProtron, RingMemory, ID); }
        /// <summary>
        /// The value comes before the ID for the same positional reason, here and in
        /// updateTimestamp.
        /// </summary>
        public virtual int updateRingMemoryFlag(bool RingMemory, int ID) { return this.NonQuery(11, RingMemory, ID); }
        public virtual int updateTimestamp(DateTime TimeLastSaved, int ID) { return this.NonQuery(12, TimeLastSaved, ID); }
    }
    
    /// <summary>
    ///The math functions; ID is the database key, IDExportable the number in the device's files.
    ///</summary>
    public class MathFunctionsAccessor : TableAccessor {
        
        /// <summary>
        /// Command order: 0 all rows, 1 rows by IDExportable, 2 database ID for an IDExportable, 3
        /// IDExportable for a database ID. Commands 2 and 3 translate between the two numberings in
        /// both directions.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT ID, IDExportable, Name, IDTextLocalizeEntry FROM MathFunctions ORDER BY ID"),
                this.NewCommand("SELECT ID, IDExportable, Name, IDTextLocalizeEntry FROM MathFunctions WHERE (IDExportable = ?) ORDER BY ID", Parameter("IDExportable", OleDbType.Integer)),
                this.NewCommand("SELECT ID FROM MathFunctions WHERE (IDExportable = ?)", Parameter("IDExportable", OleDbType.Integer)),
                this.NewCommand("SELECT IDExportable FROM MathFunctions WHERE (ID = ?)", Parameter("ID", OleDbType.Integer))};
        }
        
        public virtual Database.MathFunctionsDataTable getAll() { return this.Fill(0, new Database.MathFunctionsDataTable()); }
        /// <summary>
        /// Returns a table ordered by ID. It holds several rows if more than one function shares an
        /// IDExportable, and none if the number is unknown.
        /// </summary>
        public virtual Database.MathFunctionsDataTable getByIDExportable(int IDExportable) { return this.Fill(1, new Database.MathFunctionsDataTable(), IDExportable); }
        public virtual int? getIDByIDExportable(int IDExportable) { return this.Scalar<int>(2, IDExportable); }
        public virtual int? getIDExportableByID(int ID) { return this.Scalar<int>(3, ID); }
    }
    
    /// <summary>
    ///The probe types; ID is the database key, IDExportable the number in the device's files.
    ///</summary>
    public class ProbeTypesAccessor : TableAccessor {
        
        /// <summary>
        /// The same two-way translation between ID and IDExportable as for the math functions, plus
        /// command 3 for the NeedsAdditionalInfo flag of one type. getAll is ordered by ID.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT ID, Name, NeedsAdditionalInfo, IDTextLocalizeEntry, IDExportable FROM ProbeTypes ORDER BY ID"),
                this.NewCommand("SELECT ID FROM ProbeTypes WHERE (IDExportable = ?)", Parameter("IDExportable", OleDbType.Integer)),
                this.NewCommand("SELECT IDExportable FROM ProbeTypes WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT NeedsAdditionalInfo FROM ProbeTypes WHERE (ID = ?)", Parameter("ID", OleDbType.Integer))};
        }
        
        public virtual Database.ProbeTypesDataTable getAll() { return this.Fill(0, new Database.ProbeTypesDataTable()); }
        public virtual int? getIDByIDExportable(int IDExportable) { return this.Scalar<int>(1, IDExportable); }
        public virtual int? getIDExportableByID(int ID) { return this.Scalar<int>(2, ID); }
        public virtual bool? getAdditionalInfoNeededForID(int ID) { return this.Scalar<bool>(3, ID); }
    }
    
    /// <summary>
    ///The probes of a check routine, keyed by IDCheckroutine and [Number]; ID is generated.
    ///</summary>
    public class ProbeAccessor : TableAccessor {
        
        /// <summary>
        /// Command order: 0 insert (ID is left to the database), 1 all probes of a check routine by
        /// Number, 2 a probe's ID by check routine and Number, 3 count per check routine, 4 full
        /// update, 5 the same update without AdditionalInfo. Both updates find the row by
        /// IDCheckroutine and Number, so neither can change those two values.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("INSERT INTO Probe (IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Scans, Inverted, Fangbereich, IsMaxMinTaster, DiffMaxMinKalibration) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", 
                    Parameter("IDCheckroutine", OleDbType.Integer), Parameter("IDProbeType", OleDbType.Integer), Parameter("AdditionalInfo", OleDbType.WChar, 50), Parameter("Number", OleDbType.Integer), Parameter("Sequence", OleDbType.Integer), 
                    Parameter("Scans", OleDbType.Integer), Parameter("Inverted", OleDbType.Boolean), Parameter("Fangbereich", OleDbType.Single), Parameter("IsMaxMinTaster", OleDbType.Boolean), Parameter("DiffMaxMinKalibration", OleDbType.Single)),
                this.NewCommand("SELECT ID, IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Scans, Inverted, Fangbereich, IsMaxMinTaster, DiffMaxMinKalibration FROM Probe WHERE (IDCheckroutine = ?) ORDER BY [Number]", 
                    Parameter("IDCheckroutine", OleDbType.Integer)),
                this.NewCommand("SELECT ID FROM Probe WHERE (IDCheckroutine = ?) AND ([Number] = ?)", Parameter("IDCheckroutine", OleDbType.Integer), Parameter("Number", OleDbType.Integer)),
                this.NewCommand("SELECT COUNT(*) FROM Probe WHERE (IDCheckroutine = ?)", Parameter("IDCheckroutine", OleDbType.Integer)),
                this.NewCommand("UPDATE Probe SET IDProbeType = ?, AdditionalInfo = ?, Sequence = ?, Scans = ?, Inverted = ?, Fangbereich = ?, IsMaxMinTaster = ?, DiffMaxMinKalibration = ? WHERE (IDCheckroutine = ?) AND ([Number] = ?)", 
                    Parameter("IDProbeType", OleDbType.Integer), Parameter("AdditionalInfo", OleDbType.WChar, 50), Parameter("Sequence", OleDbType.Integer), Parameter("Scans", OleDbType.Integer), Parameter("Inverted", OleDbType.Boolean), 
                    Parameter("Fangbereich", OleDbType.Single), Parameter("IsMaxMinTaster", OleDbType.Boolean), Parameter("DiffMaxMinKalibration", OleDbType.Single), Parameter("IDCheckroutine", OleDbType.Integer), Parameter("Number", OleDbType.Integer)),
                this.NewCommand("UPDATE Probe SET IDProbeType = ?, Sequence = ?, Scans = ?, Inverted = ?, Fangbereich = ?, IsMaxMinTaster = ?, DiffMaxMinKalibration = ? WHERE (IDCheckroutine = ?) AND ([Number] = ?)", 
                    Parameter("IDProbeType", OleDbType.Integer), Parameter("Sequence", OleDbType.Integer), Parameter("Scans", OleDbType.Integer), Parameter("Inverted", OleDbType.Boolean), 
                    Parameter("Fangbereich", OleDbType.Single), Parameter("IsMaxMinTaster", OleDbType.Boolean), Parameter("DiffMaxMinKalibration", OleDbType.Single), Parameter("IDCheckroutine", OleDbType.Integer), Parameter("Number", OleDbType.Integer))};
        }
        
        /// <summary>
        /// The arguments follow the INSERT column list exactly, with Number fourth, after
        /// AdditionalInfo. Swapping two int arguments such as Number and Sequence would compile
        /// without complaint and store wrong data.
        /// </summary>
        public virtual int addNew(int IDCheckroutine, int IDProbeType, string AdditionalInfo, int Number, int Sequence, int Scans, bool Inverted, float Fangbereich, bool IsMaxMinTaster, float DiffMaxMinKalibration) {
            return this.NonQuery(0, IDCheckroutine, IDProbeType, AdditionalInfo, Number, Sequence, Scans, Inverted, Fangbereich, IsMaxMinTaster, DiffMaxMinKalibration);
        }
        
        public virtual Database.ProbeDataTable getByIDCheckroutine(int IDCheckroutine) { return this.Fill(1, new Database.ProbeDataTable(), IDCheckroutine); }
        public virtual int? getIDByIDCheckroutineAndNumber(int IDCheckroutine, int Number) { return this.Scalar<int>(2, IDCheckroutine, Number); }
        /// <summary>
        /// COUNT(*) gives 0 for a check routine without probes.
        /// </summary>
        public virtual int? getProbeCountForCheckroutine(int IDCheckroutine) { return this.Scalar<int>(3, IDCheckroutine); }
        
        /// <summary>
        /// Original_IDCheckroutine and Original_Number only select the row, and they are bound last
        /// to match the WHERE placeholders.
        /// </summary>
        public virtual int update(int IDProbeType, string AdditionalInfo, int Sequence, int Scans, bool Inverted, float Fangbereich, bool IsMaxMinTaster, float DiffMaxMinKalibration, int Original_IDCheckroutine, int Original_Number) {
            return this.NonQuery(4, IDProbeType, AdditionalInfo, Sequence, Scans, Inverted, Fangbereich, IsMaxMinTaster, DiffMaxMinKalibration, Original_IDCheckroutine, Original_Number);
        }
        
        /// <summary>
        /// Leaves the stored AdditionalInfo unchanged; otherwise this is identical to update,
        /// including the parameter order.
        /// </summary>
        public virtual int updateWithoutAdditionalInfos(int IDProbeType, int Sequence, int Scans, bool Inverted, float Fangbereich, bool IsMaxMinTaster, float DiffMaxMinKalibration, int Original_IDCheckroutine, int Original_Number) {
            return this.NonQuery(5, IDProbeType, Sequence, Scans, Inverted, Fangbereich, IsMaxMinTaster, DiffMaxMinKalibration, Original_IDCheckroutine, Original_Number);
        }
    }
    
    /// <summary>
    ///The factor of each characteristic/probe pair; ID is generated.
    ///</summary>
    public class CharacteristicFactorsAccessor : TableAccessor {
        
        /// <summary>
        /// Rows are found by the pair IDCharacteristic and IDProbe: command 0 inserts a new pair
        /// and command 1 changes the factor of an existing one. An update for a pair without a row
        /// changes nothing.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("INSERT INTO CharacteristicFactors (IDCharacteristic, IDProbe, Factor) VALUES (?, ?, ?)", 
                    Parameter("IDCharacteristic", OleDbType.Integer), Parameter("IDProbe", OleDbType.Integer), Parameter("Factor", OleDbType.Single)),
                this.NewCommand("UPDATE CharacteristicFactors SET Factor = ? WHERE (IDCharacteristic = ?) AND (IDProbe = ?)", 
                    Parameter("Factor", OleDbType.Single), Parameter("IDCharacteristic", OleDbType.Integer), Parameter("IDProbe", OleDbType.Integer))};
        }
        
        /// <summary>
        /// The decimal Factor is bound to a parameter declared as OleDbType.Single, the type used
        /// for Factor in both commands.
        /// </summary>
        public virtual int addNew(int IDCharacteristic, int IDProbe, decimal Factor) { return this.NonQuery(0, IDCharacteristic, IDProbe, Factor); }
        /// <summary>
        /// Factor comes first because SET precedes WHERE; the Original_ values name the pair to
        /// change.
        /// </summary>
        public virtual int updateFactor(decimal Factor, int Original_IDCharacteristic, int Original_IDProbe) { return this.NonQuery(1, Factor, Original_IDCharacteristic, Original_IDProbe); }
    }
    
    /// <summary>
    ///The query ProbeCharacteristicFactorsJoined (probes with their factors), in probe order.
    ///</summary>
    public class ProbeCharacteristicFactorsJoinAccessor : TableAccessor {
        
        /// <summary>
        /// Both commands return the same eight columns and differ only in the filter: 0 filters by
        /// IDCheckroutine and 1 by IDCharacteristic.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Factor, IDProbe, IDCharacteristic FROM ProbeCharacteristicFactorsJoined WHERE (IDCheckroutine = ?) ORDER BY [Number]", 
                    Parameter("IDCheckroutine", OleDbType.Integer)),
                this.NewCommand("SELECT IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Factor, IDProbe, IDCharacteristic FROM ProbeCharacteristicFactorsJoined WHERE (IDCharacteristic = ?) ORDER BY [Number]", 
                    Parameter("IDCharacteristic", OleDbType.Integer))};
        }
        
        public virtual Database.ProbeCharacteristicFactorsJoinedDataTable getByIDCheckroutine(int IDCheckroutine) { return this.Fill(0, new Database.ProbeCharacteristicFactorsJoinedDataTable(), IDCheckroutine); }
        /// <summary>
        /// An unknown characteristic gives an empty table.
        /// </summary>
        public virtual Database.ProbeCharacteristicFactorsJoinedDataTable getByIDCharacteristic(int IDCharacteristic) { return this.Fill(1, new Database.ProbeCharacteristicFactorsJoinedDataTable(), IDCharacteristic); }
    }
    
    /// <summary>
    ///The firmware versions and the check routine file version each of them reads.
    ///</summary>
    public class FirmwareSpecsAccessor : TableAccessor {
        
        /// <summary>
        /// Command 0 lists all firmware versions by ID; command 1 selects rows by the Firmware
        /// text.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT Firmware, CheckroutineBinFileVersion, ID FROM FirmwareSpecs ORDER BY ID"),
                this.NewCommand("SELECT Firmware, CheckroutineBinFileVersion, ID FROM FirmwareSpecs WHERE (Firmware = ?)", Parameter("Firmware", OleDbType.WChar, 50))};
        }
        
        public virtual Database.FirmwareSpecsDataTable getAll() { return this.Fill(0, new Database.FirmwareSpecsDataTable()); }
        /// <summary>
        /// An unknown firmware string gives an empty table, and a repeated one gives several rows.
        /// </summary>
        public virtual Database.FirmwareSpecsDataTable getFirmwareSpecs(string Firmware) { return this.Fill(1, new Database.FirmwareSpecsDataTable(), Firmware); }
    }
    
    /// <summary>
    ///The measuring devices of the measurement data conversion; names are unique.
    ///</summary>
    public class DeviceAccessor : TableAccessor {
        
        /// <summary>
        /// The same pattern as CheckRoutineAccessor: IDs come from MAX(ID) plus 1 and are passed to
        /// addNew. Neither the INSERT nor the UPDATE checks the name, so getCountForName is where a
        /// caller tests a name before inserting or renaming.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT ID, [Name] FROM Device ORDER BY [Name]"),
                this.NewCommand("DELETE FROM Device WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT COUNT(*) FROM Device WHERE ([Name] = ?)", Parameter("Name", OleDbType.WChar, 50)),
                this.NewCommand("SELECT MAX(ID) FROM Device"),
                this.NewCommand("INSERT INTO Device (ID, [Name]) VALUES (?, ?)", Parameter("ID", OleDbType.Integer), Parameter("Name", OleDbType.WChar, 50)),
                this.NewCommand("UPDATE Device SET [Name] = ? WHERE (ID = ?)", Parameter("Name", OleDbType.WChar, 50), Parameter("ID", OleDbType.Integer))};
        }
        
        public virtual Database.DeviceDataTable getAll() { return this.Fill(0, new Database.DeviceDataTable()); }
        public virtual int delete(int ID) { return this.NonQuery(1, ID); }
        public virtual int? getCountForName(string Name) { return this.Scalar<int>(2, Name); }
        
        /// <summary>
        /// The highest ID plus 1; 1 for an empty table.
        /// </summary>
        public virtual int? getNextInsertID() { return this.Scalar<int>(3).GetValueOrDefault() + 1; }
        
        public virtual int addNew(int ID, string Name) { return this.NonQuery(4, ID, Name); }
        /// <summary>
        /// Name is bound before Original_ID, matching SET and then WHERE.
        /// </summary>
        public virtual int update(string Name, int Original_ID) { return this.NonQuery(5, Name, Original_ID); }
    }
}
