/*
 * Reads and writes the settings database. Both accessors override ConnectionString so that their
 * commands run against the settings connection string rather than the main database.
 * SettingsAccessor maps each named getter and setter to a fixed row ID and to one of two columns,
 * and FormsizeAccessor keeps one window layout per form name. Commands are taken by index from
 * InitCommandCollection, and their ? placeholders are bound by position.
 */
using System.Data.OleDb;

namespace Aldetec.Protron.DBAccess.SettingsTableAdapters {
    
    
    /// <summary>
    ///The single values of the settings database by their ID: texts in TextValue, numbers in
    ///NumericValue. The setters update rows that already exist (created with the database or by
    ///Procedures.migrateSettingsDatabase); a missing row or an empty value reads as null.
    ///</summary>
    public class SettingsAccessor : TableAccessor {
        
        protected override string ConnectionString {
            get {
                return Properties.Settings.Default.Protron_Prüfplanung_SettingsConnectionString;
            }
        }
        
        /// <summary>
        /// Commands 0 and 1 read TextValue and NumericValue, and 2 and 3 write them, with the value
        /// placeholder before the ID. Numbers are handled as int (OleDbType.Integer), and texts are
        /// declared with a size of 255.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT TextValue FROM Settings WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("SELECT NumericValue FROM Settings WHERE (ID = ?)", Parameter("ID", OleDbType.Integer)),
                this.NewCommand("UPDATE Settings SET TextValue = ? WHERE (ID = ?)", Parameter("TextValue", OleDbType.WChar, 255), Parameter("ID", OleDbType.Integer)),
                this.NewCommand("UPDATE Settings SET NumericValue = ? WHERE (ID = ?)", Parameter("NumericValue", OleDbType.Integer), Parameter("ID", OleDbType.Integer))};
        }
        
        private string getTextValue(int ID) { return this.ScalarString(0, ID); }
        private int? getNumericValue(int ID) { return this.Scalar<int>(1, ID); }
        /// <summary>
        /// Takes ID first but passes TextValue first to NonQuery, because the UPDATE binds the
        /// value before WHERE ID. For example, setTextValue(2, folder) runs NonQuery(2, folder, 2),
        /// where the first 2 is the command index.
        /// </summary>
        private int setTextValue(int ID, string TextValue) { return this.NonQuery(2, TextValue, ID); }
        /// <summary>
        /// The same swap for numbers: setNumericValue(5, id) runs NonQuery(3, id, 5).
        /// </summary>
        private int setNumericValue(int ID, int NumericValue) { return this.NonQuery(3, NumericValue, ID); }
        
        /// <summary>
        /// The getter and setter of one setting use the same row ID and column, so keep the two
        /// numbers equal when changing either.
        /// </summary>
        public virtual int? getLanguage() { return this.getNumericValue(1); }
        public virtual int setLanguage(int Language) { return this.setNumericValue(1, Language); }
        public virtual string getLastImportFolder() { return this.getTextValue(2); }
        public virtual int setLastImportFolder(string Folder) { return this.setTextValue(2, Folder); }
        public virtual string getLastExportFolder() { return this.getTextValue(3); }
        public virtual int setLastExportFolder(string Folder) { return this.setTextValue(3, Folder); }
        public virtual string getLastDataImportFolder() { return this.getTextValue(4); }
        public virtual int setLastDataImportFolder(string Folder) { return this.setTextValue(4, Folder); }
        public virtual int? getLastDataSelectedDevice() { return this.getNumericValue(5); }
        public virtual int setLastDataSelectedDevice(int IDDevice) { return this.setNumericValue(5, IDDevice); }
        public virtual int? getLastDataCheckStateExcel() { return this.getNumericValue(6); }
        public virtual int setLastDataCheckStateExcel(int CheckState) { return this.setNumericValue(6, CheckState); }
        public virtual int? getLastDataCheckStateCSV() { return this.getNumericValue(7); }
        public virtual int setLastDataCheckStateCSV(int CheckState) { return this.setNumericValue(7, CheckState); }
        public virtual int? getLastDataCheckStateQDas() { return this.getNumericValue(8); }
        public virtual int setLastDataCheckStateQDas(int CheckState) { return this.setNumericValue(8, CheckState); }
        public virtual string getLastDataExportfile() { return this.getTextValue(9); }
        public virtual int setLastDataExportfile(string File) { return this.setTextValue(9, File); }
        public virtual string getLastSelectedFirmware() { return this.getTextValue(10); }
        public virtual int setLastSelectedFirmware(string Firmware) { return this.setTextValue(10, Firmware); }
        /// <summary>
        /// Only a getter exists for this row; nothing in this class writes it.
        /// </summary>
        public virtual string getDBVersion() { return this.getTextValue(666); }
    }
    
    /// <summary>
    ///Size, position and window state of each form, one row per form name.
    ///</summary>
    public class FormsizeAccessor : TableAccessor {
        
        protected override string ConnectionString {
            get {
                return Properties.Settings.Default.Protron_Prüfplanung_SettingsConnectionString;
            }
        }
        
        /// <summary>
        /// There is no UPDATE, so a layout is stored by deleteByFormname followed by insertNew.
        /// Calling insertNew alone leaves the older row in place, and getByFormname then returns
        /// several rows for that form. Deleting after inserting would remove the new row too.
        /// </summary>
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("DELETE FROM Formsize WHERE (Formname = ?)", Parameter("Formname", OleDbType.WChar, 50)),
                this.NewCommand("INSERT INTO Formsize (Formname, X, Y, Width, Height, State) VALUES (?, ?, ?, ?, ?, ?)", 
                    Parameter("Formname", OleDbType.WChar, 50), Parameter("X", OleDbType.Integer), Parameter("Y", OleDbType.Integer), Parameter("Width", OleDbType.Integer), Parameter("Height", OleDbType.Integer), Parameter("State", OleDbType.Integer)),
                this.NewCommand("SELECT Formname, X, Y, Width, Height, State FROM Formsize WHERE (Formname = ?)", Parameter("Formname", OleDbType.WChar, 50))};
        }
        
        public virtual int deleteByFormname(string Formname) { return this.NonQuery(0, Formname); }
        public virtual int insertNew(string Formname, int X, int Y, int Width, int Height, int State) { return this.NonQuery(1, Formname, X, Y, Width, Height, State); }
        /// <summary>
        /// Gives an empty table for a form that was never stored.
        /// </summary>
        public virtual Settings.FormsizeDataTable getByFormname(string Formname) { return this.Fill(2, new Settings.FormsizeDataTable(), Formname); }
    }
}
