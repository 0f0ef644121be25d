/*
 * Fills this list from a binary measurement file during construction. The file holds one version
 * byte, then records of ProtronNeededCharacteristicCount timestamp and float pairs until the
 * stream ends, and each record becomes one MeasurementData. Values are rounded to a given number
 * of decimal places unless marked illegal, and the finished list is sorted by MeasurementData's
 * own ordering.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Aldetec.Protron.Logic.MeasurementData
{
    /// <summary>
    /// stellt eine Liste von Messdaten der Typen MeasurementData dar
    /// </summary>
    public class MeasuringProcess : List<MeasurementData>
    {
        private string m_strSourceFilenameMeasurementData;
		
        /// <summary>
        /// Initialisiert eine neue Instanz der MeasuringProcess-Klasse
        /// </summary>
		/// <param name="strSourceFilename">Messdaten-Datei des Prüfplans</param>
		/// <param name="iMaxDecimalPlaces2Use">maximale Anzahl Nachkommastellen zur Anzeige</param>
        public MeasuringProcess(string strSourceFilename, int iMaxDecimalPlaces2Use)
        {
            this.m_strSourceFilenameMeasurementData = strSourceFilename;
            this.readFromSource(iMaxDecimalPlaces2Use);
        }

		private void readFromSource(int iMaxDecimalPlaces2Use)
		{
            using (FileStream fStream = new FileStream(this.m_strSourceFilenameMeasurementData, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(fStream))
            {
                // The version byte is consumed so that records start right after it; the record
                // layout below does not depend on its value.
                byte bytFileVersion = reader.ReadByte();
                int iCountChar = Constants.ProtronNeededCharacteristicCount;
                
                // Reading stops only at the exact stream end; a truncated last record throws
                // inside the loop and is reported below.
                while (reader.BaseStream.Position != reader.BaseStream.Length)
                {
                    try
                    {
                        MeasurementData measureData = new MeasurementData();
                        for (int i = 0; i < iCountChar; i++)
                        {
                            DateTime timestamp = FileIO.getDateTimeFromStream(reader);
                            float fltValue = reader.ReadSingle();
                            // A negative iMaxDecimalPlaces2Use turns rounding off, and values
                            // whose timestamp year is the illegal-data marker stay unrounded.
                            // Rounding is away from zero, so 1.25 with one place becomes 1.3, not
                            // 1.2.
                            if ((timestamp.Year != Constants.Marker4YearIllegalMeasurementData) && (iMaxDecimalPlaces2Use >= 0))
                            {
                                fltValue = (float)Math.Round(fltValue, iMaxDecimalPlaces2Use, MidpointRounding.AwayFromZero);
                            }

                            measureData.setCharacteristicValue(i + 1, fltValue, timestamp);
                        }
                        this.Add(measureData);
                    }
                    catch (Exception exc)
                    {
                        // The message gives the position where reading stopped and the number of
                        // complete records already added.
                        throw new Components.ErrorHandling.AldetecComponentException("Fehler beim Lesen der Messwertedatei. Letzte Dateiposition: " + reader.BaseStream.Position + ", korrekt gelesene Messungen: " + this.Count, exc);
                    }
                }
                this.Sort();
            }
		}
    }
}
