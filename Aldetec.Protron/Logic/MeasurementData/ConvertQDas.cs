/*
 * Writes a checkroutine and its measurements as QDas text files. The result is either one DFQ file
 * holding both metadata and measurement data, or a DFD metadata file followed by a DFX measurement
 * file. The configured file type, read once into a static field, sets the constructor's start
 * state. doConvert then steps a small state machine that writes one file per state until Done, and
 * ExportFileExtension maps each state to an extension loaded from the system data table. Metadata
 * lines have the form "K<field>[/<characteristic>] <value>", and each measurement is one line of
 * control-character-separated values and timestamps.
 */
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Checkroutine;
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Aldetec.Protron.Logic.MeasurementData
{
    /// <summary>
    /// exportiert Daten im QDas-Format
    /// </summary>
    public class ConvertQDas : ConvertBase
    {
        // Konstanten
        /// <summary>
        /// Trennzeichen zwischen Merkmalen
        /// </summary>
        private const char FIELD_SEPARATOR_CHARACTERISTICS = '\u000F';

        /// <summary>
        /// Trennzeichen zwischen Zusatzwerten eines Merkmals
        /// </summary>
        private const char FIELD_SEPARATOR_ADDITIONAL_CHARACTERISTIC_VALUES = '\u0014';

        /// <summary>
        /// Darstellung Zeilenende
        /// </summary>
        private const string EOL = "\r\n";

        /// <summary>
        /// Format der Datum-Zeit-Ausgabe
        /// </summary>
        private const string FORMAT_DATETIME_QDAS = "dd.MM.yyyy\\/HH:mm:ss";

        /// <summary>
        /// Format der Zahlen-Ausgabe
        /// </summary>
        private const string FORMAT_NUMBER_QDAS = "r";

        // statische Felder
        private static string EXPORT_FILE_EXTENSION_DFD;
        private static string EXPORT_FILE_EXTENSION_DFX;
        private static string EXPORT_FILE_EXTENSION_DFQ;

        /// <summary>
        /// Read from configuration once when the type is initialized and never reassigned here, so
        /// later configuration changes are not seen by instances created afterwards.
        /// </summary>
        private static Constants.QDasFileType FILE_TYPE = Constants.ConvertQDASFileType;

        /// <summary>
        /// allgemeine Formatierungsvorgaben für Messdaten
        /// </summary>
        private static NumberFormatInfo FORMAT_MEASURINGDATA = new NumberFormatInfo();

        // Maschinenstatus
        private MachineState m_machineState;

        // Statischer Konstruktor
        static ConvertQDas()
        {
            EXPORT_FILE_EXTENSION_DFD = null;
            EXPORT_FILE_EXTENSION_DFX = null;
            EXPORT_FILE_EXTENSION_DFQ = null;

            // The extensions are fetched once at type initialization and shared by all instances;
            // if a database call throws here, every later use of ConvertQDas fails with a
            // TypeInitializationException.
            SystemdataAccessor taSystemdata = new SystemdataAccessor();
            if (ConvertQDas.EXPORT_FILE_EXTENSION_DFD == null)
            {
                ConvertQDas.EXPORT_FILE_EXTENSION_DFD = taSystemdata.getFileExtensionDfd();
            }
            if (ConvertQDas.EXPORT_FILE_EXTENSION_DFQ == null)
            {
                ConvertQDas.EXPORT_FILE_EXTENSION_DFQ = taSystemdata.getFileExtensionDfq();
            }
            if (ConvertQDas.EXPORT_FILE_EXTENSION_DFX == null)
            {
                ConvertQDas.EXPORT_FILE_EXTENSION_DFX = taSystemdata.getFileExtensionDfx();
            }

            // Gives numbers a point as decimal separator regardless of the current culture;
            // writeQDasLine and writeMeasurementData format with it, so 10.5 is written as "10.5"
            // and not "10,5".
            ConvertQDas.FORMAT_MEASURINGDATA.NumberDecimalSeparator = ".";
        }


        /// <summary>
        /// Initialisiert eine neue Instanz der ConvertQDas-Klasse
        /// </summary>
        public ConvertQDas()
        {
            // DfxDfd, unknown and any other value start with the metadata file and then write the
            // measurement file; Dfq writes both into one file.
            switch (ConvertQDas.FILE_TYPE)
            {
                case Constants.QDasFileType.DfxDfd:
                    this.m_machineState = MachineState.WriteDFD;
                    break;
                case Constants.QDasFileType.Dfq:
                    this.m_machineState = MachineState.WriteDFQ;
                    break;
                case Constants.QDasFileType.unknown:
                default:
                    this.m_machineState = MachineState.WriteDFD;
                    break;
            }
        }

        /// <summary>
        /// gibt die Dateiendung des Ziel-Formats zurück
        /// </summary>
        protected override string ExportFileExtension
        {
            get 
            {
                string strFileExtension = string.Empty;

                // In Done there is no file left to write, so reading the extension after doConvert
                // has finished throws AldetecUnreachableException.
                switch (this.m_machineState)
                {
                    case MachineState.WriteDFD:
                        strFileExtension = EXPORT_FILE_EXTENSION_DFD;
                        break;
                    case MachineState.WriteDFQ:
                        strFileExtension = EXPORT_FILE_EXTENSION_DFQ;
                        break;
                    case MachineState.WriteDFX:
                        strFileExtension = EXPORT_FILE_EXTENSION_DFX;
                        break;
                    default:
                        throw new AldetecUnreachableException("unbekannter Maschinenstatus um Dateiendung zu ermitteln: " + this.m_machineState);
                }

                return strFileExtension;
            }
        }

        /// <summary>
        /// führt die Konvertierung durch
        /// </summary>
        /// <param name="measuringData">Messdaten</param>
        /// <param name="checkRoutineData">Prüfplandaten</param>
        /// <param name="strTargetFilenameBase">Dateinamen-Basis für Ziel-Dateien</param>
        public override void doConvert(MeasuringProcess measuringData, Checkroutine.Checkroutine checkRoutineData, string strTargetFilenameBase)
        {
            // WriteDFD then WriteDFX then Done writes two files, while WriteDFQ then Done writes
            // one; the state stays Done afterwards, so a second doConvert call on the same
            // instance writes nothing.
            while (this.m_machineState != MachineState.Done)
            {
                switch (this.m_machineState)
                {
                    case MachineState.WriteDFD:
                        // Each file is created or overwritten (append is false) with the platform
                        // default encoding and is closed by the using block before the state
                        // changes.
                        using (TextWriter writer = new StreamWriter(getExportFilenameFull(strTargetFilenameBase), false, System.Text.Encoding.Default))
                        {
                            this.writeMetadata(writer, checkRoutineData);
                        }
                        this.m_machineState = MachineState.WriteDFX;
                        break;
                    case MachineState.WriteDFQ:
                        using (TextWriter writer = new StreamWriter(getExportFilenameFull(strTargetFilenameBase), false, System.Text.Encoding.Default))
                        {
                            this.writeMetadata(writer, checkRoutineData);
                            this.writeMeasurementData(measuringData, writer);
                        }
                        this.m_machineState = MachineState.Done;
                        break;
                    case MachineState.WriteDFX:
                        using (TextWriter writer = new StreamWriter(getExportFilenameFull(strTargetFilenameBase), false, System.Text.Encoding.Default))
                        {
                            this.writeMeasurementData(measuringData, writer);
                        }
                        this.m_machineState = MachineState.Done;
                        break;
                    default:
                        throw new AldetecUnreachableException("unbekannter Maschinenstatus um Konvertierung durchzuführen: " + this.m_machineState);
                }
            }
        }

            /// <summary>
            /// Builds one line from the K-field number, an optional characteristic suffix, a space
            /// and the value, ending in CR LF. For field "2101", characteristic 3 and value 10.5
            /// the line is "K2101/3 10.5". A characteristic of 0 still gets "/0"; only a negative
            /// one, such as int.MinValue from the overload, leaves the suffix out.
            /// </summary>
            private void writeQDasLine(TextWriter writer, string sKFieldNr, int iCharacteristic, object objValue)
        {
            object[] arrParamsToCheck = { writer, sKFieldNr, iCharacteristic, objValue };
            string[] arrstrParamNames = { "writer", "sKFieldNr", "iCharacteristic", "objValue" };
            Tools.checkParamsMandatory(arrParamsToCheck, arrstrParamNames);

            string strKFieldPrefix = "K" + sKFieldNr;
            if (iCharacteristic >= 0)
            {
                strKFieldPrefix += "/" + iCharacteristic;
            }

            // The value is formatted and parsed back with the current culture; text in exponent
            // form such as "1E-05" does not parse as decimal with the default number style and is
            // written unchanged.
            string strValue = objValue.ToString();
            decimal decValue;
            // A numeric value is rewritten with a point, so with a comma culture 1.5 is written as
            // "1.5". Strings (names) are written as they are, even if they look numeric.
            if (!(objValue is string) && decimal.TryParse(strValue, out decValue))
            {
                strValue = decValue.ToString(ConvertQDas.FORMAT_MEASURINGDATA);
            }

            writer.Write(strKFieldPrefix + ' ' + strValue);
            writer.Write(ConvertQDas.EOL);
        }

        /// <summary>
        /// Used for part-level fields: passing int.MinValue suppresses the suffix, giving lines
        /// like "K1001 &lt;name&gt;".
        /// </summary>
        private void writeQDasLine(TextWriter writer, string sKFieldNr, object objValue)
        {
            writeQDasLine(writer, sKFieldNr, int.MinValue, objValue);
        }

        /// <summary>
        /// schreibt Prüfplan-Daten in Datei-Stream
        /// </summary>
        /// <param name="writer">Schreib-Stream</param>
        /// <param name="checkroutine">Prüfplandaten</param>
        private void writeMetadata(TextWriter writer, Checkroutine.Checkroutine checkroutine)
        {
            object[] arrParamsToCheck = { writer, checkroutine };
            string[] arrstrParamNames = { "writer", "checkroutine" };
            Tools.checkParamsMandatory(arrParamsToCheck, arrstrParamNames);

            try
            {
                // Part-level fields come first, then two fields for characteristic 0, then one
                // block per characteristic; PartName fills both 1001 and 1002, and NameProtron
                // fills both 2001 and 2002.
                this.writeQDasLine(writer, "0100", checkroutine.CharacteristicCount);
                this.writeQDasLine(writer, "1001", checkroutine.PartName);
                this.writeQDasLine(writer, "1002", checkroutine.PartName);

                this.writeQDasLine(writer, "2004", 0, 0);
                this.writeQDasLine(writer, "2407", 0, this.getMetadata(ConvertBase.MetadataType.Devicename, 1));

                // Characteristics run from 1 to CharacteristicCount inclusive, matching
                // getCharacteristic's 1-based index and the "/i" suffix.
                for (int i = 1; i <= checkroutine.CharacteristicCount; i++)
                {
                    Characteristic characteristic = checkroutine.getCharacteristic(i);
                    this.writeQDasLine(writer, "2001", i, characteristic.NameProtron);
                    this.writeQDasLine(writer, "2002", i, characteristic.NameProtron);

                    this.writeQDasLine(writer, "2022", i, characteristic.DecimalPlaces);
                    this.writeQDasLine(writer, "2101", i, characteristic.NominalValue);
                    this.writeQDasLine(writer, "2110", i, characteristic.LowerToleranceLimit);
                    this.writeQDasLine(writer, "2111", i, characteristic.UpperToleranceLimit);
                    this.writeQDasLine(writer, "2213", i, characteristic.MasteringValue);

                    this.writeQDasLine(writer, "8014", i, characteristic.LowerWarnLimit);
                    this.writeQDasLine(writer, "8015", i, characteristic.UpperWarnLimit);
                    this.writeQDasLine(writer, "8500", i, characteristic.Samplecount);
                }
            }
            catch (Exception exc)
            {
                // Any failure, including a write error, reaches the caller as one component
                // exception with the original as its inner exception.
                throw new AldetecComponentException("Schreiben der Prüfplandaten nach QDas konnte nicht durchgeführt werden", exc);
            }
        }

        /// <summary>
        /// schreibt Messdaten in Datei-Stream
        /// </summary>
        /// <param name="measuringData">Messdaten</param>
        /// <param name="writer">Schreib-Stream</param>
        private void writeMeasurementData(MeasuringProcess measuringData, TextWriter writer)
        {
            object[] arrParamsToCheck = { measuringData, writer };
            string[] arrstrParamNames = { "measuringData", "writer" };
            Tools.checkParamsMandatory(arrParamsToCheck, arrstrParamNames);

            // The start time only feeds the duration printed by Debug.WriteLine at the end, which
            // is dropped in builds without the DEBUG symbol.
            DateTime dtStart = DateTime.Now;
            try
            {
                // Each measurement becomes one line. For each characteristic it holds the value,
                // two 0x14 separators with an empty additional value between them, the timestamp,
                // then 0x0F. With values 1.5 and 2 the line is "1.5", 0x14, 0x14, timestamp, 0x0F,
                // "2", 0x14, 0x14, timestamp, 0x0F, so a separator also follows the last
                // characteristic.
                foreach (MeasurementData measurement in measuringData)
                {
                    StringBuilder strBld = new StringBuilder();
                    for (int i = 1; i <= measurement.CharacteristicCount; i++)
                    {
                        MeasurementData.MeasurementDataCharacteristic characteristic = measurement.getCharacteristicValue(i);
                        // The float uses the general format with a point separator; in the
                        // timestamp format the backslash keeps the slash literal rather than the
                        // culture's date separator.
                        strBld.Append(characteristic.Value.ToString(ConvertQDas.FORMAT_MEASURINGDATA));
                        strBld.Append(ConvertQDas.FIELD_SEPARATOR_ADDITIONAL_CHARACTERISTIC_VALUES);
                        // Zusatzwert 1
                        strBld.Append(ConvertQDas.FIELD_SEPARATOR_ADDITIONAL_CHARACTERISTIC_VALUES);
                        // Zeitstempel
                        strBld.Append(characteristic.Timestamp.ToString(ConvertQDas.FORMAT_DATETIME_QDAS));
                        // Trennung Messung Folgemerkmal(e)
                        strBld.Append(ConvertQDas.FIELD_SEPARATOR_CHARACTERISTICS);
                    }

                    writer.Write(strBld.ToString());
                    writer.Write(ConvertQDas.EOL);
                }
            }
            catch (Exception exc)
            {
                throw new AldetecComponentException("Schreiben der Messdaten nach QDas konnte nicht durchgeführt werden", exc);
            }

            DateTime dtStop = DateTime.Now;
            // Logs the elapsed seconds and the number of measurements, labelled "char".
            System.Diagnostics.Debug.WriteLine("writeMeasurementData; duration: " + (dtStop - dtStart).TotalSeconds + "s; char: " + measuringData.Count);

        }

        /// <summary>
        /// mögliche Zustände des Konvertierungs-Prozesses
        /// </summary>
        private enum MachineState
        {
            /// <summary>
            /// Prüfplandaten werden geschrieben
            /// </summary>
            WriteDFD,
            /// <summary>
            /// Messdaten werden geschrieben
            /// </summary>
            WriteDFX,
            /// <summary>
            /// Prüfplandaten und Messdaten werden geschrieben
            /// </summary>
            WriteDFQ,
            /// <summary>
            /// Job abgeschlossen
            /// </summary>
            Done
        }
    }
}
