using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Aldetec.Protron.GUI.Forms;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;

using Aldetec.Components.WinControls;

using static Aldetec.Protron.DBAccess.Procedures;

namespace Aldetec.Protron.GUI.UserControls
{
    public class BaseUserControl : UserControl
    {
        private bool m_bHandleEvents = true;
        private const string SEPARATOR_CONTROLNAME_NUMBER = "_NR";

        public event EventHandler DataChanged;
        
        public event DBActionProgressedHandler saveDBDataStep;

        public BaseUserControl()
        {
            // Schon bei der Erzeugung anmelden, nicht erst in OnLoad: Seiten, die noch nicht
            // angezeigt wurden, laden nicht, müssen Zahlen und Texte beim Sprachwechsel aber
            // ebenfalls umstellen (sonst werden sie in der neuen Kultur falsch gelesen).
            TextResourceReader.PreLanguageChanged += new TextResourceReader.LanguageChangedHandler(OnPreLanguageChanged);
            TextResourceReader.LanguageChanged += new TextResourceReader.LanguageChangedHandler(OnLanguageChanged);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Detached only when this control itself is disposed (e.g. with its page), so the
            // static events no longer hold it.
            TextResourceReader.PreLanguageChanged -= new TextResourceReader.LanguageChangedHandler(OnPreLanguageChanged);
            TextResourceReader.LanguageChanged -= new TextResourceReader.LanguageChangedHandler(OnLanguageChanged);
        }

        protected virtual void OnPreLanguageChanged(TextResourceReader.enuSupportedLanguage oldLanguage, TextResourceReader.enuSupportedLanguage newLanguage, int iLCIDOld, int iLCID2Use)
        {
            //prepare to convert a control's content to/of a different language for numeric values (like decimal separator) as a decimal might be parsed correctly by a number format of one culture but another number format
            if (this.DesignMode == false)
            {
                // Events are switched off before the values are rewritten, so setting Text on each
                // field does not raise DataChanged.
                m_bHandleEvents = false;

                //call the recursive search for fields (as they may be child controls within panels, group boxes)
                changeControlValueToNewLanguage(this.Controls, new CultureInfo(iLCID2Use));

                // Events are switched back on only after every field has been converted.
                m_bHandleEvents = true;
            }
        }

        internal void OnLanguageChanged(TextResourceReader.enuSupportedLanguage oldLanguage, TextResourceReader.enuSupportedLanguage newLanguage, int iLCIDOld, int iLCID2Use)
        {
            if (this.DesignMode == false)
            {
                // Events are switched off around Localize for the same reason as in
                // OnPreLanguageChanged, because relabelling controls would otherwise count as a
                // data change.
                m_bHandleEvents = false;
                Localize();
                m_bHandleEvents = true;
            }
        }

        public virtual void Localize()
        {
        }

        /// <summary>
        /// The number of save steps reported through saveDBDataStep; derived screens override it
        /// when they raise steps.
        /// </summary>
        public virtual int saveDBDataStepCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the language specific text for the requested text ID.
        /// </summary>
        /// <param name="textID">Language neutral ID of the requested text</param>
        /// <returns>Language specific text</returns>
        public static string getText(TextIDs textID)
        {
            return BaseForm.getText(textID);
        }

        /// <summary>
        /// Returns the language specific text for the requested text ID.
        /// </summary>
        /// <param name="iTextID">Language neutral ID of the requested text</param>
        /// <returns>Language specific text</returns>
        public static string getText(int iTextID)
        {
            return TextResourceReader.getText(iTextID);
        }

        /// <summary>
        /// Returns the language specific text for the requested help tag.
        /// </summary>
        /// <param name="objHelpTag">Text ID and parameters for the target text (e.g. variable value)</param>
        /// <returns>Language specific text</returns>
        public static string getText(HelpTagObject objHelpTag)
        {
            return TextResourceReader.getText(objHelpTag);
        }

        /// <summary>
        /// Returns the language specific text for the requested text ID.
        /// </summary>
        /// <param name="textID">Language neutral ID of the requested text</param>
        /// <param name="objParams">Parameters for the target text (e.g. variable value)</param>
        /// <returns>Language specific text</returns>
        public static string getText(TextIDs textID, params object[] objParams)
        {
            return TextResourceReader.getText(textID, objParams);
        }

