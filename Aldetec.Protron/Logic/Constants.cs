/*
 * Supplies the settings the rest of the code reads: compile-time regex patterns and ids, switches
 * and Excel, CSV and Q-DAS conversion values from the AppSettings section of the app config, and
 * Protron file and format values from the SystemData table through one shared SystemdataAccessor.
 * Boolean switches read the config on every access, while the string and int values are cached in
 * two static dictionaries keyed either by the AppSettings key or by the name of the getter that
 * read them. USE_CACHE only decides whether a lookup may be answered from those dictionaries;
 * every fresh read is still written back. Database failures are rethrown as
 * AldetecComponentException with a localized text, and nothing is cached for that read.
 */
using System;
using System.Collections.Generic;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Resources;
using System.Configuration;

namespace Aldetec.Protron.Logic
{
    /// <summary>
    /// Stellt Konstanten und Enumerationen bereit, die im gesamten Quellcode verfügbar sind.
    /// </summary>
    internal class Constants
    {
        #region public constants

        /// <summary>
        /// Ungültige Zeichen, bezogen auf die Charakteristikbezeichnung
        /// </summary>
        public const string REGEX_ALLOWED_CHARS_FOR_PROTRON = "[ -~]";
        
        /// <summary>
        /// Every part is optional, so "-12,5", "3.14" and "42" all fit, and so does the empty
        /// string; the pattern has no anchors, so a whole-string check depends on how callers apply
        /// it.
        /// </summary>
        public const string REGEX_NUMERIC = @"-?[0-9]*\.?\,?[0-9]*";
        /// <summary>
        /// Same as REGEX_NUMERIC without the leading minus sign.
        /// </summary>
        public const string REGEX_NUMERIC_POSITIVE = @"[0-9]*\.?\,?[0-9]*";
        /// <summary>
        /// Optional minus followed by digits only, with no separator allowed.
        /// </summary>
        public const string REGEX_NUMERIC_NOFRACTION = @"-?[0-9]*";
        /// <summary>
        /// Digits only, with no sign and no separator.
        /// </summary>
        public const string REGEX_NUMERIC_POSITIVE_NOFRACTION = @"[0-9]*";

        /// <summary>
        /// As a const this value is copied into the calling code at compile time, so a change takes
        /// effect only where callers are rebuilt.
        /// </summary>
        public const int MATHFUNCTION_PROTRONID_AVGM1TO3 = 12; //Default wert = 12
        public const int ID_FIRMWARE_MIN_FOR_MATH_AVGM1TO3 = 10;

        #endregion

        #region private declarations and properties

        /// <summary>
        /// Auf diese Variable wird vor dem direkten Einsatz der Datenbank geprüft,
        /// bevor ein neuer Wert bestimmt wird.
        /// </summary>
        private static bool FLAG_CACHE_USED = true;
        /// <summary>
        /// Holds both config strings, keyed by their AppSettings key such as
        /// "Convert.CSV.ColumnSeparatorChar", and database strings, keyed by the getter name such
        /// as "get_CheckroutineFilenameBase", so the two kinds of key never collide. Entries are
        /// never removed.
        /// </summary>
        private static Dictionary<string, string> CACHE_STRINGS = new Dictionary<string, string>();
        /// <summary>
        /// Holds config ints, database ints, the byte sample count stored as int, and probe counts
        /// keyed by method name plus file version.
        /// </summary>
        private static Dictionary<string, int> CACHE_INTS = new Dictionary<string, int>();

        /// <summary>
        /// Schaltet den internen Cache für dieses Objekt ein/aus.
        /// </summary>
        public static bool USE_CACHE
        {
            // When false, reads skip the dictionaries but still overwrite them, so switching back
            // to true returns the values read most recently.
            get { return Constants.FLAG_CACHE_USED; }
            set { Constants.FLAG_CACHE_USED = value; }
        }

