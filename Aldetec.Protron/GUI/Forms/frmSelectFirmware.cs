/*
 * Lets the user pick the firmware of the target device from the firmware list stored in the
 * database. On load it reads the last used firmware from the settings, reads from the system data
 * which info file to open and which section and key hold the firmware, and reads that value from
 * the INI file in the directory given to the constructor. It shows the file's state, fills the
 * combo box and preselects an entry. On close it writes the current combo text back to the
 * settings, and SelectedFirmware hands the same text to the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using Aldetec.Protron.GUI.Structures;
using Aldetec.Protron.Logic;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Aldetec.Components.WinControls;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using static Aldetec.Protron.DBAccess.Database;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms
{
    public partial class frmSelectFirmware : BaseForm
    {
        #region Variable
        /// <summary>
        /// While false, OnClosing cancels every close attempt, so neither OK nor Cancel can dismiss
        /// the dialog.
        /// </summary>
        private Boolean m_bAllowClosing = true;

        //Ini-File ueber Device.Info ermitteln
        private string m_strDeviceIniName = String.Empty;          
        /// <summary>
        /// Directory searched for the info file; the file name itself comes from the database in
        /// OnLoad.
        /// </summary>
        private string m_strDeviceIniPath = String.Empty;
        #endregion

        #region Construction
        public frmSelectFirmware(String strDeviceIniPath)
        {
            InitializeComponent();

            m_strDeviceIniPath = strDeviceIniPath;
        }
        #endregion

        #region Closing
        /// <summary>
        /// Saves the choice whenever the dialog closes, including on Cancel; a failed write is
        /// logged and shown, but the form still closes.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!m_bAllowClosing)
            {
                e.Cancel = true;
            }
            else
            {
                //Letzte selektierte Firmware in die DB schreiben
                try
                {
                    SettingsAccessor accessSettings = new SettingsAccessor();
                    accessSettings.setLastSelectedFirmware(cmbSelectedFirmware.Text);
                }
                catch (Exception ex)
                {
                    BaseForm.logException(TextIDs.IDT_ERR_DB_GENERAL_WRITE, new string[] { BaseForm.getText(TextIDs.IDT_ERR_DB_WRITE_STEP_SELFIRMWARE_LASTSELECTEDFIRMWARE) }, ex);
                    BaseForm.showSimpleError(TextIDs.IDT_ERR_DB_GENERAL_WRITE, new string[] { BaseForm.getText(TextIDs.IDT_ERR_DB_WRITE_STEP_SELFIRMWARE_LASTSELECTEDFIRMWARE) });
                }
            }

            base.OnClosing(e);
        }
        #endregion

        #region Localize
        public override void Localize()
        {
            this.Text = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_CAPTION);
            this.btnOK.Text = BaseForm.getText(TextIDs.IDT_DLG_GLOBAL_OK);
            this.btnCancel.Text = BaseForm.getText(TextIDs.IDT_DLG_GLOBAL_CANCEL);

            this.HelpText = TextIDs.IDT_FRM_SELFIRMWARE_HELP_FORM;

            // GroupBoxth
            grpSelectFirmware.Text = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_GRP_SELECTIONBOX);
            // m_strDeviceIniName stays empty until OnLoad has read it from the database, so this
            // caption only shows the file name if it is built after loading.
            grpStateInfofile.Text = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_GRP_INIFILE, m_strDeviceIniName);   // Infodateiname wird vom Device gelesen.
        }
        #endregion

        #region Load
        protected override void OnLoad(EventArgs e)
        {
            // Keeps the database and file access out of the designer.
            if (!this.DesignMode)
            {
                //Wait-Cursor setzen
                this.Refresh();
                using (new MouseCursorScope(this))
                {
                    //Letzte selektierte Firmware aus der DB lesen
                    SettingsAccessor accessSettings = new SettingsAccessor();
                    SystemdataAccessor accesssystemdata = new SystemdataAccessor();
                    string strLastFirmware = string.Empty;
                    string strDeviceInfoFileSectionName = string.Empty;
                    string strDeviceInfoKeyFirmware = string.Empty;
                    // Set before each read so the catch block can name the step that failed; for
                    // example, if reading the section name throws, the section step is reported. A
                    // failure skips the later reads, leaving their strings empty, and loading goes
                    // on.
                    TextIDs errorMessage = TextIDs.IDT_ERR_DB_READ_STEP_SELFIRMWARE_LASTSELECTEDFIRMWARE;

                    //Die Daten aus der DB lesen
                    try
                    {
                        strLastFirmware = accessSettings.getLastSelectedFirmware();

                        //Ini-File ueber Device.Info ermitteln
                                           
                        // 1. Infodatei
                        errorMessage = TextIDs.IDT_ERR_DB_READ_STEP_SELFIRMWARE_INFOFILENAME;
                        m_strDeviceIniName = accesssystemdata.getFilenameInfofileProtron();

                        // 2. Abschnitt
                        errorMessage = TextIDs.IDT_ERR_DB_READ_STEP_SELFIRMWARE_INFOFILE_SECTION;
                        strDeviceInfoFileSectionName = accesssystemdata.getInfofileProtronSectionNameDevice();

                        // 3. Variable
                        errorMessage = TextIDs.IDT_ERR_DB_READ_STEP_SELFIRMWARE_INFOFILE_KEY;
                        strDeviceInfoKeyFirmware = accesssystemdata.getInfofileProtronKeyFirmware();
                        
                    }
                    catch (Exception ex)
                    {
                        BaseForm.logException(TextIDs.IDT_ERR_DB_GENERAL_READ, new string[] { BaseForm.getText(errorMessage) }, ex);
                        BaseForm.showSimpleError(TextIDs.IDT_ERR_DB_GENERAL_READ, new string[] { BaseForm.getText(errorMessage) });
                    }

                    //Ini-File auslesen
                    string strInfoFileFW = string.Empty;
                    // If the file name could not be read, it is empty and Path.Combine returns
                    // just the directory; File.Exists is false for a directory, so the state shows
                    // "not found".
                    string strFilePath = Path.Combine(m_strDeviceIniPath, m_strDeviceIniName);
                    string strState;

                    if (File.Exists(strFilePath))
                    {
                        IniFileIO objInifile = new IniFileIO(strFilePath);

                        strInfoFileFW = objInifile.IniReadValue(strDeviceInfoFileSectionName, strDeviceInfoKeyFirmware);

                        string strInfoFWmessage = string.Empty;

                        // A missing key and an empty value are both reported as an error in the
                        // file rather than as a found firmware.
                        if (strInfoFileFW != null && strInfoFileFW != String.Empty)
                        {
                            strInfoFWmessage = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_INIFILETEXT_FOUND, strInfoFileFW);
                        }
                        else
                        {
                            strInfoFWmessage = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_INIFILETEXT_ERROR);
                        }

                        strState = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_INIFILETEXT_READ, strInfoFWmessage);
                    }
                    else
                    {
                        strState = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_INIFILETEXT_NOTFOUND);
                    }

                    // The status box shows the searched directory together with the state built
                    // above.
                    txtStateInfofile.Text = BaseForm.getText(TextIDs.IDT_FRM_SELFIRMWARE_INIFILETEXT_DIR, m_strDeviceIniPath, strState);

                    //Die ComboBox fuellen
                    try
                    {
                        FirmwareSpecsAccessor accessfirmwarespecs = new FirmwareSpecsAccessor();
                        FirmwareSpecsDataTable firmwarespecs = accessfirmwarespecs.getAll();

                        foreach (FirmwareSpecsRow rw in firmwarespecs.Rows)
                        {
                            // Passes the item count before adding, so the first row gets 0, the
                            // second 1, and so on; the combo shows each item's Value member.
                            BaseListControlItem item = new BaseListControlItem(cmbSelectedFirmware.Items.Count, rw.Firmware);
                            cmbSelectedFirmware.Items.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Unlike the settings reads above, a failure here is not just shown: it is
                        // rethrown wrapped, ending the load.
                        throw new AldetecGUIException(BaseForm.getText(TextIDs.IDT_ERR_DB_GENERAL_READ, new string[] { BaseForm.getText(TextIDs.IDT_ERR_DB_READ_STEP_SELFIRMWARE_FIRMWARES) }), ex);
                    }

                    //Letzte selektierte Firmware selektieren
                    if (cmbSelectedFirmware.Items.Count > 0)
                    {
                        //Selektiere die letzte benutzte Firmware
                        Tools.SelectListBoxItem(cmbSelectedFirmware, strLastFirmware);

                        // Applied after the last used firmware, so if the info file's value
                        // matches an item, the info file wins.
                        Tools.SelectListBoxItem(cmbSelectedFirmware, strInfoFileFW);

                        // Falls back to the first entry when neither value selected anything, so
                        // an OK always returns some firmware when the list is not empty.
                        if (cmbSelectedFirmware.SelectedItem == null)
                            cmbSelectedFirmware.SelectedIndex = 0;
                    }
                }
            }

            base.OnLoad(e);
        }
        #endregion

        #region Properties
        public string SelectedFirmware
        {
            get
            {
                // The combo is a drop-down list, so its text is the displayed value of the
                // selected item; it is empty when the list is empty.
                return this.cmbSelectedFirmware.Text;
            }
        }
        #endregion
    }
}
