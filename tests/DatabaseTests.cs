/*
 * Tests the database layer on copies of the empty databases: check routines are made by
 * Procedures.createNewDefaultCheckroutine and read back, changed and deleted through the
 * accessors, along with settings, form data and system data. Several asserts count every row, such
 * as getAll().Count and getAll()[0], so they hold only on the fresh copies FreshDatabases
 * provides. FailedCreationLeavesNoPartialCheckroutine edits the planning file directly through
 * Mono.Data.Sqlite, since the stubs back the .mdb file with a SQLite database.
 */
using System;
using System.Collections.Generic;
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
    /// Datenbankschicht (Procedures und Accessoren) auf frischen Kopien der leeren Vorlagen, über
    /// |DataDirectory| in einem eigenen Temp-Ordner (FreshDatabases). Die Formulartests brauchen xvfb-run -a.
    /// </summary>
    public class DatabaseTests : FreshDatabases
    {



        /// <summary>
        /// The second name is the first eight characters at most: "Welle 1" stays as it is, while
        /// "Intervall" becomes "Interval".
        /// </summary>
        private static int newCheckroutine(string strName)
        {
            return Procedures.createNewDefaultCheckroutine(strName, strName.Substring(0, Math.Min(8, strName.Length)), false, "Merkmal", "M");
        }

        [Fact]
        public void NewDefaultCheckroutineGetsCharacteristicsProbesAndFactorsInProbeOrder()
        {
            int iID = newCheckroutine("Welle 1");

            var characteristics = new CharacteristicAccessor().getByIDCheckroutine(iID);
            // A default routine is expected to hold four characteristics numbered 1 to 4, with
            // names formed from "Merkmal" and the number.
            Assert.Equal(new[] { 1, 2, 3, 4 }, characteristics.Cast<Database.CharacteristicRow>().Select(r => r.Number));
            Assert.Equal("Merkmal3", characteristics[2].Name);
            // 10.75 is exact in binary, so comparing floats for equality is sound here.
            Assert.Equal(10.75f, characteristics[2].ValueUT);
            Assert.Equal(0, characteristics[2].IDMathfunction);   // erste Mathefunktion: keine
            Assert.Equal(8, new ProbeAccessor().getProbeCountForCheckroutine(iID));
            // Index 7 is the eighth and last probe.
            Assert.Equal(0.25f, new ProbeAccessor().getByIDCheckroutine(iID)[7].Fangbereich);

            // Faktoren eines Merkmals in Tasterreihenfolge, 1 am Taster mit der Nummer des Merkmals
            var factors = new ProbeCharacteristicFactorsJoinAccessor().getByIDCharacteristic(characteristics[2].ID);
            // The factor rows of characteristic 3 are expected in probe order 1 to 8, with 1 only
            // at probe 3 and 0 at all the others.
            Assert.Equal(Enumerable.Range(1, 8), factors.Cast<Database.ProbeCharacteristicFactorsJoinedRow>().Select(r => r.Number));
            Assert.Equal(new float[] { 0, 0, 1, 0, 0, 0, 0, 0 }, factors.Cast<Database.ProbeCharacteristicFactorsJoinedRow>().Select(r => r.Factor));
            // 4 characteristics times 8 probes give 32 factor rows.
            Assert.Equal(32, new ProbeCharacteristicFactorsJoinAccessor().getByIDCheckroutine(iID).Count);
        }

        [Fact]
        public void DeleteRemovesCheckroutineWithItsCharacteristicsProbesAndFactors()
        {
            // A second routine is made first so the test can show that delete leaves other
            // routines' rows in place; its 32 factors are checked at the end.
            int iOther = newCheckroutine("Bleibt");
            int iID = newCheckroutine("Weg");
            int iIDCharacteristic = new CharacteristicAccessor().getByIDCheckroutine(iID)[0].ID;
            int iIDProbe = new ProbeAccessor().getIDByIDCheckroutineAndNumber(iID, 1).Value;

            Assert.Equal(1, new CheckRoutineAccessor().delete(iID));

            Assert.Equal(0, new CheckRoutineAccessor().getByID(iID).Count);
            Assert.Equal(0, new CharacteristicAccessor().getByIDCheckroutine(iID).Count);
            Assert.Equal(0, new ProbeAccessor().getProbeCountForCheckroutine(iID));
            // Zero rows changed shows that the factor row of the deleted characteristic and probe
            // is gone.
            Assert.Equal(0, new CharacteristicFactorsAccessor().updateFactor(1, iIDCharacteristic, iIDProbe));
            Assert.Equal(32, new ProbeCharacteristicFactorsJoinAccessor().getByIDCheckroutine(iOther).Count);
        }

        [Fact]
        public void FailedCreationLeavesNoPartialCheckroutine()
        {
            // Emptying ProbeTypes in the copy makes the creation fail partway; the asserts below
            // expect it to leave neither a routine nor characteristics behind.
            using (var connection = new SqliteConnection("Data Source=" + Path.Combine(m_strDir, "Prüfplanung.mdb")))
            {
                connection.Open();
                new SqliteCommand("DELETE FROM ProbeTypes", connection).ExecuteNonQuery();
            }

            Assert.Throws<AldetecDatabaseException>(() => newCheckroutine("Ohne Taster"));

            Assert.Equal(0, new CheckRoutineAccessor().getAll().Count);
            Assert.Equal(0, new CharacteristicAccessor().getByIDCheckroutine(1).Count);
        }

        [Fact]
        public void RenameAndTimestampUpdates()
        {
            int iID = newCheckroutine("Alt");
            var accessor = new CheckRoutineAccessor();
            // The time has whole seconds only, so storing it as a date in whole milliseconds loses
            // nothing and the equality check holds.
            DateTime dtSaved = new DateTime(2024, 5, 17, 13, 20, 45);

            accessor.update("Neu", "NEU", true, iID);
            accessor.updateTimestamp(dtSaved, iID);

            // Index 0 is valid because the fresh database holds only this routine.
            Database.CheckRoutineRow row = accessor.getAll()[0];
            Assert.Equal(new object[] { iID, "Neu", "NEU", true }, new object[] { row.ID, row.Name, row.NameProtron, row.RingMemory });
            Assert.Equal(dtSaved, accessor.getTimestampByNameProtron("NEU"));
            Assert.Equal(0, accessor.getCheckroutineCountByName("Alt"));
            // RingMemory set to true by the update is expected to turn on the RingBuffer function.
            Assert.True(CheckroutineFunctions.FunctionEnabled(iID, CheckroutineFunctions.enuKnownFunctions.RingBuffer));
        }

        [Fact]
        public void MeasuringIntervalOnlyWithNonzeroFactorAboveTheProbeLimit()
        {
            int iID = newCheckroutine("Intervall");
            // In a new routine only probes 1 to 4 carry a nonzero factor, so nothing lies above
            // the limit of 4.
            Assert.False(CheckroutineFunctions.FunctionEnabled(iID, CheckroutineFunctions.enuKnownFunctions.MeasuringInterval, 4));

            int iIDCharacteristic = new CharacteristicAccessor().getByIDCheckroutine(iID)[0].ID;
            // A factor of 0.5 at probe 5 turns the function on for limit 4; it stays off for limit
            // 5, since probe 5 is not above 5.
            new CharacteristicFactorsAccessor().updateFactor(0.5m, iIDCharacteristic, new ProbeAccessor().getIDByIDCheckroutineAndNumber(iID, 5).Value);

            Assert.True(CheckroutineFunctions.FunctionEnabled(iID, CheckroutineFunctions.enuKnownFunctions.MeasuringInterval, 4));
            Assert.False(CheckroutineFunctions.FunctionEnabled(iID, CheckroutineFunctions.enuKnownFunctions.MeasuringInterval, 5));
        }

        [Fact]
        public void SettingsValuesRoundTrip()
        {
            Procedures.migrateSettingsDatabase("/1/ -> /2/");   // aktuelle Version: nichts zu tun
            var settings = new SettingsAccessor();
            // The defaults of a fresh settings database; no selected device is stored yet.
            Assert.Equal(1031, settings.getLanguage());
            Assert.Null(settings.getLastDataSelectedDevice());

            settings.setLanguage(1033);
            settings.setLastImportFolder("/import");
            settings.setLastExportFolder("/export");
            settings.setLastDataImportFolder("/daten");
            settings.setLastDataExportfile("/daten/export");
            settings.setLastSelectedFirmware("1.0211x");
            settings.setLastDataSelectedDevice(3);
            settings.setLastDataCheckStateExcel(1);
            settings.setLastDataCheckStateCSV(0);
            settings.setLastDataCheckStateQDas(1);

            // A new accessor, so the values below come back from the database; the DB version is
            // expected to stay "1.2" after the migration call.
            settings = new SettingsAccessor();
            Assert.Equal(new object[] { 1033, "/import", "/export", "/daten", "/daten/export", "1.0211x", 3, 1, 0, 1, "1.2" },
                         new object[] { settings.getLanguage(), settings.getLastImportFolder(), settings.getLastExportFolder(), settings.getLastDataImportFolder(),
                                        settings.getLastDataExportfile(), settings.getLastSelectedFirmware(), settings.getLastDataSelectedDevice(),
                                        settings.getLastDataCheckStateExcel(), settings.getLastDataCheckStateCSV(), settings.getLastDataCheckStateQDas(), settings.getDBVersion() });
        }

        [Theory]
        [InlineData(FormWindowState.Normal, FormWindowState.Normal)]
        [InlineData(FormWindowState.Maximized, FormWindowState.Maximized)]
        [InlineData(FormWindowState.Minimized, FormWindowState.Normal)]   // minimiert wird nicht gespeichert
        public void FormSizeSaveAndLoad(FormWindowState stateSaved, FormWindowState stateLoaded)
        {
            // Both forms carry the same Name; the second one loads what the first one saved.
            using (var frm = new Form { Name = "frmTest", StartPosition = FormStartPosition.Manual })
            {
                frm.SetDesktopBounds(40, 30, 500, 400);
                frm.WindowState = stateSaved;
                Procedures.saveFormData(frm);
            }
            using (var frm = new Form { Name = "frmTest", StartPosition = FormStartPosition.Manual })
            {
                Procedures.loadFormData(frm);
                Assert.Equal(stateLoaded, frm.WindowState);
                // For Minimized nothing is stored, so the loaded form keeps the WinForms default
                // width of 300 instead of the saved 500.
                Assert.Equal(stateSaved == FormWindowState.Minimized ? 300 : 500, frm.Width);
            }
        }

        [Fact]
        public void ExpectedFileSizesEndWithNullPastTheLastVersion()
        {
            var systemdata = new SystemdataAccessor();
            int iBaseID = (int)systemdata.getBaseIDForExpectedFileSizeByVersion().Value;
            var sizes = new List<float>();
            // Reads the sizes at base ID plus 0, 1, 2 and so on until the first null.
            for (float? size; (size = systemdata.getExpectedProtronFileSizeByFileVersionPlusBaseID(iBaseID + sizes.Count)) != null; )
                sizes.Add(size.Value);

            Assert.Equal(new float[] { 252, 253, 257, 353, 401 }, sizes);
            int iProbesBaseID = (int)systemdata.getBaseIDForProtronNeededProbes().Value;
            // Offsets 0, 1, 3 and 4 are expected to give 4, null, 8 and null.
            Assert.Equal(new float?[] { 4, null, 8, null }, new[] { 0, 1, 3, 4 }.Select(v => systemdata.getProtronNeededProbesByFileVersionPlusBaseID(iProbesBaseID + v)));
        }
    }
}
