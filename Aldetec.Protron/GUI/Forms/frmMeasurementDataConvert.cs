/*
 * Builds a dialog that turns raw measurement files from an import folder into CSV, QDas and, when
 * available, Excel exports for a device the user picks. On load it restores the last folder,
 * device, format choices and export name from the settings store, fills the device list from the
 * database and scans the folder for measurement files that have a matching checkroutine file. The
 * OK handler validates the input, asks before overwriting, reads the checkroutine, asks for a part
 * name, loads the measurement data once and feeds it to each chosen converter in turn. The Excel
 * converter is a shared field: it holds the metadata the other converters copy, and the Escape key
 * cancels it. A flag lets failed or cancelled steps veto the next close attempt, and closing
 * writes the choices back to the settings store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Aldetec.Components.ErrorHandling;
using Aldetec.Components.WinControls;
using Aldetec.Protron.GUI.Structures;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms {
	public partial class frmMeasurementDataConvert : BaseForm, IDisposable {
		/// <summary>
		/// Makes the device list act on only one KeyDown per key press; the list's KeyUp sets it
		/// back to true, so holding Delete down does not delete several devices.
		/// </summary>
		private bool m_bHandleKeyEvents = true;
		/// <summary>
		/// When false, OnClosing cancels the next close attempt and sets the flag back to true.
		/// Export failures, a failed plausibility check and Escape set it to false; successful
		/// steps set it to true.
		/// </summary>
		private bool m_bAllowClosing = true;

		/// <summary>
		/// Created once per form. It provides the Excel availability check, holds the metadata that
		/// the CSV and QDas converters copy, and receives the Escape cancel request. The OK handler
		/// disposes it at the end of every validated export run.
		/// </summary>
		private Aldetec.Protron.Logic.MeasurementData.ConvertExcel m_exportExcel =
			new Logic.MeasurementData.ConvertExcel();

		public frmMeasurementDataConvert() {
			this.InitializeComponent();

			//Damit werden die Anzeigewerte aus den Klassen ins Listbox-Feld geschrieben
			this.lstDataExisting.DisplayMember = "Value";
			this.lstDevicesKnown.DisplayMember = "Value";

			// The array has one extra slot for the apostrophe. For example, if the platform
			// reports n invalid path characters, the array has n+1 entries with the apostrophe at
			// index 0 and the platform characters copied in from index 1.
			char[] chrsForbidden = new char[System.IO.Path.GetInvalidPathChars().Length + 1];
			chrsForbidden[0] = '\'';
			System.IO.Path.GetInvalidPathChars().CopyTo(chrsForbidden, 1);
			// Only the export name gets the path character list; the import folder box keeps the
			// apostrophe-only list set at design time.
			this.txtExportFilename.ForbiddenChars = chrsForbidden;
		}

		#region Tools
		/// <summary>
		/// Replaces the designer's placeholder texts with localized texts from the text table and
		/// sets tooltips, dialog titles and the form help ID.
		/// </summary>
		public override void Localize() {
			this.Text =  getText(TextIDs.IDT_IMPORTDATA_FORMNAME);
			this.grpKnownDevices.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_GRPKNOWNDEVICES);
			this.grpImportData.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_GRPDATA);
			this.grpExportFile.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_GRPEXPORT);
			this.lblImportFolder.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_IMPORTFOLDER);
			this.lblExportFormat.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_LBLFORMATS);
			this.lblExportFilename.Text = getText(TextIDs.IDT_IMPORTDATA_LBL_LBLFILENAME);

			this.chkExportCSV.Text = getText(TextIDs.IDT_IMPORTDATA_CHK_CSV);
			this.chkExportExcel.Text = getText(TextIDs.IDT_IMPORTDATA_CHK_EXCEL);
			this.chkExportQDas.Text = getText(TextIDs.IDT_IMPORTDATA_CHK_QDAS);

			this.btnOK.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_CONVERT);
			this.btnCancel.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_CLOSE);
			this.btnDevicesNew.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_DEVICENEW);
			this.btnDevicesEdit.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_DEVICEEDIT);
			this.btnDevicesDelete.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_DEVICEDELETE);
			this.btnDataSelectFolder.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_DATASELFOLDER);
			this.btnExportSelectFolder.Text = getText(TextIDs.IDT_IMPORTDATA_BTN_SELEXPORTFILE);

			this.toolTip.SetToolTip(this.btnDevicesNew, getText(TextIDs.IDTT_IMPORTDATA_DEVICE_NEW));
			this.toolTip.SetToolTip(this.btnDevicesEdit, getText(TextIDs.IDTT_IMPORTDATA_DEVICE_EDIT));
			this.toolTip.SetToolTip(this.btnDevicesDelete, getText(TextIDs.IDTT_IMPORTDATA_DEVICE_DELETE));
			this.toolTip.SetToolTip(this.btnDataRefreshFolder, getText(TextIDs.IDTT_IMPORTDATA_DATA_REFRESHFOLDER));
			this.toolTip.SetToolTip(this.btnDataSelectFolder, getText(TextIDs.IDTT_IMPORTDATA_DATA_SELECTFOLDER));
			this.toolTip.SetToolTip(this.btnOK, getText(TextIDs.IDTT_IMPORTDATA_BTNOK));
			this.toolTip.SetToolTip(this.btnCancel, getText(TextIDs.IDTT_IMPORTDATA_BTNCANCEL));


			this.toolTip.SetToolTip(this.chkExportCSV, getText(TextIDs.IDT_IMPORTDATA_HLP_CHKCSV));
			this.toolTip.SetToolTip(this.chkExportExcel,
				getText(TextIDs.IDT_IMPORTDATA_HLP_CHKEXCEL));
			this.toolTip.SetToolTip(this.chkExportQDas, getText(TextIDs.IDT_IMPORTDATA_HLP_CHKQDAS));
			this.toolTip.SetToolTip(this.btnExportSelectFolder,
				getText(TextIDs.IDTT_IMPORTDATA_BTN_EXPORTFILE));

			// The hint texts of both masked boxes are taken from the labels, so the labels have to
			// be localized before these two lines run.
			this.txtExportFilename.displayText = this.lblExportFilename.Text;
			this.txtImportFolder.displayText = this.lblImportFolder.Text;

			this.folderBrowser.Description = getText(TextIDs.IDTT_IMPORTDATA_DATA_SELECTFOLDER);
			this.openFileDialog.Title = getText(TextIDs.IDTT_IMPORTDATA_BTN_EXPORTFILE);

			this.HelpText = TextIDs.IDT_IMPORTDATA_HLP_FORM;
		}

		/// <summary>
		/// Runs only at run time: it loads the stored settings, then scans the import folder that
		/// was just restored, then registers the metadata labels the converters use.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			if (!this.DesignMode) {
				// The forced repaint and the DoEvents calls let the form draw itself before the
				// slower Excel check and database reads start, with the wait cursor shown while
				// they run.
				this.Refresh();
				using (MouseCursorScope oMCS = new MouseCursorScope(this)) {
					Application.DoEvents();

					// The Excel option appears only when the converter reports that Excel can be
					// used. Every later Excel step checks this visibility as well as the check
					// state.
					this.chkExportExcel.Visible = this.m_exportExcel.CanUseExcel;

					Application.DoEvents();
					DBAccess.SettingsTableAdapters.SettingsAccessor oSettings = 
						new Aldetec.Protron.DBAccess.SettingsTableAdapters.SettingsAccessor();
					// eStep follows the setting being read, so the error message names the step
					// that failed. For example, if restoring the device fails, the message names
					// the selected device step instead of the folder step.
					TextIDs eStep = TextIDs.IDT_ERR_DB_READ_STEP_DATAIMPORT_LASTDIR;
					try {
						this.txtImportFolder.Text = oSettings.getLastDataImportFolder();

						eStep = TextIDs.IDT_ERR_DB_READ_STEP_DATAIMPORT_LASTSELECTEDDEVICEID;
						// If no device was stored, the list selects by item index 0, which is the
						// first device. If a device was stored, the list selects the row whose
						// database ID matches.
						int iID = 0;
						Constants.ListBoxSelectionMode selectMode = Constants.ListBoxSelectionMode.ByItemIndex;
						int? iSelectedDevice = oSettings.getLastDataSelectedDevice();
						if (iSelectedDevice != null) {
							iID = iSelectedDevice.Value;
							selectMode = Constants.ListBoxSelectionMode.ByDBID;
						}
						this.readExistingDevices(iID, selectMode);

						// The stored Excel state is restored only while the option is visible, so
						// a stored checked state has no effect on a machine where Excel cannot be
						// used.
						if (this.chkExportExcel.Visible) {
							eStep = TextIDs.IDT_IMPORTDATA_CHK_EXCEL;
							this.chkExportExcel.Checked = Aldetec.Protron.DBAccess.Convert.DBInt2Bool(
								oSettings.getLastDataCheckStateExcel());
						}
						eStep = TextIDs.IDT_IMPORTDATA_CHK_CSV;
						this.chkExportCSV.Checked = Aldetec.Protron.DBAccess.Convert.DBInt2Bool(
							oSettings.getLastDataCheckStateCSV());
						eStep = TextIDs.IDT_IMPORTDATA_CHK_QDAS;
						this.chkExportQDas.Checked = Aldetec.Protron.DBAccess.Convert.DBInt2Bool(
							oSettings.getLastDataCheckStateQDas());

						eStep = TextIDs.IDT_IMPORTDATA_LBL_LBLFILENAME;
						this.txtExportFilename.Text = oSettings.getLastDataExportfile();

					} catch (Exception exp) {
						throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_READ_SETTING, getText(eStep)), exp);
					}
				}

				// Runs after the folder text has been restored, because the scan reads the import
				// folder from the text box.
				this.refreshMeasuringDataList();

				// The labels live in static state on ConvertBase, so they are pushed only when
				// ConvertBase reports that they are not set yet. Each label is the localized text
				// for one metadata type.
				if (!Aldetec.Protron.Logic.MeasurementData.ConvertBase.IsMetaDataLabelsSet) {
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.CharacteristicNameProtron,
						getText(TextIDs.IDT_UCCHAR_LBLHEAD_CHARACTERISTICSNAME)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Nennmass,
						getText(TextIDs.IDT_UCCHAR_LBL_NOMINALVALUE)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Einstellmeistermaß,
						getText(TextIDs.IDT_UCCHAR_LBL_SETTINGMASTER)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.OT,
						getText(TextIDs.IDT_UCCHAR_LBL_UT)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.UT,
						getText(TextIDs.IDT_UCCHAR_LBL_LT)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.OWG,
						getText(TextIDs.IDT_UCCHAR_LBL_UWL)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.UWG,
						getText(TextIDs.IDT_UCCHAR_LBL_LWL)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Sequenz,
						getText(TextIDs.IDT_UCCHAR_LBL_SEQUENCENUMBER)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Nachkommastellen,
						getText(TextIDs.IDT_UCCHAR_LBL_DECIMALPLACES)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Stichprobenumfang,
						getText(TextIDs.IDT_UCCHAR_LBL_SAMPLECOUNT)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Devicename,
						getText(TextIDs.IDT_IMPORTDATA_METADATALABEL_DEVICE)
						);
					Aldetec.Protron.Logic.MeasurementData.ConvertBase.setMetaDataLabel(
						Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Partname,
						getText(TextIDs.IDT_IMPORTDATA_LBL_DLG_PARTNAME)
						);
				}
			}
		}
		/// <summary>
		/// Settings are written on every close attempt, including an attempt cancelled just above.
		/// Any storage error is rethrown as a GUI exception that names the failing step.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e) {
			if (!this.m_bAllowClosing) {
				e.Cancel = true;
				this.m_bAllowClosing = true;
			}
			DBAccess.SettingsTableAdapters.SettingsAccessor oSettings = new
				Aldetec.Protron.DBAccess.SettingsTableAdapters.SettingsAccessor();
			TextIDs eStep = TextIDs.IDT_ERR_DB_WRITE_STEP_DATAIMPORT_LASTDIR;
			try {
				oSettings.setLastDataImportFolder(this.txtImportFolder.Text);

				// The device is stored only when one is selected, so the last stored device stays
				// unchanged when nothing is selected.
				Structures.BaseListControlItem oDeviceItem = this.lstDevicesKnown.SelectedItem
					as Structures.BaseListControlItem;
				if (oDeviceItem != null) {
					eStep = TextIDs.IDT_ERR_DB_WRITE_STEP_DATAIMPORT_SELECTEDDEVICE;
					oSettings.setLastDataSelectedDevice(oDeviceItem.ID);
				}
				eStep = TextIDs.IDT_IMPORTDATA_CHK_EXCEL;
				// The Excel check state is stored even when the option is hidden; OnLoad then
				// ignores it while Excel stays unavailable.
				oSettings.setLastDataCheckStateExcel(
					Aldetec.Protron.DBAccess.Convert.bool2DBInt(this.chkExportExcel.Checked));
				eStep = TextIDs.IDT_IMPORTDATA_CHK_CSV;
				oSettings.setLastDataCheckStateCSV(
					Aldetec.Protron.DBAccess.Convert.bool2DBInt(this.chkExportCSV.Checked));
				eStep = TextIDs.IDT_IMPORTDATA_CHK_QDAS;
				oSettings.setLastDataCheckStateQDas(
					Aldetec.Protron.DBAccess.Convert.bool2DBInt(this.chkExportQDas.Checked));

				eStep = TextIDs.IDT_IMPORTDATA_LBL_LBLFILENAME;
				oSettings.setLastDataExportfile(this.txtExportFilename.Text);
			} catch (Exception exp) {
				throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_WRITE_SETTING, getText(eStep)), exp);
			}
			base.OnClosing(e);
		}

		#region controls

		/// <summary>
		/// Also reached from the Delete key in the device list. It asks for confirmation with the
		/// device name, deletes the row by its database ID and reloads the list.
		/// </summary>
		private void btnDevicesDelete_Click(object sender, EventArgs e) {
			object oSelectedItem = this.lstDevicesKnown.SelectedItem;
			Structures.BaseListControlItem oDevice = oSelectedItem as 
				Structures.BaseListControlItem;
			if (oDevice != null) {
				DialogResult res = askQuestion(TextIDs.IDT_IMPORTDATA_WARN_DEVICE_DELETE, 
					oDevice.Value);
				if (res == DialogResult.Yes) {
					using (MouseCursorScope oMCS = new MouseCursorScope(this)) {
						try {
							Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor 
								oAccessor = new Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor();
							oAccessor.delete(oDevice.ID);

							// Reselects by position after the reload, so the device that moves
							// into the deleted slot becomes selected. For example, deleting the
							// third of five devices selects the new third entry, which was the
							// fourth before.
							int iIndexToSelect = this.lstDevicesKnown.SelectedIndex;
							this.readExistingDevices(iIndexToSelect, Constants.ListBoxSelectionMode.ByItemIndex);
						} catch (Exception exp) {
							// Unlike add and rename, a failed delete is handled here and is not
							// rethrown, so the dialog stays usable.
							handleException(TextIDs.IDT_ERR_DB_DELETE_DEVICE, exp);
						}
					}
					this.enableItems();
				}
			}
		}

		/// <summary>
		/// Shared Enter handler for the focusable controls: the focused control becomes the help
		/// subject, and the button states are updated.
		/// </summary>
		private void OnFokusChanged(object sender, EventArgs e) {
			this.HelpText = sender;
			this.enableItems();
		}

		/// <summary>
		/// Asks for a name, refuses names that already exist in the database, then inserts the
		/// device under the next free ID and selects it.
		/// </summary>
		private void btnDevicesNew_Click(object sender, EventArgs e) {
			frmGetStringFromUser dlg = new frmGetStringFromUser(
				TextIDs.IDT_IMPORTDATA_DLG_NEWDEVICE_CAPTION,
				TextIDs.IDT_IMPORTDATA_DLG_NEWDEVICE_LABEL,
				TextIDs.IDT_IMPORTDATA_DLG_NEWDEVICE_HELP,
				null, true);
			dlg.ShowDialog();
			if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK) {
				string strNewName = dlg.Value;
				bool bCreateNew = true;
				try {
					DBAccess.DatabaseTableAdapters.DeviceAccessor oAccessor = new
						Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor();
					// A count other than zero means the name is taken. If the accessor returns
					// null, .Value throws, and the error is reported as a failed count read.
					int iCount = oAccessor.getCountForName(strNewName).Value;
					// On a duplicate the dialog is not shown again; only the error is shown and
					// nothing is created.
					if (iCount != 0) {
						bCreateNew = false;
						//Der gegebene Name existiert bereits, die Eingabe wird erneut 
						//angefordert
						showSimpleError(TextIDs.IDT_IMPORTDATA_ERR_NEWDEVICEEXISTS);
					}
				}
				catch (Exception exc) {
					throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_READ_STEP_DEVICECOUNT), exc);
				}
				if (bCreateNew) {
					try {
						DBAccess.DatabaseTableAdapters.DeviceAccessor oAccessor = new
							Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor();
						// The ID is fetched first and passed to the insert, so the same ID can
						// then be used to select the new row in the reloaded list.
						int iNextInsertID = oAccessor.getNextInsertID().Value;
						oAccessor.addNew(iNextInsertID, dlg.Value);
						
						this.readExistingDevices(iNextInsertID, Constants.ListBoxSelectionMode.ByDBID);
					} catch (Exception exc) {
						throw new AldetecGUIException(getText(
							TextIDs.IDT_ERR_DB_WRITE_CREATENEWDEVICE), exc);
					}
					this.enableItems();
				}
			}
		}

		/// <summary>
		/// Also runs on double-click in the device list. It renames the selected device after the
		/// same duplicate-name check as a new device.
		/// </summary>
		private void btnDevicesEdit_Click(object sender, EventArgs e) {
			Structures.BaseListControlItem baseItem = this.lstDevicesKnown.SelectedItem 
				as Structures.BaseListControlItem;
			if (baseItem != null) {
				string strOldName = baseItem.Value;

				frmGetStringFromUser dlg = new frmGetStringFromUser(
					TextIDs.IDT_IMPORTDATA_DLG_EDITDEVICE_CAPTION,
					TextIDs.IDT_IMPORTDATA_DLG_NEWDEVICE_LABEL,
					TextIDs.IDT_IMPORTDATA_DLG_EDITDEVICE_HELP,
					strOldName, true);
				dlg.ShowDialog();
				if (dlg.DialogResult == System.Windows.Forms.DialogResult.OK) {
					string strNewName = dlg.Value;
					// An unchanged name does nothing. The comparison is case-sensitive, so a
					// change in case alone still goes through the duplicate check and the update.
					if (strNewName != strOldName) {
						//Namen speichern
						bool bRename = true;
						try {
							DBAccess.DatabaseTableAdapters.DeviceAccessor oAccessor = new
								Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor();
							int iCount = oAccessor.getCountForName(strNewName).Value;
							if (iCount != 0) {
								bRename = false;
								//Der gegebene Name existiert bereits, die Eingabe wird erneut 
								//angefordert
								showSimpleError(TextIDs.IDT_IMPORTDATA_ERR_EDITDEVICEEXISTS);
							}
						}
						catch (Exception exc) {
							throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_READ_STEP_DEVICECOUNT), exc);
						}
						if (bRename) {
							try {
								DBAccess.DatabaseTableAdapters.DeviceAccessor oAccessor = 
									new DBAccess.DatabaseTableAdapters.DeviceAccessor();
								oAccessor.update(strNewName, baseItem.ID);
								// Reloads the list and reselects by database ID, so the renamed
								// device stays selected even if its position in the list changes.
								this.readExistingDevices(baseItem.ID, Constants.ListBoxSelectionMode.ByDBID);
							} catch (Exception exc) {
								throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_WRITE_RENAMEDEVICE), exc);
							}
						}
					}
				}
			}
		}

		private void btnDataRefreshFolder_Click(object sender, EventArgs e) {
			this.refreshMeasuringDataList();
		}

		/// <summary>
		/// Starts the folder dialog at the current import folder. The list is scanned again even
		/// when the dialog is cancelled.
		/// </summary>
		private void btnDataSelectFolder_Click(object sender, EventArgs e) {
			this.folderBrowser.SelectedPath = this.txtImportFolder.Text;
			DialogResult res = this.folderBrowser.ShowDialog();
			if (res == DialogResult.OK) {
				this.txtImportFolder.Text = this.folderBrowser.SelectedPath;
			}
			this.enableItems();
			this.refreshMeasuringDataList();
		}

		/// <summary>
		/// Shows the general export error with the file base and the cause, and returns true only
		/// when the user chooses Retry.
		/// </summary>
		private bool askUserTryAgain(string strFilenameBase, string strErrorText) { 
			DialogResult res = askQuestion(TextIDs.IDT_IMPORTDATA_ERR_EXPORTGENERAL, new String[] { strFilenameBase, strErrorText },
				MessageBoxButtons.RetryCancel);
			return (res == DialogResult.Retry);
		}
		/// <summary>
		/// Prüft die Exportdateien der übergebenen Exportklassen anhand der Konvertierungsbasis und
		/// bietet eine eventuell notwendige Overwritequestion an.
		/// </summary>
		/// <param name="converters">Die zu prüfenden Exportklassen, in der gleichen Reihenfolge wie 
		/// im bCheckConverter-Array</param>
		/// <param name="bCheckConverter">Feld, welches bestimmt, welche Exportklassen zu prüfen sind</param>
		/// <param name="strExportFilenameBase">Filenamenbasis der Exportdateien</param>
		/// <returns>true, wenn keine Datei existiert oder das Überschreiben bestätigt wurde</returns>
		private bool bCheckExistingExportFiles(Aldetec.Protron.Logic.MeasurementData.ConvertBase[] converters,
			bool[] bCheckConverter, string strExportFilenameBase) {
			// Returns true when no selected export file exists or when the user agrees to
			// overwrite.
			bool bOk = true;
			Logic.Tools.checkParamsMandatory(new object[] {
				converters,
				bCheckConverter,
				strExportFilenameBase,
			}, "converters",
				"bCheckConverter",
				"strExportFilenameBase");

			// A full name is built for every converter. The flags then limit which ones are
			// checked, and the returned indices point into this array.
			string[] filenames = new string[converters.Length];

			int iIndex = 0;
			foreach (Logic.MeasurementData.ConvertBase exporter in converters) {
				filenames[iIndex++] = exporter.getExportFilenameFull(strExportFilenameBase);
			}
			// For example, with flags {false, true, true} and only the CSV target present, the
			// indices are {1}, so one path is listed in the overwrite question.
			List<int> indices = FileIO.checkFilenameExisting(filenames, bCheckConverter);
			if (indices.Count > 0) {
				//Fehlerdialog bringen mit entsprechender OK-Frage
				StringBuilder sb = new StringBuilder();
				foreach (int index in indices) {
					sb.AppendLine(filenames[index]);
				}
				DialogResult res = askQuestion(TextIDs.IDT_IMPORTDATA_ASK_OVERWRITEEXISTING,
					new string[] { sb.ToString() } );
				bOk = (res == DialogResult.Yes);
			}
			return bOk;
		}

		/// <summary>
		/// Liefert alle Fehler in der übergebenen Parameterkombination
		/// </summary>
		/// <param name="itmDevice">das ausgewählte Zielgerät</param>
		/// <param name="itmMeasurementData">das Roh-Messwerte-Objekt</param>
		/// <param name="strExportFilenameBase">der Dateinamen-Stamm des Ziels</param>
		/// <returns>Liste aller Fehlertexte, die Liste ist leer, falls kein Fehler erkannt wurde</returns>
		private List<string> getPlausiErrors(BaseListControlItem itmDevice,
			ListItemMeasurementData itmMeasurementData, string strExportFilenameBase) {

			// Collects every problem instead of stopping at the first one, so the user sees them
			// all in one message.
			List<string> errorMessages = new List<string>();

			if (itmDevice == null) {
				errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_NODEVICE));
			}
			if (itmMeasurementData == null) {
				errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_NOMEASUREMENTDATA));
			}
			if ((this.chkExportCSV.Checked == false) &&
				(this.chkExportExcel.Checked == false) &&
				(this.chkExportQDas.Checked == false)) {
				errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_NOFORMAT));
			}
			// The directory and file checks run only when the export name box passes its
			// mandatory-input check. Otherwise a single missing-file error is added.
			bool bOk = checkUserInputMandatory(this.txtExportFilename);
			if (bOk) {
				string strDir, strFilename;
				getDirAndFilenameFromString(strExportFilenameBase, out strDir, out strFilename);
				try {
					// CreateDirectory creates the export directory if it is missing, so validation
					// itself can create folders. Any exception counts as an invalid export
					// directory.
					DirectoryInfo info = Directory.CreateDirectory(strDir);
					if (info.Exists == false) {
						errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_WRONG_EXPORTDIR,
							strExportFilenameBase));
					}
				} catch {
					errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_WRONG_EXPORTDIR,
						strExportFilenameBase));
				}
				// An empty file part is rejected. For example, "D:\out\" gives the directory
				// "D:\out" and an empty file name.
				if (strFilename == null || strFilename.Length == 0) {
					errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_NO_EXPORTFILENAME,
						strExportFilenameBase));
				}
			} else {
				errorMessages.Add(getText(TextIDs.IDT_IMPORTDATA_ERR_NOEXPORTFILE));
			}

			return errorMessages;
		}

		/// <summary>
		/// Runs the full conversion: validation, the overwrite question, reading the checkroutine,
		/// the part name dialog, loading the measurement data once, and then the Excel, CSV and
		/// QDas exports in that order.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			Structures.BaseListControlItem itmDevice = this.lstDevicesKnown.SelectedItem
				as Structures.BaseListControlItem;
			//Falls es nur eine Möglichkeit gibt, diese gleich auswählen
			if ((itmDevice == null) && (this.lstDevicesKnown.Items.Count == 1)) {
				// With exactly one entry and no selection, that entry is used without being
				// selected. The same rule applies to the data list below.
				itmDevice = this.lstDevicesKnown.Items[0] as Structures.BaseListControlItem;
			}

			ListItemMeasurementData itmMeasurementData = this.lstDataExisting.SelectedItem as
				ListItemMeasurementData;
			//Falls es nur eine Möglichkeit gibt, diese gleich auswählen
			if ((itmMeasurementData == null) && (this.lstDataExisting.Items.Count == 1)) {
				itmMeasurementData = this.lstDataExisting.Items[0] as ListItemMeasurementData;
			}
			string strExportFilenameBase = this.txtExportFilename.Text.Trim();

			List<string> errorMessages = getPlausiErrors(itmDevice, itmMeasurementData, 
				strExportFilenameBase);

			if (errorMessages.Count == 0) {
				//Contstruktor-Referenz hier einzeln herstellen, weil auch über den Container
				//des Parent-Objektes die Interfaceversion zurcükgegeben wird

				Aldetec.Protron.Logic.MeasurementData.ConvertBase cvCSV = new Logic.MeasurementData.ConvertCSV();
				Aldetec.Protron.Logic.MeasurementData.ConvertBase cvQDas = new Logic.MeasurementData.ConvertQDas();

				// The order Excel, CSV, QDas must match the order of the flags array below,
				// because the overwrite check pairs them by index.
				Aldetec.Protron.Logic.MeasurementData.ConvertBase[] converters = new
					Aldetec.Protron.Logic.MeasurementData.ConvertBase[] {
						this.m_exportExcel, cvCSV, cvQDas };

				// The Excel flag also needs the option to be visible, so a checked but hidden
				// Excel box is never checked or exported.
				bool[] bChkConvertedCreated = new bool[] {
					(this.chkExportExcel.Visible && this.chkExportExcel.Checked),
					this.chkExportCSV.Checked, this.chkExportQDas.Checked
				};
				//Hier prüfen, ob überhaupt schon Dateien vorhanden sind, wenn ja nach Bestätigung zum 
				//Überschreiben anfragen, bevor der Benutzer weitere Infos (PartName) eingeben muss
				bool bOk = this.bCheckExistingExportFiles(converters, bChkConvertedCreated,
					strExportFilenameBase);

				Aldetec.Protron.Logic.Checkroutine.Checkroutine oCheckroutine = new
					Aldetec.Protron.Logic.Checkroutine.Checkroutine();

				if (bOk) {
					//PartName aus der Messperiode hohlen und vorbelegen
					this.m_bAllowClosing = true;
					using (new MouseCursorScope(this)) {
						try {
							// The checkroutine comes from the file paired with the selected data.
							// Its Protron name becomes the default in the part name dialog.
							oCheckroutine.readFromProtronBinFile(itmMeasurementData.CheckroutineFilename,
								getText(TextIDs.IDT_DB_DEFAULT_CHARACTERISTIC_NAMEPROTRON));

							//Eingabe des Bauteilbezeichners
							//Passenden Dialog initialisieren und anzeigen
							frmGetStringFromUser frm = new frmGetStringFromUser(
								TextIDs.IDT_IMPORTDATA_CAPTION_DLG_CONVERTDATA,
								TextIDs.IDT_IMPORTDATA_LBL_DLG_PARTNAME,
								TextIDs.IDT_IMPORTDATA_HLP_DLG_CONVERTDATA,
								oCheckroutine.NameProtron,
								true
							);
							frm.ShowDialog();
							// The export continues only after OK with a non-empty part name. The
							// part name is assigned to the checkroutine even when the dialog was
							// cancelled.
							bOk = (frm.DialogResult == DialogResult.OK) && (frm.Value != null) && (frm.Value != String.Empty);
							oCheckroutine.PartName = frm.Value;
						} catch (Exception exc) {
							this.m_bAllowClosing = false;
							throw new AldetecGUIException(getText(
								TextIDs.IDT_IMPORTDATA_ERR_IMPORTCHECKROUTINE,
								itmMeasurementData.CheckroutineFilename), exc);
						}
					}
				}
				if (bOk) {
					using (new MouseCursorScope(this)) {
						try {
							// The Excel converter's metadata is reset and set to the device name
							// here even when Excel is not exported, because the CSV and QDas
							// converters copy their metadata from it.
							this.m_exportExcel.clearMetaData();
							this.m_exportExcel.setMetaData(Aldetec.Protron.Logic.MeasurementData.ConvertBase.MetadataType.Devicename, 1, itmDevice.Value);

						} catch (Exception exp) {
							handleException(TextIDs.IDT_IMPORTDATA_ERR_READ_CHECKROUTINEDATA, exp);
						}

						//Die Verarbeitungsklasse MUSS nach dem Exceldokument geladen werden, da der instanzierung
						//die Anzahl der instanziierten Prüfmittel zugewiesen wird, die man erst kennt, wenn die eigentlichen
						//Messdaten eingelesen sind
						Logic.MeasurementData.MeasuringProcess measuring = null;
						try {
							// Loaded once and passed to every converter. A failure stops the whole
							// export and vetoes the next close.
							measuring = new Logic.MeasurementData.MeasuringProcess(
								itmMeasurementData.MeasurementDataFilename,
								Constants.MaxDecimalPlaces4ConvertData);
						} catch (Exception exc) {
							this.m_bAllowClosing = false;
							throw new AldetecGUIException(getText(TextIDs.IDT_IMPORTDATA_ERR_READMEASURINGDATA,
								itmMeasurementData.MeasurementDataFilename), exc);
						}

						if (this.chkExportExcel.Visible && this.chkExportExcel.Checked) {
							bool bContinue = true;
							bool bSaveOnly = false;
							// A conversion error offers Retry. A user cancel triggered by Escape
							// asks whether to save what was produced; Yes runs one more pass in
							// save-only mode.
							while (bContinue) {
								string strErrorText = doExportExcel(measuring,
									oCheckroutine, strExportFilenameBase, bSaveOnly);
								if (strErrorText != null) {
									this.m_bAllowClosing = false;
									bContinue = askUserTryAgain(strExportFilenameBase,
										strErrorText);
								} else {
									bContinue = false;
									this.m_bAllowClosing = true;
								}
								if (m_exportExcel.CancelOperation) {
									DialogResult res = askQuestion(
										TextIDs.IDT_IMPORTDATA_ASK_SAVEONCANCEL);
									if (res == DialogResult.Yes) {
										bContinue = true;
										bSaveOnly = true;
									}
								}
							}
						}

						// Each CSV attempt copies the Excel converter's metadata first. Failures
						// are logged twice, as the raw exception and with the formatted export
						// message, and the user can retry until it succeeds or chooses Cancel.
						if (this.chkExportCSV.Checked) {
							bool bContinue = true;
							while (bContinue) {
								try {
									cvCSV.setMetaData(this.m_exportExcel);
									cvCSV.doConvert(measuring, oCheckroutine, strExportFilenameBase);
									bContinue = false;
								} catch (Exception exc) {
									logException(exc);
									string[] strText = new String[] { strExportFilenameBase,
									getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTCSV) };
									logException(TextIDs.IDT_IMPORTDATA_ERR_EXPORTGENERAL,
										strText, exc);
									bContinue = askUserTryAgain(strText[0], strText[1]);
								}
							}
						}
						// Works like the CSV loop, but with the QDas converter and its own error
						// text.
						if (this.chkExportQDas.Checked) {
							bool bContinue = true;
							while (bContinue) {
								try {
									cvQDas.setMetaData(this.m_exportExcel);
									cvQDas.doConvert(measuring, oCheckroutine, strExportFilenameBase);
									bContinue = false;
								} catch (Exception exc) {
									logException(exc);
									string[] strText = new String[] { strExportFilenameBase,
									getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTQDAS) };
									logException(TextIDs.IDT_IMPORTDATA_ERR_EXPORTGENERAL,
										strText, exc);
									bContinue = askUserTryAgain(strText[0], strText[1]);
								}
							}
						}
					}
				}
				//Export-Excel muss noch auf alle Fälle gelöscht werden
				this.m_exportExcel.Dispose();

			} else {
				this.m_bAllowClosing = false;
				StringBuilder sb = new StringBuilder();
				foreach (string strError in errorMessages) {
					sb.Append("- ");
					sb.Append(strError);
					sb.Append(System.Environment.NewLine);
				}
				showSimpleError(TextIDs.IDT_IMPORTDATA_ERR_GENERALPLAUSI, sb.ToString());
			}
		}

		/// <summary>
		/// Returns null on success, or a text for the user describing the failure. Every failure is
		/// logged with the target name.
		/// </summary>
		private string doExportExcel(Logic.MeasurementData.MeasuringProcess measuring, Logic.Checkroutine.Checkroutine checkRoutine,
			string strTargetFilename, bool bSaveOnly) {
			string strErrorText = null;
			try {
				// Save-only mode saves only what the converter already holds, and only when it
				// reports that saving is possible.
				if (bSaveOnly) {
					if (this.m_exportExcel.CanSave) {
						this.m_exportExcel.saveAfterCancel(strTargetFilename);
					}
				} else {
					this.m_exportExcel.doConvert(measuring, checkRoutine,
						strTargetFilename);
				}
			} catch (AldetecComponentCausedException<Logic.MeasurementData.ConvertExcel.ExceptionCause> pce) {
				// Known failure causes of the Excel converter are mapped to localized texts;
				// unknown causes get the general error text.
				switch (pce.CauseType) {
					case Logic.MeasurementData.ConvertExcel.ExceptionCause.ErrorGettingExcelApp:
						strErrorText = getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTEXCEL_NO_EXCEL);
						break;
					case Logic.MeasurementData.ConvertExcel.ExceptionCause.ErrorSettingUp:
						strErrorText = getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTEXCEL_SETUP);
						break;
					case Logic.MeasurementData.ConvertExcel.ExceptionCause.ErrorWritingMetaData:
						strErrorText = getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTEXCEL_FILLMETADATA);
						break;
					case Logic.MeasurementData.ConvertExcel.ExceptionCause.ErrorWritingMeasurementData:
						strErrorText = getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTEXCEL_FILLMEASUREMENTDATA);
						break;
					case Logic.MeasurementData.ConvertExcel.ExceptionCause.ErrorSaving:
						strErrorText = getText(TextIDs.IDT_IMPORTDATA_ERR_EXPORTEXCEL_SAVEXLS);
						break;
					default:
						strErrorText = getText(TextIDs.IDT_ERR_GENERAL);
						break;
				}
				string[] strText = new String[] { strTargetFilename, strErrorText };
				logException(TextIDs.IDT_IMPORTDATA_ERR_EXPORTGENERAL, strText, pce);
			} catch (Exception exc) {
				// Other exceptions show their own message to the user.
				strErrorText = exc.Message;
				string[] strText = new String[] { strTargetFilename, strErrorText };
				logException(TextIDs.IDT_IMPORTDATA_ERR_EXPORTGENERAL, strText, exc);
			}
			return strErrorText;
		}
		#endregion

		#region Listenansteuerung
		private void lstDevicesKnown_KeyUp(object sender, KeyEventArgs e) {
			this.m_bHandleKeyEvents = true;
		}

		private void lstDevicesKnown_KeyDown(object sender, KeyEventArgs e) {
			// Handles only the first KeyDown of a press. Delete triggers the delete button, so the
			// same confirmation and checks apply.
			if (m_bHandleKeyEvents) {
				switch (e.KeyCode) {
					case Keys.Delete:
						this.btnDevicesDelete.PerformClick();
						break;
				}
				m_bHandleKeyEvents = false;
			}
		}
		#endregion

		/// <summary>
		/// Übertragt den übergebenen String in Verzeichnis und Dateiname.
		/// Wird ein gültiger Dateiname übergeben, wird nur dieser besetzt
		/// ansonsten bleibt das Laufwerk oder bei relativen Pfaden auch das
		/// Verzeichnis leer
		/// </summary>
		/// <param name="strDirAndFilename">zu zerlegender Dateipfad</param>
		/// <param name="strDir">resultierender Dateipfad</param>
		/// <param name="strFilename">resultierender Dateiname</param>
		private void getDirAndFilenameFromString(string strDirAndFilename,
			out string strDir, out string strFilename) {
			//Ohne Angabe wird das eigene Benutzerverzeichnis verwendet
			if ((strDirAndFilename == null) || (strDirAndFilename.Length == 0)) {
				// An empty input becomes the user's personal folder with a trailing separator.
				// That yields the personal folder as the directory and an empty file name.
				strDirAndFilename = System.Environment.GetFolderPath(
					Environment.SpecialFolder.Personal) +
					System.IO.Path.DirectorySeparatorChar;
			}
			// For example, "D:\export\run1" gives "D:\export" and "run1". For "D:\",
			// GetDirectoryName returns null, so the root "D:\" is used. A bare "run1" leaves the
			// directory empty.
			strDir = System.IO.Path.GetDirectoryName(strDirAndFilename);
			if ((strDir == null) || (strDir.Length == 0)) {
				strDir = System.IO.Path.GetPathRoot(strDirAndFilename);
			}
			strFilename = System.IO.Path.GetFileName(strDirAndFilename);
		}


		/// <summary>
		/// Starts the file dialog from the directory and file name of the current export name, then
		/// stores the chosen path without its extension as the new base.
		/// </summary>
		private void btnExportSelectFolder_Click(object sender, EventArgs e) {
			string strInitialFilePath, strFilename;
			this.getDirAndFilenameFromString(this.txtExportFilename.Text,
				out strInitialFilePath, out strFilename);
			this.openFileDialog.FileName = strFilename;
			this.openFileDialog.InitialDirectory = strInitialFilePath;

			DialogResult res = this.openFileDialog.ShowDialog();
			if (res == DialogResult.OK) {
				string strFullPath = this.openFileDialog.FileName;
				string strExt = Path.GetExtension(strFullPath);
				// Only the last extension is removed. For example, "C:\data\result.a.csv" becomes
				// "C:\data\result.a", and a path without an extension stays unchanged.
				string strSelectedFilePath = strFullPath.Substring(0, strFullPath.Length - strExt.Length);

				this.txtExportFilename.Text = strSelectedFilePath;
			}
			this.enableItems();
		}

		/// <summary>
		/// Delete and edit need a selected device. Callers run this after every change to the list
		/// or its focus.
		/// </summary>
		private void enableItems() {
			bool bDeviceIsSelected = this.lstDevicesKnown.SelectedItems.Count > 0;
			this.btnDevicesDelete.Enabled = bDeviceIsSelected;
			this.btnDevicesEdit.Enabled = bDeviceIsSelected;
		}

		/// <summary>
		/// Liest die bekannten Messgeräte aus der Datenbank und füllt die Listbox
		/// </summary>
		private void readExistingDevices(int iDeviceToSelect, Constants.ListBoxSelectionMode selectionMode) {
			// Clears the list and refills it from every device row. The wanted device is selected
			// only when the list is not empty, so an empty table leaves nothing selected.
			using (new MouseCursorScope(this)) {
				try {
					DBAccess.DatabaseTableAdapters.DeviceAccessor oAccessor = new
						Aldetec.Protron.DBAccess.DatabaseTableAdapters.DeviceAccessor();
					DBAccess.Database.DeviceDataTable oTable = oAccessor.getAll();

					//alte Einträge löschen
					this.lstDevicesKnown.Items.Clear();
					Structures.BaseListControlItem newItem;
					foreach (DBAccess.Database.DeviceRow row in oTable.Rows) {
						newItem = new Structures.BaseListControlItem(row.ID, row.Name);
						this.lstDevicesKnown.Items.Add(newItem);
					}
					if (this.lstDevicesKnown.Items.Count > 0) {
						Tools.SelectListBoxItem(this.lstDevicesKnown, iDeviceToSelect, selectionMode);
					}
				} catch (Exception exp) {
					throw new AldetecGUIException(getText(TextIDs.IDT_ERR_DB_READ_SETTING,
						getText(TextIDs.IDT_ERR_DB_READ_STEP_DATAIMPORT_DEVICES)), exp);
				}
			}
			this.enableItems();
		}
		/// <summary>
		/// Does nothing for an empty folder text. Otherwise it clears the list first, so a missing
		/// folder leaves an empty list as well as the error message.
		/// </summary>
		private void refreshMeasuringDataList() {
			//Nur, wenn ein Verzeichnis angegeben ist, ausführen
			if (this.txtImportFolder.Text.Length > 0) {
				using (MouseCursorScope mr = new MouseCursorScope(this)) {
					FileStream infsD = null, infsCR = null;
					this.lstDataExisting.Items.Clear();
					try {
						string strPath = this.txtImportFolder.Text;
						if (Directory.Exists(strPath)) {
							//Zunächst nach Dateien mit den Messdaten suchen
							string strMask = Constants.MeasuringdataFilenameBase +
								"*." + Constants.MeasuringdataFilenameExtension;
							// The mask is the measurement file base name, a wildcard and the
							// measurement extension, combined from constants.
							string[] strFilesMD = Directory.GetFiles(strPath, strMask);
							//Progressbar initialisieren
							raiseProcessStepEvent(String.Empty,
								Aldetec.Protron.DBAccess.Procedures.DBAction.ReadCheckroutineFileTimestamp,
								strFilesMD.Length,
								BaseForm.ProgressbarStepAction.InitTo0);
							foreach (string strFileMD in strFilesMD) {
								//Progressbar-Text setzen
								raiseProcessStepEvent(strFileMD,
									Aldetec.Protron.DBAccess.Procedures.DBAction.ReadCheckroutineFileTimestamp,
									int.MinValue,
									BaseForm.ProgressbarStepAction.Step);
								// A measurement file is listed only if its paired checkroutine
								// file exists; measurement files without a pair are skipped
								// silently.
								string strFileCR = Aldetec.Protron.Logic.FileIO.
									getCheckroutineFilename4MeasurementdataFilename(strFileMD);

								bool bExists = File.Exists(strFileCR);
								if (bExists) {
									//Datei öffnen, den CheckroutineNamen lesen und an das Objekt reichen
									infsCR = new FileStream(strFileCR, FileMode.Open,
										FileAccess.Read);
									string strCheckroutineName = String.Empty;
									// The checkroutine name and the file version are read into the
									// list item, so the list can show them without opening the
									// files again.
									using (BinaryReader reader = new BinaryReader(infsCR)) {
										strCheckroutineName =
											FileIO.getCheckroutineName(reader);
									}
									//Datei öffnen, die Version lesen und an das Objekt reichen
									infsD = new FileStream(strFileMD, FileMode.Open,
										FileAccess.Read);
									using (BinaryReader reader = new BinaryReader(infsD)) {
										byte bytVersion = FileIO.getMeasurementDataFileVersion(reader);
										ListItemMeasurementData newItem = new
											ListItemMeasurementData(strFileMD, bytVersion, strFileCR, strCheckroutineName);
										this.lstDataExisting.Items.Add(newItem);
									}
								}
							}
						} else {
							showSimpleError(TextIDs.IDT_ERR_IMPORT_NO_DIRECTORY,
								this.txtImportFolder.Text);
						}
					}
					catch (Exception exp) {
						throw new AldetecGUIException(getText(
							TextIDs.IDT_ERR_DB_READ_DATAIMPORT_READ_DIRECTORY,
							this.txtImportFolder.Text), exp);
					}
					finally {
						// These fields only ever refer to the most recently opened pair of
						// streams; closing them here covers a failure that happens between opening
						// a stream and disposing its reader.
						if (infsD != null) {
							infsD.Close();
						}
						if (infsCR != null) {
							infsCR.Close();
						}
					}
				}
				this.enableItems();
			}
		}

		private void frmMeasurementDataConvert_KeyUp(object sender, KeyEventArgs e) {
			// With KeyPreview on, Escape anywhere on the form asks the Excel converter to cancel
			// and vetoes the next close attempt.
			if (e.KeyCode == Keys.Escape && m_exportExcel != null) {
				this.m_exportExcel.CancelOperation = true;
				this.m_bAllowClosing = false;
			}
		}

		#endregion

		#region IDisposable-Implementierung
		/// <summary>
		/// Disposes the Excel converter once and clears the field, so a second call skips it.
		/// </summary>
		void IDisposable.Dispose() {
			if (this.m_exportExcel != null) {
				this.m_exportExcel.Dispose();
				this.m_exportExcel = null;
			}
			// then the form itself (Component.Dispose, not this interface method)
			this.Dispose();
		}
		#endregion


		/// <summary>
		/// A list item for one measurement file and its paired checkroutine file. It has no
		/// database row, so the base item gets Int32.MinValue as its ID and an empty value.
		/// </summary>
		private class ListItemMeasurementData : BaseListControlItem {
			private string m_strCheckroutineFilename;
			private string m_strCheckroutineName;
			private string m_strMeasurementDataFilename;
			private byte m_bytFileVersion;

			public ListItemMeasurementData(string strMeasurementDataFilename,
				byte bytMeasurementDataFileVersion, string strCheckroutineFilename,
				string strCheckroutineName) : base(Int32.MinValue, String.Empty) {
				this.m_strCheckroutineFilename = strCheckroutineFilename;
				this.m_strCheckroutineName = strCheckroutineName;
				this.m_bytFileVersion = bytMeasurementDataFileVersion;
				this.m_strMeasurementDataFilename = strMeasurementDataFilename;
			}
			#region Eigenschaften
			public string CheckroutineFilename {
				get {
					return this.m_strCheckroutineFilename;
				}
			}
			public string CheckroutineName {
				get {
					return this.m_strCheckroutineName;
				}
			}
			public byte MeasurementDataFileVersion {
				get {
					return this.m_bytFileVersion;
				}
			}
			public string MeasurementDataFilename {
				get {
					return this.m_strMeasurementDataFilename;
				}
			}
			/// <summary>
			/// Built again on every read: the file name without its directory, then the
			/// checkroutine name in quotes followed by the localized version text, all in
			/// parentheses.
			/// </summary>
			public override string Value {
				get {
					string strVersion = getText(TextIDs.IDT_IMPORT_FILEVERSION,
						this.m_bytFileVersion);
					string strFilenameDisplay = Path.GetFileName(
						this.m_strMeasurementDataFilename);

					return strFilenameDisplay + " (\"" + this.m_strCheckroutineName
						+ "\"" + strVersion + ")";
				}
			}
			/// <summary>
			/// Returns the same text as Value, so the list shows the composed text even where
			/// DisplayMember is not used.
			/// </summary>
			public override string ToString() {
				return Value;
			}
			#endregion
		}
	}
}
