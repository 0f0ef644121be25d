using System;
using System.Text;
using Aldetec.Components.ErrorHandling;

namespace Aldetec.Protron.Logic.MeasurementData
{
    /// <summary>
    /// Diese Klasse verwaltet die Protron Messdaten je Merkmal.
    /// </summary>
    public class MeasurementData : IComparable
    {
        /// <summary>
        /// Enthaelt die Messdaten.
        /// </summary>
        private MeasurementDataCharacteristic[] m_MeasurementData = new MeasurementDataCharacteristic[Constants.ProtronNeededCharacteristicCount];

        public override string ToString()
        {
            StringBuilder strResult = new StringBuilder();
            strResult.Append("(");
            for (int iChar = 0; iChar < this.m_MeasurementData.Length; iChar++)
            {
                strResult.Append("M");
                strResult.Append(iChar + 1);
                strResult.Append(": ");
                strResult.Append(this.m_MeasurementData[iChar] != null ? this.m_MeasurementData[iChar].ToString() : "null");
                if (iChar < this.m_MeasurementData.Length - 1)
                {
                    strResult.Append(", ");
                }
            }
            strResult.Append(")");
            return strResult.ToString();
        }

        /// <summary>
        /// Erzeugt neue Messdaten.
        /// </summary>
        public MeasurementData()
        {
        }

        /// <summary>
        /// Gibt die Anzahl der maximaliche verwalteten Merkmale zurück.
        /// </summary>
        public int CharacteristicCount
        {
            get
            {
                // The array length is fixed at construction from the constant, so this is the
                // highest valid characteristic number.
                return this.m_MeasurementData.Length;
            }
        }

        /// <summary>
        /// Gibt eine Merkmals-Messwert zurück.
        /// </summary>
        /// <param name="iCharacteristicNumber">Nummer des gewünschten Merkmalswert beginnend bei 1.</param>
        /// <returns>Merkmalswert bei dem gewünschten Merkmal. Kann null sein.</returns>
        public MeasurementDataCharacteristic getCharacteristicValue(int iCharacteristicNumber)
        {
            // Numbers start at 1; 0 or anything above CharacteristicCount throws
            // IndexOutOfRangeException here instead of the component exception used by the setter.
            return this.m_MeasurementData[iCharacteristicNumber - 1];
        }

        /// <summary>
        /// Legt den Messdaten Wert fest.
        /// </summary>
        /// <param name="iCharacteristicNr">Merkmalsnummer für den der Messdatenwert festgelegt werden soll.</param>
        /// <param name="fltValue">Messdatenwert.</param>
        /// <param name="dtTimestamp">Zeitstempel wann die Messdaten festgelegt wurde.</param>
        public void setCharacteristicValue(int iCharacteristicNr, float fltValue, DateTime dtTimestamp)
        {
            // All three arguments are value types, so after boxing none of them is null and this
            // check never throws.
            Tools.checkParamsMandatory(new object[] { iCharacteristicNr, fltValue, dtTimestamp }, new string[] { "int iCharacteristicNr", "float fltValue", "DateTime dtTimestamp" });
            // Valid characteristic numbers run from 1 to CharacteristicCount inclusive.
            if (iCharacteristicNr < 1 || iCharacteristicNr > this.m_MeasurementData.Length)
            {
                throw new AldetecComponentException("Merkmalsnummer " + iCharacteristicNr + " ungültig. Es sind Werte zwischen 1 und " + this.m_MeasurementData.Length + " erlaubt");
            }
            MeasurementDataCharacteristic mdc = this.m_MeasurementData[iCharacteristicNr - 1];
            // Each characteristic can be set only once; a second value for the same number is
            // rejected instead of overwriting the first.
            if (mdc != null)
            {
                throw new AldetecComponentException("Messdaten für Merkmal " + iCharacteristicNr + " sind bereits vorhanden: " + mdc.ToString());
            }
            this.m_MeasurementData[iCharacteristicNr - 1] = new MeasurementDataCharacteristic(fltValue, dtTimestamp);
        }

        /// <summary>
        /// Vergleicht die Daten mit anderen MesdDatenobjekt.
        /// ACHTUNG: Wird auf Basis des Zeitstempels des 1. Merkmals verglichen
        /// </summary>
        /// <param name="obj">Objekt welches vergliechen werden soll</param>
        /// <returns>0 - Objekte sind gleich; negativ wenn dies kleiner als obj; positiv wenn dies größer als obj</returns>
        public Int32 CompareTo(Object obj)
        {
            // A null or a non-MeasurementData object leaves the result at 1, so this instance
            // sorts after it.
            int intResult = 1;
            MeasurementData refMDToCompare = obj as MeasurementData;
            if (refMDToCompare != null)
            {
                // Only the first characteristic's timestamp decides the order; all other
                // characteristics are ignored.
                MeasurementData.MeasurementDataCharacteristic refCharacteristic = this.getCharacteristicValue(1);
                MeasurementData.MeasurementDataCharacteristic refCharacteristicToCompare = refMDToCompare.getCharacteristicValue(1);
                if (refCharacteristic != null)
                {
                    intResult = refCharacteristic.Timestamp.CompareTo(refCharacteristicToCompare.Timestamp);
                }
                else
                {
                    // A record without a first characteristic always sorts before the other one,
                    // even when the other record also lacks it.
                    intResult = -1;
                }
            }
            return intResult;
        }

        /// <summary>
        /// Stellt einen Messdatensatz einer einzelnen Messung eines Merkmals dar.
        /// </summary>
        public class MeasurementDataCharacteristic
        {
            private DateTime m_dtTimestamp;
            private float m_fltValue;
            /// <summary>
            /// Erzeugt einen neuen Messdatensatz.
            /// </summary>
            /// <param name="Value">Wert der Messung.</param>
            /// <param name="timestamp">Zeitstempel der Messung.</param>
            public MeasurementDataCharacteristic(float Value, DateTime timestamp)
            {
                this.m_dtTimestamp = timestamp;
                this.m_fltValue = Value;
            }

            public override string ToString()
            {
                return this.Value.ToString();
            }
            
            /// <summary>
            /// Gibt den Messwert zurück.
            /// </summary>
            public float Value
            {
                get
                {
                    return this.m_fltValue;
                }
            }

            /// <summary>
            /// Gibt den Zeitpunkt zurück wann die Messung ausgeführt wurde.
            /// </summary>
            public DateTime Timestamp
            {
                get
                {
                    return this.m_dtTimestamp;
                }
            }
        }
    }
}
