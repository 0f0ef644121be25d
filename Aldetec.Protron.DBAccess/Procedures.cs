/*
 * Creates a new checkroutine with default characteristics, probes and characteristic-probe
 * factors, saves and restores form geometry, and migrates the program and settings databases one
 * version at a time. createNewDefaultCheckroutine reads its defaults from Systemdata, writes rows
 * through the table adapter accessors and reports each written row to subscribers of the static
 * DBActionProgressed event. Both migrate methods loop: each pass runs the step for the stored
 * version, which writes a higher version number, then re-reads the version until the target is
 * reached. Raw SQL goes through executeSQL, which opens and closes the given connection for each
 * statement and checks the affected row count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Aldetec.Protron.DBAccess;
using System.Data.OleDb;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Aldetec.Components.ErrorHandling;
using System.Resources;

namespace Aldetec.Protron.DBAccess
{
    public class Procedures
    {
        /// <summary>
        /// Of these values, only CreateNew is raised in this class; the others are passed to the
        /// handler type by other callers.
        /// </summary>
        public enum DBAction { CreateNew, ImportData, SaveCurrent, ScanImportFileDir, ExportMeasurementData, Update, Insert, Finished, ReadCheckroutineFileTimestamp };
        /// <summary>
        /// Progress callback signature: the checkroutine name, optional text parameters, the
        /// action, the total number of steps, the start step and whether this is the first call of
        /// a run.
        /// </summary>
        public delegate void DBActionProgressedHandler(String strCheckroutineName, object[] objTextParams, Procedures.DBAction action, int iMaxSteps, int iStartStep, bool bFirst);
        /// <summary>
        /// Static backing field for DBActionProgressed, so one subscription receives progress from
        /// every caller in the process until it is removed again.
        /// </summary>
        private static DBActionProgressedHandler mDBActionProgressedHandler;
        /// <summary>
        /// Explicit add/remove accessors that combine handlers into the static field; the methods
        /// below test that field for null before each call, so raising is skipped when nobody has
        /// subscribed.
        /// </summary>
        public static event DBActionProgressedHandler DBActionProgressed
        {
            add { mDBActionProgressedHandler += value; }
            remove { mDBActionProgressedHandler -= value; }
        }

        private Procedures()  //prevent instantiation
        {
        }

        /// <summary>
        /// Builds a complete checkroutine in four stages (checkroutine row, characteristics,
        /// probes, factors) and returns its new ID; a failure in stages two to four deletes the
        /// checkroutine by that ID and rethrows as AldetecDatabaseException with the original as
        /// inner exception.
        /// </summary>
        public static int createNewDefaultCheckroutine(string strCheckroutineName,
                                                       string strCheckRoutineNameProtron,
                                                       bool bRingMemory,
                                                       string strBaseNameCharacteristic,
                                                       string strBaseNameCharacteristicProtron)
        {
            SystemdataAccessor systemdataAccessor = new SystemdataAccessor();
            // Every default is read with GetValueOrDefault, so a missing Systemdata value becomes
            // 0; a characteristic count of 0, for example, creates no characteristics and no
            // factors.
            int iDefaultCharacteristicCountPerCheckroutine = (int)systemdataAccessor.getDefaultCharacteristicCountPerCheckroutine().GetValueOrDefault();
            int iDefaultProbeCount = (int)systemdataAccessor.getProbeCount().GetValueOrDefault();
            float fDefaultValueNominalValue = systemdataAccessor.getDefaultValueNominalValue().GetValueOrDefault();
            double dDefaultValueSettingMaster = systemdataAccessor.getDefaultValueSettingMaster().GetValueOrDefault();
            double dDefaultValueUpperTolerance = systemdataAccessor.getDefaultValueUpperTolerance().GetValueOrDefault();
            double dDefaultValueLowerTolerance = systemdataAccessor.getDefaultValueLowerTolerance().GetValueOrDefault();
            double dDefaultValueUpperWarnLimit = systemdataAccessor.getDefaultValueUpperWarnLimit().GetValueOrDefault();
            double dDefaultValueLowerWarnLimit = systemdataAccessor.getDefaultValueLowerWarnLimit().GetValueOrDefault();
            double dDefaultValueSequenceNumber = systemdataAccessor.getDefaultValueSequenceNumber().GetValueOrDefault();
            int iDefaultValueScansPerProbe = (int)systemdataAccessor.getDefaultValueScansPerProbe().GetValueOrDefault();
            int iDefaultValueCharacteristicDecimalPlaces = (int)systemdataAccessor.getDefaultValueCharacteristicDecimalPlaces().GetValueOrDefault();
            // Stored as a number: any nonzero value gives true and 0 gives false; the same rule
            // applies to the max-min flag below.
            bool bDefaultValueProbeInvert = (int)systemdataAccessor.getDefaultValueProbeInvert().GetValueOrDefault() == 0 ? false : true;
            float fDefaultValueProbeFangbereich = systemdataAccessor.getDefaultValueProbeFangbereich().GetValueOrDefault();
            int iDefaultValueSampleCount = (int)systemdataAccessor.getDefaultValueSampleCount().GetValueOrDefault();
            bool bDefaultValueIsMaxMinTaster = (int)systemdataAccessor.getDefaultValueProbeIsMaxMinKalibration().GetValueOrDefault() == 0 ? false : true;
            float fDefaultValueDiffMaxMinKalibration = systemdataAccessor.getDefaultValueProbeDiffMaxMinKalibration().GetValueOrDefault();


            int iStepsCreateNew = 0;
            if (mDBActionProgressedHandler != null)
            {
                // One step for the checkroutine row, one per characteristic, one per probe and one
                // per characteristic-probe pair; with 4 characteristics and 8 probes that is 1 + 4
                // + 8 + 4*8 = 45 steps.
                iStepsCreateNew = 1 + iDefaultCharacteristicCountPerCheckroutine + iDefaultProbeCount + (iDefaultCharacteristicCountPerCheckroutine * iDefaultProbeCount);
                // The first call passes start step 0 and bFirst true with no text parameters;
                // every later call passes Int32.MinValue as start step and false, one call after
                // each row written.
                mDBActionProgressedHandler(strCheckroutineName, null, DBAction.CreateNew, iStepsCreateNew, 0, true);
            }

            //Prüfplan in DB anlegen
            int iIDCheckRoutine = Int32.MinValue;
            try
            {
                CheckRoutineAccessor checkRoutineAccessor = new CheckRoutineAccessor();

                // The ID is taken before the insert and handed to addNew; a null result from
                // nextInsertID becomes 0.
                iIDCheckRoutine = checkRoutineAccessor.nextInsertID().GetValueOrDefault();
                // DateTimeNowForDB supplies the creation time with its millisecond part removed.
                checkRoutineAccessor.addNew(iIDCheckRoutine, strCheckroutineName, strCheckRoutineNameProtron, bRingMemory, DateTimeNowForDB);
                if (mDBActionProgressedHandler != null)
                {
                    mDBActionProgressedHandler(strCheckroutineName, null, DBAction.CreateNew, iStepsCreateNew, Int32.MinValue, false);
                }
            }
            catch (Exception ex)
            {
                // No delete here: the checkroutine row may not exist yet, and iIDCheckRoutine may
                // still be Int32.MinValue.
                throw new AldetecDatabaseException("Checkroutine konnte nicht angelegt werden", ex);
            }

            //Merkmale anlegen
            try
            {
                CharacteristicAccessor characteristicAccessor = new CharacteristicAccessor();

                MathFunctionsAccessor mathFunctionsAccessor = new MathFunctionsAccessor();
                // The first MathFunctions row serves as the math function of every new
                // characteristic; an empty table throws here and lands in the catch below, which
                // removes the checkroutine.
                int? iDefaultMathFunctionForCharacteristic = mathFunctionsAccessor.getAll()[0].ID;

                for (int characteristicNumber = 1; characteristicNumber <= iDefaultCharacteristicCountPerCheckroutine; ++characteristicNumber)
                {
                    // Names append the 1-based number to the base name, e.g. base "M" and number 3
                    // give "M3"; the same number is stored as the characteristic's Number and is
                    // matched against probe numbers when factors are built.
                    string strDefaultCharacteristicName = strBaseNameCharacteristic + characteristicNumber;
                    string strDefaultCharacteristicProtronName = strBaseNameCharacteristicProtron + characteristicNumber;
                    // Float and double defaults are converted to decimal, and the double sequence
                    // number is truncated to int, e.g. 3.7 becomes 3.
                    characteristicAccessor.addNew(iIDCheckRoutine, iDefaultMathFunctionForCharacteristic, strDefaultCharacteristicName,
                                                  strDefaultCharacteristicProtronName, characteristicNumber, (decimal)fDefaultValueNominalValue,
                                                  (decimal)dDefaultValueSettingMaster, (decimal)dDefaultValueUpperTolerance,
                                                  (decimal)dDefaultValueLowerTolerance, (decimal)dDefaultValueUpperWarnLimit, (decimal)dDefaultValueLowerWarnLimit,
                                                  (int)dDefaultValueSequenceNumber, iDefaultValueCharacteristicDecimalPlaces, iDefaultValueSampleCount);
                    if (mDBActionProgressedHandler != null)
                    {
                        mDBActionProgressedHandler(strCheckroutineName, null, DBAction.CreateNew, iStepsCreateNew, Int32.MinValue, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Deleting the checkroutine by ID is the only rollback step here; the wrapped
                // exception is thrown afterwards.
                CheckRoutineAccessor checkRoutineAccessor = new CheckRoutineAccessor();
                checkRoutineAccessor.delete(iIDCheckRoutine);

                throw new AldetecDatabaseException("Merkmale konnte nicht erzeugt werden", ex);
            }

            //Taster anlegen
            try
            {
                ProbeTypesAccessor probeTypesAccessor = new ProbeTypesAccessor();
                // The first ProbeTypes row is used for every new probe; an empty table throws and
                // triggers the rollback below.
                int iIDProbeType = probeTypesAccessor.getAll()[0].ID;

                ProbeAccessor probeAccessor = new ProbeAccessor();

                for (int probeNumber = 1; probeNumber <= iDefaultProbeCount; ++probeNumber)
                {
                    // Probes get an empty name, a 1-based number from 1 to the configured probe
                    // count and the shared defaults for scans, invert, Fangbereich and the max-min
                    // values.
                    probeAccessor.addNew(iIDCheckRoutine, iIDProbeType, String.Empty,
                                         probeNumber, 1/*iMaxMeasuringValuesPerScan == 1*/, iDefaultValueScansPerProbe,
                                         bDefaultValueProbeInvert, fDefaultValueProbeFangbereich,
                                         bDefaultValueIsMaxMinTaster, fDefaultValueDiffMaxMinKalibration);
                    if (mDBActionProgressedHandler != null)
                    {
                        mDBActionProgressedHandler(strCheckroutineName, null, DBAction.CreateNew, iStepsCreateNew, Int32.MinValue, false);
                    }
                }
            }
            catch (Exception ex)
            {
                CheckRoutineAccessor checkRoutineAccessor = new CheckRoutineAccessor();
                checkRoutineAccessor.delete(iIDCheckRoutine);

                throw new AldetecDatabaseException("Taster konnte nicht erzeugt werden", ex);
            }

            //Faktoren Merkmal-Taster anlegen
            try
            {
                CharacteristicFactorsAccessor factorsAccessor = new CharacteristicFactorsAccessor();
                
                //Merkmale der Prüfroutine holen
                CharacteristicAccessor characteristicAccessor = new CharacteristicAccessor();
                // Characteristics are read back from the database because their generated row IDs
                // are needed for the factor rows.
                Database.CharacteristicDataTable characteristicTable = characteristicAccessor.getByIDCheckroutine(iIDCheckRoutine);

                //Taster der Prüfroutine holen
                ProbeAccessor probeAccessor = new ProbeAccessor();
                foreach (Database.CharacteristicRow characteristicRow in characteristicTable)
                {
                    // The probe table is loaded again for each characteristic, so every
                    // characteristic gets one factor row per probe of this checkroutine.
                    Database.ProbeDataTable probeTable = probeAccessor.getByIDCheckroutine(iIDCheckRoutine);

                    foreach (Database.ProbeRow probeRow in probeTable)
                    {
                        //Faktor auf 1,0/d1, wenn das der Taster ist, an dem das Merkmal hängt, 0,0 sonst
                        decimal factor = (decimal)(characteristicRow.Number == probeRow.Number ? 1 : 0);

                        // Example with 4 characteristics and 8 probes: characteristic 2 gets 1 for
                        // probe 2 and 0 for probes 1 and 3 to 8, and probes 5 to 8 get 0 from
                        // every characteristic.
                        factorsAccessor.addNew(characteristicRow.ID, probeRow.ID, factor);
                        if (mDBActionProgressedHandler != null)
                        {
                            mDBActionProgressedHandler(strCheckroutineName, null, DBAction.CreateNew, iStepsCreateNew, Int32.MinValue, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CheckRoutineAccessor checkRoutineAccessor = new CheckRoutineAccessor();
                checkRoutineAccessor.delete(iIDCheckRoutine);

                throw new AldetecDatabaseException("Faktoren für Taster konnten nicht erzeugt werden", ex);
            }

            // Reached only when all four stages succeeded.
            return iIDCheckRoutine;
        }

        /// <summary>
        /// The form's Name is the key in the Formsize table, so two forms with the same Name share
        /// one stored geometry.
        /// </summary>
        protected static string getDBNameFromForm(Form frm)
        {
            return frm.Name;
        }

        //Während der KM-Datenbankupdates fehlt die Tabelle Formsize
        //Sie wird deshalb mit diesen zwei Funktionen ignoriert
        //Würde nicht mehr schaden, aus Gründen der Einheitlichkeit dennoch drin gelassen
        public static void saveFormData(Form frm)
        {
            // A null form is ignored without error.
            if (frm != null)
            {
                string strDBName = getDBNameFromForm(frm);
                try
                {
                    // A minimized form is not saved, so the geometry last stored for a normal or
                    // maximized window is kept.
                    if (frm.WindowState != FormWindowState.Minimized)
                    {
                        FormsizeAccessor formsizeAccessor = new FormsizeAccessor();

                        // Deleting before inserting keeps at most one row per form name, which
                        // loadFormData relies on when it checks for exactly one row.
                        formsizeAccessor.deleteByFormname(strDBName);
                        // The state is stored as the integer value of FormWindowState; a maximized
                        // form stores its normal bounds, which loadFormData sets before the state.
                        System.Drawing.Rectangle rcBounds = frm.WindowState == FormWindowState.Normal ? frm.Bounds : frm.RestoreBounds;
                        formsizeAccessor.insertNew(strDBName, rcBounds.X, rcBounds.Y, rcBounds.Width, rcBounds.Height, (int)frm.WindowState);
                    }
                }
                catch (Exception)
                {
                    //Während der KM-Datenbankupdates fehlt die Tabelle Formsize
                    //Sie wird deshalb ignoriert
                    //Würde nicht mehr schaden, aus Gründen der Einheitlichkeit dennoch drin gelassen
                }

            }
        }

        //Während der KM-Datenbankupdates fehlt die Tabelle Formsize
        //Sie wird deshalb ignoriert
        //Würde nicht mehr schaden, aus Gründen der Einheitlichkeit dennoch drin gelassen
        public static void loadFormData(Form frm)
        {
            // A null form is ignored; any exception below, such as a missing Formsize table, is
            // swallowed and the form keeps its designer geometry.
            if (frm != null)
            {
                string strDBName = getDBNameFromForm(frm);

                try
                {
                    FormsizeAccessor formsizeAccessor = new FormsizeAccessor();
                    Settings.FormsizeDataTable formsizeTable = formsizeAccessor.getByFormname(strDBName);

                    // Zero rows (never saved) or several rows leave the form unchanged.
                    if (formsizeTable.Rows.Count == 1)
                    {
                        // The as cast gives null if the row is not a typed FormsizeRow, and then
                        // nothing is applied.
                        Settings.FormsizeRow formsizeRow = formsizeTable.Rows[0] as Settings.FormsizeRow;
                        if (formsizeRow != null)
                        {
                            // The stored integer is turned back into FormWindowState; a stored
                            // Minimized value is skipped so the form does not open minimized.
                            FormWindowState state = (FormWindowState)formsizeRow.State;
                            if (state != FormWindowState.Minimized)
                            {
                                // Bounds are set first while the form is still in its current
                                // state, then the state is applied, so a maximized form later
                                // restores to the stored bounds.
                                frm.SetDesktopBounds(formsizeRow.X, formsizeRow.Y, formsizeRow.Width, formsizeRow.Height);
                                frm.WindowState = state;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    //Während der KM-Datenbankupdates fehlt die Tabelle Formsize
                    //Sie wird deshalb ignoriert
                    //Würde nicht mehr schaden, aus Gründen der Einheitlichkeit dennoch drin gelassen
                }
            }
        }

        /// <summary>
        /// Returns the DataSource of the connection that a fresh SystemdataAccessor carries, as
        /// given in its connection string.
        /// </summary>
        public static string CurrentDBFilename
        {
            get
            {
                SystemdataAccessor systemdataAccessor = new SystemdataAccessor();
                return systemdataAccessor.Connection.DataSource;
            }
        }

        public static DateTime DateTimeNowForDB
        {
            get
            {
                DateTime dtNow = System.DateTime.Now;
                // Subtracting the current millisecond part turns, e.g., 12:30:15.734 into
                // 12:30:15.000.
                dtNow = dtNow.AddMilliseconds(-dtNow.Millisecond);
                return dtNow;
            }
        }

        /// <summary>
        /// Brings the settings database to version 1.2 step by step and shows the caller's message
        /// once before any change if an update is needed.
        /// </summary>
        public static void migrateSettingsDatabase(string strInfoMessageOnUpdate)
        {
            //Aktuelle Datenbankversion
            string strNewDBVersion = "1.2";

            SettingsAccessor settingsAccessor = new SettingsAccessor();
            // A null version means the settings database predates the version row and is handled
            // as "(unknown)".
            String dbVersion = settingsAccessor.getDBVersion();
            if (dbVersion == null)
                dbVersion = "(unknown)";

            //Dialogtext
            if (dbVersion != strNewDBVersion)
            {
                // The message may contain /1/ for the found version and /2/ for the target
                // version, e.g. "(unknown)" and "1.2".
                strInfoMessageOnUpdate = strInfoMessageOnUpdate.Replace("/1/", dbVersion);
                strInfoMessageOnUpdate = strInfoMessageOnUpdate.Replace("/2/", strNewDBVersion);
                MessageBox.Show(strInfoMessageOnUpdate);
            }

            // Each pass runs the statements for the current version; the following re-read must
            // then return a different value, otherwise the method throws instead of looping
            // forever.
            while (dbVersion != strNewDBVersion)
            {
                switch (dbVersion)
                {
                    //<1.1
                    case "(unknown)":
                        //dbVersion 1.0 hatte noch keine Settings-Tabelle
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, TextValue, Comment) Values (666, '1.1', '(1.0->1.1) Datenbankversion')", 1);
                        // Every insert expects exactly one affected row; executeSQL throws
                        // otherwise, which aborts the migration.
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, TextValue, Comment) Values (4, '', '(1.0->1.1) letztes Messdaten Importverzeichnis')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, Comment) Values (5, '(1.0->1.1) letzte gewählte GeräteID bei Import')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, Comment) Values (6, '(1.0->1.1) Checkbox im Daten-Export für Excel')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, Comment) Values (7, '(1.0->1.1) Checkbox im Daten-Export für CSV')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, Comment) Values (8, '(1.0->1.1) Checkbox im Daten-Export für QDas')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, Comment) Values (9, '(1.0->1.1) Daten-Export Exportdatei(en)')", 1);
                        break;

                    //1.1
                    case "1.1":
                        // Adds the settings row with ID 10, then writes '1.2' into row 666, so the
                        // re-read below can leave 1.1.
                        Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, TextValue, Comment) Values (10, '', '(1.2) zuletzt gewählte export-Firmwareversion')", 1);
                        Procedures.executeSQL(settingsAccessor.Connection, "Update Settings set TextValue='1.2' where id=666", 1);
                        break;
                }

                //Die Schleife führt die Änderungen der Settings bis zur aktuellen DB in einem Rutsch durch

                String oldDBVersion = dbVersion;
                // The version is re-read from the database rather than assumed, so progress
                // depends only on what the statements wrote.
                dbVersion = settingsAccessor.getDBVersion();
                // A version without a case, e.g. "2.0", runs no statements, re-reads the same
                // value and ends up here.
                if (dbVersion == oldDBVersion)
                    throw new AldetecDatabaseException("Fehler beim Update der Settingsdatenbank. Update von Version " + dbVersion + " auf die nächst höherer Version hat Versionsnummer nicht hochgesetzt => Endlosschleife");
            }


            // After the loop the version equals the target, so this check for row 10 runs for
            // every database that passed the loop.
            if (dbVersion != "(unknown)")
            {
                // A null result means row 10 is missing; it is inserted with an empty text so
                // later reads of the last selected firmware find a row.
                String strLastFirmware = settingsAccessor.getLastSelectedFirmware();
                if (strLastFirmware == null)
                {
                    //f.3.2 später eingeführt, s. Manager.OptionForm constructor
                    Procedures.executeSQL(settingsAccessor.Connection, "Insert into Settings (ID, TextValue, Comment) Values (10, '', '(1.2) zuletzt gewählte export-Firmwareversion')", 1);
                    strLastFirmware = settingsAccessor.getLastSelectedFirmware();
                }
            }
        }

        /// <summary>
        /// Program database step from 1.4 to 1.5: adds a math function and the firmware 1.0212x,
        /// rebuilds the 1.0208x and 1.0209x rows, and gives FirmwareSpecs a unique ID column.
        /// </summary>
        private static void MigrateProgramDB14To15(OleDbConnection progDBConnection,
                                                   OleDbConnection settingsDBConnection)
        {
            Procedures.executeSQL(progDBConnection, "Insert into MathFunctions (ID, IDExportable, Name, IDTextLocalizeEntry) Values (12, 12, '*Avg(M1..3)', 16711707)", 1);

            string strNewFirmwareVersion = "1.0212x";
            // The new firmware maps to checkroutine bin file version 4, and the settings row 10
            // below is set to it so it becomes the selected export firmware.
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('" + strNewFirmwareVersion + "', 4)", 1);
            // Runs against the settings connection and expects one row, so the settings database
            // must already contain row 10.
            Procedures.executeSQL(settingsDBConnection, "Update Settings Set TextValue='" + strNewFirmwareVersion + "' Where ID=10", 1);

            // Int32.MinValue skips the row-count check, so these deletes succeed whether zero, one
            // or several matching rows exist.
            Procedures.executeSQL(progDBConnection, "Delete From FirmwareSpecs where Firmware like '1.0208%'", Int32.MinValue);
            Procedures.executeSQL(progDBConnection, "Delete From FirmwareSpecs where Firmware like '1.0209%'", Int32.MinValue);

            // After the deletes, exactly one row each for 1.0208x and 1.0209x exists, both with
            // bin file version 3, which the ID updates below rely on.
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0208x', 3)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0209x', 3)", 1);

            // Schema statements pass 0 as the expected row count.
            Procedures.executeSQL(progDBConnection, "ALTER TABLE FirmwareSpecs ADD COLUMN ID INTEGER NOT NULL", 0);
            // IDs 1 to 10 are assigned in firmware order; each update expects exactly one row, so
            // all ten firmware rows, including 1.0211x from the 1.4 step, must exist.
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=1 where Firmware='1.0202'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=2 where Firmware='1.0203'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=3 where Firmware='1.0204'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=4 where Firmware='1.0205'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=5 where Firmware='1.0206'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=6 where Firmware='1.0207'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=7 where Firmware='1.0208x'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=8 where Firmware='1.0209x'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=9 where Firmware='1.0211x'", 1);
            Procedures.executeSQL(progDBConnection, "Update FirmwareSpecs set ID=10 where Firmware='1.0212x'", 1);

            // The unique constraint is added only after every row has received its own ID from 1
            // to 10.
            Procedures.executeSQL(progDBConnection, "ALTER TABLE FirmwareSpecs ADD CONSTRAINT [IDUnique] UNIQUE ([ID])", 0);


            


            //Version hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set TextValue='1.5' where id=3", 1);
        }

        /// <summary>
        /// Program database step from 1.3 (or 1.3a) to 1.4: adds the max-min probe columns,
        /// converts Fangbereich, adds Systemdata defaults and limits, and registers firmware
        /// 1.0211x.
        /// </summary>
        private static void MigrateProgramDB13To14(OleDbConnection progDBConnection,
                                                   OleDbConnection settingsDBConnection)
        {
            // New NOT NULL columns get defaults, so existing probe rows receive FALSE and 0.
            Procedures.executeSQL(progDBConnection, "ALTER TABLE Probe ADD COLUMN IsMaxMinTaster BIT NOT NULL DEFAULT FALSE", 0);
            Procedures.executeSQL(progDBConnection, "ALTER TABLE Probe ADD COLUMN DiffMaxMinKalibration SINGLE NOT NULL DEFAULT 0", 0);
            // Converting Fangbereich to SINGLE comes before the division below, so a value of 250
            // becomes 0.25.
            Procedures.executeSQL(progDBConnection, "ALTER TABLE Probe ALTER COLUMN Fangbereich SINGLE NOT NULL DEFAULT 0", Int32.MinValue);

            //Defaultwerte
            Procedures.executeSQL(progDBConnection, "update Probe set DiffMaxMinKalibration = 0", Int32.MinValue);

            //Fangbereiche in mm
            Procedures.executeSQL(progDBConnection, "update Probe set Fangbereich=Fangbereich/1000", Int32.MinValue);

            // Systemdata rows 28 and 29 hold the defaults that createNewDefaultCheckroutine reads
            // for new probes; each insert must affect one row.
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (28, 0, '(1.4) Default Probe.IsMaxMinTaster (0, False)')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (29, 0, '(1.4) Default Probe.DiffMaxMinKalibration')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (1004, 401, '(1.4) V4, Taster mit Max-Min-Kalibrierungswert')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (46, 0, '(1.4) Probe.DiffMaxMin muß größer sein als das hier')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (47, 0, '(1.4) Plausi Taster Min erlaubte Scans')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (48, 200, '(1.4) Plausi Taster Max erlaubte Scans')", 1);

            //Aus 0,25mm wird 0.000250mm vom Protron mit 1.36a zurückgemeldet
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=0.25 where id=9", 1);

            //Ziel 1 als persistente Box für div. .NET kompatible dialoge (openfiledialog, migrationserfolgreich hinweis)
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=0 where id=42", 1);
            // Rows 42 and 43 must both exist, since each update expects exactly one affected row.
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=1 where id=43", 1);


            // Firmware 1.0211x maps to bin file version 4 and is written as the selected firmware
            // into settings row 10, which must already exist there.
            string strNewFirmwareVersion = "1.0211x";
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('" + strNewFirmwareVersion + "', 4)", 1);
            Procedures.executeSQL(settingsDBConnection, "Update Settings Set TextValue='" + strNewFirmwareVersion + "' Where ID=10", 1);


            //Version hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set TextValue='1.4' where id=3", 1);
        }

        /// <summary>
        /// Program database step from 1.0 to 1.1: creates the Device table, adds file, export and
        /// default settings to Systemdata, and adds per-checkroutine ring memory and
        /// per-characteristic sample count.
        /// </summary>
        private static void MigrateProgramDB10To11(OleDbConnection progDBConnection)
        {
            //Devices anlegen
            Procedures.executeSQL(progDBConnection, "CREATE TABLE Device (ID INTEGER PRIMARY KEY NOT NULL, [Name] TEXT (50) NOT NULL, CONSTRAINT [NameUnique] UNIQUE ([Name]))", 0);

            //Bin-Dateipfad
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (34, 'DATA', '(1.0->1.1) Basis-Dateiname für Messdaten-Dateien')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (35, 'BIN', '(1.0->1.1) Dateiendung für Messdaten-Dateien')", 1);

            //protronLastScanStatusAnzTaster
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (1002, 257, '(1.0->1.1) V2 ')", 1);
            // Expects row 26 to exist exactly once; the 1.2 step deletes ID 26 again without a
            // row-count check.
            Procedures.executeSQL(progDBConnection, "Delete From Systemdata where ID=26", 1);

            //vormals Protron-Fix und andere hart kodierte Werte

            //Stichprobenumfang->"DefaultStichprobenumfang"
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (19, 5, '(1.0->1.1) Default Stichprobenumfang')", 1);
            //Ringspeicher->"DefaultCheckBoxRingspeicher"
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (27, 0, '(1.0->1.1) Default Ringspeicher (false)')", 1);
            //Min erlaubter Sticksrobenumfang
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (44, 1, '(1.0->1.1) Min erlaubter Stichprobenumfang')", 1);
            //Max erlaubter Sticksrobenumfang
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (45, 255, '(1.0->1.1) Max erlaubter Stichprobenumfang (wg. Byte)')", 1);

            //Ringspeicher pro Prüfplan
            Procedures.executeSQL(progDBConnection, "ALTER TABLE Checkroutine ADD COLUMN RingMemory BIT NOT NULL", 0);

            //Stichprobenumfang pro Merkmal
            Procedures.executeSQL(progDBConnection, "ALTER TABLE Characteristic ADD COLUMN SampleCount INTEGER NOT NULL", 0);
            // Existing characteristics get sample count 5, matching the default inserted as
            // Systemdata row 19; the row-count check is skipped because the table may be empty.
            Procedures.executeSQL(progDBConnection, "update Characteristic set SampleCount=5", Int32.MinValue);

            //Exportdateien
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (60, '.', '(1.0->1.1) Trenner Dateiname von Endung')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (61, 'xls', '(1.0->1.1) Dateiendung für Excel-Dateien')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (62, 'csv', '(1.0->1.1) Dateiendung für csv-Dateien')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (63, 'dfq', '(1.0->1.1) Dateiendung für dfq-Dateien')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (64, 'dfd', '(1.0->1.1) Dateiendung für dfd-Dateien')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (65, 'dfx', '(1.0->1.1) Dateiendung für dfx-Dateien')", 1);

            Procedures.executeSQL(progDBConnection, "Insert into MathFunctions (ID, IDExportable, Name, IDTextLocalizeEntry) Values (9, 9, '*Range', 16711704)", 1);

            //Nachkommastellen beim Runden in Exportdateien
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (75, 4, '(1.0->1.1) Nachkommastellen beim Runden von Export-Daten oder -1')", 1);

            //Marker für ungültige Messwerte
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (90, 2255, '(1.0->1.1) Marker für Jahreszahl, die ungültige Messwerte kennzeichnet')", 1);

            //Version hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set TextValue='1.1' where id=3", 1);
        }

        /// <summary>
        /// Program database step from 1.1 to 1.2: adds two math functions and overwrites Systemdata
        /// rows 10 to 15, each of which must exist once.
        /// </summary>
        private static void MigrateProgramDB11To12(System.Data.OleDb.OleDbConnection progDBConnection)
        {
            //MathFunctions

            Procedures.executeSQL(progDBConnection, "Insert into MathFunctions (ID, IDExportable, Name, IDTextLocalizeEntry) Values (10, 10, '*Avg', 16711705)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into MathFunctions (ID, IDExportable, Name, IDTextLocalizeEntry) Values (11, 11, '*Abs', 16711706)", 1);

            //Werte hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=10 where id=10", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=10 where id=11", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=10.75 where id=12", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=9.25 where id=13", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=10.5 where id=14", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=9.5 where id=15", 1);

            //Version hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set TextValue='1.2' where id=3", 1);
        }

        /// <summary>
        /// Program database step from 1.2 to 1.3: adds the probe-count and device.ini settings,
        /// creates FirmwareSpecs, and extends every checkroutine from four to eight probes with
        /// factor rows for the new probes.
        /// </summary>
        private static void MigrateProgramDB12To13(System.Data.OleDb.OleDbConnection progDBConnection)
        {
            //Plausiprüfung für V1041-Dateien erweitern
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (100, 2000, '(1.3) Basis-ID (start), ab der die erwartete Tasteranzahl in einer bestimmten Dateiversion steht')", 1 );
            // Per the stored comments, row 100 holds the base 2000, from which the expected probe
            // count per bin file version is read, e.g. 2000 + 3 = 2003 for version 3.
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (2000, 4, '(1.3) Anzahl Taster in Bin-File V0-2')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (2003, 8, '(1.3) Anzahl Taster in Bin-File V3')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, NumericValue, Comment) Values (1003, 353, '(1.3) V3 (8 Taster)')", 1);
            // Row 25 must exist once; the delete of row 26 that follows accepts any count, because
            // databases migrated from 1.0 already lost that row in the 1.1 step.
            Procedures.executeSQL(progDBConnection, "Delete from Systemdata where id=25", 1);

            //Unterstützung 8 Taster
            Procedures.executeSQL(progDBConnection, "Delete from Systemdata where id=26", Int32.MinValue);
            // Row 5 becomes 8, the number of probes offered for a new checkroutine, and gets a new
            // comment.
            Procedures.executeSQL(progDBConnection, "Update Systemdata set NumericValue=8 where id=5", 1);
            Procedures.executeSQL(progDBConnection, "Update Systemdata set Comment='Anzahl max. möglicher Taster bei neuem Prüfplan' where id=5", 1);

            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (110, 'device.ini', '(1.3) Dateiname der device.ini (wird vom Protron erzeugt)')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (111, 'device', '(1.3) Sektion in device.ini, die die Firmware enthält')", 1);
            Procedures.executeSQL(progDBConnection, "Insert into Systemdata (ID, TextValue, Comment) Values (112, 'FirmwareVersion', '(1.3) Key in Sektion in device.ini, der die Firmware liefert')", 1);

            // Firmware is the primary key here; the 1.5 step later adds a separate unique ID
            // column.
            Procedures.executeSQL(progDBConnection, "CREATE TABLE FirmwareSpecs (Firmware TEXT (50) PRIMARY KEY NOT NULL, CheckroutineBinFileVersion TINYINT NOT NULL )", 0);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0202', 1)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0203', 2)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0204', 2)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0205', 2)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0206', 2)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0207', 2)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0208x', 3)", 1);
            Procedures.executeSQL(progDBConnection, "Insert into FirmwareSpecs (Firmware, CheckroutineBinFileVersion) Values ('1.0209x', 3)", 1);


            //Update Datensätze

            int iIDProbeType;
            // Probe defaults, read once and reused for every checkroutine below.
            bool IsInvert;
            int ScanPerProbe, Fangbereich;
            try
            {
                // ProbeTypes and Systemdata are read as they are now; only the Probe table still
                // lacks the columns added in 1.4 (see OldVersions.Prior14 below).
                Aldetec.Protron.DBAccess.DatabaseTableAdapters.ProbeTypesAccessor probeTypesAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.ProbeTypesAccessor();
                // ProbeTypes and Systemdata are read with the current accessors; a failure is
                // rethrown with a message about the probe defaults.
                iIDProbeType = probeTypesAccessor.getAll()[0].ID;

                Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor systemdataAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor();
                ScanPerProbe = (int)systemdataAccessor.getDefaultValueScansPerProbe().GetValueOrDefault();
                IsInvert = ((int)systemdataAccessor.getDefaultValueProbeInvert().GetValueOrDefault() == 0 ? false : true);
                // The float default is truncated to int here, e.g. 0.25 becomes 0, before being
                // passed to the older probe accessor.
                Fangbereich = (int)systemdataAccessor.getDefaultValueProbeFangbereich().GetValueOrDefault();
            }
            catch (System.Exception ex)
            {
                throw new Aldetec.Components.ErrorHandling.AldetecDatabaseException("Fehler beim Update der Datenbank auf V1.3. Fehler beim Lesen der Taster-Default-Werte", ex);
            }

            //Erzeugung von Tastern 5-8, Taster 1-4 bleiben unangetastet
            try
            {
                Aldetec.Protron.DBAccess.DatabaseTableAdapters.CheckRoutineAccessor checkRoutineAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.CheckRoutineAccessor();
                // The Prior14 accessors match the Probe table without the 1.4 columns, so they can
                // insert probes at this point in the migration.
                Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.ProbeAccessor probeAccessor = new Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.ProbeAccessor();

                foreach (Aldetec.Protron.DBAccess.Database.CheckRoutineRow checkRoutineRow in checkRoutineAccessor.getAll())
                {
                    int checkRoutineID = checkRoutineRow.ID;

                    // Probe numbers start after probeIdx, so each checkroutine gets probes 5, 6, 7
                    // and 8 in addition to its existing ones.
                    int probeIdx = 4, probeCount = 4;
                    for (int iLoop = 0; iLoop < probeCount; ++iLoop)
                    {
                        // Each new probe gets an empty name, 1 measuring value per scan and the
                        // defaults read above.
                        probeAccessor.addNew(checkRoutineID, iIDProbeType, String.Empty, probeIdx + iLoop + 1, 1, ScanPerProbe, IsInvert, Fangbereich);
                    }


                    //Erzeugung der Merkmal/Taster-Faktoren für die neuen Taster
                    try
                    {
                        Aldetec.Protron.DBAccess.DatabaseTableAdapters.CharacteristicFactorsAccessor factorsAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.CharacteristicFactorsAccessor();
                        Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.CharacteristicAccessor characteristicAccessor = new Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.CharacteristicAccessor();
                        // Characteristics of this checkroutine, read through the older schema.
                        Aldetec.Protron.DBAccess.OldVersions.Prior14.Database.CharacteristicDataTable characteristicTable = characteristicAccessor.getByIDCheckroutine(checkRoutineID);
                        Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor factorJoinAccessor = new Aldetec.Protron.DBAccess.OldVersions.Prior14.DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor();
                        foreach (Aldetec.Protron.DBAccess.OldVersions.Prior14.Database.CharacteristicRow characteristicRow in characteristicTable)
                        {
                            // The probe list is reloaded per characteristic and now includes
                            // probes 5 to 8.
                            Aldetec.Protron.DBAccess.OldVersions.Prior14.Database.ProbeDataTable probeTable = probeAccessor.getByIDCheckroutine(checkRoutineID);
                            foreach (Aldetec.Protron.DBAccess.OldVersions.Prior14.Database.ProbeRow probeRow in probeTable)
                            {
                                // Counts existing factor rows for this characteristic-probe pair,
                                // with null read as 0.
                                int iCount = factorJoinAccessor.getFactorCountByIDCharacteristicAndIDProbe(characteristicRow.ID, probeRow.ID).GetValueOrDefault();
                                // Only missing pairs get a row, so existing factors for probes 1
                                // to 4 stay as they are and the new probes get 0.
                                if (iCount == 0)
                                {
                                    //Faktor auf 0,0 setzen
                                    decimal factor = 0;

                                    factorsAccessor.addNew(characteristicRow.ID, probeRow.ID, factor);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // This exception is caught by the outer handler and wrapped once more, so
                        // the caller sees it as the inner exception of the outer message.
                        throw new Aldetec.Components.ErrorHandling.AldetecDatabaseException("Fehler beim Update der Datenbank auf V1.3. Fehler beim Erzeugen der Tasterfaktoren für die Taster 4-8", ex);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Also wraps the factor failure above; the database version stays 1.2 because the
                // version update below is not reached.
                throw new Aldetec.Components.ErrorHandling.AldetecDatabaseException("Fehler beim Update der Datenbank auf V1.3. Fehler beim Erzeugen der Taster 4-8", ex);
            }


            //Version hochsetzen
            Procedures.executeSQL(progDBConnection, "Update Systemdata set TextValue='1.3' where id=3", 1);
        }

        /// <summary>
        /// Brings the program database to version 1.5 one step at a time, using the Systemdata
        /// connection for program statements and the Settings connection where a step also updates
        /// settings.
        /// </summary>
        public static void migrateDatabase(string strInfoMessageOnUpdate)
        {
            //Aktuelle Datenbankversion
            string strNewDBVersion = "1.5";

            Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor systemdataAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor();
            // A null version is passed to Replace, which removes the /1/ placeholder, matches no
            // case below and makes the loop throw on its first pass.
            String dbVersion = systemdataAccessor.getDBVersion();

            //Dialogtext
            if (dbVersion != strNewDBVersion)
            {
                strInfoMessageOnUpdate = strInfoMessageOnUpdate.Replace("/1/", dbVersion);
                strInfoMessageOnUpdate = strInfoMessageOnUpdate.Replace("/2/", strNewDBVersion);
                MessageBox.Show(strInfoMessageOnUpdate);
            }


            SettingsAccessor settingsAccessor = new SettingsAccessor();

            // Each pass runs the step for the current version; every step ends by writing the next
            // version into Systemdata row 3, which the re-read below picks up.
            while (dbVersion != strNewDBVersion)
            {
                switch (dbVersion)
                {
                    case "1.0":
                        // A database at 1.0 passes through all five steps in order within this
                        // loop: 1.0, 1.1, 1.2, 1.3, 1.4.
                        MigrateProgramDB10To11(systemdataAccessor.Connection);
                        break;
                    case "1.1":
                        MigrateProgramDB11To12(systemdataAccessor.Connection);
                        break;
                    case "1.2":
                        MigrateProgramDB12To13(systemdataAccessor.Connection);
                        break;
                    case "1.3":
                        MigrateProgramDB13To14(systemdataAccessor.Connection, settingsAccessor.Connection);
                        break;
                    // Version "1.3a" runs the same 1.3 to 1.4 step.
                    case "1.3a":
                        MigrateProgramDB13To14(systemdataAccessor.Connection, settingsAccessor.Connection);
                        break;
                    case "1.4":
                        MigrateProgramDB14To15(systemdataAccessor.Connection, settingsAccessor.Connection);
                        break;
                }

                //Die Schleife führt die Änderungen bis zur aktuellen DB in einem Rutsch durch

                String oldDBVersion = dbVersion;
                dbVersion = systemdataAccessor.getDBVersion();
                // A version without a case, or a step that did not raise the version, ends here
                // instead of looping forever.
                if (dbVersion == oldDBVersion)
                    throw new AldetecDatabaseException("Fehler beim Update der Prüfplandatenbank. Update von Version " + dbVersion + " auf die nächst höherer Version hat Versionsnummer nicht hochgesetzt => Endlosschleife");
            }
        }

        /// <summary>
        /// Runs one SQL statement on its own open/close cycle of the connection;
        /// iExpectedRowsAffected is the exact count required, 0 for schema statements, or
        /// Int32.MinValue to skip the check.
        /// </summary>
        private static void executeSQL(System.Data.OleDb.OleDbConnection connection, String strSQL, int iExpectedRowsAffected)
        {
            try
            {
                // The connection must be closed when this is called, because Open throws if it is
                // already open; it is closed again on success and on failure.
                connection.Open();
                System.Data.OleDb.OleDbCommand dbCommand = connection.CreateCommand();
                dbCommand.CommandText = strSQL;
                // For inserts, updates and deletes this is the number of affected rows.
                int iChanged = dbCommand.ExecuteNonQuery();
                // Example: "Delete From Systemdata where ID=26" with 1 expected fails if the row
                // is already gone, while the same statement with Int32.MinValue passes.
                if (iExpectedRowsAffected != Int32.MinValue && iChanged != iExpectedRowsAffected)
                {
                    // Thrown inside the try, so the catch below closes the connection and wraps
                    // this message as the inner exception.
                    throw new Aldetec.Components.ErrorHandling.AldetecDatabaseException("'" + strSQL + "' konnte nicht ausgeführt werden. Erwartete Anzahl geänderter Zeilen: " + iExpectedRowsAffected + ", tatsächlich geändert: " + iChanged);
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                // closed here too, so the next statement can open the connection again
                connection.Close();
                // Every failure, including the row-count mismatch above, reaches the caller as
                // AldetecDatabaseException naming the statement and the connection's database.
                throw new Aldetec.Components.ErrorHandling.AldetecDatabaseException("Fehler beim Update der Datenbank. Versuchtes Statement: " + strSQL + ", Datenbank: " + connection.Database, ex);
            }
        }
    }
}
