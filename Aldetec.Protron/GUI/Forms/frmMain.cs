/*
 * Main window for editing checkroutines stored in a database: a list on the left holds the
 * checkroutines, and the tab control on the right shows one page per characteristic plus a probes
 * page for the selected one. OnLoad checks the database connection, reads language and file format
 * settings, migrates both databases and fills the list; selecting an entry rebuilds the pages
 * through editCheckroutine. Change events from the page controls set a dirty flag, shown as a
 * marker in the title. Selection change, new, export, both imports and closing first go through
 * handleDirtyFlag, which can save, drop or cancel. Long database operations report through several
 * progress events that all end in OnDBActionProgressed and drive the status bar progress display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Aldetec.Components.ErrorHandling;
using Aldetec.Components.WinControls;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.MeasurementData;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;
using Aldetec.Protron.Logic.Checkroutine;
using Aldetec.Protron.GUI.UserControls;
using Aldetec.Protron.GUI.Structures;
using Size = System.Drawing.Size;
using DatabaseTableAdapters = Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using SettingsTableAdapters = Aldetec.Protron.DBAccess.SettingsTableAdapters;

namespace Aldetec.Protron.GUI.Forms
{
    public class frmMain : Aldetec.Protron.GUI.Forms.BaseForm
    {
        #region Private Member-Variablen
        /// <summary>
        /// ID of the checkroutine whose pages are currently shown; int.MinValue means none has been
        /// loaded yet. It is the target when a refused selection change is reverted and the
        /// checkroutine whose timestamp saveCheckroutine writes.
        /// </summary>
        private int m_iIDLastSelectedCheckroutinePriorChange = int.MinValue;

        /// <summary>
        /// Appended to the caption by the Text setter while the dirty flag is set, e.g. caption
        /// "App" becomes "App *".
        /// </summary>
        private const string DIRTY_MARKER_YES = " *";
        private const string DIRTY_MARKER_NO  = "";

        /// <summary>
        /// Set by OnDataChanged when a page control reports an edit; read and written through the
        /// Dirty property, whose setter also refreshes the title.
        /// </summary>
        private bool m_bIsDirty;
        /// <summary>
        /// Re-entry guard: while false, lstCheckroutines_SelectedIndexChanged ignores selection
        /// changes, so code can move the selection itself without a dirty question or a page
        /// rebuild.
        /// </summary>
        private bool m_bHandleChangedEvents = true;
        /// <summary>
        /// Localized application name set in Localize; the Text setter always builds the title from
        /// it instead of from the assigned value.
        /// </summary>
        private string m_strCaption;
        /// <summary>
        /// Set during a file import by OnCheckroutineImported when the imported checkroutine is the
        /// selected one, so mnuFileImport_Click reloads its pages afterwards.
        /// </summary>
        private bool m_bRefreshCurrentCheckroutineBecauseOfImport;
        /// <summary>
        /// True only between a KeyDown and the following KeyUp in the checkroutine list, so a key
        /// pressed elsewhere and released while the list has focus is not acted on.
        /// </summary>
        private bool m_bHandleKeyEvents = false;

        #endregion

        #region Konstruktor

        /// <summary>
        /// Konstruktor der Klasse frmMain
        /// </summary>
        public frmMain()
            : base()
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            //
            // Alle Initialisierungen nach dem Aufruf "InitializeComponent()" vornehmen
            //

            // Für das Programm globale Fehlerbehandlung
            ErrorLoggerXML.FormIcon    = this.Icon;
            // The global error logger takes this form's icon and the application's product name
            // for its message windows.
            ErrorLoggerXML.FormCaption = System.Windows.Forms.Application.ProductName;

            // These run after InitializeComponent, so the ShowHelpWindow value set there is
            // overridden with false.
            this.FadeOnClose    = false;
            this.ShowHelpWindow = false;            

        } // frmMain



        #endregion

        #region Protected-Methoden
        /// <summary>
        /// Startup order: connection test, language, migration of both databases, configuration
        /// check, list fill, then file format parameters. Failures of the connection, language and
        /// configuration steps are reported and loading continues; failures reading the format
        /// string length or the expected file sizes leave OnLoad as AldetecGUIException, which
        /// skips the handler registrations at the end.
        /// </summary>
        protected override void OnLoad(
            EventArgs e)
        {
            // The base load runs before any database access.
            base.OnLoad(e);

            // Shows the wait cursor for the whole database part and restores it when the block
            // ends, also on exceptions.
            using (new MouseCursorScope(this))
            {
                #region Prüfe Datenbank-Zugriff, Einlesen Sprache
                try
                {
                    // Reading the database version serves only as a connection test; its result is
                    // discarded.
                    var SystemDataTableAdapter = new DatabaseTableAdapters.SystemdataAccessor();
                    SystemDataTableAdapter.getDBVersion();

                    // Reached only when the version query did not throw; every database step below
                    // depends on this flag.
                    this.IsDataBaseConnected = true;
                }
                catch (Exception ex)
                {
                    // The current database file name is passed as message parameter, so the error
                    // names the file that could not be opened.
                    handleException(TextIDs.IDT_ERR_DBCONNECT, new object[] { Protron.DBAccess.Procedures.CurrentDBFilename }, ex);
                }

                if (this.IsDataBaseConnected)
                {
                    // Datenbank eingelesen, jetzt Einstellungen aus der Datenbank einlesen
                    try
                    {
                        var SettingsTableAdapter = new SettingsTableAdapters.SettingsAccessor();
                        // A missing language setting gives 0, which is cast to the language enum
                        // like any stored value.
                        var intLanguage          = SettingsTableAdapter.getLanguage() ?? default(int);
                        TextResourceReader.Language = (TextResourceReader.enuSupportedLanguage)intLanguage;
                    }
                    catch (Exception ex)
                    {
                        handleException(TextIDs.IDT_ERR_FRMMAIN_LOADLANGUAGE, ex);
                    }
                    // The settings database is migrated before the main database; each migration
                    // receives a localized info text formatted with the literal parameters "/1/"
                    // and "/2/".
                    Aldetec.Protron.DBAccess.Procedures.migrateSettingsDatabase(getText(TextIDs.IDT_FRMMAIN_INFO_UPDATE_SETTINGSDB, "/1/","/2/"));
                    Aldetec.Protron.DBAccess.Procedures.migrateDatabase(getText(TextIDs.IDT_FRMMAIN_INFO_UPDATE_DB, "/1/","/2/"));

                    // Prüfen, ob und falls ja welche Einstellungen von der Datenbank noch nicht vorgenommen sind
                    var lstUndefinedConfiguration = Configuration.CheckConfiguration();
                    // CheckConfiguration returns the settings not yet defined; a non-empty list is
                    // shown as one error and loading goes on.
                    if (lstUndefinedConfiguration.Count > 0)
                    {
                        // Fehler melden
                        showSimpleError(TextIDs.IDT_ERR_FRMMAIN_CHECK_CONFIGURATION, lstUndefinedConfiguration);
                    }

                    // Prüfpläne in Combobox einlesen
                    this.fillCheckroutinesCombo(0, Constants.ListBoxSelectionMode.ByItemIndex);

                    // Einlesen weiterer Parameter aus Datenbank
                    try
                    {
                        var databaseAccessor = new DatabaseTableAdapters.SystemdataAccessor();
                        // A null string length from the database becomes 0.
                        FileIO.StringLength = (int?)databaseAccessor.getProtronFormatStringLength() ?? default(int);
                    }
                    catch (Exception ex)
                    {
                        // Unlike the steps above, this failure is not only reported: it ends
                        // OnLoad with an exception.
                        throw new AldetecGUIException(getText(
                            TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, 
                            new object[] { getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_TEXTLENGTH) }), 
                            ex);
                    }

                    try
                    {
                        // Für das aktuelle Prüfplan-Format die erwartete Filegröße (bei unverändertem Header) einlesen
                        var databaseAccessor = new DatabaseTableAdapters.SystemdataAccessor();
                        // If the base ID query returns null, .Value throws and the catch below
                        // turns it into an AldetecGUIException.
                        int iBaseID    = (int)databaseAccessor.getBaseIDForExpectedFileSizeByVersion().Value;
                        bool bContinue = true;
                        byte bCounter  = 0;

                        // Reads expected file sizes for consecutive IDs from the base ID on until
                        // the first ID without a size. Example: base ID 40 with sizes stored for
                        // 40 and 41 registers index 0 and 1, then the null at 42 ends the loop.
                        while (bContinue)
                        {
                            // bCounter is both the offset from the base ID and the index under
                            // which FileIO stores the size; the post-increment at the store
                            // advances both.
                            long? lFileSize = (long?)databaseAccessor.getExpectedProtronFileSizeByFileVersionPlusBaseID(iBaseID + bCounter);
                            if(lFileSize != null)
                            {
                                FileIO.setCheckroutineExpectedFilesize(bCounter++, lFileSize.Value);
                            }
                            else
                            {
                                bContinue = false;
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        throw new AldetecGUIException(
                            getText(
                                TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, 
                                new object[]
                                {
                                    getText(TextIDs.IDT_ERR_DB_STEP_READ_EXPECTED_IMPORTFILESIZE)
                                }),
                            ex);
                    }
                }
                #endregion
            }

            // Handler registrieren
            Protron.DBAccess.Procedures.DBActionProgressed += new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
            // The form's own DBProcessStep event routes to the same handler, so its reports and
            // those of the database procedures share one display.
            this.DBProcessStep                             += new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
            // Export and import steps come from the static events of ConvertBase and Import and
            // are turned into progress calls by the two handlers below; OnClosing removes all four
            // registrations.
            ConvertBase.ExportStep                         += new ConvertBase.ExportStepHandler(OnMeasurementDataExportStep);
            Import.ImportStep                              += new Import.ImportStepHandler(OnCheckroutineImportStep);
           
        } // OnLoad

        /// <summary>
        /// Sets every menu, toolbar, context menu and status bar text from the current language,
        /// then retranslates the tab pages from the HelpTagObject each one carries.
        /// </summary>
        public override void Localize()
        {
            using (new MouseCursorScope(this))
            {

                // The caption must be stored before Text is assigned, because the Text setter
                // builds the title from m_strCaption and ignores the assigned value.
                m_strCaption = getText(TextIDs.IDT_APP_NAME);
                this.Text                                = m_strCaption;
                this.mnuMainFile.Text                    = getText(TextIDs.IDM_FILE);
                this.mnuMainAbout.Text                   = getText(TextIDs.IDM_INFO);
                this.mnuMainCheckroutine.Text            = getText(TextIDs.IDM_CHECKROUTINES);
                this.mnuMainLanguage.Text                = getText(TextIDs.IDM_LANGUAGE);
                this.mnuMainData.Text                    = getText(TextIDs.IDM_DATA);

                this.mnuFileSave.Text                    = getText(TextIDs.IDM_FILE_SAVE);
                this.mnuFileSave.ToolTipText             = getText(TextIDs.IDTT_FILE_SAVE);
                this.mnuFileExport.Text                  = getText(TextIDs.IDM_FILE_EXPORT);
                this.mnuFileExport.ToolTipText           = getText(TextIDs.IDTT_FILE_EXPORT);
                this.mnuFileImport.Text                  = getText(TextIDs.IDM_FILE_IMPORT);
                this.mnuFileImport.ToolTipText           = getText(TextIDs.IDTT_FILE_IMPORT);

                this.mnuCheckroutineNew.Text             = getText(TextIDs.IDM_CHECKROUTINES_NEW);
                this.mnuCheckroutineNew.ToolTipText      = getText(TextIDs.IDTT_CHECKROUTINES_NEW);
                this.mnuCheckroutineRename.Text          = getText(TextIDs.IDM_CHECKROUTINES_RENAME);
                this.mnuCheckroutineRename.ToolTipText   = getText(TextIDs.IDTT_CHECKROUTINES_RENAME);
                this.mnuCheckroutineDelete.Text          = getText(TextIDs.IDM_CHECKROUTINES_DELETE);
                this.mnuCheckroutineDelete.ToolTipText   = getText(TextIDs.IDTT_CHECKROUTINES_DELETE);

                this.mnuMainDataImport.Text              = getText(TextIDs.IDM_DATA_IMPORT);
                this.mnuMainDataImport.ToolTipText       = getText(TextIDs.IDTT_DATA_IMPORT);

                this.mnuLanguageEnglish.Text             = getText(TextIDs.IDM_LANGUAGE_ENGLISH);
                this.mnuLanguageEnglish.ToolTipText      = getText(TextIDs.IDTT_LANGUAGE_LANGUAGES);
                this.mnuLanguageGerman.Text              = getText(TextIDs.IDM_LANGUAGE_GERMAN);
                this.mnuLanguageGerman.ToolTipText       = getText(TextIDs.IDTT_LANGUAGE_LANGUAGES);
                // The Japanese item is hidden in InitializeComponent but is localized like the
                // others.
                this.mnuLanguageJapanese.Text            = getText(TextIDs.IDM_LANGUAGE_JAPANESE);
                this.mnuLanguageJapanese.ToolTipText     = getText(TextIDs.IDTT_LANGUAGE_LANGUAGES);
                this.mnuLanguagePolski.Text              = getText(TextIDs.IDM_LANGUAGE_POLISH);
                this.mnuLanguagePolski.ToolTipText       = getText(TextIDs.IDTT_LANGUAGE_LANGUAGES);

                this.mnuAboutAbout.Text                  = getText(TextIDs.IDM_INFO_ABOUTBOX);
                this.mnuAboutAbout.ToolTipText           = getText(TextIDs.IDTT_ABOUT_ABOUT);

                this.tbbCheckroutineNew.Text             = getText(TextIDs.IDM_CHECKROUTINES_NEW);
                this.tbbCheckroutineNew.ToolTipText      = getText(TextIDs.IDTT_CHECKROUTINES_NEW);
                this.tbbCheckroutineRename.Text          = getText(TextIDs.IDM_CHECKROUTINES_RENAME);
                this.tbbCheckroutineRename.ToolTipText   = getText(TextIDs.IDTT_CHECKROUTINES_RENAME);
                this.tbbCheckroutineDelete.Text          = getText(TextIDs.IDM_CHECKROUTINES_DELETE);
                this.tbbCheckroutineDelete.ToolTipText   = getText(TextIDs.IDTT_CHECKROUTINES_DELETE);

                this.tbbFileSave.Text                    = getText(TextIDs.IDM_FILE_SAVE);
                this.tbbFileSave.ToolTipText             = getText(TextIDs.IDTT_FILE_SAVE);
                this.tbbFileExport.Text                  = getText(TextIDs.IDM_FILE_EXPORT);
                this.tbbFileExport.ToolTipText           = getText(TextIDs.IDTT_FILE_EXPORT);
                this.tbbFileImport.Text                  = getText(TextIDs.IDM_FILE_IMPORT);
                this.tbbFileImport.ToolTipText           = getText(TextIDs.IDTT_FILE_IMPORT);

                // Only the tooltip is set here; the button is shown as image only.
                this.tbbDataImport.ToolTipText           = getText(TextIDs.IDTT_DATA_IMPORT);

                this.ctmItemCheckroutinesNew.Text        = getText(TextIDs.IDM_CHECKROUTINES_NEW);
                this.ctmItemCheckroutinesNew.ToolTipText = getText(TextIDs.IDTT_CHECKROUTINES_NEW);
                this.ctmItemCheckroutinesRename.Text        = getText(TextIDs.IDM_CHECKROUTINES_RENAME);
                this.ctmItemCheckroutinesRename.ToolTipText = getText(TextIDs.IDTT_CHECKROUTINES_RENAME);
                this.ctmItemCheckroutinesDelete.Text     = getText(TextIDs.IDM_CHECKROUTINES_DELETE);
                this.ctmItemCheckroutinesDelete.ToolTipText = getText(TextIDs.IDTT_CHECKROUTINES_DELETE);

                this.grpCheckroutines.Text               = getText(TextIDs.IDT_FRMMAIN_LBL_GRPCHECKROUTINES);
                this.btnNextPage.Text                    = getText(TextIDs.IDT_FRMMAIN_LBL_BTN_NEXT);
                this.btnPrevPage.Text                    = getText(TextIDs.IDT_FRMMAIN_LBL_BTN_PREV);
                this.lblProgressbar.Text                 = getText(TextIDs.IDT_FRMMAIN_LBL_PROGRESSBAR);
                // The action info stays empty until progressStart fills it.
                this.lblProgressActionInfo.Text         = string.Empty;
                this.lblProgressActionInfo.ToolTipText  = getText(TextIDs.IDTT_FRMMAIN_PROGRESSBAR_ACTION);
                this.progressBar.ToolTipText             = getText(TextIDs.IDTT_FRMMAIN_PROGRESSBAR);

                // Pages built by editCheckroutine keep their text id and parameters in Tag, e.g. a
                // characteristic page with its number, so they can be retranslated; pages without
                // such a tag keep their text.
                foreach (TabPage page in this.tabPages.TabPages)
                {
                    if (page.Tag is HelpTagObject pageTag)
                    {
                        page.Text = getText(pageTag);
                    }
                }
            }
        } // Localize

        /// <summary>
        /// The getter returns the shown title; the setter discards the given value and writes
        /// caption plus dirty marker, so assigning Text to itself refreshes the marker.
        /// </summary>
        public override string Text
        {
            get => base.Text;
            // While m_strCaption is still null, as during InitializeComponent, the title becomes
            // just the marker or an empty string.
            set => base.Text = m_strCaption + ((this.Dirty) ? DIRTY_MARKER_YES : DIRTY_MARKER_NO);
        } // Text

        #region Ereignisbehandlungs-Methoden
        /// <summary>
        /// Anzeige von Fortschritt und Aktion durch Änderung der Fortschrittsanzeige und des Status
        /// </summary>
        /// <param name="strCheckroutineName">falls nicht null: Name des aktiven Prüfplans</param>
        /// <param name="action">enum-Typ, welche Aktion gerade ausgeführt wird (siehe auch IDT_FRMMAIN_PROGRESS_DBACTION[_***])</param>
        /// <param name="iMaxSteps">Anzahl der auszuführenden Teilaktionen</param>
        /// <param name="iStartStep">Aktuelle Anzahl der ausgeführten Teilaktion</param>
        /// <param name="bFirst">true, wenn es der erste Aufruf ist; in diesem Fall noch progressStep-Aufruf</param>
        private void OnDBActionProgressed(
            string                              strCheckroutineName,
            object[]                            objTextParams,
            Aldetec.Protron.DBAccess.Procedures.DBAction action,
            int                                 iMaxSteps,
            int                                 iStartStep,
            bool                                bFirst)
        {
            // Maps each database action to its status text id; any other action falls to the
            // generic text in the default branch.
            HelpTagObject htoInfo = null;

            // Without explicit parameters the checkroutine name becomes the only text parameter,
            // e.g. name "Plan A" gives { "Plan A" }; a null name gives an array holding one null.
            if (objTextParams == null)
            {
                objTextParams = new object[] { strCheckroutineName };
            }

            switch (action)
            {
                case Protron.DBAccess.Procedures.DBAction.CreateNew:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_CREATENEW, objTextParams);
                    break;

                case Protron.DBAccess.Procedures.DBAction.ImportData:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_IMPORTDATA, objTextParams);
                    break;

                // The save, scan and export texts are built without parameters here; on later
                // calls progressStep replaces the tag's parameters with objTextParams.
                case Protron.DBAccess.Procedures.DBAction.SaveCurrent:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_SAVECURRENT);
                    break;

                case Protron.DBAccess.Procedures.DBAction.ScanImportFileDir:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_SCANIMPORTFILEDIR);
                    break;

                case Protron.DBAccess.Procedures.DBAction.ExportMeasurementData:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_EXPORTMEASUREMENTDATA);
                    break;

                default:
                    htoInfo = new HelpTagObject(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION);
                    break;
            }

            // The first call creates the display with its maximum; later calls only advance it. On
            // a later call a negative iStartStep, such as int.MinValue, adds one step, while a
            // value within range sets the bar directly.
            if (bFirst)
            {
                // erster Aufruf, also ProgressBar starten
                this.progressStart(htoInfo, iMaxSteps);
                // The bar starts at the reported step instead of 0, e.g. at 3 of 10.
                this.progressBar.Value = iStartStep;
            }
            else
            {
                this.progressStep(objTextParams, iStartStep);
            }
        }

        /// <summary>
        /// leitet Event-Message weiter
        /// </summary>
        /// <param name="strCheckroutineName"></param>
        private void OnCheckroutineImportStep(
            string strCheckroutineName)
        {
            // Forwards one import step for the named checkroutine to raiseProcessStepEvent with
            // the Step action and int.MinValue.
            this.raiseProcessStepEvent(strCheckroutineName, Protron.DBAccess.Procedures.DBAction.ImportData, int.MinValue, ProgressbarStepAction.Step);
        }

        /// <summary>
        /// leitet Event-Message weiter
        /// </summary>
        /// <param name="stepKind"></param>
        /// <param name="strFilename"></param>
        /// <param name="iCurrentDataNumber"></param>
        private void OnMeasurementDataExportStep(
            ConvertBase.ConvertStepKind stepKind,
            string                      strFilename,
            int iCurrentDataNumber,
            int iMaxDataNumber)
        {
            // Init starts the count toward iMaxDataNumber from 0 and Step advances it by one; file
            // name, current and maximum number go along as text parameters, e.g. { "data.csv", 5,
            // 20 }. Other step kinds are ignored.
            switch(stepKind)
            {
                case ConvertBase.ConvertStepKind.Init:
                    this.raiseProcessStepEvent(null, new object[] { strFilename, iCurrentDataNumber, iMaxDataNumber }, Protron.DBAccess.Procedures.DBAction.ExportMeasurementData, iMaxDataNumber, ProgressbarStepAction.InitTo0);
                    break;

                case ConvertBase.ConvertStepKind.Step:
                    this.raiseProcessStepEvent(null, new object[] { strFilename, iCurrentDataNumber, iMaxDataNumber }, Protron.DBAccess.Procedures.DBAction.ExportMeasurementData, iMaxDataNumber, ProgressbarStepAction.Step);
                    break;
            }
        }

        /// <summary>
        /// A cancel already set by someone else is kept without asking; otherwise cancelling the
        /// save question or a failed save cancels closing.
        /// </summary>
        protected override void OnClosing(
            CancelEventArgs e)
        {
            // vor dem Ereignis 'Closing' die Methode aufrufen, ob der Zustand geändert wurde
            // wenn ja, Nachfrage, ob geschlossen werden soll (ohne Daten zu sichern) oder abzubrechen
            if (e.Cancel == false)
            {
                // handleDirtyFlag returns false on Cancel or when the save fails.
                e.Cancel = !this.handleDirtyFlag();
            }

            // The handlers are removed only when the form really closes; the events are static, so
            // a remaining registration would keep this form referenced and keep calling into it.
            if (e.Cancel == false)
            {
                // wenn Programm nicht abgebrochen wird, Handler abmelden

                Protron.DBAccess.Procedures.DBActionProgressed -= new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                this.DBProcessStep                             -= new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
                ConvertBase.ExportStep                         -= new ConvertBase.ExportStepHandler(OnMeasurementDataExportStep);
                Import.ImportStep                              -= new Import.ImportStepHandler(OnCheckroutineImportStep);
            }

            // The base handler runs in both cases and sees the final Cancel value.
            base.OnClosing(e);
        } // OnClosing

        /// <summary>
        /// Anzeige von Informationen zum Programm
        /// (wird aufgerufen vom Menüpunkt und dem Context-Menü des "dynamischen Edit-Controls".
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItemAbout_Click(
            object sender,
            EventArgs e)
        {
            // The about box is shown modal and disposed after it closes.
            var aboutForm = new Aldetec.Protron.GUI.Forms.frmAboutBox();
            aboutForm.ShowDialog();
            aboutForm.Dispose();
        }

        /// <summary>
        /// ToolBar-Button und Menüpunkt 'Prüfplan'-'Neu' angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuCheckroutineNew_Click(
            object sender,
            EventArgs e)
        {
            // A new checkroutine is created only after unsaved edits were saved or dropped; on
            // cancel nothing happens.
            if (this.handleDirtyFlag())
            {
                this.addNewCheckroutine();
            }
        }

        /// <summary>
        /// ToolBar-Button und Menüpunkt 'Prüfplan'-'Löschen' angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuCheckroutineDelete_Click(
            object sender,
            EventArgs e)
        {
            // Works on the list selection; with no BaseListControlItem selected nothing happens.
            var selectedItem = this.lstCheckroutines.SelectedItem;
            if (selectedItem is BaseListControlItem)
            {
                var item = (BaseListControlItem)selectedItem;
                // The confirmation question shows the item's display name.
                var answer = askQuestion(TextIDs.IDT_WARN_CHECKROUTINE_DELETE, item.Value);
                // Prüfplan löschen?
                if (answer == DialogResult.Yes)
                {
                    using (new MouseCursorScope(this))
                    {
                        try
                        {
                            var checkroutineAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
                            // Deleting does not ask about unsaved edits; the dirty flag is simply
                            // cleared afterwards.
                            checkroutineAccessor.delete(item.ID);

                            // Änderung löschen
                            this.Dirty = false;

                            // Prüfplan wieder einlesen
                            var iSelectedIndex = this.lstCheckroutines.SelectedIndex;
                            // The list is reloaded and the same index selected, so after deleting
                            // the item at index 2 of 5 the entry that followed it is selected.
                            this.fillCheckroutinesCombo(iSelectedIndex, Constants.ListBoxSelectionMode.ByItemIndex);
                        }
                        catch (Exception ex)
                        {
                            // A database step may have started the progress display, so it is
                            // hidden before the error is shown.
                            progressStop();
                            handleException(TextIDs.IDT_ERR_DB_DELETE_CHECKROUTINE, ex);
                        }
                    }
                }
            }
        } // mnuCheckroutineDelete_Click

        /// <summary>
        /// Benutzer möchte andere Daten anzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstCheckroutines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Handles user changes as well as reverting. A change to another checkroutine asks
            // about unsaved edits and, if allowed, loads it; a refused change, or one while events
            // are suppressed, puts the selection back on the shown checkroutine.
            var handleChangeDenied = false;
            // int.MinValue when nothing, or no BaseListControlItem, is selected.
            int iSelectedCheckroutineID = this.SelectedCheckroutineID;

            // Reselecting the shown checkroutine counts as refused and just selects it again.
            if (this.m_bHandleChangedEvents && this.m_iIDLastSelectedCheckroutinePriorChange != iSelectedCheckroutineID)
            {
                // Menu and toolbar items follow the new selection before the dirty question is
                // asked.
                this.enableItems();
                if (this.handleDirtyFlag())
                {
                    // im Dirty-Fall OK
                    this.m_iIDLastSelectedCheckroutinePriorChange = iSelectedCheckroutineID;
                    this.editCheckroutine(iSelectedCheckroutineID);
                }
                else
                {
                    // bei Cancel Claenup machen (Semaphore und Wert)
                    handleChangeDenied = true;
                }
            }
            else
            {
                handleChangeDenied = true;
            }

            // There is nothing to revert to while no checkroutine has been loaded yet.
            if(handleChangeDenied && this.m_iIDLastSelectedCheckroutinePriorChange != int.MinValue)
            {
                // Suppressing events keeps the reselection below from re-entering this handler and
                // asking again.
                this.m_bHandleChangedEvents = false;

                // Selects by database ID, so the revert does not depend on list positions.
                this.SelectCheckroutine(this.m_iIDLastSelectedCheckroutinePriorChange, Constants.ListBoxSelectionMode.ByDBID);

                this.m_bHandleChangedEvents = true;
            }
        } // lstCheckroutines_SelectedIndexChanged            

        /// <summary>
        ///  ToolBar-Button und Menüpunkt 'Prüfplan'-'Umbenennen' angeklickt
        /// </summary>
        private void mnuCheckroutineRename_Click(object sender, EventArgs e)
        {
            // Only list items of the type filled by fillCheckroutinesCombo carry the second name
            // the dialog needs.
            var selectedItem = this.lstCheckroutines.SelectedItem;
            if (selectedItem is ListControlItemProtronValue)
            {
                var item           = (ListControlItemProtronValue)selectedItem;
                // Defaults for the dialog if the reads below fail: no ring memory and the current
                // time.
                var bRingMemoryOld = false;
                DateTime dtTimestamp = DateTime.Now;
                var strErrorMessage = string.Empty;

                try
                {
                    var databaseAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
                    // strErrorMessage is set before each read so that the error report names the
                    // step that failed.
                    strErrorMessage = getText(TextIDs.IDT_ERR_DB_STEP_READ_CHECKSTEP_RINGMEMORY);
                    // A null flag reads as false; a null timestamp becomes DateTime.MinValue.
                    bRingMemoryOld = databaseAccessor.getRingMemoryFlagByID(item.ID) ?? default(bool);
                    strErrorMessage = getText(TextIDs.IDC_CHECKROUTINE_LBL_LASTCHANGED);
                    dtTimestamp = databaseAccessor.getTimestampByNameProtron(item.ValueProtron) ?? default(DateTime);
                }
                catch (Exception ex)
                {
                    // A failed read is only reported; the dialog still opens with the defaults.
                    handleException(
                        TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, 
                        new object[] { strErrorMessage },
                        ex);
                }

                // Opened in rename mode with the current names, ring memory flag and timestamp.
                var frmEditCheckroutine = new frmCheckroutine(item.Value, item.ValueProtron, bRingMemoryOld, true, TextIDs.IDC_CHECKROUTINE_CAPTION_RENAME, false, dtTimestamp);
                var result              = frmEditCheckroutine.ShowDialog();
                if (result == DialogResult.OK)
                {
                    try
                    {
                        var checkroutineAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
                        // Names and ring memory flag are written for the same ID, then the list is
                        // reloaded and that ID selected again.
                        checkroutineAccessor.update(frmEditCheckroutine.CheckroutineName, frmEditCheckroutine.CheckroutineNameProtron, frmEditCheckroutine.RingMemory, item.ID);
                        this.fillCheckroutinesCombo(item.ID, Aldetec.Protron.Logic.Constants.ListBoxSelectionMode.ByDBID);
                    }
                    catch (Exception ex)
                    {
                        handleException(TextIDs.IDT_ERR_DB_UPDATE_CHECKROUTINE_RENAME, ex);
                    }
                }
                // Disposed in both the OK and the cancel case.
                frmEditCheckroutine.Dispose();
            }
        } // mnuCheckroutineRename_Click

        private void lstCheckroutines_MouseDown(object sender, MouseEventArgs e)
        {
            var btnPressed = e.Button;
            switch(btnPressed)
            {
                default:
                    break;
            }
        }

        /// <summary>
        /// Cycles forward through the pages; the last page wraps to the first, e.g. with 4 pages
        /// index 3 goes to 0.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            if(this.tabPages.SelectedIndex < this.tabPages.TabPages.Count - 1)
            {
                this.tabPages.SelectedIndex += 1;
            }
            else
            {
                // gehe auf Start
                this.tabPages.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Cycles backward; the first page wraps to the last, e.g. with 4 pages index 0 goes to 3.
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            if (this.tabPages.SelectedIndex > 0)
            {
                this.tabPages.SelectedIndex -= 1;
            }
            else
            {
                // gehe zum Ende
                this.tabPages.SelectedIndex = this.tabPages.TabPages.Count - 1;
            }
        }

        /// <summary>
        /// Menü->Datei->Speichern und ToolBar angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            // The flag is cleared only when saveCheckroutine reports that at least one page
            // control saved; otherwise it is set.
            this.Dirty = !this.saveCheckroutine();
        }

        /// <summary>
        /// Menü->Datei->Export angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFileExport_Click(object sender, EventArgs e)
        {
            // Unsaved edits are saved or dropped before the export dialog opens; cancel skips the
            // export.
            if (this.handleDirtyFlag())
            {
                var item = this.lstCheckroutines.SelectedItem as BaseListControlItem;
                if(item != null)
                {
                    // The export dialog receives the database ID of the selected list entry.
                    var frmExport = new frmExport(item.ID);
                    frmExport.ShowDialog();
                    frmExport.Dispose();
                }
                else
                {
                    // Treated as unreachable; enableItems enables export only while the list has
                    // entries.
                    throw new AldetecUnreachableException("kein Prüfplan oder falscher Typ (" + item + ") ausgewählt");
                }
            }
        } // mnuFileExport_Click

        /// <summary>
        /// Menü->Datei->Import angeklicht
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuFileImport_Click(object sender, EventArgs e)
        {
            if (this.handleDirtyFlag())
            {
                // Reset before the dialog so only an import from this run can request a reload.
                this.m_bRefreshCurrentCheckroutineBecauseOfImport = false;

                // Menüpunkt Datei'->'Import angeklickt

                #region Import in separatem Dialog
                var frmImport = new frmImport();

                // Progress and import notifications are connected only while the modal dialog runs
                // and are removed right after it closes.
                frmImport.DBProcessStep       += new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
                frmImport.CheckroutineImported += this.OnCheckroutineImported;
                frmImport.ShowDialog();
                frmImport.DBProcessStep       -= new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(OnDBActionProgressed);
                frmImport.CheckroutineImported -= this.OnCheckroutineImported;
                #endregion

                // wenn Daten importiert wurden, diese in die Liste laden, ansonsten akutellen Prüfplan anzeigen
                if (frmImport.CheckroutinesImported > 0)
                {
                    // zurzeit ausgewählte ID in lstCheckroutines holen
                    int    iID2Select      = 0;
                    // With no selected entry index 0 is selected after the reload; otherwise the
                    // same database ID is selected again.
                    var    selectionMode   = Constants.ListBoxSelectionMode.ByItemIndex;
                    var selectedItem       = this.lstCheckroutines.SelectedItem;
                    if (selectedItem is BaseListControlItem item)
                    {
                        iID2Select    = item.ID;
                        selectionMode = Constants.ListBoxSelectionMode.ByDBID;
                    }

                    // alle Prüfpläne (neu) in lstCheckroutines laden
                    this.fillCheckroutinesCombo(iID2Select, selectionMode);

                    // wenn der aktuell angezeigte Prüfplan importiert wurde, diesen neu anzeigen
                    if (this.m_bRefreshCurrentCheckroutineBecauseOfImport)
                    {
                        // The pages are rebuilt from the database because the shown checkroutine
                        // was overwritten by the import.
                        this.editCheckroutine(iID2Select);
                    }
                }
                // Disposed only after CheckroutinesImported has been read.
                frmImport.Dispose();
            }
        } // mnuFileImport_Click

        /// <summary>
        /// Vom Import-Dialog wurde ein Prüfplan importiert
        /// </summary>
        /// <param name="iIDDB"></param>
        private void OnCheckroutineImported(
            int iIDDB)
        {
            // Compares with the list selection; importing any other checkroutine leaves the flag
            // unchanged.
            var selectedItem = this.lstCheckroutines.SelectedItem;
            if (selectedItem is BaseListControlItem item)
            {
                if (item.ID == iIDDB)
                {
                    this.m_bRefreshCurrentCheckroutineBecauseOfImport = true;
                }
            }
        } // OnCheckroutineImported

        /// <summary>
        /// Each language item's Tag holds a number string that is parsed and cast to the language
        /// enum; a missing, non-numeric or negative tag is ignored. The choice is then stored in
        /// the settings database.
        /// </summary>
        private void mnuLanguageChanged(
            object sender,
            EventArgs e)
        {
            if (sender is ToolStripMenuItem mnuItem)
            {
                var strLanguageTag = mnuItem.Tag as string;
                if (strLanguageTag != null)
                {
                    if (int.TryParse(strLanguageTag, out var iLanguage) && iLanguage >= 0)
                    {
                        // The language switches before it is stored, so a failed store keeps the
                        // new language for this session only.
                        TextResourceReader.Language = (TextResourceReader.enuSupportedLanguage) iLanguage;

                        #region Sprache speichern
                        try
                        {
                            var SettingsTableAdapter = new SettingsTableAdapters.SettingsAccessor();
                            SettingsTableAdapter.setLanguage(iLanguage);
                        }
                        catch (Exception ex)
                        {
                            handleException(TextIDs.IDT_ERR_FRMMAIN_SAVELANGUAGE, ex);
                        }
                        #endregion
                    }
                }
            }
        } // mnuLanguageChanged

        /// <summary>
        /// handled Data-Event von den ucChar's
        /// </summary>
        /// <param name="objSender"></param>
        /// <param name="args"></param>
        private void OnDataChanged(
            object objSender,
            EventArgs args)
        {
            // Any change event from a page control marks the data as unsaved and refreshes the
            // title.
            this.Dirty = true;
        }
        #endregion
        #region Ereignisbehandlung von lstCheckroutines
        private void lstCheckroutines_KeyDown(
            object sender,
            KeyEventArgs e)
        {
            // Records that the key went down while the list had focus.
            this.m_bHandleKeyEvents = true;
        }

        private void lstCheckroutines_KeyUp(
            object sender,
            KeyEventArgs e)
        {
            // Delete goes through the delete menu item, so key and menu share one path including
            // the confirmation question.
            if (this.m_bHandleKeyEvents)
            {
                // 1. prüfen, welche Taste angeklickt wurde
                if (e.KeyCode == Keys.Delete)
                {
                    this.mnuCheckroutineDelete.PerformClick();
                }

                // Tastenprüfung löschen
                this.m_bHandleKeyEvents = false;
            }
        }
        #endregion

        #region Ereignisbehandlung Menü->Extra
        /// <summary>
        /// Measurement data import: unsaved edits are handled first, and the dialog's progress
        /// steps drive this form's status bar while it is open.
        /// </summary>
        private void mnuMainDataImport_Click(object sender, EventArgs e)
        {
            if (this.handleDirtyFlag())
            {
                // Menüpunkt 'Daten'->'Import' angeklickt

                using (var frmConvert = new frmMeasurementDataConvert())
                {
                    frmConvert.DBProcessStep += new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(this.OnDBActionProgressed);

                    frmConvert.ShowDialog();

                    frmConvert.DBProcessStep -= new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(this.OnDBActionProgressed);
                }
            }
        }
        #endregion
        #region Private Methoden
        /// <summary>
        /// Im Checkroutines-Combobox gewählten Prüfplan als selektiert anzeigen lassen
        /// (Index, ID oder geringste ID)
        /// </summary>
        /// <param name="iID2Select"></param>
        private void SelectCheckroutine(int iID2Select, Constants.ListBoxSelectionMode selectionMode)
        {
            // Tools.SelectListBoxItem reads iID2Select as list index or database ID according to
            // selectionMode.
            Tools.SelectListBoxItem(this.lstCheckroutines, iID2Select, selectionMode);
        }

        /// <summary>
        /// setzt Prüfpläne in Popup-Listbox
        /// </summary>
        private void fillCheckroutinesCombo(int iID2Select, Constants.ListBoxSelectionMode selectionMode)
        {
            try
            {
                // Prüfpläne holen
                var checkRoutineAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
                // All checkroutines are read before the list is cleared, so a failing read leaves
                // the old entries in place.
                var checkRoutineTable = checkRoutineAccessor.getAll();

                // Listbox in aktuell geholten Stand bringen
                this.lstCheckroutines.Items.Clear();

                // wegen DialectSupport nicht mehr über FillMethod, sondern manuell machen:
                for (var iCounter = 0; iCounter < checkRoutineTable.Count; iCounter++)
                {
                    Database.CheckRoutineRow dataRow = checkRoutineTable[iCounter];
                    // Each item keeps database ID, name and second name; the list shows them
                    // through its DisplayMember.
                    var listItem = new ListControlItemProtronValue(dataRow.ID, dataRow.Name, dataRow.NameProtron);

                    this.lstCheckroutines.Items.Add(listItem);
                }

                SelectCheckroutine(iID2Select, selectionMode);
                // Nothing selected, e.g. an empty table, leaves no checkroutine to show, so the
                // previous pages are removed.
                if (this.lstCheckroutines.SelectedItem == null)
                {
                    // es ist nichts zur Anzeige vorhanden
                    this.clearTabPages();
                }
            }
            catch (Exception ex)
            {
                // Any failure in this block, also from the selection, is wrapped; enableItems is
                // then skipped.
                throw new AldetecGUIException(getText(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, getText(TextIDs.IDT_ERR_DB_STEP_READ_CHECKROUTINES)), ex);
            }

            // Runs after every successful reload so item states follow the new list.
            this.enableItems();
        } // fillCheckroutinesCombo

        /// <summary>
        /// OnLoad - und nach Auswahlwechsel :) des Prüfplans
        /// </summary>
        private void enableItems()
        {
            // "bDBConnected" is true once the database has answered. Creating plans needs only that;
            // rename, delete and save need a selection, and export needs at least one plan in the
            // list.
            var bDBConnected = this.IsDataBaseConnected;
            // SelectedIndex -1 means no selection.
            var bItemSelected = this.lstCheckroutines.SelectedIndex != -1;
            var bItemAdded = this.lstCheckroutines.Items.Count > 0;
            
            // Menu items
            this.mnuMainCheckroutine.Enabled = bDBConnected;
            this.mnuCheckroutineDelete.Enabled = bItemSelected;
            this.mnuFileExport.Enabled = bItemAdded;
            this.mnuFileSave.Enabled = bItemSelected;

            // ToolBar items
            this.tbbCheckroutineNew.Enabled = bDBConnected;
            this.tbbCheckroutineRename.Enabled = bItemSelected;
            this.tbbCheckroutineDelete.Enabled = bItemSelected;
            this.tbbFileExport.Enabled = bItemAdded;
            this.tbbFileSave.Enabled = bItemSelected;

            // Context menues
            this.ctmItemCheckroutinesNew.Enabled = bDBConnected;
            this.ctmItemCheckroutinesRename.Enabled = bItemSelected;
            this.ctmItemCheckroutinesDelete.Enabled = bItemSelected;



        } // enableItems


        /// <summary>
        /// Gibt die aktuell ausgewählte CheckroutineID zurück
        /// </summary>
        private int SelectedCheckroutineID
        {
            // Maps the list selection to its database ID, using int.MinValue as the same "none"
            // value as m_iIDLastSelectedCheckroutinePriorChange.
            get
            {
                var iCheckroutineID = int.MinValue;

                var selectedItem = this.lstCheckroutines.SelectedItem;
                if (selectedItem is BaseListControlItem item)
                {
                    iCheckroutineID = item.ID;
                }

                return iCheckroutineID;
            }
        } // SelectedCheckroutineID

        /// <summary>
        /// startet Fortschrittsbalken; lblProgressActionInfo zeigt Fortschrittsmeldung an
        /// </summary>
        protected void progressStart(TextIDs txtStatusText, int iActionCount)
        {
            // Overload for a status text without parameters.
            this.progressStart(new HelpTagObject(txtStatusText), iActionCount);
        }

        /// <summary>
        /// startet Fortschrittsbalken; lblProgressActionInfo zeigt Fortschrittsmeldung an
        /// </summary>
        protected void progressStart(HelpTagObject statusText, int iActionCount)
        {
            // eventuell noch laufende Anzeige stoppen
            this.progressStop();

            // Maximum is the number of expected steps, e.g. 4 for three characteristics plus the
            // probes page.
            this.progressBar.Maximum = iActionCount;
            // The status text object is kept in Tag so progressStep can replace its parameters and
            // redraw the text.
            this.progressBar.Tag     = statusText;

            this.lblProgressActionInfo.Text = getText(statusText);

            this.lblProgressbar.Visible         = true;
            this.lblProgressActionInfo.Visible = true;
            this.progressBar.Visible            = true;

            // DoEvents lets the status bar repaint while the long operation keeps the UI thread
            // busy.
            System.Windows.Forms.Application.DoEvents();
        } // progressStart

        /// <summary>
        /// updated Fortschrittsbalken (+1)
        /// </summary>
        protected void progressStep()
        {
            // null keeps the current text and int.MinValue selects a plain PerformStep.
            this.progressStep(null, int.MinValue);
        } // progressStep

        /// <summary>
        /// stoppt Fortschrittsbalken; lblProgressActionInfo, lblProgressbar und progressBar werden unsichtbar
        /// </summary>
        protected void progressStop()
        {
            // Resets the value so the next progressStart begins at 0.
            this.progressBar.Value              = 0;
            this.lblProgressActionInfo.Text    = string.Empty;

            this.lblProgressbar.Visible         = false;
            this.lblProgressActionInfo.Visible = false;
            this.progressBar.Visible            = false;

            System.Windows.Forms.Application.DoEvents();
        } // progressStop

        /// <summary>
        /// updated Fortschrittsbalken (+1), evtl. Anzeigeparameter neu setzen
        /// mit einem negativen Wert in iSetToValueExplicitly wird nach Voreinstellungen verfahren
        /// </summary>
        protected void progressStep(object[] objNewInfoParams, int iSetToValueExplicitly)
        {
            // New parameters replace those of the stored HelpTagObject in place; if Tag holds
            // none, the parameters are dropped.
            if (objNewInfoParams != null)
            {
                // #PROGRESSBAR_STEP_INFO:
                // im progressBar.Tag steht ein HelpTagObject, welches als Fortschrittsinfo angezeigt werden soll
                // - dessen Parameter werden ersetzt und die Anzeige aktualisiert
                if (this.progressBar.Tag is HelpTagObject oldTag)
                {
                    oldTag.Params = objNewInfoParams;

                    this.lblProgressActionInfo.Text = getText(oldTag);

                    System.Windows.Forms.Application.DoEvents();
                }
            }

            // Negative values mean "advance by Step", which InitializeComponent sets to 1;
            // non-negative values set the bar directly and are ignored outside Minimum to Maximum.
            if (iSetToValueExplicitly >= 0)
            {
                if (iSetToValueExplicitly >= this.progressBar.Minimum && iSetToValueExplicitly <= this.progressBar.Maximum)
                {
                    this.progressBar.Value = iSetToValueExplicitly;
                }
            }
            else
            {
                this.progressBar.PerformStep();
            }

            // Reaching the maximum ends the display, e.g. with Maximum 4 the fourth step hides the
            // bar, so callers need not call progressStop.
            if (this.progressBar.Value >= this.progressBar.Maximum)
            {
                this.progressStop();
            }
        } // progressStep
        #region Methoden zur Behandlung der momentan angezeigten Daten
        /// <summary>
        /// 1. Löscht die Userkontrols aus {chars[0..n] + probes} und entfernt die eingebundenen Ereignisse
        /// 2. räumt Seiten aus TabControl weg
        /// </summary>
        private void clearTabPages()
        {
            // Only direct children of each page are checked, which matches editCheckroutine adding
            // one control per page.
            foreach (TabPage page in this.tabPages.TabPages)
            {
                foreach (var fillinPage in page.Controls)
                {
                    if (fillinPage is BaseUserControl control)
                    {
                        control.DataChanged         -= new EventHandler(this.OnDataChanged);
                        control.saveDBDataStep      -= new Aldetec.Protron.DBAccess.Procedures.DBActionProgressedHandler(this.OnDBActionProgressed);
                    }
                }
            }

            // Fokus vorher aus den Seiten nehmen: sonst wählt Mono beim Entfernen der Seite mit dem
            // Fokus das TabControl an, dessen Auswahl noch auf die entfernte Seite zeigt
            this.lstCheckroutines.Select();
            // The pages are copied to a list before Clear so they can still be disposed
            // afterwards.
            var lstPages = this.tabPages.TabPages.Cast<TabPage>().ToList();
            this.tabPages.TabPages.Clear();
            // die entfernten Seiten samt Userkontrols freigeben (meldet sie auch vom Sprachwechsel ab)
            foreach (var page in lstPages)
            {
                page.Dispose();
            }
        } // clearTabPages

        /// <summary>
        /// versorgt die angezeigten übrigen Controls
        /// </summary>
        private void editCheckroutine(
            int iDBIDCheckroutine)
        {
            // Selection events are ignored during the rebuild and handled again at the end.
            this.m_bHandleChangedEvents = false;

            using (new MouseCursorScope(this))
            {
                // Layout is suspended while the old pages are removed; the finally block resumes
                // it even when reading the count fails.
                this.SuspendLayout();

                // alte Seiten entfernen
                this.clearTabPages();

                var iCharCount = 0;
                try
                {
                    var systemdataAccessor = new DatabaseTableAdapters.SystemdataAccessor();
                    // A null result or a failed read gives 0 characteristics, so only the probes
                    // page is built.
                    iCharCount = (int?) systemdataAccessor.getDefaultCharacteristicCountPerCheckroutine() ?? default(int);
                }
                catch(Exception ex)
                {
                    handleException(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, new object[] { getText(TextIDs.IDT_ERR_DB_STEP_GET_DEFAULT_CHARSPERCHECKROUTINE) }, ex);
                }
                finally
                {
                    // Fortschrittsbalken stoppen

                    this.progressStop();

                    this.ResumeLayout();
                }

                // anzuzeigende Anzahl der Fortschrittsbalkenvorgänge: Anzahl Merkmale + 1
                var iMaxProgressStep = iCharCount + 1;
                // One step per characteristic plus one for the probes page. Example with 3
                // characteristics: maximum 4, steps report (1, 4), (2, 4), (3, 4) and then (4, 4),
                // which reaches the maximum and hides the bar.
                this.progressStart(new HelpTagObject(TextIDs.IDT_FRMMAIN_LBL_PROGRESSSTEP_CHECKROUTINE, new object[] { 0, iMaxProgressStep }), iMaxProgressStep);

                // Prüfplan-Merkmale
                for (var iCounter = 1; iCounter <= iCharCount; iCounter++)
                {
                    // The step is reported before the page is built, with the 1-based page number
                    // as text parameter.
                    this.progressStep(new object[] { iCounter, iMaxProgressStep }, int.MinValue);

                    // The text is translated now; the tag keeps id and number so Localize can
                    // translate it again later.
                    var charPage  = new TabPage(getText(TextIDs.IDT_FRMMAIN_LBL_TABPAGES_CHARACTERISTICS, iCounter));
                    charPage.Tag  = new HelpTagObject(TextIDs.IDT_FRMMAIN_LBL_TABPAGES_CHARACTERISTICS, new object[] { iCounter });
                    // Each characteristic control gets its 1-based number and the checkroutine ID;
                    // save progress and change events connected here are removed again in
                    // clearTabPages.
                    var charControl = new ucCharacteristic(iCounter, iDBIDCheckroutine);
                    charControl.saveDBDataStep += new Protron.DBAccess.Procedures.DBActionProgressedHandler(this.OnDBActionProgressed);
                    charControl.Dock   = DockStyle.Fill;
                    charPage.Controls.Add(charControl);
                    charControl.DataChanged   += new EventHandler(this.OnDataChanged);
                    this.tabPages.TabPages.Add(charPage);

                    if (iCounter == 1)
                    {
                        // Moves focus into the first characteristic page as soon as it exists.
                        this.tabPages.TabPages[0].SelectNextControl(this.tabPages.TabPages[0], true, true, true, true);
                    }
                }

                // Final step for the probes page; it fills the bar to its maximum, which ends the
                // display.
                this.progressStep(new object[] { iMaxProgressStep, iMaxProgressStep }, int.MinValue);

                // Prüfplan-Einstellungen
                var prbPage = new TabPage(getText(TextIDs.IDT_FRMMAIN_LBL_TABPAGE_PROBES));
                prbPage.Tag = new HelpTagObject(TextIDs.IDT_FRMMAIN_LBL_TABPAGE_PROBES);
                // The probes control gets the same checkroutine ID and the same two event
                // connections as the characteristic controls.
                var uctrlProbes = new Protron.GUI.UserControls.ucProbes(iDBIDCheckroutine);
                uctrlProbes.saveDBDataStep += new Protron.DBAccess.Procedures.DBActionProgressedHandler(this.OnDBActionProgressed);
                uctrlProbes.Dock = DockStyle.Fill;
                prbPage.Controls.Add(uctrlProbes);
                this.tabPages.TabPages.Add(prbPage);
                uctrlProbes.DataChanged += new EventHandler(this.OnDataChanged);

                this.ResumeLayout();
            }

            // From here on user selection changes are handled again.
            this.m_bHandleChangedEvents = true;
        } // editCheckroutine
        #endregion

        /// <summary>
        /// Asks what to do with unsaved edits: Yes saves and returns the save result, No clears the
        /// flag and returns true, Cancel returns false. Afterwards the flag is set exactly when
        /// false is returned; with no unsaved edits it returns true. No leaves the edited values in
        /// the page controls and clears only the flag.
        /// </summary>
        private bool handleDirtyFlag()
        {
            var bOK = true;

            if (this.m_bIsDirty)
            {
                var result = askQuestion(
                    TextIDs.IDT_FRMMAIN_SAVEDIRTY,
                    MessageBoxButtons.YesNoCancel
                    );
                bOK = (result != DialogResult.Cancel);
                if (result == DialogResult.Yes)
                {
                    bOK = this.saveCheckroutine();
                }
            }

            this.Dirty = !bOK;
            return (bOK);
        } // handleDirtyFlag

        /// <summary>
        /// Wraps m_bIsDirty so every change also updates the title marker.
        /// </summary>
        private bool Dirty
        {
            get { return this.m_bIsDirty; }
            set
            {
                this.m_bIsDirty = value;
                // Assigning Text to itself makes the overridden setter rebuild the title with or
                // without the marker.
                this.Text = this.Text; // Dirty-Marker im Titel updaten!
            }
        } // Dirty

        /// <summary>
        /// Validates every page control first and saves only when none reports a plausibility
        /// error; returns true once at least one control has saved. With errors it marks the
        /// controls, focuses the first visible one, shows a summary and returns false.
        /// </summary>
        private bool saveCheckroutine()
        {
            var result = false;
            var lstPlausibleErrors             = new List<PlausibilityError>();
            var lstPlausibleErrorsGraphicAttrb = new List<IValidateableControl>();

            // Plausibilität prüfen
            using (new MouseCursorScope(this))
            {
                // Each control implementing IWithDBData adds its errors, using the page text for
                // messages, and adds the controls it checked to the second list through ref.
                var tabEnumerator = this.tabPages.TabPages.GetEnumerator();
                while(tabEnumerator.MoveNext())
                {
                    var tab = (TabPage) tabEnumerator.Current;
                    foreach (var control in tab.Controls)
                    {
                        if (control is IWithDBData iwithDBData)
                        {
                            lstPlausibleErrors.AddRange(iwithDBData.findPlausibilityErrors(tab.Text, ref lstPlausibleErrorsGraphicAttrb));
                        }
                    }
                }
            }

            // 1. alle Plausibilitätsanzeigen löschen
            foreach (var item in lstPlausibleErrorsGraphicAttrb)
            {
                // Marks on all checked controls are cleared before the new ones are set, so
                // corrected fields lose their mark.
                this.markControlError(false, item.asControl, TextIDs.IDT_UCCHAR_LBLHEAD_PLACEHOLDER, null);
            }

            // 2. Plausibilitätsanzeigen setzen
            if (lstPlausibleErrors.Count == 0)
            {
                using (new MouseCursorScope(this))
                {

                    #region Fortschritt bestimmen, starten und einstellen
                    // The progress maximum is the sum of saveDBDataStepCount over all page
                    // controls, e.g. three controls with 2 steps each give 6.
                    var iMaxProgressStep = 0;
                    foreach (var tab in this.tabPages.TabPages)
                    {
                        foreach (var control in ((TabPage) tab).Controls)
                        {
                            if (control is BaseUserControl baseControl)
                            {
                                iMaxProgressStep += baseControl.saveDBDataStepCount;
                            }
                        }
                    }

                    // anzuzeigende Anzahl der Fortschrittsbalkenvorgänge: Summe der Speicherschritte
                    this.progressStart(TextIDs.IDT_FRMMAIN_PROGRESS_DBACTION_SAVECURRENT, iMaxProgressStep);
                    #endregion

                    // wenn keine plausiblen Fehler vorhanden sind, alles speichern!
                    foreach (var tab in this.tabPages.TabPages)
                    {
                        foreach (var control in ((TabPage) tab).Controls)
                        {
                            if (control is IWithDBData iwithDBData)
                            {
                                // Each control reports its save steps through saveDBDataStep,
                                // which editCheckroutine connected to OnDBActionProgressed.
                                iwithDBData.saveDBData();
                                result = true;
                            }
                        }
                    }

                    // The timestamp is written after all pages are saved, to the plan the pages
                    // show (while the selection changes, the list already points at the next
                    // one). Without a shown plan an exception is thrown after the data has
                    // already been written.
                    if (this.m_iIDLastSelectedCheckroutinePriorChange != int.MinValue)
                    {
                        // Zeitstempel setzen
                        var checkroutineAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
                        checkroutineAccessor.updateTimestamp(Protron.DBAccess.Procedures.DateTimeNowForDB, this.m_iIDLastSelectedCheckroutinePriorChange);
                    }
                    else
                    {
                        throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_UPDATE_CHECKROUTINE_TIMESTAMP));
                    }
                }
            }
            else // wenn plausible Fehler vorhanden sind, diese sichtbar machen..
            {
                // The message starts with a line break, and each error flagged for the message box
                // adds another line break plus "- " and its text; two shown errors give an empty
                // first line followed by two "- " lines.
                var strMessage          = Environment.NewLine;
                var bFirstErrorSelected = false;

                foreach (var error in lstPlausibleErrors)
                {
                    if (error.ShowInErrorMessagebox)
                    {
                        // nur die anzeigen, die wollen
                        strMessage += Environment.NewLine;
                        strMessage += "- " + getText(error.HelpTextObject);
                    }

                    // in jedem Fall aber das Control markieren
                    this.markControlError(true, error.Control.asControl, error.HelpTextObject.TextID, error.HelpTextObject.Params);

                    // Only the first error whose control is visible gets focus; a TextBox also
                    // gets its whole text selected.
                    if (bFirstErrorSelected == false)
                    {
                        if (error.Control.asControl.Visible)
                        {
                            error.Control.asControl.Select();
                            if(error.Control.asControl is TextBox textBox)
                            {
                                textBox.SelectAll();
                            }
                            bFirstErrorSelected = true;
                        }
                    }
                }

                // The summary is shown after all controls are marked.
                showSimpleError(TextIDs.IDT_ERR_FRMMAIN_PLAUSIERRORS, strMessage);
            }

            return (result);
        } // saveCheckroutine

        /// <summary>
        /// Reads the ring memory default (nonzero means true, null or a failed read means false),
        /// opens the dialog in creation mode and, on OK, creates a checkroutine with localized
        /// default characteristic names, then selects it in the reloaded list.
        /// </summary>
        private void addNewCheckroutine()
        {
            var bRingmemoryDefault = false;
            try
            {
                var systemdataAccessor = new DatabaseTableAdapters.SystemdataAccessor();
                bRingmemoryDefault = ((int?)systemdataAccessor.getDefaultValueRingMemory() ?? default(int)) != 0;
            }
            catch (Exception ex)
            {
                handleException(TextIDs.IDT_ERR_GENERAL_WITH_FURTHER_DETAILS, new object[] { getText(TextIDs.IDT_ERR_DB_STEP_READ_CHECKSTEP_RINGMEMORY) }, ex);
            }

            // null names open the dialog empty.
            var frmCheckroutine = new frmCheckroutine(null, null, bRingmemoryDefault, true, TextIDs.IDC_CHECKROUTINE_CAPTION_NEW, true, DateTime.Now);
            var result          = frmCheckroutine.ShowDialog();
            if (result == DialogResult.OK)
            {
                using (new MouseCursorScope(this))
                {
                    try
                    {
                        var strCharacteristicName       = getText(TextIDs.IDT_DB_DEFAULT_CHARACTERISTIC_NAME);
                        var strCharacteristicNameProtron = getText(TextIDs.IDT_DB_DEFAULT_CHARACTERISTIC_NAMEPROTRON);
                        var iNewID                      = DBAccess.Procedures.createNewDefaultCheckroutine(frmCheckroutine.CheckroutineName, frmCheckroutine.CheckroutineNameProtron, frmCheckroutine.RingMemory, strCharacteristicName, strCharacteristicNameProtron);
                        // Selecting the new ID moves the list selection, and the selection handler
                        // then loads its pages.
                        this.fillCheckroutinesCombo(iNewID, Constants.ListBoxSelectionMode.ByDBID);
                    }
                    catch (Exception ex)
                    {
                        // A database step may have started the progress display, so it is hidden
                        // before the error is shown.
                        progressStop();
                        handleException(TextIDs.IDT_ERR_DB_INSERT_CHECKROUTINE, ex);
                    }
                }
            }
            // Disposed in both the OK and the cancel case.
            frmCheckroutine.Dispose();
        }
        #endregion
        #endregion

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Holds components that need disposal, such as the context menu created with it in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip ctmCheckroutines;
        private System.Windows.Forms.StatusStrip statusBar;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.GroupBox grpCheckroutines;
        /// <summary>
        /// Checkroutine list; its selection decides which checkroutine the pages show.
        /// </summary>
        private System.Windows.Forms.ListBox lstCheckroutines;
        private System.Windows.Forms.MenuStrip mnuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFile;
        private System.Windows.Forms.ToolStripMenuItem mnuMainCheckroutine;
        private System.Windows.Forms.ToolStripMenuItem mnuMainAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuAboutAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckroutineNew;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckroutineDelete;
        private System.Windows.Forms.ToolStripButton tbbCheckroutineNew;
        private System.Windows.Forms.ToolStripButton tbbCheckroutineDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctmItemCheckroutinesNew;
        private System.Windows.Forms.ToolStripMenuItem ctmItemCheckroutinesDelete;
        private System.Windows.Forms.ToolStripMenuItem mnuCheckroutineRename;
        private System.Windows.Forms.ToolStripButton tbbCheckroutineRename;
        private System.Windows.Forms.ToolStripMenuItem ctmItemCheckroutinesRename;
        /// <summary>
        /// Empty in InitializeComponent; pages are added by editCheckroutine and removed by
        /// clearTabPages.
        /// </summary>
        private System.Windows.Forms.TabControl tabPages;
        private Aldetec.Components.WinControls.GlowButton btnPrevPage;
        private Aldetec.Components.WinControls.GlowButton btnNextPage;
        private System.Windows.Forms.ToolStripStatusLabel lblProgressbar;
        /// <summary>
        /// Step is 1 and the bar is hidden until progressStart.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripStatusLabel lblProgressActionInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExport;
        private System.Windows.Forms.ToolStripMenuItem mnuFileImport;
        private System.Windows.Forms.ToolStripMenuItem mnuMainLanguage;
        /// <summary>
        /// Each language item carries a number string in Tag that mnuLanguageChanged parses.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuLanguageGerman;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguagePolski;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguageJapanese;
        private System.Windows.Forms.ToolStripMenuItem mnuLanguageEnglish;
        private System.Windows.Forms.ToolStripButton tbbFileSave;
        private System.Windows.Forms.ToolStripButton tbbFileExport;
        private System.Windows.Forms.ToolStripButton tbbFileImport;
        private System.Windows.Forms.ToolStripMenuItem mnuMainData;
        private System.Windows.Forms.ToolStripMenuItem mnuMainDataImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Uses the same handler as the measurement data import menu item.
        /// </summary>
        private System.Windows.Forms.ToolStripButton tbbDataImport;

        /// <summary>
        /// Benutzte Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds only non-control components; child controls are disposed by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.ctmCheckroutines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmItemCheckroutinesNew = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItemCheckroutinesRename = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmItemCheckroutinesDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grpCheckroutines = new System.Windows.Forms.GroupBox();
            this.lstCheckroutines = new System.Windows.Forms.ListBox();
            this.btnPrevPage = new Aldetec.Components.WinControls.GlowButton();
            this.btnNextPage = new Aldetec.Components.WinControls.GlowButton();
            this.tabPages = new System.Windows.Forms.TabControl();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.lblProgressbar = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lblProgressActionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbbFileSave = new System.Windows.Forms.ToolStripButton();
            this.tbbFileExport = new System.Windows.Forms.ToolStripButton();
            this.tbbFileImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbCheckroutineNew = new System.Windows.Forms.ToolStripButton();
            this.tbbCheckroutineRename = new System.Windows.Forms.ToolStripButton();
            this.tbbCheckroutineDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbbDataImport = new System.Windows.Forms.ToolStripButton();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCheckroutine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckroutineNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckroutineRename = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckroutineDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataImport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguageGerman = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguageEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguagePolski = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanguageJapanese = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAboutAbout = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.SplitContainer splitContainer;
            splitContainer = new System.Windows.Forms.SplitContainer();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            this.grpCheckroutines.SuspendLayout();
            this.ctmCheckroutines.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 201);
            this.grpBaseHelp.Size = new System.Drawing.Size(488, 75);
            // 
            // splitContainer
            // 
            splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer.Location = new System.Drawing.Point(0, 52);
            splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(this.grpCheckroutines);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(this.btnPrevPage);
            splitContainer.Panel2.Controls.Add(this.btnNextPage);
            splitContainer.Panel2.Controls.Add(this.tabPages);
            splitContainer.Size = new System.Drawing.Size(816, 575);
            splitContainer.SplitterDistance = 181;
            splitContainer.TabIndex = 1;
            // 
            // grpCheckroutines
            // 
            this.grpCheckroutines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCheckroutines.Controls.Add(this.lstCheckroutines);
            this.grpCheckroutines.Location = new System.Drawing.Point(6, 0);
            this.grpCheckroutines.Name = "grpCheckroutines";
            this.grpCheckroutines.Padding = new System.Windows.Forms.Padding(9, 3, 9, 9);
            this.grpCheckroutines.Size = new System.Drawing.Size(175, 575);
            this.grpCheckroutines.TabIndex = 1;
            this.grpCheckroutines.TabStop = false;
            this.grpCheckroutines.Text = "*vorhandene Prüfpläne";
            // 
            // lstCheckroutines
            // 
            this.lstCheckroutines.ContextMenuStrip = this.ctmCheckroutines;
            this.lstCheckroutines.DisplayMember = "ValueAndValueProtron";
            this.lstCheckroutines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCheckroutines.FormattingEnabled = true;
            this.lstCheckroutines.HorizontalScrollbar = true;
            this.lstCheckroutines.Location = new System.Drawing.Point(9, 16);
            this.lstCheckroutines.Name = "lstCheckroutines";
            this.lstCheckroutines.Size = new System.Drawing.Size(157, 550);
            this.lstCheckroutines.TabIndex = 0;
            this.lstCheckroutines.SelectedIndexChanged += new System.EventHandler(this.lstCheckroutines_SelectedIndexChanged);
            this.lstCheckroutines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstCheckroutines_MouseDown);
            this.lstCheckroutines.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstCheckroutines_KeyUp);
            this.lstCheckroutines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstCheckroutines_KeyDown);
            // 
            // ctmCheckroutines
            // 
            this.ctmCheckroutines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmItemCheckroutinesNew,
            this.ctmItemCheckroutinesRename,
            this.ctmItemCheckroutinesDelete});
            this.ctmCheckroutines.Name = "contextMenuStrip1";
            this.ctmCheckroutines.Size = new System.Drawing.Size(152, 70);
            // 
            // ctmItemCheckroutinesNew
            // 
            this.ctmItemCheckroutinesNew.Image = ((System.Drawing.Image)(resources.GetObject("ctmItemCheckroutinesNew.Image")));
            this.ctmItemCheckroutinesNew.Name = "ctmItemCheckroutinesNew";
            this.ctmItemCheckroutinesNew.Size = new System.Drawing.Size(151, 22);
            this.ctmItemCheckroutinesNew.Text = "*&Neu";
            this.ctmItemCheckroutinesNew.Click += new System.EventHandler(this.mnuCheckroutineNew_Click);
            // 
            // ctmItemCheckroutinesRename
            // 
            this.ctmItemCheckroutinesRename.Image = ((System.Drawing.Image)(resources.GetObject("ctmItemCheckroutinesRename.Image")));
            this.ctmItemCheckroutinesRename.Name = "ctmItemCheckroutinesRename";
            this.ctmItemCheckroutinesRename.Size = new System.Drawing.Size(151, 22);
            this.ctmItemCheckroutinesRename.Text = "*&Umbenennen";
            this.ctmItemCheckroutinesRename.Click += new System.EventHandler(this.mnuCheckroutineRename_Click);
            // 
            // ctmItemCheckroutinesDelete
            // 
            this.ctmItemCheckroutinesDelete.Image = ((System.Drawing.Image)(resources.GetObject("ctmItemCheckroutinesDelete.Image")));
            this.ctmItemCheckroutinesDelete.Name = "ctmItemCheckroutinesDelete";
            this.ctmItemCheckroutinesDelete.Size = new System.Drawing.Size(151, 22);
            this.ctmItemCheckroutinesDelete.Text = "*&Löschen";
            this.ctmItemCheckroutinesDelete.Click += new System.EventHandler(this.mnuCheckroutineDelete_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPage.Image")));
            this.btnPrevPage.Location = new System.Drawing.Point(420, 538);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(98, 34);
            this.btnPrevPage.TabIndex = 3;
            this.btnPrevPage.Text = "*&Zurück";
            this.btnPrevPage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("btnNextPage.Image")));
            this.btnNextPage.Location = new System.Drawing.Point(524, 538);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(98, 34);
            this.btnNextPage.TabIndex = 2;
            this.btnNextPage.Text = "*&Weiter ";
            this.btnNextPage.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // tabPages
            // 
            this.tabPages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabPages.Location = new System.Drawing.Point(0, 0);
            this.tabPages.Multiline = true;
            this.tabPages.Name = "tabPages";
            this.tabPages.SelectedIndex = 0;
            this.tabPages.ShowToolTips = true;
            this.tabPages.Size = new System.Drawing.Size(622, 532);
            this.tabPages.TabIndex = 0;
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblProgressbar,
            this.progressBar,
            this.lblProgressActionInfo});
            this.statusBar.Location = new System.Drawing.Point(0, 630);
            this.statusBar.Name = "statusBar";
            this.statusBar.ShowItemToolTips = true;
            this.statusBar.Size = new System.Drawing.Size(816, 22);
            this.statusBar.TabIndex = 2;
            // 
            // lblProgressbar
            // 
            this.lblProgressbar.Name = "lblProgressbar";
            this.lblProgressbar.Size = new System.Drawing.Size(69, 17);
            this.lblProgressbar.Text = "*Fortschritt:";
            this.lblProgressbar.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.AutoToolTip = true;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(200, 16);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.ToolTipText = "*Zeigt den Verlauf länger andauernder Aktionen an";
            this.progressBar.Visible = false;
            // 
            // lblProgressActionInfo
            // 
            this.lblProgressActionInfo.AutoToolTip = true;
            this.lblProgressActionInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressActionInfo.Name = "lblProgressActionInfo";
            this.lblProgressActionInfo.Size = new System.Drawing.Size(13, 17);
            this.lblProgressActionInfo.Text = "*";
            this.lblProgressActionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProgressActionInfo.ToolTipText = "*Zeigt an, welche Aktion gerade ausgeführt wird";
            this.lblProgressActionInfo.Visible = false;
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbbFileSave,
            this.tbbFileExport,
            this.tbbFileImport,
            this.toolStripSeparator1,
            this.tbbCheckroutineNew,
            this.tbbCheckroutineRename,
            this.tbbCheckroutineDelete,
            this.toolStripSeparator2,
            this.tbbDataImport});
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(816, 25);
            this.toolBar.TabIndex = 3;
            this.toolBar.Text = "toolStrip1";
            // 
            // tbbFileSave
            // 
            this.tbbFileSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbFileSave.Image = ((System.Drawing.Image)(resources.GetObject("tbbFileSave.Image")));
            this.tbbFileSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbFileSave.Name = "tbbFileSave";
            this.tbbFileSave.Size = new System.Drawing.Size(23, 22);
            this.tbbFileSave.Text = "*Speichern";
            this.tbbFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // tbbFileExport
            // 
            this.tbbFileExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbFileExport.Image = ((System.Drawing.Image)(resources.GetObject("tbbFileExport.Image")));
            this.tbbFileExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbFileExport.Name = "tbbFileExport";
            this.tbbFileExport.Size = new System.Drawing.Size(23, 22);
            this.tbbFileExport.Text = "*Exportieren";
            this.tbbFileExport.Click += new System.EventHandler(this.mnuFileExport_Click);
            // 
            // tbbFileImport
            // 
            this.tbbFileImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbFileImport.Image = ((System.Drawing.Image)(resources.GetObject("tbbFileImport.Image")));
            this.tbbFileImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbFileImport.Name = "tbbFileImport";
            this.tbbFileImport.Size = new System.Drawing.Size(23, 22);
            this.tbbFileImport.Text = "*Importieren";
            this.tbbFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbCheckroutineNew
            // 
            this.tbbCheckroutineNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbCheckroutineNew.Image = ((System.Drawing.Image)(resources.GetObject("tbbCheckroutineNew.Image")));
            this.tbbCheckroutineNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCheckroutineNew.Name = "tbbCheckroutineNew";
            this.tbbCheckroutineNew.Size = new System.Drawing.Size(23, 22);
            this.tbbCheckroutineNew.Text = "*Neu";
            this.tbbCheckroutineNew.Click += new System.EventHandler(this.mnuCheckroutineNew_Click);
            // 
            // tbbCheckroutineRename
            // 
            this.tbbCheckroutineRename.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbCheckroutineRename.Image = ((System.Drawing.Image)(resources.GetObject("tbbCheckroutineRename.Image")));
            this.tbbCheckroutineRename.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCheckroutineRename.Name = "tbbCheckroutineRename";
            this.tbbCheckroutineRename.Size = new System.Drawing.Size(23, 22);
            this.tbbCheckroutineRename.Text = "*Umbenennen";
            this.tbbCheckroutineRename.Click += new System.EventHandler(this.mnuCheckroutineRename_Click);
            // 
            // tbbCheckroutineDelete
            // 
            this.tbbCheckroutineDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbCheckroutineDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbbCheckroutineDelete.Image")));
            this.tbbCheckroutineDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbCheckroutineDelete.Name = "tbbCheckroutineDelete";
            this.tbbCheckroutineDelete.Size = new System.Drawing.Size(23, 22);
            this.tbbCheckroutineDelete.Text = "*Löschen";
            this.tbbCheckroutineDelete.Click += new System.EventHandler(this.mnuCheckroutineDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tbbDataImport
            // 
            this.tbbDataImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbbDataImport.Image = ((System.Drawing.Image)(resources.GetObject("tbbDataImport.Image")));
            this.tbbDataImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbbDataImport.Name = "tbbDataImport";
            this.tbbDataImport.Size = new System.Drawing.Size(23, 22);
            this.tbbDataImport.Text = "toolStripButton1";
            this.tbbDataImport.Click += new System.EventHandler(this.mnuMainDataImport_Click);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuMainCheckroutine,
            this.mnuMainData,
            this.mnuMainLanguage,
            this.mnuMainAbout});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(816, 24);
            this.mnuMain.TabIndex = 4;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileSave,
            this.mnuFileExport,
            this.mnuFileImport});
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(51, 20);
            this.mnuMainFile.Text = "*&Datei";
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileSave.Image")));
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.ShortcutKeyDisplayString = "";
            this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuFileSave.Size = new System.Drawing.Size(171, 22);
            this.mnuFileSave.Text = "*&Speichern";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // mnuFileExport
            // 
            this.mnuFileExport.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileExport.Image")));
            this.mnuFileExport.Name = "mnuFileExport";
            this.mnuFileExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.mnuFileExport.Size = new System.Drawing.Size(171, 22);
            this.mnuFileExport.Text = "*&Export";
            this.mnuFileExport.Click += new System.EventHandler(this.mnuFileExport_Click);
            // 
            // mnuFileImport
            // 
            this.mnuFileImport.Image = ((System.Drawing.Image)(resources.GetObject("mnuFileImport.Image")));
            this.mnuFileImport.Name = "mnuFileImport";
            this.mnuFileImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.mnuFileImport.Size = new System.Drawing.Size(171, 22);
            this.mnuFileImport.Text = "*&Import";
            this.mnuFileImport.Click += new System.EventHandler(this.mnuFileImport_Click);
            // 
            // mnuMainCheckroutine
            // 
            this.mnuMainCheckroutine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCheckroutineNew,
            this.mnuCheckroutineRename,
            this.mnuCheckroutineDelete});
            this.mnuMainCheckroutine.Name = "mnuMainCheckroutine";
            this.mnuMainCheckroutine.Size = new System.Drawing.Size(69, 20);
            this.mnuMainCheckroutine.Text = "*&Prüfplan";
            // 
            // mnuCheckroutineNew
            // 
            this.mnuCheckroutineNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuCheckroutineNew.Image")));
            this.mnuCheckroutineNew.Name = "mnuCheckroutineNew";
            this.mnuCheckroutineNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuCheckroutineNew.Size = new System.Drawing.Size(170, 22);
            this.mnuCheckroutineNew.Text = "*&Neu";
            this.mnuCheckroutineNew.Click += new System.EventHandler(this.mnuCheckroutineNew_Click);
            // 
            // mnuCheckroutineRename
            // 
            this.mnuCheckroutineRename.Image = ((System.Drawing.Image)(resources.GetObject("mnuCheckroutineRename.Image")));
            this.mnuCheckroutineRename.Name = "mnuCheckroutineRename";
            this.mnuCheckroutineRename.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.mnuCheckroutineRename.Size = new System.Drawing.Size(170, 22);
            this.mnuCheckroutineRename.Text = "*&Umbenennen";
            this.mnuCheckroutineRename.Click += new System.EventHandler(this.mnuCheckroutineRename_Click);
            // 
            // mnuCheckroutineDelete
            // 
            this.mnuCheckroutineDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuCheckroutineDelete.Image")));
            this.mnuCheckroutineDelete.Name = "mnuCheckroutineDelete";
            this.mnuCheckroutineDelete.Size = new System.Drawing.Size(170, 22);
            this.mnuCheckroutineDelete.Text = "*&Löschen";
            this.mnuCheckroutineDelete.Click += new System.EventHandler(this.mnuCheckroutineDelete_Click);
            // 
            // mnuMainData
            // 
            this.mnuMainData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDataImport});
            this.mnuMainData.Name = "mnuMainData";
            this.mnuMainData.Size = new System.Drawing.Size(81, 20);
            this.mnuMainData.Text = "*Messdaten";
            // 
            // mnuMainDataImport
            // 
            this.mnuMainDataImport.Image = ((System.Drawing.Image)(resources.GetObject("mnuMainDataImport.Image")));
            this.mnuMainDataImport.Name = "mnuMainDataImport";
            this.mnuMainDataImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.mnuMainDataImport.Size = new System.Drawing.Size(165, 22);
            this.mnuMainDataImport.Text = "*Import...";
            this.mnuMainDataImport.Click += new System.EventHandler(this.mnuMainDataImport_Click);
            // 
            // mnuMainLanguage
            // 
            this.mnuMainLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanguageGerman,
            this.mnuLanguageEnglish,
            this.mnuLanguagePolski,
            this.mnuLanguageJapanese});
            this.mnuMainLanguage.Name = "mnuMainLanguage";
            this.mnuMainLanguage.Size = new System.Drawing.Size(66, 20);
            this.mnuMainLanguage.Text = "*&Sprache";
            // 
            // mnuLanguageGerman
            // 
            this.mnuLanguageGerman.Name = "mnuLanguageGerman";
            this.mnuLanguageGerman.Size = new System.Drawing.Size(130, 22);
            this.mnuLanguageGerman.Tag = "1031";
            this.mnuLanguageGerman.Text = "*&Deutsch";
            this.mnuLanguageGerman.Click += new System.EventHandler(this.mnuLanguageChanged);
            // 
            // mnuLanguageEnglish
            // 
            this.mnuLanguageEnglish.Name = "mnuLanguageEnglish";
            this.mnuLanguageEnglish.Size = new System.Drawing.Size(130, 22);
            this.mnuLanguageEnglish.Tag = "1033";
            this.mnuLanguageEnglish.Text = "*&English";
            this.mnuLanguageEnglish.Click += new System.EventHandler(this.mnuLanguageChanged);
            // 
            // mnuLanguagePolski
            // 
            this.mnuLanguagePolski.Name = "mnuLanguagePolski";
            this.mnuLanguagePolski.Size = new System.Drawing.Size(130, 22);
            this.mnuLanguagePolski.Tag = "1045";
            this.mnuLanguagePolski.Text = "*&Polski";
            this.mnuLanguagePolski.Click += new System.EventHandler(this.mnuLanguageChanged);
            // 
            // mnuLanguageJapanese
            // 
            this.mnuLanguageJapanese.Name = "mnuLanguageJapanese";
            this.mnuLanguageJapanese.Size = new System.Drawing.Size(130, 22);
            this.mnuLanguageJapanese.Tag = "1041";
            this.mnuLanguageJapanese.Text = "*&Japanisch";
            this.mnuLanguageJapanese.Visible = false;
            this.mnuLanguageJapanese.Click += new System.EventHandler(this.mnuLanguageChanged);
            // 
            // mnuMainAbout
            // 
            this.mnuMainAbout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAboutAbout});
            this.mnuMainAbout.Name = "mnuMainAbout";
            this.mnuMainAbout.Size = new System.Drawing.Size(29, 20);
            this.mnuMainAbout.Text = "*&?";
            // 
            // mnuAboutAbout
            // 
            this.mnuAboutAbout.Name = "mnuAboutAbout";
            this.mnuAboutAbout.Size = new System.Drawing.Size(113, 22);
            this.mnuAboutAbout.Text = "*&Über...";
            this.mnuAboutAbout.Click += new System.EventHandler(this.mnuItemAbout_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 652);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.ShowHelpWindow = true;
            this.Text = ""; // global wegen visueller Änderung Dirty
            this.Controls.SetChildIndex(splitContainer, 0);
            this.Controls.SetChildIndex(this.mnuMain, 0);
            this.Controls.SetChildIndex(this.statusBar, 0);
            this.Controls.SetChildIndex(this.toolBar, 0);
            this.Controls.SetChildIndex(this.grpBaseHelp, 0);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            this.grpCheckroutines.ResumeLayout(false);
            this.ctmCheckroutines.ResumeLayout(false);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    } // frmMain
} // Aldetec.Protron.GUI.Forms
