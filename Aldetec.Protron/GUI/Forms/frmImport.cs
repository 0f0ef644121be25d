/*
 * Windows Forms dialog that lists checkroutine files in a chosen folder and imports the ticked
 * ones into the database. OnLoad reads the last import folder and the file name base and
 * extension, then refreshCheckroutineList lists files named base*.extension whose header fits
 * their file version. On OK, btnOK_Click totals the progress steps for all ticked files, then
 * reads each file's version, save time and name. It settles any name clash with the user, then
 * either runs Import or sends matching dummy progress steps. Each new database ID goes to
 * CheckroutineImported subscribers and raises CheckroutinesImported; closing with OK stores the
 * folder for next time.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Aldetec.Components.ErrorHandling;
using Aldetec.Components.WinControls;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Aldetec.Protron.GUI.Structures;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.Checkroutine;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms
{
    /// <summary>
    /// Import dialog built on BaseForm; getText, askQuestion, showSimpleError, handleException,
    /// logException and raiseProcessStepEvent are called unqualified and are inherited members.
    /// </summary>
    public class frmImport : BaseForm
    {
        #region Methods

        public frmImport()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's starred placeholder texts with localized ones; HelpText gets the
        /// text ID itself, while every other property gets text resolved through getText.
        /// </summary>
        public override void Localize()
        {
            this.Text = getText(TextIDs.IDT_IMPORT_FORMTITLE);
            this.HelpText = TextIDs.IDT_IMPORT_HELP_FORM;
            this.toolTips.SetToolTip(this, getText(TextIDs.IDT_IMPORT_HELP_FORM));

            lblImportFolder.Text = getText(TextIDs.IDT_IMPORT_LBL_IMPORTFOLDER);
            this.toolTips.SetToolTip(txtImportFolder, getText(TextIDs.IDTT_IMPORT_TXTFOLDER));

            this.toolTips.SetToolTip(btnRefresh, getText(TextIDs.IDTT_IMPORT_REFRESH));

            btnSelectFolder.Text = getText(TextIDs.IDT_EXPORT_BTN_TARGETFOLDER);
            this.toolTips.SetToolTip(btnSelectFolder, getText(TextIDs.IDTT_IMPORT_BTNFOLDER));

            this.grpExistingCheckroutines.Text = getText(TextIDs.IDT_EXPORT_GRP_CHECKROUTINES_EXISTING);
            this.toolTips.SetToolTip(lstExistingCheckroutines, getText(TextIDs.IDTT_IMPORT_LSTCHECKROUTINES));

            btnOK.Text = getText(TextIDs.IDT_DLG_GLOBAL_OK);
            btnCancel.Text = getText(TextIDs.IDT_DLG_GLOBAL_CANCEL);
            this.toolTips.SetToolTip(btnOK, getText(TextIDs.IDTT_IMPORT_BTNOK));
            this.toolTips.SetToolTip(btnCancel, getText(TextIDs.IDTT_IMPORT_BTNCANCEL));

            this.folderBrowser.Description = getText(TextIDs.IDTT_IMPORT_BTNFOLDER);
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent, so disposing it releases
            // the tooltips with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. btnOK carries DialogResult.OK and is the AcceptButton, so OK or Enter
        /// runs btnOK_Click and then closes with OK, which OnClosing checks. btnCancel has no Click
        /// handler and only closes with Cancel. CheckOnClick lets one click tick an entry, and the
        /// folder box rejects the single quote character.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnSelectFolder = new Aldetec.Components.WinControls.GlowButton();
            this.txtImportFolder = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.lblImportFolder = new System.Windows.Forms.Label();
            this.btnRefresh = new Aldetec.Components.WinControls.GlowButton();
            this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
            this.btnOK = new Aldetec.Components.WinControls.GlowButton();
            this.grpExistingCheckroutines = new System.Windows.Forms.GroupBox();
            this.lstExistingCheckroutines = new System.Windows.Forms.CheckedListBox();
            this.grpExistingCheckroutines.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 321);
            this.grpBaseHelp.Size = new System.Drawing.Size(593, 75);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectFolder.Location = new System.Drawing.Point(577, 12);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(28, 20);
            this.btnSelectFolder.TabIndex = 2;
            this.btnSelectFolder.Text = "*&...";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // txtImportFolder
            // 
            this.txtImportFolder.AllowedRegEx = null;
            this.txtImportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtImportFolder.displayText = null;
            this.txtImportFolder.ForbiddenChars = new char[] { '\'' };
            this.txtImportFolder.Location = new System.Drawing.Point(140, 12);
            this.txtImportFolder.Name = "txtImportFolder";
            this.txtImportFolder.Size = new System.Drawing.Size(382, 20);
            this.txtImportFolder.TabIndex = 0;
            // 
            // toolTips
            // 
            this.toolTips.StripAmpersands = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // lblImportFolder
            // 
            this.lblImportFolder.AutoSize = true;
            this.lblImportFolder.Location = new System.Drawing.Point(9, 16);
            this.lblImportFolder.Name = "lblImportFolder";
            this.lblImportFolder.Size = new System.Drawing.Size(93, 13);
            this.lblImportFolder.TabIndex = 14;
            this.lblImportFolder.Text = "*Importverzeichnis";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Image = Properties.Resources.reload_page;
            this.btnRefresh.Location = new System.Drawing.Point(543, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(28, 20);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = Properties.Resources.cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(507, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "*&Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(387, 402);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "*&OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpExistingCheckroutines
            // 
            this.grpExistingCheckroutines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpExistingCheckroutines.Controls.Add(this.lstExistingCheckroutines);
            this.grpExistingCheckroutines.Location = new System.Drawing.Point(12, 38);
            this.grpExistingCheckroutines.Name = "grpExistingCheckroutines";
            this.grpExistingCheckroutines.Padding = new System.Windows.Forms.Padding(9, 3, 9, 9);
            this.grpExistingCheckroutines.Size = new System.Drawing.Size(593, 277);
            this.grpExistingCheckroutines.TabIndex = 18;
            this.grpExistingCheckroutines.TabStop = false;
            this.grpExistingCheckroutines.Text = "*vorhandene Prüfpläne";
            // 
            // lstExistingCheckroutines
            // 
            this.lstExistingCheckroutines.CheckOnClick = true;
            this.lstExistingCheckroutines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstExistingCheckroutines.FormattingEnabled = true;
            this.lstExistingCheckroutines.Location = new System.Drawing.Point(9, 16);
            this.lstExistingCheckroutines.Name = "lstExistingCheckroutines";
            this.lstExistingCheckroutines.Size = new System.Drawing.Size(575, 244);
            this.lstExistingCheckroutines.TabIndex = 3;
            // 
            // frmImport
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(617, 437);
            this.Controls.Add(this.grpExistingCheckroutines);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.txtImportFolder);
            this.Controls.Add(this.lblImportFolder);
            this.MinimumSize = new System.Drawing.Size(340, 244);
            this.Name = "frmImport";
            this.ShowHelpWindow = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.grpBaseHelp, 0);
            this.Controls.SetChildIndex(this.lblImportFolder, 0);
            this.Controls.SetChildIndex(this.txtImportFolder, 0);
            this.Controls.SetChildIndex(this.btnSelectFolder, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnRefresh, 0);
            this.Controls.SetChildIndex(this.grpExistingCheckroutines, 0);
            this.grpExistingCheckroutines.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer-created controls; only toolTips is registered in components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Aldetec.Components.WinControls.GlowButton btnSelectFolder;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtImportFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Label lblImportFolder;
        private Aldetec.Components.WinControls.GlowButton btnCancel;
        private Aldetec.Components.WinControls.GlowButton btnOK;
        private Aldetec.Components.WinControls.GlowButton btnRefresh;
        private System.Windows.Forms.GroupBox grpExistingCheckroutines;
        private System.Windows.Forms.CheckedListBox lstExistingCheckroutines;

        #endregion

        #region Event Overrides

        /// <summary>
        /// base.OnLoad runs first and Refresh repaints the form before the slow settings and system
        /// data reads inside the MouseCursorScope.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Refresh();
            using (new MouseCursorScope(this))
            {
                // The list shows each ListControlItemProtronValue by its Value, the header text
                // built in refreshCheckroutineList, while ValueProtron keeps the full path.
                lstExistingCheckroutines.DisplayMember = "Value";
                // Each read is wrapped on its own so the AldetecGUIException names the step that
                // failed; any failure ends OnLoad before the list is filled.
                try
                {
                    SettingsAccessor settingsAccessor = new SettingsAccessor();
                    this.txtImportFolder.Text = settingsAccessor.getLastImportFolder();
                }
                catch (Exception ex)
                {
                    throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_GENERAL_READ, getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_LAST_IMPORTFOLDER)), ex);
                }
                try
                {
                    SystemdataAccessor systemdataAccessor = new SystemdataAccessor();
                    // The base name and extension must be loaded before refreshCheckroutineList,
                    // which builds its search pattern from them.
                    m_strFilenameExportBase = systemdataAccessor.getFilenameBaseProtronCheckroutine();
                }
                catch (Exception ex)
                {
                    throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_GENERAL_READ, getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_FILENAME)), ex);
                }
                try
                {
                    SystemdataAccessor systemdataAccessor = new SystemdataAccessor();
                    m_strFileextensionExport = systemdataAccessor.getFilenameExtensionProtronCheckroutine();
                }
                catch (Exception ex)
                {
                    throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_GENERAL_READ, getText(TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_FILEEXTENSION)), ex);
                }
            }
            // Called outside the using block because refreshCheckroutineList opens its own
            // MouseCursorScope.
            refreshCheckroutineList();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The folder is stored only when the close was not already cancelled and the result is
            // OK; a cancelled dialog leaves the saved folder as it was.
            if ((!e.Cancel) && (DialogResult == DialogResult.OK))
            {
                // Last Import Folder aufbewahren
                try
                {
                    SettingsAccessor settingsAccessor = new SettingsAccessor();
                    // Stores the box's current text, even if it was edited after the last refresh.
                    settingsAccessor.setLastImportFolder(txtImportFolder.Text);
                }
                catch(Exception ex)
                {
                    throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_GENERAL_WRITE, getText(TextIDs.IDT_ERR_DB_STEP_WRITE_PROTRON_LAST_IMPORTFOLDER)), ex);
                }
            }
            base.OnClosing(e);
        }
        #endregion

        #region Event-Handler
        /// <summary>
        /// clears existing checkroutines and refills based on current settings
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Clears the list and rescans the folder in the text box, dropping any ticks.
            refreshCheckroutineList();
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // The folder browser opens at the current text.
            folderBrowser.SelectedPath = txtImportFolder.Text;
            DialogResult result = folderBrowser.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.txtImportFolder.Text = folderBrowser.SelectedPath;
            }
            // Rescans even when the browser is cancelled, so ticks are lost either way.
            refreshCheckroutineList();
        }

        /// <summary>
        /// Imports every ticked file in list order. An exception from any file stops the loop, so
        /// the files after it are not processed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Computed first because it reopens every ticked file to read its version; the total
            // becomes the progress bar's target on the first file.
            int iStepCount = UpdateStepsForSelectedCheckroutines; // Anzahl aller Schritte für alle Pläne
            using (new MouseCursorScope(this))
            {
                FileStream fs = null;
                // Reset on each click, so CheckroutinesImported counts only this run.
                m_iCheckroutinesImported = 0;
                // The first file sets the progress bar with the full step count; later files only
                // step it.
                bool bIsFirstFile = true;
                string strPlanName = null; // für die Fehlermeldungen readonly übergeben
                string strPlanNameProtron = null; // für die Fehlermeldungen readonly übergeben

                // alle gewählten Dateien importieren
                foreach (ListControlItemProtronValue licPv in lstExistingCheckroutines.CheckedItems)
                {
                    // ValueProtron holds the full path stored when the list was filled.
                    string strFilenamePathSelectedFile = licPv.ValueProtron;
                    try
                    {
                        bool bDoImport = true;

                        // Prüfplanbasisinformationen lesen:
                        fs = new FileStream(strFilenamePathSelectedFile, FileMode.Open, FileAccess.Read);
                        // Declared outside the reader block because the dummy-step loop below
                        // needs the version after the reader is closed.
                        byte bFileVersion = 0;
                        using (BinaryReader br = new BinaryReader(fs))
                        {
                            // Read order is fixed: version, then the save time (its layout depends
                            // on the version), then the plan name string.
                            bFileVersion = FileIO.getCheckroutineFileVersion(br);
                            DateTime dtSaved = FileIO.getDateTimeLastSaved(br, bFileVersion);
                            strPlanName = FileIO.getStringFromStream(br);
                            strPlanNameProtron = strPlanName;
                            raiseProcessStepEvent(strPlanName, Procedures.DBAction.Update, iStepCount, bIsFirstFile ? ProgressbarStepAction.SetToCurrentValue : ProgressbarStepAction.Step);
                            bIsFirstFile = false;
                            CheckRoutineAccessor checkRoutineAccessor = new CheckRoutineAccessor();
                            bool bExit = false;
                            // Repeats until the names are settled or the file is skipped; a name
                            // entered in the rename dialog is checked for clashes again on the
                            // next pass.
                            while (!bExit)
                            {
                                // Adds the matches by NameProtron and by Name, so a clash on
                                // either one gives a nonzero count. Example: Name unused but
                                // NameProtron taken gives 0 + 1 = 1 and leads to the question
                                // below.
                                int iNumberOfExistingCheckroutines = checkRoutineAccessor.getCheckroutineCountByProtronname(strPlanNameProtron).GetValueOrDefault()
                                                                        + checkRoutineAccessor.getCheckroutineCountByName(strPlanName).GetValueOrDefault();
                                // A new default checkroutine is created only for a free, non-empty
                                // name; doImport later gets the same two names.
                                if (iNumberOfExistingCheckroutines == 0 && strPlanName.Length > 0)
                                {
                                    // neue erstellen
                                    // die Standard-Merkmale anlegen
                                    string strDefCharacteristicName = getText(TextIDs.IDT_DB_DEFAULT_CHARACTERISTIC_NAME);
                                    string strDefCharacteristicNameProtron = getText(TextIDs.IDT_DB_DEFAULT_CHARACTERISTIC_NAMEPROTRON);

                                    try
                                    {
                                        Procedures.createNewDefaultCheckroutine(strPlanName, strPlanNameProtron, false, strDefCharacteristicName, strDefCharacteristicNameProtron);
                                        raiseProcessStepEvent(strPlanName, Procedures.DBAction.Update, iStepCount, ProgressbarStepAction.SetToCurrentValue);
                                        bExit = true;
                                    }
                                    catch (Exception exIns)
                                    {
                                        // After a failed insert, both names are cleared. On the
                                        // next pass the empty name skips creation, forces the
                                        // rename dialog and pre-fills it from the file name.
                                        handleException(TextIDs.IDT_ERR_DB_INSERT_CHECKROUTINE, exIns);
                                        // Get New Planname
                                        strPlanNameProtron = string.Empty;
                                        strPlanName = string.Empty;
                                    }
                                }
                                else
                                {
                                    // An empty name always leads to the rename dialog, with or
                                    // without a clash.
                                    bool bShowSaveAsDialog = strPlanName.Length == 0;

                                    // Konflikt: Plan mit diesem Namen bzw Plan mit diesem Namen am Steuergerät existiert schon.
                                    if (iNumberOfExistingCheckroutines != 0)
                                    {
                                        // A clash by Name only stands for the routine of that Name: its Protron name
                                        // gives the timestamp below and, on Yes, the routine the import overwrites.
                                        string strNameProtronInDB = strPlanNameProtron;
                                        // With no NameProtron match the clash must come from Name;
                                        // the scan compares names case-insensitively, and if
                                        // several rows match, the last one wins.
                                        if (checkRoutineAccessor.getCheckroutineCountByProtronname(strPlanNameProtron).GetValueOrDefault() == 0)
                                        {
                                            foreach (Database.CheckRoutineRow row in checkRoutineAccessor.getAll())
                                            {
                                                if (string.Equals(row.Name, strPlanName, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    strNameProtronInDB = row.NameProtron;
                                                }
                                            }
                                        }
                                        // get TimeStamp who is in DB
                                        DateTime dtDBSaved = checkRoutineAccessor.getTimestampByNameProtron(strNameProtronInDB).GetValueOrDefault();
                                        // remove Milliseconds
                                        dtDBSaved = dtDBSaved.AddMilliseconds(-dtDBSaved.Millisecond);

                                        string strSave;
                                        // The database copy is later than the file, so the OLDER
                                        // text is used; both times go into the message.
                                        if (dtDBSaved > dtSaved)
                                        {
                                            strSave = getText(TextIDs.IDT_IMPORT_MESSAGE_NAME_EXISTS_OLDER, dtDBSaved, dtSaved);
                                        }
                                        else if (dtDBSaved < dtSaved)
                                        {
                                            strSave = getText(TextIDs.IDT_IMPORT_MESSAGE_NAME_EXISTS_NEWER, dtDBSaved, dtSaved);
                                        }
                                        else
                                        {
                                            strSave = getText(TextIDs.IDT_IMPORT_MESSAGE_NAME_EXISTS_SAMEAGE, dtDBSaved);
                                        }
                                        // Frage, wie Konflikt gelöst wird
                                        DialogResult dr = askQuestion(
                                                                        TextIDs.IDT_IMPORT_MESSAGE_NAME_EXISTS,
                                                                        new object[] { strPlanName, strSave },
                                                                        MessageBoxButtons.YesNoCancel);
                                        // No opens the rename dialog. Yes keeps strPlanName and
                                        // ends the loop. Cancel also ends the loop, but the file
                                        // is skipped and the next ticked file is still processed.
                                        bShowSaveAsDialog = dr == DialogResult.No;
                                        if (dr == DialogResult.Yes)
                                        {
                                            strPlanNameProtron = strNameProtronInDB;
                                        }
                                        if (dr == DialogResult.Cancel)
                                        {
                                            bDoImport = false;
                                        }
                                    }

                                    if (bShowSaveAsDialog)
                                    {
                                        // Pre-fills from the file name and cuts the NameProtron
                                        // copy to the configured length. Example: with a length of
                                        // 8, "PlanAlpha01" becomes "PlanAlph".
                                        if (strPlanName.Length == 0)
                                        {
                                            // auch Werte außerhalb des Protron-Werte-Range ok, da neu eingegeben wird
                                            // → einfach vorbelegen mit dem Dateinamen
                                            strPlanName = Path.GetFileNameWithoutExtension(strFilenamePathSelectedFile);
                                            strPlanNameProtron = strPlanName;
                                            SystemdataAccessor systemdataAccessor = new SystemdataAccessor();
                                            int iLenProtron = (int)systemdataAccessor.getProtronFormatStringLength().GetValueOrDefault();
                                            if (strPlanNameProtron.Length > iLenProtron)
                                            {
                                                strPlanNameProtron = strPlanNameProtron.Remove(iLenProtron);
                                            }
                                        }
                                        // The entry's display text goes in as the caption argument
                                        // and the file's save time is passed along.
                                        frmCheckroutine frmCheckroutineDetails = new frmCheckroutine(
                                                                                                strPlanName,
                                                                                                strPlanNameProtron,
                                                                                                false,
                                                                                                false,
                                                                                                TextIDs.IDT_IMPORT_CAPTION_NEW_NAME,
                                                                                                new object[] { licPv.Value },
                                                                                                false,
                                                                                                dtSaved);
                                        DialogResult dr = frmCheckroutineDetails.ShowDialog();
                                        // OK takes the entered names back into the loop for
                                        // another clash check; any other result skips this file.
                                        if (dr == DialogResult.OK)
                                        {
                                            strPlanName = frmCheckroutineDetails.CheckroutineName;
                                            strPlanNameProtron = frmCheckroutineDetails.CheckroutineNameProtron;
                                        }
                                        else
                                        {
                                            // exit
                                            bExit = true;
                                            bDoImport = false;
                                        }
                                        // Forms shown with ShowDialog are not disposed on close,
                                        // so it is released here.
                                        frmCheckroutineDetails.Dispose();
                                    }
                                    else
                                    {
                                        bExit = true;
                                    }
                                }
                            } // loop end
                        }
                        if (bDoImport)
                        {
                            // Prüfplandaten lesen:
                            Import import = new Import(strFilenamePathSelectedFile);
                            // doImport returns the new database ID, which is counted and passed to
                            // subscribers.
                            int iIDDBCheckroutine = import.doImport(strPlanName, strPlanNameProtron, null);
                            m_iCheckroutinesImported++;
                            if (m_checkroutineImportedHandler != null)
                            {
                                m_checkroutineImportedHandler(iIDDBCheckroutine);
                            }
                        }
                        else
                        {
                            // fake step increment to stay in sync
                            for (int i = 0; i < Import.getStepCountImportSingleFile(bFileVersion); ++i)
                            {
                                raiseProcessStepEvent(strPlanName, Procedures.DBAction.Update, int.MinValue, ProgressbarStepAction.Step);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Wraps any failure with the entry's display text, which ends the whole
                        // loop.
                        throw new AldetecGUIException(getText(TextIDs.IDT_ERR_IMPORT_IMPORT_FILE, licPv.Value), ex);
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            // Disposing the BinaryReader normally closes fs already; closing a
                            // FileStream again has no effect.
                            fs.Close();
                        }
                    }
                }
            } // end using mousecursorscope
        }

        #endregion

        #region private methods
        /// <summary>
        /// Rebuilds the list from the folder in the text box. An empty box does nothing and leaves
        /// the current entries.
        /// </summary>
        private void refreshCheckroutineList()
        {
            if (txtImportFolder.Text.Length > 0)
            {
                using (new MouseCursorScope(this))
                {
                    FileStream fs = null;
                    try
                    {
                        // Cleared before the directory check, so a missing folder leaves an empty
                        // list beside the error message.
                        lstExistingCheckroutines.Items.Clear();

                        string strImportPath = this.txtImportFolder.Text;
                        if (Directory.Exists(strImportPath))
                        {
                            // Example: base "CR" and extension "dat" give the pattern "CR*.dat".
                            string strSearchPattern = m_strFilenameExportBase + "*." + m_strFileextensionExport;
                            string[] files = Directory.GetFiles(strImportPath, strSearchPattern);
                            // The progress bar is reset with the file count as its target, then
                            // stepped once per file before that file is read.
                            raiseProcessStepEvent(string.Empty, Procedures.DBAction.Insert, files.Length, ProgressbarStepAction.InitTo0);
                            foreach (string strFilename in files)
                            {
                                raiseProcessStepEvent(strFilename, Procedures.DBAction.Insert, int.MinValue, ProgressbarStepAction.Step);
                                fs = new FileStream(strFilename, FileMode.Open, FileAccess.Read);
                                using (BinaryReader br = new BinaryReader(fs))
                                {
                                    // Header lesen
                                    byte bFileVersion = FileIO.getCheckroutineFileVersion(br);
                                    long lExpectedSize = FileIO.getCheckroutineExpectedFilesize(bFileVersion);
                                    // long.MinValue marks a version with no known size. Such
                                    // files, and files shorter than their version needs, are
                                    // skipped without a message.
                                    if ((lExpectedSize != long.MinValue) && (br.BaseStream.Length >= lExpectedSize))
                                    {
                                        string strHeaderCheckroutine = FileIO.getStringFromStream(br);
                                        string strFileVersion = getText(TextIDs.IDT_IMPORT_FILEVERSION, bFileVersion);
                                        string strFilenameWithoutPath = Path.GetFileName(strFilename);
                                        // Shown as header name, then the file name and version
                                        // text in parentheses; the item ID is int.MinValue and the
                                        // full path goes in as ValueProtron.
                                        string strToShow = strHeaderCheckroutine + " (" + strFilenameWithoutPath + strFileVersion + ")";
                                        ListControlItemProtronValue licPv = new ListControlItemProtronValue(int.MinValue, strToShow, strFilename);
                                        lstExistingCheckroutines.Items.Add(licPv);
                                    }
                                    // File ist nicht OK, wird nicht angezeigt.
                                }
                            }
                        }
                        else
                        {
                            showSimpleError(TextIDs.IDT_ERR_IMPORT_NO_DIRECTORY, this.txtImportFolder.Text);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable file ends the scan and keeps the entries added so far.
                        throw new AldetecGUIException(getText(TextIDs.IDT_ERR_IMPORT_READ_DIRECTORY, this.txtImportFolder.Text), ex);
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                } // end using
            }
        }
        #endregion

        #region private Properties
        /// <summary>
        /// Sums Import.getStepCountImportSingleFile over the ticked files by reading each one's
        /// version byte. It opens files and may show error dialogs, so each read has side effects.
        /// </summary>
        private int UpdateStepsForSelectedCheckroutines
        {
            get
            {
                int iStepCount = 0;
                using (new MouseCursorScope(this))
                {
                    // Anzahl aller Schritte für alle Pläne
                    foreach (ListControlItemProtronValue licPv in this.lstExistingCheckroutines.CheckedItems)
                    {
                        string strFilenamePathSelectedFile = licPv.ValueProtron;
                        FileStream fs = null;
                        try
                        {
                            // Prüfplanbasisinformationen lesen:
                            fs = new FileStream(strFilenamePathSelectedFile, FileMode.Open, FileAccess.Read);
                            using (BinaryReader br = new BinaryReader(fs))
                            {
                                byte bFileVersion = FileIO.getCheckroutineFileVersion(br);
                                iStepCount += Import.getStepCountImportSingleFile(bFileVersion);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Datei kann nicht gelesen werden - sollte nicht vorkommen, da list ja schon gefüllt
                            logException(TextIDs.IDT_ERR_DB_IMPORT_CORRUPTFILE, new Object[] { strFilenamePathSelectedFile }, ex);
                            showSimpleError(TextIDs.IDT_ERR_DB_IMPORT_CORRUPTFILE, strFilenamePathSelectedFile);
                        }
                        finally
                        {
                            if (fs != null)
                            {
                                fs.Close();
                            }
                        }
                    }
                } // end using mousecursorscope
                return iStepCount;
            }

        }
        #endregion

        #region fields
        /// <summary>
        /// Receives the database ID returned by doImport for each imported file.
        /// </summary>
        public delegate void CheckroutineImportedHandler(int iIDDB);
        public event CheckroutineImportedHandler CheckroutineImported
        {
            // Synchronized instance accessors lock on the form, so concurrent subscribe and
            // unsubscribe calls are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_checkroutineImportedHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_checkroutineImportedHandler -= value;
            }
        }
        /// <summary>
        /// Backing delegate, called directly in btnOK_Click once per imported file; null when there
        /// are no subscribers.
        /// </summary>
        CheckroutineImportedHandler m_checkroutineImportedHandler;
        /// <summary>
        /// Both set in OnLoad and joined into the file search pattern.
        /// </summary>
        string m_strFilenameExportBase;
        string m_strFileextensionExport;
        /// <summary>
        /// Incremented only after doImport returns, so skipped or failed files are not counted.
        /// </summary>
        int m_iCheckroutinesImported;
        #endregion

        #region Properties
        /// <summary>
        /// Holds the count from the last OK click, so callers can read it after the dialog closes.
        /// </summary>
        public int CheckroutinesImported
        {
            get
            {
                return m_iCheckroutinesImported;
            }
        }
        #endregion Properties
    }
}
