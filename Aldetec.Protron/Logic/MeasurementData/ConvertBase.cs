/*
 * Abstract base for exporters that write measurement data and check-routine data to a file.
 * Subclasses supply the file extension and doConvert; the base builds the full file name with a
 * separator loaded once from the database, and turns metadata plus the check routine into a table
 * of strings. Metadata labels are static and shared by every converter, while metadata values live
 * in a per-instance map keyed by type and characteristic number, which one converter can hand to
 * another. Progress goes to a static ExportStep event; progressInit must come before progressStep
 * because it sets the ratio used to thin out step events.
 */
using System;
using System.Collections.Generic;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Checkroutine;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.Logic.MeasurementData
{
    /// <summary>
    /// Basisklasse für Möglichkeit der Konvertierung von Qualitätsdaten.
    /// </summary>
    public abstract class ConvertBase
    {
        #region ConstAndEnums
        /// <summary>
        /// Maximalwert der Steps die an die Progressbar übergeben werden (Performance)
        /// </summary>
        private const int MAX_PROGRESS_STEPS = 100;
        #endregion

        #region Static
        /// <summary>
        /// Shared by every converter instance and filled only through setMetaDataLabel; a type
        /// without an entry reads as an empty label.
        /// </summary>
        private static IDictionary<MetadataType, string> MAP_METADATA_LABELS = new Dictionary<MetadataType, string>();
        /// <summary>
        /// Loaded by the first constructor call and reused by all later instances.
        /// </summary>
        private static string FILENAME_EXTENSION_SEPARATOR;
        #endregion

        private bool m_bCancelOperation;
        /// <summary>
        /// Outer key is the metadata type, inner key the characteristic number; Devicename is
        /// looked up under number 1.
        /// </summary>
        private IDictionary<MetadataType, IDictionary<int, object>> m_mapMetadata = new Dictionary<MetadataType, IDictionary<int, object>>();

        #region Constructor
        public ConvertBase()
        {
            // Only the first construction queries the database.
            if (FILENAME_EXTENSION_SEPARATOR == null)
            {
                SystemdataAccessor accessor = new SystemdataAccessor();
                FILENAME_EXTENSION_SEPARATOR = accessor.getFileExtensionSeparator();
            }
        }
        #endregion

        #region ProtectedProperties
        /// <summary>
        /// Joined to the base name and separator in getExportFilenameFull.
        /// </summary>
        protected abstract string ExportFileExtension
        {
            get;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Konvertiert die Protron-Quaitätsdaten in ein anderes Format.
        /// </summary>
        /// <param name="measuringData">Protrondaten</param>
        /// <param name="checkRoutineData">Prüfplandaten</param>
        /// <param name="strTargetFilenameBase">Zieldatei ohne Erweiterung</param>
        public abstract void doConvert(MeasuringProcess measuringData, Checkroutine.Checkroutine checkRoutineData, string strTargetFilenameBase);
        #endregion

        #region Event Handling
        private static ExportStepHandler m_dExportStepHandler;
        /// <summary>
        /// Static event, so one subscriber receives progress from every converter; the accessors
        /// are synchronized, which for static members locks on the type.
        /// </summary>
        public static event ExportStepHandler ExportStep
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_dExportStepHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_dExportStepHandler -= value; }
        }

        /// <summary>
        /// For Init the numbers are 0 and the capped step count; for Step they are the raw
        /// measurement number and total count.
        /// </summary>
        public delegate void ExportStepHandler(ConvertStepKind stepKind, string strFilename, int iCurrentDataNumber, int iMaxDataNumber);
        public enum ConvertStepKind
        {
            Step,
            Init,
            Cleanup
        }

        /// <summary>
        /// Definition der Art der BasisExportfile - Metadaten
        /// </summary>
        public enum MetadataType
        {
            Devicename,
            Partname,
            CharacteristicNameProtron,
            Nennmass,
            Einstellmeistermaß,
            OT,
            UT,
            OWG,
            UWG,
            Sequenz,
            Nachkommastellen,
            Stichprobenumfang
        }
        #endregion

        #region Operations
        /// <summary>
        /// Gibt den vollen Dateinamen zurück.
        /// </summary>
        /// <param name="strExportFilenameBase"></param>
        public string getExportFilenameFull(string strExportFilenameBase)
        {
            // Plain concatenation with no checks: base name, then the stored separator, then the
            // subclass's extension.
            return strExportFilenameBase + FILENAME_EXTENSION_SEPARATOR + ExportFileExtension;
        }
        #endregion

        #region Operations

        /// <summary>
        /// Number of real steps per reported step; set by progressInit.
        /// </summary>
        private double m_dblEventEvery = 1.0;
        /// <summary>
        /// Starts at -1 so the first step of a run always raises an event.
        /// </summary>
        private int m_iLastUpdateEventFiredOn = -1;

        /// <param name="strFilename">Displayname für Progressbar, kann auch nur der Kurzname sein.</param>
        protected void progressInit(string strFilename, int iStepsToDo)
        {
            // With no subscriber nothing is computed, and the ratio and last step keep their
            // previous values.
            if (m_dExportStepHandler != null)
            {
                // Caps reported steps at 100, e.g. 250 steps to do gives 100, while 40 gives 40.
                int iProgressSteps = Math.Min(iStepsToDo, MAX_PROGRESS_STEPS);
                m_dExportStepHandler(ConvertStepKind.Init, strFilename, 0, iProgressSteps);

                // Example: 250 / 100 = 2.5 real steps per reported step; 40 / 40 = 1.0.
                m_dblEventEvery = (double)iStepsToDo / (double)iProgressSteps;
                // Reset so the new run's first step is reported.
                m_iLastUpdateEventFiredOn = -1;
            }
        }

        protected void progressStep(string strFilename, int iCurrentMeasurementNr, int iMeasurementCount)
        {
            if (m_dExportStepHandler != null)
            {
                //Fälschlicherweise wird das Event ungefähr 2-3x gerufen, daher leider sich diese Spielerei notwendig.
                int iCurrentStep = (int)(iCurrentMeasurementNr / m_dblEventEvery);
                // Measurement numbers map to a reported step index, and an event fires only when
                // that index changes; with a ratio of 2.5, numbers 5 and 6 both give 2 and fire
                // once, 8 gives 3 and fires again.
                if (iCurrentStep != m_iLastUpdateEventFiredOn)
                {
                    // Passes the raw measurement number and count, not the scaled step index.
                    m_dExportStepHandler(ConvertStepKind.Step, strFilename, iCurrentMeasurementNr, iMeasurementCount);
                    m_iLastUpdateEventFiredOn = iCurrentStep;
                }
            }
        }

        protected void progressDone()
        {
        }

        /// <summary>
        /// Gibt den Metadaten-Wert anhand des Typeseintrags und der Merkmalsnummer zurück.
        /// </summary>
        /// <param name="metaDataType">Typ des Metadatums</param>
        /// <param name="iCharacteristicNr">Merkmalsnummer</param>
        protected object getMetadata(MetadataType metaDataType, int iCharacteristicNr)
        {
            // Defaults to an empty string when either key is missing, so the table builder writes
            // an empty cell instead of failing.
            object objResult = string.Empty;
            if (m_mapMetadata.ContainsKey(metaDataType) && m_mapMetadata[metaDataType].ContainsKey(iCharacteristicNr))
            {
                objResult = m_mapMetadata[metaDataType][iCharacteristicNr];
            }
            return objResult;
        }

        protected string getMetadataLabel(MetadataType metaDataType)
        {
            // An unset label becomes an empty cell rather than an error.
            if (!MAP_METADATA_LABELS.ContainsKey(metaDataType))
            {
                return string.Empty;
            }
            return MAP_METADATA_LABELS[metaDataType];
        }

        /// <summary>
        /// Gibt alle Metadaten als Tabelle zurück.
        /// Pro Zeile ist der Metadatum-Typ hinterlegt.
        /// </summary>
        /// <param name="checkRoutine"></param>
        protected IList<IList<string>> getAllMetaDataAsTable(Checkroutine.Checkroutine checkRoutine)
        {
            // Builds 12 rows: device name, part name, then ten per-characteristic rows; each
            // starts with its label in column 1.
            IList<IList<string>> metaData = new List<IList<string>>();

            //Zeile 1
            IList<string> dataRow = new List<string>();
            addMetaDataColumns(dataRow, getMetadataLabel(MetadataType.Devicename), 1);
            // The device name is taken from the metadata map under characteristic number 1 only.
            addMetaDataColumns(dataRow, getMetadata(MetadataType.Devicename, 1), 1);
            metaData.Add(dataRow);

            //Zeile 2
            dataRow = new List<string>();
            addMetaDataColumns(dataRow, getMetadataLabel(MetadataType.Partname), 1);
            // The part name comes from the check routine, not from the metadata map.
            addMetaDataColumns(dataRow, checkRoutine.PartName, 1);
            metaData.Add(dataRow);

            // These ten rows are filled side by side, one column pair per characteristic, and
            // appended after the loop.
            IList<string> accumulatedRowCharName = new List<string>();
            IList<string> accumulatedRowCharNominal = new List<string>();
            IList<string> accumulatedRowCharMasterValue = new List<string>();
            IList<string> accumulatedRowCharUt = new List<string>();
            IList<string> accumulatedRowCharLt = new List<string>();
            IList<string> accumulatedRowCharUwg = new List<string>();
            IList<string> accumulatedRowCharLwg = new List<string>();
            IList<string> accumulatedRowCharSequence = new List<string>();
            IList<string> accumulatedRowDigits = new List<string>();
            IList<string> accumulatedRowSamples = new List<string>();

            // Column 1 of each accumulated row holds its label.
            addMetaDataColumns(accumulatedRowCharName, getMetadataLabel(MetadataType.CharacteristicNameProtron), 1);
            addMetaDataColumns(accumulatedRowCharNominal, getMetadataLabel(MetadataType.Nennmass), 1);
            addMetaDataColumns(accumulatedRowCharMasterValue, getMetadataLabel(MetadataType.Einstellmeistermaß), 1);
            addMetaDataColumns(accumulatedRowCharUt, getMetadataLabel(MetadataType.OT), 1);
            addMetaDataColumns(accumulatedRowCharLt, getMetadataLabel(MetadataType.UT), 1);
            addMetaDataColumns(accumulatedRowCharUwg, getMetadataLabel(MetadataType.OWG), 1);
            addMetaDataColumns(accumulatedRowCharLwg, getMetadataLabel(MetadataType.UWG), 1);
            addMetaDataColumns(accumulatedRowCharSequence, getMetadataLabel(MetadataType.Sequenz), 1);
            addMetaDataColumns(accumulatedRowDigits, getMetadataLabel(MetadataType.Nachkommastellen), 1);
            addMetaDataColumns(accumulatedRowSamples, getMetadataLabel(MetadataType.Stichprobenumfang), 1);

            //Merkmalsspezifische Daten ab Spalte 2
            for (int charNr = 1; charNr <= checkRoutine.CharacteristicCount; charNr++)
            {
                // Each value takes two entries, the value and an empty one; with 3 characteristics
                // a row holds 1 + 3 × 2 = 7 entries, matching the timestamp and value columns per
                // characteristic in the data rows.
                addMetaDataColumns(accumulatedRowCharName, checkRoutine.getCharacteristic(charNr).NameProtron, 2);
                addMetaDataColumns(accumulatedRowCharNominal, checkRoutine.getCharacteristic(charNr).NominalValue, 2);
                addMetaDataColumns(accumulatedRowCharMasterValue, checkRoutine.getCharacteristic(charNr).MasteringValue, 2);
                addMetaDataColumns(accumulatedRowCharUt, checkRoutine.getCharacteristic(charNr).UpperToleranceLimit, 2);
                addMetaDataColumns(accumulatedRowCharLt, checkRoutine.getCharacteristic(charNr).LowerToleranceLimit, 2);
                addMetaDataColumns(accumulatedRowCharUwg, checkRoutine.getCharacteristic(charNr).UpperWarnLimit, 2);
                addMetaDataColumns(accumulatedRowCharLwg, checkRoutine.getCharacteristic(charNr).LowerWarnLimit, 2);
                addMetaDataColumns(accumulatedRowCharSequence, checkRoutine.getCharacteristic(charNr).SequenceNumber, 2);
                addMetaDataColumns(accumulatedRowDigits, checkRoutine.getCharacteristic(charNr).DecimalPlaces, 2);
                addMetaDataColumns(accumulatedRowSamples, checkRoutine.getCharacteristic(charNr).Samplecount, 2);
            }

            //Alles nur zur Lesberkeit in einzelner Methode.
            metaData.Add(accumulatedRowCharName);
            // The order of these rows fixes the row order of the exported metadata block.
            metaData.Add(accumulatedRowCharNominal);
            metaData.Add(accumulatedRowCharMasterValue);
            metaData.Add(accumulatedRowCharUt);
            metaData.Add(accumulatedRowCharLt);
            metaData.Add(accumulatedRowCharUwg);
            metaData.Add(accumulatedRowCharLwg);
            metaData.Add(accumulatedRowCharSequence);
            metaData.Add(accumulatedRowDigits);
            metaData.Add(accumulatedRowSamples);

            return metaData;
        }
        #endregion

        #region Properties
        public bool CancelOperation
        {
            get { return m_bCancelOperation; }
            set
            {
                // A request to cancel is ignored unless CanCancel is true; resetting to false is
                // always accepted.
                if (value && !CanCancel)
                {
                    return;
                }
                m_bCancelOperation = value;
            }
        }

        protected virtual bool CanCancel
        {
            // The base never allows cancelling; subclasses may override this.
            get { return false; }
        }
        #endregion

        /// <summary>
        /// Setzt den Klartext für den Metadatentyp fest.
        /// </summary>
        /// <param name="metaDataType"></param>
        /// <param name="strValue"></param>
        public static void setMetaDataLabel(MetadataType metaDataType, string strValue)
        {
            // Overwrites any earlier label for the same type.
            MAP_METADATA_LABELS[metaDataType] = strValue;
        }

        /// <summary>
        /// Gibt an ob die Metadaten-Labels gesetzt wurden.
        /// </summary>
        public static bool IsMetaDataLabelsSet
        {
            get
            {
                // True once the number of stored labels equals the number of MetadataType names
                // (twelve).
                return (MAP_METADATA_LABELS.Count == System.Enum.GetNames(typeof(MetadataType)).Length);
            }
        }

        /// <summary>
        /// Setzt ein Metadatum-Wert fest.
        /// </summary>
        /// <param name="metaDataType"></param>
        /// <param name="iCharacteristicNr"></param>
        /// <param name="objValue"></param>
        public void setMetaData(MetadataType metaDataType, int iCharacteristicNr, object objValue)
        {
            IDictionary<int, object> dic = null;
            if (m_mapMetadata.ContainsKey(metaDataType))
            {
                dic = m_mapMetadata[metaDataType];
            }
            else
            {
                // The inner map for a type is created on its first value.
                dic = new Dictionary<int, object>();
                m_mapMetadata[metaDataType] = dic;
            }

            // A second value for the same type and characteristic number replaces the first.
            dic[iCharacteristicNr] = objValue;
        }

        public void setMetaData(ConvertBase exportClass)
        {
            // Assigns the other instance's map by reference, so later writes through either
            // instance show up in both, and clearMetaData on one empties both.
            m_mapMetadata = exportClass.MetaData;
        }

        public void clearMetaData()
        {
            // Clears the map currently referenced, including one shared through
            // setMetaData(ConvertBase).
            m_mapMetadata.Clear();
        }

        private void addMetaDataColumns(IList<string> lstColumns, object objColumnContent, int iColumnsToAdd)
        {
            // ToString on the object, so numbers are formatted with the current culture; a count
            // of 1 adds only the value, 2 adds the value and one empty entry.
            lstColumns.Add(objColumnContent.ToString());
            for (int addNr = 1; addNr < iColumnsToAdd; addNr++)
            {
                lstColumns.Add(string.Empty);
            }
        }

        /// <summary>
        /// Interne Property um MetaDatum** zu setzen.
        /// </summary>
        internal IDictionary<MetadataType, IDictionary<int, object>> MetaData
        {
            // Read by setMetaData(ConvertBase) to share one instance's map with another.
            get { return m_mapMetadata; }
        }

    }
}
