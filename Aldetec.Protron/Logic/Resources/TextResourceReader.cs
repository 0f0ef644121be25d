/*
 * Supplies localized texts from the LANGSUPPLib COM component for the current language, with
 * optional placeholder substitution. On first use, the static constructor reads numbered
 * source/target pairs from appSettings into a replacement map. The READER property lazily creates
 * the COM text collection, applies those replacements to every text in every supported language,
 * and caches the result until Dispose drops it. The Language setter raises PreLanguageChanged
 * before and LanguageChanged after the switch. All getText overloads end in the int overload,
 * which returns "[id]" for unknown IDs.
 */
using System;
using System.Collections.Generic;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.Logic.Structures;
using LANGSUPPLib;
using System.Configuration;
using System.Collections.Specialized;

namespace Aldetec.Protron.Logic.Resources
{
    public sealed class TextResourceReader
    {
        #region constant section
        /// <summary>
        /// These constants build appSettings keys such as "TextReplacement.Source.1" and
        /// "TextReplacement.Target.1".
        /// </summary>
        private const string CONFIGVALUE_BASE = "TextReplacement";
        private const string CONFIGVALUE_SEPARATOR = ".";
        private const string CONFIGVALUE_CHILD_SOURCE = "Source";
        private const string CONFIGVALUE_CHILD_TARGET = "Target";
        #endregion

        #region events

        /// <summary>
        /// PreLanguageChanged receives the raw enum values as both LCIDs. LanguageChanged may
        /// instead receive the UI culture's LCID as the new one.
        /// </summary>
        public delegate void LanguageChangedHandler(enuSupportedLanguage oldLanguage, enuSupportedLanguage newLanguage, int iLCIDOld, int iLCIDNew);
        public static event LanguageChangedHandler LanguageChanged;
        public static event LanguageChangedHandler PreLanguageChanged;

        #endregion

        #region static declarations

        /// <summary>
        /// Because this is a SortedDictionary, replacements run in the dictionary's key order, not
        /// in config order. With overlapping keys, that order decides the result.
        /// </summary>
        private static IDictionary<string,string> MAP_TEXTREPLACEMENT = new SortedDictionary<string,string>();
        private static ITexts LANGSUPP_INSTANCE_READER = null;
        /// <summary>
        /// German stays the language until the Language setter assigns another value.
        /// </summary>
        private static enuSupportedLanguage CURRENT_LANGUAGE = enuSupportedLanguage.German;

        #endregion

        #region static constructor

        static TextResourceReader()
        {
            // Reading stops at the first index where either key is missing or source equals
            // target, so numbering must be contiguous from 1. For example, if pairs 1 and 3 exist
            // but 2 does not, pair 3 is ignored. A repeated source is overwritten by the later
            // index.
            bool bContinue = true;
            int iIndex = 1;
            NameValueCollection nvcAppValue = System.Configuration.ConfigurationManager.AppSettings;
            while (bContinue)
            {
                string strSource = nvcAppValue[getCompleteConfigKey(CONFIGVALUE_CHILD_SOURCE, iIndex)];
                string strTarget = nvcAppValue[getCompleteConfigKey(CONFIGVALUE_CHILD_TARGET, iIndex)];
                if (strSource != null && strTarget != null && strSource != strTarget)
                {
                    MAP_TEXTREPLACEMENT[strSource] = strTarget;
                    iIndex++;
                }
                else
                {
                    bContinue = false;
                }
            }
        }

        private static string getCompleteConfigKey(string strChildNodeName, int iChildNumber)
        {
            // For example, ("Target", 2) yields "TextReplacement.Target.2".
            return CONFIGVALUE_BASE + CONFIGVALUE_SEPARATOR + strChildNodeName + CONFIGVALUE_SEPARATOR + iChildNumber;
        }

        #endregion

        #region constructor/destructor

        private TextResourceReader()
        {
        }

        #endregion

        #region public properties