        protected static void checkFieldPlausiMandatory(string strBaseErrorText,
                                                             ref List<PlausibilityError> lstPlausiErrorsExisting,
                                                             ref List<IValidateableControl> lstPlausibleControls,
                                                             ref List<IValidateableControl> lstUnplausibleControls,
                                                             IValidateableControl ctrl2Check)
        {
            //call check method at the beginning
            Logic.Tools.checkParamsMandatory(   new object[5]{strBaseErrorText,lstPlausiErrorsExisting,
                                                        lstPlausibleControls,lstUnplausibleControls,ctrl2Check},
                                                       new string[5]{"strBaseErrorText","lstPlausiErrorsExisting",
                                                        "lstPlausibleControls","lstUnplausibleControls","ctrl2Check"});
            //when a control was checked before and added to the list of unplausible controls there is no need to do that once again
            if (lstUnplausibleControls.Contains(ctrl2Check) == false)
            {
                //if control is left empty, the plausibility check should fail
                if (ctrl2Check.validationContent.Length == 0)
                {
                    lstPlausiErrorsExisting.Add(new PlausibilityError(ctrl2Check, new HelpTagObject(TextIDs.IDT_UCCHAR_ERRPLAUSI_MANDATORY, new object[2] { strBaseErrorText, ctrl2Check.displayText })));
                    lstUnplausibleControls.Add(ctrl2Check);
                    lstPlausibleControls.Remove(ctrl2Check);            //ensure that no control double added to one of the lists
                }
                else
                {
                    lstPlausibleControls.Add(ctrl2Check);
                    lstUnplausibleControls.Remove(ctrl2Check);          //ensure that no control double added to one of the lists
                }
            }
        }

        protected static void checkFieldPlausiNumeric(string strBaseErrorText,
                                                           ref List<PlausibilityError> lstPlausiErrorsExisting,
                                                           ref List<IValidateableControl> lstPlausibleControls,
                                                           ref List<IValidateableControl> lstUnplausibleControls,
                                                           MaskedOutTextbox ctrl2Check)
        {
            //call check method at the beginning
            Logic.Tools.checkParamsMandatory(new object[5] { strBaseErrorText, lstPlausiErrorsExisting,
                                                        lstPlausibleControls, lstUnplausibleControls, ctrl2Check },
                                                       new string[5] { "strBaseErrorText", "lstPlausiErrorsExisting",
                                                        "lstPlausibleControls", "lstUnplausibleControls", "ctrl2Check" });
            //when a control was checked before and added to the list of unplausible controls there is no need to do that once again
            if (lstUnplausibleControls.Contains(ctrl2Check) == false)
            {
                decimal dValue;
                // Parses with the current culture, so a value passes or fails depending on the
                // active language. Group separators are not allowed, so the decimal mark of the
                // other culture fails instead of being skipped ("0,5" is not read as 5). If
                // parsing fails, dValue is 0, so the sign and integer tests below act on 0 and
                // rely on bIsPlausible already being false.
                bool bIsPlausible = decimal.TryParse(ctrl2Check.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue);
                string strAllowedValues = string.Empty;
                switch (ctrl2Check.AllowedRegEx)
                {
                    // Each case matches only this exact pattern string. For any other AllowedRegEx
                    // the default case applies, and only the parse result decides.
                    case Constants.REGEX_NUMERIC:
                        if (bIsPlausible == false)
                        {
                            strAllowedValues = getText(TextIDs.IDT_UCCHAR_ERRPLAUSI_NUMERIC_FURTHER_NUMBER);
                        }
                        break;
                    case Constants.REGEX_NUMERIC_NOFRACTION:
                        {
                            // An integer means the value lies in the int range and equals its
                            // truncation to int. Example: 3.0 passes and 3.5 fails.
                            bIsPlausible = (bIsPlausible && dValue >= int.MinValue && dValue <= int.MaxValue && dValue == ((int)dValue));
                            if (bIsPlausible == false)
                            {
                                strAllowedValues = getText(TextIDs.IDT_UCCHAR_ERRPLAUSI_NUMERIC_FURTHER_INTEGER);
                            }
                        }
                        break;
                    case Constants.REGEX_NUMERIC_POSITIVE:
                        bIsPlausible &= dValue < 0 ? false : true;
                        if (bIsPlausible == false)
                        {
                            strAllowedValues = getText(TextIDs.IDT_UCCHAR_ERRPLAUSI_NUMERIC_FURTHER_POSITIVE);
                        }
                        break;
                    case Constants.REGEX_NUMERIC_POSITIVE_NOFRACTION:
                        {
                            // Zero counts as allowed here, because the test is dValue >= 0.
                            bIsPlausible = (bIsPlausible && dValue >= 0 && dValue <= int.MaxValue && dValue == ((int)dValue));
                            if (bIsPlausible == false)
                            {
                                strAllowedValues = getText(TextIDs.IDT_UCCHAR_ERRPLAUSI_NUMERIC_FURTHER_POSITIVEINTEGER);
                            }
                        }
                        break;
                    default:
                        break;
                }
                
                if (bIsPlausible)
                {
                    // A plausible value is written back in the current culture's decimal format.
                    // Example: "007" becomes "7".
                    ctrl2Check.Text = dValue.ToString();
                    lstPlausibleControls.Add(ctrl2Check);
                    lstUnplausibleControls.Remove(ctrl2Check);          //ensure that no control double added to one of the lists
                }
                else
                {
                    lstPlausiErrorsExisting.Add(new PlausibilityError(ctrl2Check, new HelpTagObject(TextIDs.IDT_UCCHAR_ERRPLAUSI_NUMERIC_BASE, new object[3] { strBaseErrorText, ctrl2Check.displayText, strAllowedValues })));
                    lstUnplausibleControls.Add(ctrl2Check);
                    lstPlausibleControls.Remove(ctrl2Check);            //ensure that no control double added to one of the lists
                }
            }
        }

