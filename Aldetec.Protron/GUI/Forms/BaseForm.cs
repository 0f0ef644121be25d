/*
 * Provides a Windows Forms base form whose lifecycle is tied to the text resources. Outside the
 * designer, loading subscribes to language changes, hands the form to Procedures.loadFormData, and
 * then localizes the help group box and the derived form. Closing subscribers may cancel first; if
 * they don't, closing saves the form data through Procedures.saveFormData and removes the language
 * handler again. Static helpers look up texts through TextResourceReader, show error or question
 * message boxes, and mark controls with the ErrorProvider. Progress is reported through the
 * DBProcessStep event, using a step counter that is static and shared by every BaseForm instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;

using Aldetec.Components.ErrorHandling;
using Aldetec.Components.WinControls;

using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;

using Aldetec.Protron.DBAccess;
using Resources = Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms
{
    /// <summary>
    /// Ableitung von normaler Form für die Verwendung im Protron mit eigenen
    /// internen Variablen und Funktionen.
    /// </summary>
    public partial class BaseForm : Form
    {
        #region public class member
        /// <summary>
        /// Raised only from raiseProcessStepEvent; when nothing is subscribed, no event is raised
        /// and the shared step counter is left untouched.
        /// </summary>
        public event Procedures.DBActionProgressedHandler DBProcessStep;
        #endregion //public class member

        #region class members
        private bool m_bFadeOnClose = true;
        private bool m_bIsDatabaseConnected;
        /// <summary>
        /// Static, so all forms share one progress counter: InitTo0 resets it to 0 and each Step
        /// increments it before reporting.
        /// </summary>
        private static int STEP_COUNT_CURRENT_EVENT;
        #endregion //class members

        #region c'tor(s)
        public BaseForm()
            : base()
        {
            this.InitializeComponent();
        }
        #endregion //c'tor(s)

        #region overridables
        /// <summary>
        /// The base version always throws, with the form's ToString in the message. OnLoad and
        /// OnLanguageChanged both call it outside design mode, so every derived form that is shown
        /// at runtime must override it without calling base.
        /// </summary>
        public virtual void Localize()
        {
            throw new AldetecUnreachableException(
                string.Concat(
                    "Localize muß durch konkrete Implementierung ('"
                    , this
                    , "') überschrieben werden")
                    );
        }
        #endregion //overridables

        #region eventhandlers
        /// <summary>
        /// Builds a new CultureInfo from iLCID2Use with user overrides enabled and assigns it to
        /// both the application and the current thread. It then clears the NaN symbol and group
        /// separator on that new culture's NumberFormat and localizes again. The other language and
        /// LCID arguments do not affect the result.
        /// </summary>
        internal void OnLanguageChanged(
            TextResourceReader.enuSupportedLanguage oldLanguage,
            TextResourceReader.enuSupportedLanguage newLanguage,
            int iLCIDOld,
            int iLCID2Use
            )
        {
            //set correct culture (Mono setzt mit Application.CurrentCulture allein nicht die des Threads)
            Application.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(iLCID2Use, true);
            //culture 0x0001 --> NaNSymbol = ?
            Application.CurrentCulture.NumberFormat.NaNSymbol = string.Empty;
            //culture 0x0001 --> GroupSeparator = ?     (->ToString(strCustomNumberFormat, currentCulture)
            Application.CurrentCulture.NumberFormat.NumberGroupSeparator = string.Empty;

            // Base parts are localized first, so a derived Localize can still overwrite the
            // protected grpBaseHelp caption.
            this.LocalizeThis();
            //call virtual method to localize derived form
            this.Localize();
        }

        /// <summary>
        /// Runs base.OnLoad first so that Load subscribers see the form before it is localized.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, subscribing, data loading and localization are skipped, so the
            // throwing base Localize is never reached there.
            if (!this.DesignMode)
            {
                //register onLanguageChanged for reaction when language is changed
                TextResourceReader.LanguageChanged += new TextResourceReader.LanguageChangedHandler(this.OnLanguageChanged);

                // Called before localization, so the texts set by LocalizeThis and Localize are
                // applied after Procedures.loadFormData has received the form.
                Procedures.loadFormData(this);

                //localize dialog:
                this.LocalizeThis();
                //call virtual method to localize derrived form
                this.Localize();
            }

            // Runs in both design and runtime mode.
            this.Refresh();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing-Abonnenten zuerst: ihr Abbruch lässt Formulardaten und Sprach-Handler unberührt
            base.OnClosing(e);
            //Wenn der Dialog geschlossen wird (implizit durch den umgebenden TabControl)
            if (!e.Cancel)
            {
                // Defaults to true; controls can switch it off through FadeOnClose to skip the
                // GlowButton.glow call.
                if (m_bFadeOnClose)
                {
                    //glow off of button - that started this with faded border:
                    GlowButton.glow(this, true);
                }

                // Counterpart to loadFormData in OnLoad; it runs only when no Closing subscriber
                // cancelled the close.
                Procedures.saveFormData(this);

                //remove Eventhandler -> Form wird nicht gelöscht. Das neu Aufrufen wirft sonst
                //einen Fehler, weil der Eventhandler von Neuem  registriert wird
                TextResourceReader.LanguageChanged -= new TextResourceReader.LanguageChangedHandler(this.OnLanguageChanged);
            }
        }
        #endregion //eventhandlers

        #region properties
        /// <summary>
        /// Only stores the flag; no connection is opened or tested here.
        /// </summary>
        protected bool IsDataBaseConnected
        {
            set
            {
                this.m_bIsDatabaseConnected = value;
            }
            get
            {
                return this.m_bIsDatabaseConnected;
            }
        }

        /// <summary>
        /// Form controls, like GlowButtons, can decide wheter their borders should fade when Form closes.
        /// If so, control=GlowButton sets this property
        /// </summary>
        /// <remarks>otherwise we have blinking Dialogs, because the dialogs that shows the Textboxes has no knowledge about GlowButton</remarks>
        [DefaultValue(true)]
        [Category("Extras")]
        [Browsable(true)]
        public bool FadeOnClose
        {
            set { m_bFadeOnClose = value; }
            get { return m_bFadeOnClose; }
        }

        /// <summary>
        /// Passes straight through to grpBaseHelp.Visible. By WinForms rules, the getter reports
        /// false while the form itself is not yet shown, even after true was set.
        /// </summary>
        [Browsable(true)]
        [Category("Extras")]
        [DefaultValue(true)]
        public bool ShowHelpWindow
        {
            get
            {
                return this.grpBaseHelp.Visible;
            }
            set
            {
                this.grpBaseHelp.Visible = value;
            }
        }

        /// <summary>
        /// The getter always returns the plain text of the help box. The setter resolves a TextIDs
        /// value to its resource text and a Control to the help text from its Tag. Any other value,
        /// including null, clears the box.
        /// </summary>
        [DefaultValue(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)]
        [Browsable(true)]
        [Category("Extras")]
        public object HelpText
        {
            get
            {
                return this.txtBaseHelpInfo.Text;
            }
            set
            {
                string strHelpText = string.Empty;
                if (value is TextIDs)
                {
                    strHelpText = getText((TextIDs)value);
                }
                else if (value is Control)
                {
                    strHelpText = getHelpText4Control(value as Control);
                }
                this.txtBaseHelpInfo.Text = strHelpText;
            }
        }

        /// <summary>
        /// Passes through to grpBaseHelp.Anchor, which the designer sets to Bottom, Left and Right.
        /// </summary>
        [Browsable(true)]
        [Category("Extras")]
        [DefaultValue(AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)]
        public AnchorStyles HelpTextAnchoring
        {
            get
            {
                return this.grpBaseHelp.Anchor;
            }
            set
            {
                this.grpBaseHelp.Anchor = value;
            }
        }
        #endregion //properties

        #region private/protected methods
        /// <summary>
        /// Queues the general error text, the specific text and the exception in ErrorLoggerXML in
        /// that order, then shows everything at once.
        /// </summary>
        internal static void handleException(TextIDs additionalTextID, Exception ex)
        {
            ErrorLoggerXML.Add(getText(TextIDs.IDT_ERR_GENERAL));
            ErrorLoggerXML.Add(getText(additionalTextID));
            logException(ex);

            //show all - messages first
            ErrorLoggerXML.Show();
        }
        /// <summary>
        /// Same sequence as the overload above, but the specific text is formatted with
        /// objErrTextParams.
        /// </summary>
        internal static void handleException(TextIDs additionalTextID, object[] objErrTextParams, Exception ex)
        {
            ErrorLoggerXML.Add(getText(TextIDs.IDT_ERR_GENERAL));
            ErrorLoggerXML.Add(getText(additionalTextID, objErrTextParams));
            logException(ex);

            //show all - messages first
            ErrorLoggerXML.Show();
        }

        /// <summary>
        /// Only queues the exception; nothing is displayed until ErrorLoggerXML.Show is called
        /// elsewhere.
        /// </summary>
        protected static void logException(Exception e)
        {
            ErrorLoggerXML.Add(e);
        }
        /// <summary>
        /// Queues a formatted explanatory text ahead of the exception, without showing it.
        /// </summary>
        protected static void logException(TextIDs txtAdditional, object[] objTextParams, Exception e)
        {
            ErrorLoggerXML.Add(getText(txtAdditional, objTextParams));
            ErrorLoggerXML.Add(e);
        }
        /// <summary>
        /// Sets the looked-up text as the control's ErrorProvider message; an empty text clears the
        /// marker and never opens a message box.
        /// </summary>
        protected void setErrorControl(Control control, TextIDs errTextID, bool bShowErrAsMessageToo)
        {
            string strError = getText(errTextID);

            this.errorProvider.SetError(control, strError);

            if (strError != String.Empty)
            {
                if (bShowErrAsMessageToo)
                {
                    showSimpleError(strError);
                }
            }

        }
        public static string getText(TextIDs textID)
        {
            return TextResourceReader.getText(textID);
        }
        public static string getText(int iTextID)
        {
            return TextResourceReader.getText(iTextID);
        }

        /// <summary>
        /// Rejects a null tag through checkParamsMandatory and formats with Params only when Params
        /// is not null.
        /// </summary>
        public static string getText(HelpTagObject objHelpTag)
        {
            Aldetec.Protron.Logic.Tools.checkParamsMandatory(objHelpTag, "objHelpTag");
            return ((objHelpTag.Params == null) ? getText(objHelpTag.TextID) : getText(objHelpTag.TextID, objHelpTag.Params));
        }

        public static string getText(TextIDs textID, params object[] objParams)
        {
            return TextResourceReader.getText(textID, objParams);
        }
        public static void showSimpleError(TextIDs textID)
        {
            showSimpleError(getText(textID));
        }
        /// <summary>
        /// A null or empty parameter array falls back to the unformatted lookup instead of
        /// formatting with no arguments.
        /// </summary>
        public static void showSimpleError(TextIDs textID, params object[] arrErrTextParams)
        {
            if ((arrErrTextParams == null)||(arrErrTextParams.Length == 0))
            {
                showSimpleError(textID);
                return;
            }
            showSimpleError(getText(textID, arrErrTextParams));
        }
        public static void showSimpleError(TextIDs txtAdditional, IList<HelpTagObject> lstErrors)
        {
            showSimpleError(txtAdditional, null, lstErrors);
        }
        /// <summary>
        /// show a sum of single Errors
        /// </summary>
        /// <param name="txtAdditional">common text that accumulutes single errors</param>
        /// <param name="lstErrors"></param>
        public static void showSimpleError(TextIDs txtAdditional, object[] objParams, IList<HelpTagObject> lstErrors)
        {
            // An empty list shows nothing. For header "Errors:" with entries A and B, the text is
            // "Errors:- A" + newline + "- B" + newline, because the header itself gets no line
            // break.
            if (lstErrors.Count > 0)
            {
                StringBuilder sbErrors = new StringBuilder();
                //first the header
                sbErrors.Append(getText(txtAdditional, objParams));
                foreach (HelpTagObject objError in lstErrors)
                {
                    sbErrors.Append("- ");
                    sbErrors.AppendLine(getText(objError));
                }

                showSimpleError(sbErrors.ToString());
            }
        }

        /// <summary>
        /// Every public showSimpleError overload ends here: an OK-only error box titled with the
        /// IDT_APP_NAME text.
        /// </summary>
        private static void showSimpleError(string strErrorText)
        {
            MessageBox.Show(strErrorText, getText(TextIDs.IDT_APP_NAME), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Requires a non-null control; when bIsError is false, the error marker is simply cleared.
        /// </summary>
        protected void markControlError(bool bIsError, Control ctrl2Mark, TextIDs errText, params object[] errTextParams)
        {
            Aldetec.Protron.Logic.Tools.checkParamsMandatory(new object[] { ctrl2Mark }, new string[] { "ctrl2Mark" });
            //set/unset error
            if (bIsError)
            {
                string strErrText = getText(errText, errTextParams);
                errorProvider.SetError(ctrl2Mark, strErrText);
                // A negative padding of icon width plus 3 pulls the icon over the control's right
                // edge; a 16-pixel icon gives -19.
                int errIconPaddingWidth = -(errorProvider.Icon.Width + 3);
                errorProvider.SetIconPadding(ctrl2Mark, errIconPaddingWidth);
                errorProvider.SetError(ctrl2Mark, strErrText);
            }
            else
            {
                errorProvider.SetError(ctrl2Mark, String.Empty);
            }
        }
        /// <summary>
        /// Marks a single empty field without a message box or focus change. When the field has no
        /// display text, the literal "Fehler" is used as the error text.
        /// </summary>
        protected bool checkUserInputMandatory(IValidateableControl valueField)
        {
            Aldetec.Protron.Logic.Tools.checkParamsMandatory(valueField, "valueField");
            Boolean bValueChecked = true;
            if (valueField.validationContent.Length == 0)
            {
                string strError = "Fehler";
                if ((valueField.displayText != null) && (valueField.displayText.Length > 0))
                {
                    strError = getText(TextIDs.IDT_ERR_INPUT_MANDATORY, new[] { valueField.displayText });
                };

                errorProvider.SetError(valueField.asControl, strError);
                bValueChecked = false;
            }
            else
            {
                errorProvider.SetError(valueField.asControl, String.Empty);
            }

            return bValueChecked;
        }
        /// <summary>
        /// Every field is checked, so all empty fields get a marker, not just the first one found.
        /// </summary>
        protected bool checkUserInputMandatory(params IValidateableControl[] valueFields)
        {
            Aldetec.Protron.Logic.Tools.checkParamsMandatory(valueFields, "valueFields");
            Boolean bValueChecked = true;
            List<string> lstMissingFields = new List<string>();
            Control ctrl4Focus = null;

            foreach (IValidateableControl valueField in valueFields)
            {
                if (valueField.validationContent.Length == 0)
                {
                    string strError = getText(TextIDs.IDT_ERR_INPUT_MANDATORY, new[] { valueField.displayText });
                    errorProvider.SetError(valueField.asControl, strError);
                    // Fields without a display text are marked but left out of the summary
                    // message.
                    if ((valueField.displayText != null) && (valueField.displayText != ""))
                    {
                        lstMissingFields.Add(valueField.displayText);
                    }
                    //assign the first Error, not the last to give focus
                    if (ctrl4Focus == null)
                    {
                        ctrl4Focus = valueField.asControl;

                    }
                }
                else
                {
                    errorProvider.SetError(valueField.asControl, String.Empty);
                }
            }

            //if needed show one (more) single (summary-) errors
            if (lstMissingFields.Count > 0)
            {
                StringBuilder sbFields = new StringBuilder();
                // A single missing field uses the singular message. With several, each name is
                // prefixed by a newline, so missing "Name" and "City" pass
                // newline+"Name"+newline+"City" to IDT_ERR_INPUT_MANDATORY_MULTIPLE.
                Boolean bMoreThanOne = (lstMissingFields.Count > 1);
                TextIDs txtMessageID = TextIDs.IDT_ERR_INPUT_MANDATORY;
                if (bMoreThanOne)
                {
                    txtMessageID = TextIDs.IDT_ERR_INPUT_MANDATORY_MULTIPLE;
                }

                //now add single fields to detail text
                foreach (string strDisplayText in lstMissingFields)
                {
                    if (bMoreThanOne)
                    {
                        sbFields.Append(System.Environment.NewLine);
                    }
                    sbFields.Append(strDisplayText);
                }

                showSimpleError(getText(txtMessageID, new[] { sbFields.ToString() }));
                bValueChecked = false;
            }

            // Focus goes to the first empty field in argument order.
            if (ctrl4Focus != null)
            {
                ctrl4Focus.Select();

            }

            return bValueChecked;

        }

        /// <summary>
        /// Defaults to Yes/No buttons.
        /// </summary>
        public static DialogResult askQuestion(TextIDs idQuestionText, params object[] textParams)
        {
            return askQuestion(idQuestionText, textParams, MessageBoxButtons.YesNo);
        }

        public static DialogResult askQuestion(TextIDs idQuestionText)
        {
            // The null binds to the params overload's array, because null cannot convert to
            // MessageBoxButtons; the result is a Yes/No question without format arguments.
            return askQuestion(idQuestionText, null);
        }

        public static DialogResult askQuestion(TextIDs idQuestionText, MessageBoxButtons buttons)
        {
            return askQuestion(idQuestionText, null, buttons);
        }

        /// <summary>
        /// All askQuestion overloads end here: a question box titled with the IDT_APP_NAME text.
        /// </summary>
        public static DialogResult askQuestion(TextIDs idQuestionText, object[] objTextParams, MessageBoxButtons buttons)
        {
            return MessageBox.Show(getText(idQuestionText, objTextParams),
                getText(TextIDs.IDT_APP_NAME),
                buttons,
                MessageBoxIcon.Question);
        }
        /// <summary>
        /// Returns empty for a null control, a null tag, a tag that is neither HelpTagObject nor
        /// string, or a string that does not parse.
        /// </summary>
        public static string getHelpText4Control(Control ctrlSender)
        {
            string strHelpText = string.Empty;
            if (ctrlSender != null)
            {
                if (ctrlSender.Tag is HelpTagObject)
                {
                    strHelpText = getText((HelpTagObject)ctrlSender.Tag);
                }
                else if (ctrlSender.Tag != null)
                {
                    String strHelpID = ctrlSender.Tag as string;
                    if (strHelpID != null)
                    {
                        //numbers can be written manually and thus be hex !?!?
                        System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Any;
                        // The prefix is case sensitive and removed before parsing, because
                        // HexNumber does not accept "0x"; "0x1A" yields text ID 26, and "26"
                        // yields 26 through NumberStyles.Any with the current culture.
                        if (strHelpID.StartsWith("0x"))
                        {
                            strHelpID = strHelpID.Substring(2);
                            styles = NumberStyles.HexNumber;
                        }
                        int iHelpIDInt = 0;
                        bool bSuccess = Int32.TryParse(strHelpID, styles, null, out iHelpIDInt);

                        if (bSuccess)
                        {
                            strHelpText = BaseForm.getText(iHelpIDInt);
                        }
                    }
                }
            }
            return strHelpText;
        }
        #endregion //private/protected methods

        #region globalMethods
        /// <summary>
        /// Only the help group box caption is localized here; everything else is left to the
        /// derived Localize.
        /// </summary>
        private void LocalizeThis()
        {
            //localize the known parts. Userdefined controls in the deriving class using the label
            //force to have a know value of ManualStyle: Labels have a "lbl"-Prefix and are thus not touched

            //groupbox - just the label
            grpBaseHelp.Text = BaseForm.getText(TextIDs.IDT_DLG_GLOBAL_LBL_GRPHELP);

        }
        #endregion //globalMethods

        #region ProgessReporting
        /// <summary>
        /// InitTo0 and SetToCurrentValue report absolute positions, while Step reports one relative
        /// increment.
        /// </summary>
        protected enum ProgressbarStepAction
        {
            InitTo0 = 0,
            SetToCurrentValue = 1,
            Step
        }
        protected void raiseProcessStepEvent(string strCheckroutineName, Aldetec.Protron.DBAccess.Procedures.DBAction DBActionType, int iMaxSteps,
            ProgressbarStepAction progressBarAction)
        {
            raiseProcessStepEvent(strCheckroutineName, null, DBActionType, iMaxSteps, progressBarAction);
        }

        /// <summary>
        /// Sequence InitTo0, Step, Step, SetToCurrentValue reports 0 absolute, 1 and 2 relative,
        /// then 2 absolute. InitTo0 always resets the counter but raises only when iMaxSteps is
        /// positive.
        /// </summary>
        protected void raiseProcessStepEvent(string strCheckroutineName, object[] objTextParams, Aldetec.Protron.DBAccess.Procedures.DBAction DBActionType, int iMaxSteps,
            ProgressbarStepAction progressBarAction)
        {
            int iCurrentStep = int.MinValue;
            bool bSetAbsolute = false;
            bool bRaiseEvent = (DBProcessStep != null);

            if (bRaiseEvent)
            {
                switch (progressBarAction)
                {
                    case ProgressbarStepAction.InitTo0:
                        iCurrentStep = 0;
                        STEP_COUNT_CURRENT_EVENT = 0;
                        bSetAbsolute = true;
                        //only initialize when there is something to count
                        bRaiseEvent = (iMaxSteps > 0);
                        break;
                    case ProgressbarStepAction.SetToCurrentValue:
                        iCurrentStep = STEP_COUNT_CURRENT_EVENT;
                        bSetAbsolute = true;
                        break;
                    case ProgressbarStepAction.Step:
                        // Pre-increment, so the first Step after InitTo0 reports 1.
                        iCurrentStep = ++STEP_COUNT_CURRENT_EVENT;
                        bSetAbsolute = false;
                        break;
                }
            }

            if (bRaiseEvent)
            {
                DBProcessStep(strCheckroutineName, objTextParams, DBActionType, iMaxSteps, iCurrentStep, bSetAbsolute);
            }
        }
        #endregion //ProgessReporting

    }
}