        public static enuSupportedLanguage Language
        {
            get
            {
                return CURRENT_LANGUAGE;
            }
            set
            {
                // Assigning the current value again raises no events.
                if (CURRENT_LANGUAGE != value)
                {
                    if (PreLanguageChanged != null)
                    {
                        // This event fires before CURRENT_LANGUAGE changes, so its handlers still
                        // see the old Language.
                        PreLanguageChanged(CURRENT_LANGUAGE, value, (int)CURRENT_LANGUAGE, (int)value);
                    }
                    enuSupportedLanguage oldLanguage = CURRENT_LANGUAGE;
                    CURRENT_LANGUAGE = value;
                    int iNewLCID;
                    if (CURRENT_LANGUAGE == enuSupportedLanguage.Label || CURRENT_LANGUAGE == enuSupportedLanguage.NumbersOnly)
                    {
                        // spezielle Sprache: es wird die LCID der System-Oberfläche verwendet
                        iNewLCID = System.Globalization.CultureInfo.CurrentUICulture.LCID;
                    }
                    else
                    {
                        iNewLCID = (int)CURRENT_LANGUAGE;
                    }
                    if (LanguageChanged != null)
                    {
                        // The old-LCID argument is always the raw enum value of the old language.
                        // The UI-culture substitution is applied only to the new one.
                        LanguageChanged(oldLanguage, CURRENT_LANGUAGE, (int)oldLanguage, iNewLCID);                        
                    }
                    
                }
            }
        }
        #endregion

        #region private properties

        /// <summary>
        /// The collection is created on first access and kept in LANGSUPP_INSTANCE_READER. Later
        /// accesses return the cached instance without reapplying replacements.
        /// </summary>
        private static ITexts READER
        {
            get
            {
                if (LANGSUPP_INSTANCE_READER == null)
                {
                    try
                    {
                        LANGSUPP_INSTANCE_READER = new TextsClass();
                        #region replace Texts
                        IText text;
                        string strValue, strNewValue;
                        // Replacements rewrite the COM texts in place through set_LangText. They
                        // run one key after another on the same string, so a target inserted by
                        // one key can be changed again by a later key.
                        foreach (object objDocument in LANGSUPP_INSTANCE_READER)
                        {
                            text = (IText)objDocument;
                            // Enum.GetValues also yields NumbersOnly and Label, so those language
                            // slots are processed as well. A null text for a language is skipped.
                            foreach (int iLanguage in Enum.GetValues(typeof(enuSupportedLanguage)))
                            {
                                strValue = text.get_LangText(iLanguage);
                                if (strValue != null)
                                {
                                    foreach (string strOldValue in MAP_TEXTREPLACEMENT.Keys)
                                    {
                                        strNewValue = MAP_TEXTREPLACEMENT[strOldValue];
                                        strValue = strValue.Replace(strOldValue, strNewValue);
                                    }
                                    text.set_LangText(iLanguage, strValue);
                                }
                            }
                        }
                        #endregion
                    }
                    catch (Exception exc)
                    {
                        // Any failure during creation or replacement is wrapped. The field is
                        // reset, so a later call creates the component and replaces again.
                        LANGSUPP_INSTANCE_READER = null;
                        throw new AldetecComponentException("konnte Com-Interface für LangSupp-DLL nicht benutzen", exc);
                    }
                    // If the component reports no texts, the field is reset before throwing, so
                    // the next access tries creation again.
                    if (LANGSUPP_INSTANCE_READER == null)
                    {
                        throw new AldetecComponentException("Com-Objekt für Textressourcen konnte nicht erzeugt werden");
                    }
                    else if (LANGSUPP_INSTANCE_READER.Count == 0)
                    {
                        LANGSUPP_INSTANCE_READER = null;
                        throw new AldetecComponentException("Resource-Textfile (.trc) wurde nicht gefunden oder ist leer");
                    }
                }
                return LANGSUPP_INSTANCE_READER;
            }
        }