        protected static void addPlausiErrorRange2List(bool bIsError,
                                                            string strBaseErrorText,
                                                            TextIDs textIDErrortext,
                                                            float fMinValue, float fMaxAllowedValue,
                                                            IValidateableControl ctrlError,
                                                            ref List<PlausibilityError> lst2Add,
                                                            ref List<IValidateableControl> lstPlausibleControls,
                                                            ref List<IValidateableControl> lstUnplausibleControls)
        {
            // The help text gets the base text, the minimum and the maximum in that order, and the
            // text ID has to match that order.
            if (bIsError == true)
            {
                lstUnplausibleControls.Add(ctrlError);
                lstPlausibleControls.Remove(ctrlError);                 //ensure that no control double added to one of the lists
                lst2Add.Add(new PlausibilityError(ctrlError,
                                                  new HelpTagObject(textIDErrortext, new object[3] { strBaseErrorText, fMinValue, fMaxAllowedValue })));
            }
            else
            {
                lstPlausibleControls.Add(ctrlError);
                lstUnplausibleControls.Remove(ctrlError);               //ensure that no control double added to one of the lists
            }
        }

        protected static void addPlausiErrorControl2List(bool bIsError,
                                                                    string strBaseErrorText,
                                                                    TextIDs textIDErrortext,
                                                                    object[] objArrParams,
                                                                    IValidateableControl ctrlError,
                                                                    ref List<PlausibilityError> lst2Add,
                                                                    ref List<IValidateableControl> lstPlausibleControls,
                                                                    ref List<IValidateableControl> lstUnplausibleControls)
        {
            if (bIsError == true)
            {
                lstUnplausibleControls.Add(ctrlError);
                lstPlausibleControls.Remove(ctrlError);                //ensure that no control double added to one of the lists
                
                object[] objArrParams2Use;
                if(objArrParams != null)
                {
                    //the first "default" parameter is placed in front of the given params, so the error text does not show a param (like a number of values) in its place
                    objArrParams2Use = new object[1 + objArrParams.Length];
                    Array.Copy(objArrParams, 0, objArrParams2Use, 1, objArrParams.Length);
                }
                else
                {
                    objArrParams2Use = new object[1];
                }
                objArrParams2Use[0] = strBaseErrorText;
                lst2Add.Add(new PlausibilityError(ctrlError, new HelpTagObject(textIDErrortext, objArrParams2Use)));
            }
            else
            {
                lstPlausibleControls.Add(ctrlError);
                lstUnplausibleControls.Remove(ctrlError);               //ensure that no control double added to one of the lists
            }
        }

        protected static string getDynamicControlName(string strBaseName, int iNumber)
        {
            // Example: base "tbValue" and number 3 give "tbValue_NR3".
            return strBaseName + SEPARATOR_CONTROLNAME_NUMBER + iNumber;
        }