        /// <summary>
        /// enables the program to use the new (binary) protron file version 1.1
        /// </summary>
        public static bool UseProtronFileWithFileVersionNumber
        {
            get
            {
                // A missing key means true; any present value other than "true" in any letter case
                // means false, so "yes" or "1" turn the format off.
                bool result = true;
                string strValue = System.Configuration.ConfigurationManager.AppSettings["IsBinaryFileFormatWithVersionInfo"];
                if (strValue != null)
                {
                    result = (strValue.ToUpper() == "TRUE");
                }
                return result;
            }
        }

        /// <summary>
        /// Determines if Excel Sheet shall be shown during conversion 
        /// </summary>
        public static bool ConvertExcelShowExcelDuringExport
        {
            get
            {
                // A missing key means false, and only a case-insensitive "true" turns it on; the
                // value is read again on every access.
                bool result = false;
                string strValue = System.Configuration.ConfigurationManager.AppSettings["Convert.Excel.ShowExcelDuringExport"];
                if (strValue != null)
                {
                    result = (strValue.ToUpper() == "TRUE");
                }
                return result;
            }
        }

        /// <summary>
        /// Determines if Math function type AVG(-1..3) is allowed
        /// </summary>
        public static bool CharAllowMathFunctionAvgM1To3
        {
            get
            {
                // Same rule as the other switches: default false, only "true" in any letter case
                // enables it, with no caching.
                bool result = false;
                string strValue = System.Configuration.ConfigurationManager.AppSettings["Characteristic.AllowMathFunctionAvgM1To3"];
                if (strValue != null)
                {
                    result = (strValue.ToUpper() == "TRUE");
                }
                return result;
            }
        }

        /// <summary>
        /// A missing key yields strDefaultValue, and that default is cached as well, so later calls
        /// return it without asking the config again until the cache is bypassed. A key set to an
        /// empty value is returned as the empty string, not as the default.
        /// </summary>
        private static string readStringValueFromAppConfig(string strKey, string strDefaultValue)
        {
            string strValue;
            if (( USE_CACHE ) && ( CACHE_STRINGS.ContainsKey(strKey) ))
            {
                strValue = CACHE_STRINGS[strKey];

            }
            else
            {
                strValue = ConfigurationManager.AppSettings[strKey];
                if (strValue == null)
                {
                    strValue = strDefaultValue;
                }
                // The write happens even when USE_CACHE is false, keeping the dictionary in step
                // with the last read.
                CACHE_STRINGS[strKey] = strValue;
            }
            return strValue;
        }

        /// <summary>
        /// int.TryParse fails on a missing key (null), an empty value, non-numeric text or a number
        /// outside the int range, and each of these yields iDefaultValue. For example, "abc" for
        /// Convert.Excel.ColumnStart gives 1. The fallback is cached like a parsed value.
        /// </summary>
        private static int readIntValueFromAppConfig(string strKey, int iDefaultValue)
        {
            int iValue;
            if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
            {
                iValue = CACHE_INTS[strKey];
            }
            else
            {
                string sValue = ConfigurationManager.AppSettings[strKey];
                int iParsed;
                if (int.TryParse(sValue, out iParsed))
                {
                    iValue = iParsed;
                }
                else
                {
                    iValue = iDefaultValue;
                }
                CACHE_INTS[strKey] = iValue;
            }
            return iValue;
        }

        /// <summary>
        /// Determines if samples shall be underlined during conversion 
        /// </summary>
        public static bool ConvertExcelUnderlineSamples
        {
            get
            {
                // Default false; only "true" in any letter case enables it.
                bool result = false;
                string strValue = System.Configuration.ConfigurationManager.AppSettings["Convert.Excel.UnderlineSamples"];
                if (strValue != null)
                {
                    result = (strValue.ToUpper() == "TRUE");
                }
                return result;
            }
        }

