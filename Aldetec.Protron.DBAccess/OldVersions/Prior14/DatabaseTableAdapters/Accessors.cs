/*
 * Reads and writes the probe table and the joined factor query in the layout of databases older
 * than version 1.4, using only the columns those databases have. Commands are taken by their index
 * in the InitCommandCollection array, and their ? placeholders are bound by position, as in the
 * current accessors. The classes live in their own namespace and so can share names with the
 * current ones.
 */
using System.Data.OleDb;

namespace Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters {
    
    
    /// <summary>
    ///The probes as they were before version 1.4 (without IsMaxMinTaster and DiffMaxMinKalibration).
    ///</summary>
    public class ProbeAccessor : TableAccessor {
        
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("INSERT INTO Probe (IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Scans, Inverted, Fangbereich) VALUES (?, ?, ?, ?, ?, ?, ?, ?)", 
                    Parameter("IDCheckroutine", OleDbType.Integer), Parameter("IDProbeType", OleDbType.Integer), Parameter("AdditionalInfo", OleDbType.WChar, 50), Parameter("Number", OleDbType.Integer), 
                    Parameter("Sequence", OleDbType.Integer), Parameter("Scans", OleDbType.Integer), Parameter("Inverted", OleDbType.Boolean), Parameter("Fangbereich", OleDbType.Single)),
                this.NewCommand("SELECT ID, IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Scans, Inverted, Fangbereich FROM Probe WHERE (IDCheckroutine = ?) ORDER BY [Number]", 
                    Parameter("IDCheckroutine", OleDbType.Integer))};
        }
        
        /// <summary>
        /// No IsMaxMinTaster or DiffMaxMinKalibration is written; the arguments follow the eight
        /// INSERT columns in order.
        /// </summary>
        public virtual int addNew(int IDCheckroutine, int IDProbeType, string AdditionalInfo, int Number, int Sequence, int Scans, bool Inverted, float Fangbereich) {
            return this.NonQuery(0, IDCheckroutine, IDProbeType, AdditionalInfo, Number, Sequence, Scans, Inverted, Fangbereich);
        }
        
        public virtual Database.ProbeDataTable getByIDCheckroutine(int IDCheckroutine) { return this.Fill(1, new Database.ProbeDataTable(), IDCheckroutine); }
    }
    
    /// <summary>
    /// Answers only whether factor rows exist for one characteristic/probe pair in an old database,
    /// by counting the matching rows of ProbeCharacteristicFactorsJoined.
    /// </summary>
    public class ProbeCharacteristicFactorsJoinAccessor : TableAccessor {
        
        protected override OleDbCommand[] InitCommandCollection() {
            return new OleDbCommand[] {
                this.NewCommand("SELECT COUNT(*) FROM ProbeCharacteristicFactorsJoined WHERE (IDCharacteristic = ?) AND (IDProbe = ?)", 
                    Parameter("IDCharacteristic", OleDbType.Integer), Parameter("IDProbe", OleDbType.Integer))};
        }
        
        /// <summary>
        /// COUNT(*) yields 0 when the pair has no factor.
        /// </summary>
        public virtual int? getFactorCountByIDCharacteristicAndIDProbe(int IDCharacteristic, int IDProbe) { return this.Scalar<int>(0, IDCharacteristic, IDProbe); }
    }
}
