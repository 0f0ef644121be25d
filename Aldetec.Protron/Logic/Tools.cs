using System;
using System.Text;
using System.Globalization;

namespace Aldetec.Protron.Logic
{
    /// <summary>
    /// Diese Klasse stellt allgemeine Methoden sur Verfügung.
    /// </summary>
    class Tools
    {
        #region Konstruktoren

        /// <summary>
        /// Verbietet das instanzieren des Objekts
        /// </summary>
        private Tools()
        {
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Prüft die übergebenen Werte ob diese gesetzt sind (ungleich null). Wird dies nicht erfüllt
        /// wird eine Exception geworfen.
        /// </summary>
        /// <param name="objValues">Zu prüfenden Werte.</param>
        /// <param name="strErrorFieldNames">Namen der Felder für die Exceptions.</param>
        public static void checkParamsMandatory(object[] objValues, params string[] strErrorFieldNames)
        {
            // Both arrays must be given; only the names array may be shorter than the values
            // array.
            if (objValues == null)
            {
                throw new ArgumentNullException("objValues");
            }
            if (strErrorFieldNames == null)
            {
                throw new ArgumentException("strErrorFieldNames");
            }
            // korriegiere die Fehlerfeldbenennung, wenn diese nicht übereinstimmt
            if (strErrorFieldNames.Length < objValues.Length)
            {
                // Values without a name get the placeholder "Feld Nr. " plus their zero-based
                // index, e.g. with 1 name and 3 values the names become the given one, "Feld Nr.
                // 1" and "Feld Nr. 2".
                string[] strNew = new string[objValues.Length];
                Array.Copy(strErrorFieldNames, strNew, strErrorFieldNames.Length);
                for (int iCountNew = strErrorFieldNames.Length; iCountNew < strNew.Length; iCountNew++)
                {
                    strNew[iCountNew] = "Feld Nr. " + iCountNew;
                }
                strErrorFieldNames = strNew;
            }
            // prüfen ob alles gesetzt wurde
            string strExceptions = string.Empty;
            // Every null is collected first, so a single exception reports all missing fields at
            // once.
            for (int iCount = 0; iCount < objValues.Length; iCount++)
            {
                if (objValues[iCount] == null)
                {
                    strExceptions += Environment.NewLine + strErrorFieldNames[iCount];
                }
            }
            if (strExceptions.Length > 0)
            {
                // The collected names, each on its own line, are passed as the parameter name of
                // the exception.
                throw new ArgumentNullException(strExceptions);
            }
        }

        /// <summary>
        /// Prüft den übergebenen Wert ob dieser gesetzt ist (ungleich null). Wird dies nicht erfüllt
        /// wird eine Exception geworfen.
        /// </summary>
        /// <param name="objValue">Zu prüfender Wert.</param>
        /// <param name="strFieldName">Name des Feldes für die Exception</param>
        public static void checkParamsMandatory(object objValue, string strFieldName)
        {
            // An array argument (also one of value type, e.g. byte[]) is checked element by
            // element; all its elements after the first are reported with the placeholder names.
            if (objValue is Array)
            {
                checkParamsMandatory(new System.Collections.ArrayList((Array)objValue).ToArray(), new string[] { strFieldName });
            }
            else
            {
                checkParamsMandatory(new object[] { objValue }, new string[] { strFieldName });
            }
        }

        /// <summary>
        /// Stellt sicher das nur Zeichen verwendents werden, welche am Proton ausgegeben werden können.
        /// </summary>
        /// <param name="strSource">Zu überprüfender Text</param>
        /// <returns>Protroncode-Text</returns>
        public static String makeProtronCompatibleTextAsString(String strSource)
        {
            checkParamsMandatory(strSource, "strSource");
            // Round-tripping through ASCII replaces every character outside ASCII with '?', e.g.
            // "Maß" becomes "Ma?".
            return Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(strSource));
        }

        /// <summary>
        /// Stellt sicher das nur Zeichen verwendents werden, welche am Proton ausgegeben werden können.
        /// </summary>
        /// <param name="strSource">Zu überprüfender Text</param>
        /// <returns>Protroncode-Text</returns>
        public static byte[] makeProtronCompatibleTextAsBytes(String strSource)
        {
            checkParamsMandatory(strSource, "strSource");
            strSource = makeProtronCompatibleTextAsString(strSource);
            // The result is always exactly ProtronFormatStringLength bytes long: longer text is
            // cut off, shorter text is filled with NUL characters.
            if (strSource.Length > Constants.ProtronFormatStringLength)
            {
                strSource = strSource.Substring(0, Constants.ProtronFormatStringLength);
            }
            else
            {
                strSource = strSource.PadRight(Constants.ProtronFormatStringLength, '\0');
            }
            // After the ASCII conversion above, every character encodes to one byte, so the string
            // length equals the byte count.
            return Encoding.ASCII.GetBytes(strSource);
        }

        /// <summary>
        /// Konviertiert eine BCD in eine Dezimalzahl.
        /// </summary>
        /// <param name="bcd">BCD-Wert</param>
        /// <returns>Dezimal-Wert</returns>
        public static int getNumberFromBCD(byte bcd)
        {
            // The hex digits of a BCD byte read as decimal digits, e.g. 0x42 gives "42" and so 42.
            // A nibble above 9 produces a letter, and int.Parse then throws FormatException.
            string strHex = bcd.ToString("x");
            return int.Parse(strHex);
        }

        /// <summary>
        /// Konviertiert eine Dezimalzahl in eine BCD.
        /// </summary>
        /// <param name="iNumberDecimal">Dezimal-Zahl.</param>
        /// <returns>BCD.</returns>
        public static byte getBCDByteFromNumber(int iNumberDecimal)
        {
            // The decimal digits are reread as hex, e.g. 42 gives 0x42. Only 0 to 99 fit: 100
            // becomes 0x100, which throws OverflowException, and negative numbers throw
            // FormatException.
            string strHex = iNumberDecimal.ToString();
            return byte.Parse(strHex, NumberStyles.HexNumber);
        }
        #endregion
    }
}