        /// <summary>
        /// Row of the header in the Excel sheet; falls back to 1 when the key is missing or not a
        /// valid int.
        /// </summary>
        public static int ConvertExcelRowStartHeader
        {
            get { return readIntValueFromAppConfig("Convert.Excel.RowStartHeader", 1); }
        }
        public static int ConvertExcelRowStartMeasuringdata
        {
            // The data rows start below the 12 metadata rows (header from row 1) unless the app
            // config sets another value.
            get { return readIntValueFromAppConfig("Convert.Excel.RowStartMeasuringdata", 13); }
        }
        /// <summary>
        /// First column used in the sheet; falls back to 1.
        /// </summary>
        public static int ConvertExcelColumnStart
        {
            get { return readIntValueFromAppConfig("Convert.Excel.ColumnStart", 1); }
        }
        public static string ConvertExcelTemplateXLSFile
        {
            // File name of the Excel template; falls back to "MeasuringDataTemplate.xls" when the
            // key is absent.
            get { return readStringValueFromAppConfig("Convert.Excel.TemplateXLSFile", "MeasuringDataTemplate.xls"); }
        }

        public static string ConvertCSVColumnSeparatorChar
        {
            // Returned as a string, so a configured value can be longer than one character; falls
            // back to ";".
            get { return readStringValueFromAppConfig("Convert.CSV.ColumnSeparatorChar", ";"); }
        }
        public static QDasFileType ConvertQDASFileType
        {
            get
            {
                // Stays unknown unless the config value matches one of the two cases below.
                QDasFileType result = QDasFileType.unknown;
                // The default comes from the enum name, so it reads "DfxDfd" and upper-cases to
                // "DFXDFD". Renaming the enum member changes this default, and it must still match
                // the case label below.
                string currentQDASFileType =
                readStringValueFromAppConfig("Convert.QDas.FileType", QDasFileType.DfxDfd.ToString()).ToUpper();

                // The comparison is done on the upper-cased value, so "dfq" or "Dfq" both give
                // Dfq, while any other text such as "XML" gives unknown.
                switch (currentQDASFileType)
                {
                    case "DFXDFD":
                        result = Constants.QDasFileType.DfxDfd;
                        break;
                    case "DFQ":
                        result = Constants.QDasFileType.Dfq;
                        break;
                    default:
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Ermittelt den Dateinamen-Anteil, mit dem die Dateien eines Prüfplans in Protron beginnen.
        /// </summary>
        public static string CheckroutineFilenameBase
        {
            get
            {
                string result = string.Empty;
                // Inside a property getter this yields "get_CheckroutineFilenameBase"; it serves
                // as the cache key and as the name in the error text.
                string strFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_STRINGS.ContainsKey(strFuncName) ))
                {
                    result = CACHE_STRINGS[strFuncName];
                }
                else
                {
                    try
                    {
                        // On failure nothing is cached, so the next access tries the database
                        // again. A successful result is cached even if it is null or empty.
                        result = SystemDB.getFilenameBaseProtronCheckroutine();
                        CACHE_STRINGS[strFuncName] = result;
                    }
                    catch (Exception ex)
                    {
                        // Wraps any database error so callers only see AldetecComponentException,
                        // with the original as inner exception.
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strFuncName), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt den Dateinamen-Anteil, mit dem die Dateien von Messdaten in Protron beginnen.
        /// </summary>
        public static string MeasuringdataFilenameBase
        {
            get
            {
                string result = string.Empty;
                // Same lookup pattern as CheckroutineFilenameBase, with its own key
                // "get_MeasuringdataFilenameBase".
                string strFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_STRINGS.ContainsKey(strFuncName) ))
                {
                    result = CACHE_STRINGS[strFuncName];
                }
                else
                {
                    try
                    {
                        result = SystemDB.getFilenameBaseProtronMeasurementData();
                        CACHE_STRINGS[strFuncName] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strFuncName), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt die Dateierweiterung (Anteil nach dem letzten Punkt), mit der die Dateien eines Prüfplans
        /// in Protron enden.
        /// </summary>
        public static string CheckroutineFilenameExtension
        {
            get
            {
                string result = string.Empty;
                // Same lookup pattern, keyed by "get_CheckroutineFilenameExtension".
                string strFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_STRINGS.ContainsKey(strFuncName) ))
                {
                    result = CACHE_STRINGS[strFuncName];
                }
                else
                {
                    try
                    {
                        result = SystemDB.getFilenameExtensionProtronCheckroutine();
                        CACHE_STRINGS[strFuncName] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strFuncName), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt die Dateierweiterung (Anteil nach dem letzten Punkt), mit der die Messdaten 
        /// in Protron enden.
        /// </summary>
        public static string MeasuringdataFilenameExtension
        {
            get
            {
                string result = string.Empty;
                // Same lookup pattern, keyed by "get_MeasuringdataFilenameExtension".
                string strFuncName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_STRINGS.ContainsKey(strFuncName) ))
                {
                    result = CACHE_STRINGS[strFuncName];
                }
                else
                {
                    try
                    {
                        result = SystemDB.getFilenameExtensionProtronMeasurementData();
                        CACHE_STRINGS[strFuncName] = result; 
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strFuncName), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt die Anzahl an Charakteristiken, die vom Aldetec Protron benötigt werden.
        /// </summary>
        public static int ProtronNeededCharacteristicCount
        {
            get
            {
                // int.MinValue is never returned: either the cache or the database assigns the
                // result, or an exception is thrown.
                int result = int.MinValue;
                string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
                {
                    result = CACHE_INTS[strKey];
                }
                else
                {
                    try
                    {
                        // A database null becomes 0 through GetValueOrDefault, and 0 is then
                        // cached like a real count.
                        result = (int)SystemDB.getProtronNeededCharacteristics().GetValueOrDefault();
                        CACHE_INTS[strKey] = result;
                    }
                    catch (Exception ex)
                    {
                        // The message names the failed step through a second localized text
                        // instead of the getter name.
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, 
                            TextResourceReader.getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_CHARACTERISTICCOUNT)), ex);
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Ermittelt die Anzahl an Prüfstiften, die vom Aldetec Protron benötigt werden.
        /// Die ermittelte Anzahl ist Versionsabhängig und wird an "iBinFileVersion" festgemacht
        /// </summary>
        public static int getProtronNeededProbeCount(int iBinFileVersion)
        {
            // Stays 0 when no probe count is found for the requested version or any lower version,
            // and that 0 is cached.
            int result = 0;

            // Built before the loop changes iBinFileVersion, so the cache entry belongs to the
            // requested version; version 3 gives the key "getProtronNeededProbeCount3".
            string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name + iBinFileVersion;
            if (USE_CACHE && CACHE_INTS.ContainsKey(strKey))
            {
                result = CACHE_INTS[strKey];
            }
            else
            {
                try
                {
                    // BaseID auslesen
                    int baseID = (int)SystemDB.getBaseIDForProtronNeededProbes().GetValueOrDefault();

                    // Walks downward from the requested version until a row exists. For example,
                    // with baseID 100, version 3 and a row only for id 101, ids 103 and 102 return
                    // null, and 101 supplies the count.
                    bool exitSearching = false;
                    // A negative version skips the loop entirely, so the result is 0. The search
                    // ends after version 0, which means baseID itself is the lowest id tried.
                    while (!exitSearching && iBinFileVersion >= 0)
                    {
                        // The row id is the version offset from baseID; a missing baseID becomes
                        // 0, so the version alone is then used as the id.
                        System.Nullable<float> Probes = SystemDB.getProtronNeededProbesByFileVersionPlusBaseID(iBinFileVersion + baseID);
                        if (Probes != null)
                        {
                            exitSearching = true;
                            // The float is truncated toward zero by the int cast, so 4.9 becomes
                            // 4.
                            result = (int)Probes.GetValueOrDefault();
                        }
                        else
                        {
                            // Falls back to the next older version, so a newer file version
                            // without its own row reuses the last defined count.
                            iBinFileVersion--;
                        }
                    }

                    // Cached under the requested version's key, so later calls for it skip the
                    // whole search.
                    CACHE_INTS[strKey] = result;
                }
                catch (Exception ex)
                {
                    throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ,
                                TextResourceReader.getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_PROBECOUNT)), ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Ermittelt die Länge eines Textes, die der Text im Format des Aldetec Protron haben muss.
        /// </summary>
        public static int ProtronFormatStringLength
        {
            get
            {
                // Same pattern as ProtronNeededCharacteristicCount: a database null becomes 0 and
                // is cached; errors name the text-length step.
                int result = int.MinValue;
                string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
                {
                    result = CACHE_INTS[strKey];
                }
                else
                {
                    try
                    {
                        result = (int)SystemDB.getProtronFormatStringLength().GetValueOrDefault();
                        CACHE_INTS[strKey] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ,
                            TextResourceReader.getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_TEXTLENGTH)), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt die Anzahl an Nachkommastellen für Protron-Messwerte.
        /// </summary>
        public static int MaxDecimalPlaces4ConvertData
        {
            get
            {
                // Same cache-then-database pattern; here the error text carries the getter name
                // "get_MaxDecimalPlaces4ConvertData".
                int result = int.MinValue;
                string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
                {
                    result = CACHE_INTS[strKey];
                }
                else
                {
                    try
                    {
                        result = (int)SystemDB.getDecimalPlacesOnConvertData().GetValueOrDefault();
                        CACHE_INTS[strKey] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strKey), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt die Standardprüflosgröße. Wird verwendet, wenn eine Prüflosgröße nicht im erlaubten
        /// Wertebereich liegt.
        /// </summary>
        public static byte DefaultValueSamplecount
        {
            get
            {
                // The value is stored in the int cache and cast back to byte on every cached read.
                byte result = 0;
                string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
                {
                    result = (byte)CACHE_INTS[strKey];
                }
                else
                {
                    try
                    {
                        // A database null becomes 0 and is cached as 0.
                        result = (byte)SystemDB.getDefaultValueSampleCount().GetValueOrDefault();
                        CACHE_INTS[strKey] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strKey), ex);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Ermittelt das Merkmal, das für ungültige Messdaten für die Jahresstatistik verwendet wird.
        /// </summary>
        public static int Marker4YearIllegalMeasurementData
        {
            get
            {
                // Same cache-then-database pattern as the other int values; a database null yields
                // 0.
                int result = int.MinValue;
                string strKey = System.Reflection.MethodBase.GetCurrentMethod().Name;
                if (( USE_CACHE ) && ( CACHE_INTS.ContainsKey(strKey) ))
                {
                    result = CACHE_INTS[strKey];
                }
                else
                {
                    try
                    {
                        result = (int)SystemDB.getMarker4YearIllegalMeasurementData().GetValueOrDefault();
                        CACHE_INTS[strKey] = result;
                    }
                    catch (Exception ex)
                    {
                        throw new AldetecComponentException(TextResourceReader.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, strKey), ex);
                    }
                }
                return result;
            }
        }

        #endregion


        /// <summary>
        /// No instance is ever needed, because every member is static or const.
        /// </summary>
        private Constants()
        {
        }

        /// <summary>
        /// Gibt einen eigenen Zugriff auf die Tabelle SystemData zurück.
        /// </summary>
        private static SystemdataAccessor m_dbSystem;
        /// <summary>
        /// Created on first use and then shared by every database-backed property; reads answered
        /// from the cache never touch it.
        /// </summary>
        private static SystemdataAccessor SystemDB
        {
            get
            {
                if (m_dbSystem == null)
                {
                    m_dbSystem = new SystemdataAccessor();
                }
                return m_dbSystem;
            }
        }

        /// <summary>
        /// Kennzeichnet die Selektionsart in der Protron-Prüfmerkmal-Liste
        /// </summary>
        public enum ListBoxSelectionMode
        {
            /// <summary>
            /// Prüfmerkmale in der ListBox anhand der Datenbank-IDs selektieren
            /// </summary>
            ByDBID,
            /// <summary>
            /// Prüfmerkmale in der ListBox anhand ihres ListBoxItemIndex selektieren
            /// </summary>
            ByItemIndex
        }

        /// <summary>
        /// unknown is what ConvertQDASFileType returns when the configured text matches neither
        /// DFXDFD nor DFQ. The DfxDfd name also supplies that property's default config string.
        /// </summary>
        public enum QDasFileType
        {
            /// <summary>
            /// DfxDfd(Measurements) and DfxDfd(Master data) files.
            /// </summary>
            DfxDfd,
            /// <summary>
            /// DfqFile file type.
            /// </summary>
            Dfq,
            /// <summary>
            /// Qdas file type is set unknown. 
            /// </summary>
            unknown
        }
    }
}