        protected static List<MaskedOutTextbox> getAllDynamicControls(string strBaseControlName, Panel layoutContainer)
        {
            List<MaskedOutTextbox> lstReturn = new List<MaskedOutTextbox>();

            // Numbering starts at 1 and must have no gaps. The search stops at the first number
            // that has no control, so fields after a gap are never returned.
            int iIndex = 1;     //1 = the smallest valid value for one set of dynamic controls
            while (iIndex > 0)
            {
                string strControlName = getDynamicControlName(strBaseControlName, iIndex);
                // Only direct children of layoutContainer are searched, not nested controls.
                Control[] arrFound = layoutContainer.Controls.Find(strControlName, false);
                // The search also stops when a name matches more than one control. A matching
                // control that is not a MaskedOutTextbox is skipped, but the count still goes on.
                if (arrFound.Length == 1)
                {
                    MaskedOutTextbox tbFound = (arrFound[0] as MaskedOutTextbox);
                    if (tbFound != null)
                    {
                        lstReturn.Add(tbFound);
                    }
                    iIndex++;
                }
                else
                {
                    //end reached
                    iIndex = int.MinValue;
                }
            }
            return lstReturn;
        }

        protected static Control getDynamicControl(string strBaseName, int iNumber, Panel layoutContainer)
        {
            Control ctrlReturn = null;
            string strControlName = getDynamicControlName(strBaseName, iNumber);
            Control[] arrFound = layoutContainer.Controls.Find(strControlName, false);
            // When several controls share the name, the first one found is returned. When none
            // matches, the result is null.
            if (arrFound.Length > 0)
            {
                ctrlReturn = arrFound[0];
            }
            return ctrlReturn;
        }

        protected static int getNumberFromDynamicControl(Control ctrl)
        {
            Logic.Tools.checkParamsMandatory(ctrl, "ctrl");
            // int.MinValue is returned when the name is empty. When TryParse fails it sets iReturn
            // to 0, so an unparsable suffix yields 0, not int.MinValue.
            int iReturn = int.MinValue;

            if (ctrl != null && ctrl.Name != null && ctrl.Name.Length > 0)
            {
                string strName = ctrl.Name;

                // The last separator is used, so a base name that itself contains "_NR" still
                // yields the trailing number. If the separator is missing, the index is -1 and the
                // text after the first two characters of the name is parsed.
                int iLastSeparator = strName.LastIndexOf(SEPARATOR_CONTROLNAME_NUMBER);
                string strNumber = strName.Substring(iLastSeparator + SEPARATOR_CONTROLNAME_NUMBER.Length);
                int.TryParse(strNumber, out iReturn);
            }
            return iReturn;
        }

        protected void OnDataChangedBase(object sender, EventArgs e)
        {
            // While m_bHandleEvents is false, DataChanged is not raised. This keeps the rewriting
            // of texts and numbers during a language change from counting as a user edit.
            if (DataChanged != null && m_bHandleEvents == true)
            {
                DataChanged(this, e);
            }
        }

        protected void raiseDBStepEvent()
        {
            if (saveDBDataStep != null)
            {
                // The message is empty, the action is always Finished, and both counters are
                // int.MinValue, so listeners only learn that one step passed.
                saveDBDataStep(string.Empty, null, Aldetec.Protron.DBAccess.Procedures.DBAction.Finished, int.MinValue, int.MinValue, false);
            }
        }

        internal void changeControlValueToNewLanguage(System.Windows.Forms.Control.ControlCollection ctrls, CultureInfo cultureNew)
        {
            //iterate over all controls
            foreach (Control ctrl in ctrls)
            {
                //if the control is having child controls process them
                if (ctrl.Controls != null && ctrl.Controls.Count > 0)
                {
                    // Children are converted before their parent, so fields inside panels and
                    // group boxes are reached as well.
                    changeControlValueToNewLanguage(ctrl.Controls, cultureNew);
                }
                //after all child controls were processed process the control itself
                changeControlValueToNewLanguage(ctrl, cultureNew);
            }
        }

        internal void changeControlValueToNewLanguage(Control ctrl, CultureInfo cultureNew)
        {
            //change the content for the control but only done for content that could be used with numeric content - so try to parse it as numeric value
            double dValue;
            // Parses with the current thread culture, which at this point is still the old
            // language's culture; the result is then written back in the new culture's format.
            // Example: "1,5" under a German culture parses to 1.5 and becomes "1.5" under an
            // English culture. Any text that parses as a number is rewritten, whatever the
            // control. Group separators are not allowed here either (see checkFieldPlausiNumeric).
            if (ctrl.Text.Length > 0 && double.TryParse(ctrl.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out dValue))
            {
                ctrl.Text = dValue.ToString(cultureNew);
            }
        }
    }
}