        /// <summary>
        /// True only after READER has loaded the texts and Dispose has not been called since.
        /// </summary>
        public static bool IsConnected
        {
            get
            {
                return LANGSUPP_INSTANCE_READER != null;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Looks the ID up in the current language. An empty or null result counts as missing only
        /// if Exist does not return a boxed true. For example, an unknown ID 4711 gives "[4711]",
        /// while an existing ID with empty text returns the text as received.
        /// </summary>
        public static string getText(int iTextID)
        {
            // Parameter prüfen
            Tools.checkParamsMandatory(iTextID, "iTextID");
            
            ITexts objReader = READER;
            // The enum value itself is passed as the language, so Label and NumbersOnly query
            // their own slots, not the UI culture's.
            string strText = objReader.GetText(iTextID, (int)CURRENT_LANGUAGE);
            if (strText == null || strText.Length == 0)
            {
                object objIsValid = objReader.Exist(iTextID);
                bool bResult = objIsValid is bool ? (bool)objIsValid : false;
                if (!bResult)
                {
                    strText = "[" + iTextID + "]";
                }
            }
            return strText;
        }

        public static void Dispose()
        {
            // Only the reference is dropped, and IsConnected becomes false. The next READER access
            // recreates the collection and applies the replacements again.
            LANGSUPP_INSTANCE_READER = null;
        }

        public static string getText(TextIDs textID)
        {
            // Parameter prüfen
            Tools.checkParamsMandatory(textID, "strBundleKey");
            return getText((int)textID);
        }

        public static string getText(HelpTagObject objHelpTag)
        {            
            // Parameter prüfen
            Tools.checkParamsMandatory(objHelpTag, "objHelpTag");
            // A null Params yields the plain text; otherwise placeholders are filled from Params.
            string strRetVal= objHelpTag.Params == null ? getText(objHelpTag.TextID) : getText(objHelpTag.TextID, objHelpTag.Params);
            return strRetVal;
        }

        /// <summary>
        /// Placeholders are filled in order of appearance. For example, "Datei %1 von %2" with
        /// ("a", 3) loses "%1" at index 6 and gets "a", then the search resumes at 7, finds "%2"
        /// and inserts "3", giving "Datei a von 3".
        /// </summary>
        public static string getText(TextIDs textID, params object[] objParams)
        {
            // Parameter prüfen
            Tools.checkParamsMandatory(new object[]{textID},new string[]{"textID"});

            LANGSUPPLib.TextsClass objReader = new LANGSUPPLib.TextsClass();
            string strText = getText((int)textID);
            if (strText == null)
            {
                throw new Exception("Text zum Key '"+textID+"' fehlt.");
            }
            // With a null array the loop never runs, so placeholders stay in the returned text.
            bool bContinue = objParams != null;
            int iParamsIndex = 0;            
            int iSearchStart = 0;
            while (bContinue)
            {
                int iPlaceholderIndex = strText.IndexOf('%', iSearchStart);
                if (iPlaceholderIndex != -1)
                {
                    // When the parameters run out, the remaining placeholders stay in the text.
                    // Surplus parameters are ignored.
                    if (iParamsIndex < objParams.Length)
                    {
                        // Removes two characters, so a placeholder such as "%1" is replaced
                        // whatever its digit. The digit does not choose the parameter. A '%' at
                        // the end of the text is removed alone.
                        strText=strText.Remove(iPlaceholderIndex, Math.Min(2, strText.Length - iPlaceholderIndex));
                        object objParam = objParams[iParamsIndex++];
                        if (objParam == null)
                        {
                            /*
                             * wenn NULL übergeben wird, wird "(null)"
                             * eingefügt.
                             */  
                            objParam = "(null)";
                        }

                        string strInsert;
                        if (objParam is TextIDs)
                        {
                            // A TextIDs parameter is replaced by its own localized text, looked up
                            // without parameters.
                            strInsert = getText((TextIDs)objParam);
                        }
                        else
                        {
                            strInsert = objParam.ToString();
                        }                      
                        strText = strText.Insert(iPlaceholderIndex, strInsert);
                        // The search continues after the inserted text, so a '%' inside a
                        // parameter value is not taken as a placeholder.
                        iSearchStart = iPlaceholderIndex + strInsert.Length;
                    }
                    else
                    {
                        /*
                         * Platzhalter (%) sind noch vorhanden aber keine Parameter
                         * (mehr) übergeben. 
                         * Die Schleife wird beendet
                         */
                        bContinue = false;
                    }
                }
                else
                {
                    // no more placeholders -> loop can be stopped
                    bContinue = false;
                }                
            }
            return strText;
        }

        #endregion
        /// <summary>
        /// The values are cast to int and used as language IDs, both in COM lookups and in the
        /// LanguageChanged arguments.
        /// </summary>
        public enum enuSupportedLanguage
        {
            NumbersOnly = 0,
            Label = 127,
            German = 1031,
            English = 1033,
            Italian = 1040,
            Hungarian = 1038,
            Chinese = 2052,
            ChineseSimplified = 4,
            ChineseTraditional = 31748,
            Polish = 1045,
            French = 1036,
            Spanish = 1034,
            Slovak = 1051,
            Japanese = 1041
        }
    }
}
