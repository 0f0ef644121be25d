/*
 * Writes measurement data to a CSV file. The constructor loads the CSV extension from the database
 * once into a static field. doConvert creates or overwrites the file, writes the metadata table
 * rows first and then one row per measurement, joining columns with
 * Constants.ConvertCSVColumnSeparatorChar. A failure in either writing step is rethrown as the
 * component exception type with the original as inner exception, and the using block closes the
 * file in both cases.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Checkroutine;

namespace Aldetec.Protron.Logic.MeasurementData
{
    /// <summary>
    /// Konvertierung von Qualitätsdaten in CSV-Format.
    /// </summary>
    public class ConvertCSV : ConvertBase
    {
        #region Constructor
        public ConvertCSV()
            : base()
        {
            // Only the first instance queries the database; the value is kept in the static
            // EXPORT_FILE_EXTENSION.
            if (EXPORT_FILE_EXTENSION == null)
            {
                SystemdataAccessor accessor = new SystemdataAccessor();
                EXPORT_FILE_EXTENSION = accessor.getFileExtensionCsv();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Supplies the extension the base class appends in getExportFilenameFull.
        /// </summary>
        protected override string ExportFileExtension
        {
            get { return EXPORT_FILE_EXTENSION; }
        }

        #endregion

        /// <summary>
        /// Führt die Konvertierung in CSV durch.
        /// </summary>
        /// <param name="measuringData"></param>
        /// <param name="checkRoutineData"></param>
        /// <param name="strTargetFilenameBase"></param>
        public override void doConvert(MeasuringProcess measuringData, Checkroutine.Checkroutine checkRoutineData, string strTargetFilenameBase)
        {
			// false means an existing file is overwritten, not appended to; text is written in the
			// system's default encoding.
			using (TextWriter writer = new StreamWriter(getExportFilenameFull(strTargetFilenameBase), false, Encoding.Default))
            {
                // The metadata block must come before the data rows, which have the same
                // two-columns-per-characteristic layout.
                writeMetadata(writer, checkRoutineData);
                writeMeasurementData(measuringData, writer);
            }
        }

        #region Private Methods
        private void writeMetadata(TextWriter writer, Checkroutine.Checkroutine checkRoutine)
        {
            try
            {
                IList<IList<string>> metaData = getAllMetaDataAsTable(checkRoutine);

                foreach (IList<string> line in metaData)
                {
                    StringBuilder bld = new StringBuilder();
					
					// A separator follows every column, and the trailing one is cut off after the
					// loop, e.g. entries A and B with separator S give "ASB".
					foreach (string col in line)
                    {
                       bld.Append(col);
					   bld.Append(Constants.ConvertCSVColumnSeparatorChar);

                    }
                    //Letzten Separator wieder entfernen
                    bld.Remove(bld.Length - Constants.ConvertCSVColumnSeparatorChar.Length, Constants.ConvertCSVColumnSeparatorChar.Length);
                    // Every metadata row holds at least its label, so the trailing-separator
                    // removal always has something to cut.
                    writer.WriteLine(bld.ToString());
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure, including one from building the table, with the original as
                // inner exception.
                throw new AldetecComponentException("Schreiben der Prüfplandaten nach CSV konnte nicht durchgeführt werden", ex);
            }
        }

        /// <summary>
        /// Schreibt alle Messdaten.
        /// </summary>
        /// <param name="measuringData"></param>
        /// <param name="writer"></param>
        private void writeMeasurementData(MeasuringProcess measuringData, TextWriter writer)
        {
            try
            {
                // Each MeasurementData yielded by the process becomes one output line.
                foreach (MeasurementData myData in measuringData)
                {
                    //Vorbereiten mit 'DatenID' (nicht genutzt)
					StringBuilder dataRow = new StringBuilder(Constants.ConvertCSVColumnSeparatorChar);

						// The row was started with one separator, leaving an empty first column;
						// two characteristics give "S t1 S v1 S t2 S v2" without spaces.
						for (int charNr = 1; charNr <= myData.CharacteristicCount; charNr++)
						{
							// Characteristic numbers start at 1, as in the metadata table.
							MeasurementData.MeasurementDataCharacteristic chara = myData.getCharacteristicValue(charNr);
							//Prüfzeitpunkt
							dataRow.Append(chara.Timestamp);
							dataRow.Append(Constants.ConvertCSVColumnSeparatorChar);
							//Merkmalswert
							dataRow.Append(chara.Value);
							dataRow.Append(Constants.ConvertCSVColumnSeparatorChar);
						}

						//Letzten Separator wieder entfernen
						dataRow.Remove(dataRow.Length - Constants.ConvertCSVColumnSeparatorChar.Length, Constants.ConvertCSVColumnSeparatorChar.Length);
						// With zero characteristics only the leading separator is present, the
						// removal deletes it, and an empty line is written.
						writer.WriteLine(dataRow.ToString());
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure while writing data rows, with the original as inner exception.
                throw new AldetecComponentException("Schreiben der Messdaten nach CSV konnte nicht durchgeführt werden", ex);
            }
        }

        #endregion

        /// <summary>
        /// Extension for Converting qualitydata to CSV
        /// </summary>
        private static string EXPORT_FILE_EXTENSION;
    }
}
