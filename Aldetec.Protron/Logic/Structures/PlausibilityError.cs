using Aldetec.Components.WinControls;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.Logic.Structures
{
    /// <summary>
    /// One validation finding: the control that raised it and the help text describing it.
    /// </summary>
    public class PlausibilityError
    {

        /// <summary>
        /// Beschreibt den Plausibilitätsfehler auf eine Text-ID
        /// </summary>
        private HelpTagObject m_HelpText;
              
        /// <summary>
        /// Steuerelement, welches den Fehler angezogt hat.
        /// </summary>
        private IValidateableControl m_ctrlError;
       
        /// <summary>
        /// Beschreibt ob der Fehler in der Plausibilitätsfehlermeldung angezeigt wird.
        /// </summary>
        private bool m_bShowInErrorMessagebox = true;
        #region --- Constructor(s) -----------------

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="ctrlError">Steuerelement, welches den Fehler verursacht hat.</param>
        /// <param name="objHelpText">Text-ID für den Fehler.</param>
        public PlausibilityError(IValidateableControl ctrlError, HelpTagObject objHelpText)
        {
            
            // Neither argument is checked, so a null control or help text is stored as given and
            // surfaces only when a consumer reads it.
            m_HelpText = objHelpText;
            m_ctrlError = ctrlError;
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="ctrlError">Steuerelement, welches den Fehler verursacht hat.</param>
        /// <param name="objHelpText">Text-ID für den Fehler.</param>
        /// <param name="bShowInErrorMessagebox">Zeigt den den Fehler in der Plausibilitätsfehlermeldung an.</param>
        public PlausibilityError(IValidateableControl ctrlError, HelpTagObject objHelpText,bool bShowInErrorMessagebox)
            : this(ctrlError, objHelpText)
        {
            
            // Errors default to being listed in the message box; passing false keeps the error
            // attached to the control while hiding it from the summary.
            m_bShowInErrorMessagebox = bShowInErrorMessagebox;
        }
        #endregion

        #region --- Properties ---------------------

        /// <summary>
        /// Liefert den Text-Id des Fehlers.
        /// </summary>
        public HelpTagObject HelpTextObject
        {
            get { return m_HelpText; }
        }

        /// <summary>
        /// Liefert das Steuerelement, welches den Fehler verursacht hat.
        /// </summary>
        public IValidateableControl Control
        {
            get { return m_ctrlError; }
        }       

        /// <summary>
        /// Liefert einen Wert der angibt, ob der Fehler in der Plausibiltätsfehlermeldung angezeigt werden soll.
        /// </summary>
        public bool ShowInErrorMessagebox
        {
            get { return m_bShowInErrorMessagebox; }
        }
        #endregion
        
    }
}
