/*
 * Tests start-up migration of older program and settings databases. Each test first rewrites the
 * fresh template copies in m_strDir back to an older state with direct SQLite statements, then
 * calls a Procedures migration method and reads the result back through the data-access accessors.
 * Migration shows a notice MessageBox, so it runs under a timer that closes every open form. The
 * tests cover a full 1.0 to 1.5 upgrade, a settings database brought to 1.2, and an unrecognized
 * version that must raise AldetecDatabaseException without changing the stored version.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Mono.Data.Sqlite;
using Xunit;

namespace Aldetec.Protron.Tests
{
    /// <summary>
    /// Migration älterer Datenbanken beim Start (Procedures.migrateSettingsDatabase/migrateDatabase)
    /// auf Kopien der leeren Vorlagen in einem Temp-Ordner (|DataDirectory|), die der Test auf den
    /// alten Stand zurückbaut. Braucht xvfb-run -a (Hinweis-MessageBox).
    /// </summary>
    public class MigrationTests : FreshDatabases
    {
        /// <summary>
        /// Programmdatenbank 1.0: das Schema 1.5 ohne das, was die Migrationen anlegen (Fangbereich
        /// noch in µm, ohne NOT NULL), mit IDs 25/26 und einem Prüfplan mit 4 Merkmalen und 4 Tastern.
        /// </summary>
        private const string Version10 = @"
            DROP TABLE Device; DROP TABLE FirmwareSpecs;
            DELETE FROM Systemdata WHERE ID IN (19, 27, 28, 29, 34, 35, 44, 45, 46, 47, 48, 60, 61, 62, 63, 64, 65, 75, 90, 100, 110, 111, 112, 1002, 1003, 1004, 2000, 2003);
            INSERT INTO Systemdata (ID, NumericValue) VALUES (25, 4), (26, 4);
            UPDATE Systemdata SET NumericValue = 4 WHERE ID = 5;
            UPDATE Systemdata SET NumericValue = 250 WHERE ID = 9;
            UPDATE Systemdata SET TextValue = '1.0' WHERE ID = 3;
            DELETE FROM MathFunctions WHERE ID >= 9;
            ALTER TABLE Probe DROP COLUMN IsMaxMinTaster; ALTER TABLE Probe DROP COLUMN DiffMaxMinKalibration;
            ALTER TABLE Probe DROP COLUMN Fangbereich; ALTER TABLE Probe ADD COLUMN Fangbereich SINGLE;
            ALTER TABLE Checkroutine DROP COLUMN RingMemory; ALTER TABLE Characteristic DROP COLUMN SampleCount;
            INSERT INTO Checkroutine (ID, Name, NameProtron, TimeLastSaved) VALUES (1, 'Welle', 'WELLE', '2008-01-01 10:00:00');
            INSERT INTO Characteristic (IDCheckroutine, IDMathfunction, [Number], Name, NameProtron, ValueNominal) VALUES (1, 0, 1, 'M1', 'M1', 10), (1, 0, 2, 'M2', 'M2', 10), (1, 0, 3, 'M3', 'M3', 10), (1, 0, 4, 'M4', 'M4', 10);
            INSERT INTO Probe (IDCheckroutine, IDProbeType, AdditionalInfo, [Number], Sequence, Scans, Inverted, Fangbereich) VALUES (1, 1, '', 1, 1, 1, 0, 250), (1, 1, '', 2, 1, 1, 0, 250), (1, 1, '', 3, 1, 1, 0, 250), (1, 1, '', 4, 1, 1, 0, 250);
            INSERT INTO CharacteristicFactors (IDCharacteristic, IDProbe, Factor) SELECT c.ID, p.ID, 0.5 * (c.[Number] = p.[Number]) FROM Characteristic c, Probe p;";




        /// <summary>
        /// Opens a separate SqliteConnection on one database file in m_strDir and runs the whole
        /// semicolon-separated batch with a single ExecuteNonQuery; the connection is disposed
        /// before the migration opens the file itself.
        /// </summary>
        private void execute(string strFile, string strSQL)
        {
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(m_strDir, strFile)))
            {
                connection.Open();
                using (var command = new SqliteCommand(strSQL, connection))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>Führt die Migration aus; ein Timer schließt die Hinweis-MessageBox.</summary>
        private static void migrate(Action action)
        {
            // The timer's Tick only fires while a message loop runs, such as the one of the modal
            // MessageBox; the using block disposes the timer even when the action throws, as it
            // does in the unknown-version test.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Close(); };
                timer.Start();
                action();
            }
        }

        [Fact]
        public void ProgramDatabase10IsMigratedTo15KeepingItsCheckroutine()
        {
            execute("Prüfplanung.mdb", Version10);

            migrate(() => Procedures.migrateDatabase("/1/ -> /2/"));

            Assert.Equal("1.5", new SystemdataAccessor().getDBVersion());
            // Taster 5-8 neu mit Faktor 0, alte Faktoren bleiben; Fangbereich in mm
            var characteristic = new CharacteristicAccessor().getByIDCheckroutine(1)[1];
            var factors = new ProbeCharacteristicFactorsJoinAccessor().getByIDCharacteristic(characteristic.ID).Cast<Database.ProbeCharacteristicFactorsJoinedRow>();
            Assert.Equal(Enumerable.Range(1, 8), factors.Select(r => r.Number));
            // Version10 gave each characteristic a factor of 0.5 only on the probe with its own
            // number, so characteristic 2 has 0.5 on probe 2. The added probes 5 to 8 get 0,
            // giving 0, 0.5, 0, 0, 0, 0, 0, 0.
            Assert.Equal(new float[] { 0, 0.5f, 0, 0, 0, 0, 0, 0 }, factors.Select(r => r.Factor));
            Assert.Equal(5, characteristic.SampleCount);
            // Version10 stored Fangbereich as 250 in µm, and the migration converts it to
            // millimetres: 250 / 1000 = 0.25.
            Assert.All(new ProbeAccessor().getByIDCheckroutine(1).Cast<Database.ProbeRow>(), r => Assert.Equal(0.25f, r.Fangbereich));
            Assert.False(new CheckRoutineAccessor().getRingMemoryFlagByID(1));
            // Firmware mit IDs 1-10 und Dateiversion, zuletzt gewählte Firmware in den Settings
            Assert.Equal(Enumerable.Range(1, 10), new FirmwareSpecsAccessor().getAll().Cast<Database.FirmwareSpecsRow>().Select(r => r.ID));
            Assert.Equal(4, new FirmwareSpecsAccessor().getFirmwareSpecs("1.0212x")[0].CheckroutineBinFileVersion);
            Assert.Equal("1.0212x", new SettingsAccessor().getLastSelectedFirmware());
            // danach arbeitet das Programm auf ihr
            int iID = Procedures.createNewDefaultCheckroutine("Neu", "NEU", false, "Merkmal", "M");
            // A check routine created after migration gets 8 probes, the same count the migrated
            // check routine now has.
            Assert.Equal(8, new ProbeAccessor().getProbeCountForCheckroutine(iID));
        }

        [Fact]
        public void SettingsDatabaseWithoutVersionIsMigratedTo12()
        {
            // Removes every settings row with ID 4 or above, so the migration must restore the
            // version and the default values checked below.
            execute("Prüfplanung Settings.mdb", "DELETE FROM Settings WHERE ID >= 4");

            migrate(() => Procedures.migrateSettingsDatabase("/1/ -> /2/"));

            var settingsAccessor = new SettingsAccessor();
            Assert.Equal("1.2", settingsAccessor.getDBVersion());
            Assert.Equal("", settingsAccessor.getLastSelectedFirmware());
            Assert.Equal("", settingsAccessor.getLastDataImportFolder());
            Assert.Null(settingsAccessor.getLastDataSelectedDevice());
            // 1031 is the Windows locale ID for German.
            Assert.Equal(1031, settingsAccessor.getLanguage());
        }

        [Fact]
        public void UnknownVersionStopsMigrationInsteadOfLooping()
        {
            execute("Prüfplanung.mdb", "UPDATE Systemdata SET TextValue = '0.9' WHERE ID = 3");

            // Throws wraps migrate, so the timer is still disposed when the exception leaves the
            // action.
            var ex = Assert.Throws<AldetecDatabaseException>(() => migrate(() => Procedures.migrateDatabase("/1/ -> /2/")));

            Assert.Contains("0.9", ex.Message);
            // The stored version is still 0.9, so the migration stopped without writing a new
            // version.
            Assert.Equal("0.9", new SystemdataAccessor().getDBVersion());
        }
    }
}
