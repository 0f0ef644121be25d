using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using Aldetec.Components.ErrorHandling;
using Aldetec.Components.WinControls;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.Logic;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;
using Aldetec.Protron.GUI.Structures;
using static Aldetec.Protron.DBAccess.Database;
using DatabaseTableAdapters = Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using SettingsTableAdapters = Aldetec.Protron.DBAccess.SettingsTableAdapters;

namespace Aldetec.Protron.GUI.Forms
{
	/// <summary>
	/// export dialog: assigns checkroutines to protron slots and writes the checkroutine files
	/// </summary>
	public partial class frmExport : BaseForm
	{
		private const int FILE_VERSION4 = 4;
		private int m_iDefaultSelectionID;
		private int m_iMaxExportSlots;
		private bool m_bAllowClosing = true;

		/// <summary>
		/// static class to be used as a spacer/delimiter/marker in the export list item
		/// </summary>
		private class StaticMarkerItem : ListControlItemProtronValue
		{

			private StaticMarkerItem(string strText)
				: base(int.MinValue, strText, strText) {
					//empty
			}

			public static StaticMarkerItem getNewInstance(int iSlotNr) {
				// The base ID int.MinValue never matches a database ID, so a marker never equals a
				// real routine.
				return new StaticMarkerItem(BaseForm.getText(TextIDs.IDT_EXPORT_DEFAULT_SLOTNAME,iSlotNr));
			}

			/// <summary>
			/// Markers are compared by their display and slot texts. Markers with the same slot
			/// number are equal, so Contains and IndexOf can match a different instance carrying
			/// the same text.
			/// </summary>
			public override bool Equals(object obj) {
				bool bEqual = false;
				StaticMarkerItem obj2Compare = obj as StaticMarkerItem;
				if (obj2Compare != null) {
					if (obj2Compare == this) {
						bEqual = true;
					}
					else {
						bEqual = obj2Compare.Value == this.Value && obj2Compare.ValueProtron == this.ValueProtron;
					}
				}
				return (bEqual);
			}

			public override int GetHashCode() {
				return (Value.GetHashCode());
			}
		}

		/// <summary>
		/// CTOR
		/// </summary>
		/// <param name="iDefaultSelectionID">iD of checkroutine to be selected as default in drop down box</param>
		public frmExport( int iDefaultSelectionID ) : base() {
			InitializeComponent();
			m_iDefaultSelectionID = iDefaultSelectionID;
		}

		#region overrides

		/// <summary>
		/// formtitle, helpstring, jumppoints, button-/labelcaptions
		/// </summary>
		public override void Localize() {
			this.Text = BaseForm.getText( TextIDs.IDT_EXPORT_FORMTITLE );
			this.HelpText = TextIDs.IDT_EXPORT_HLP_FORM;

			//tooltips
			toolTips.SetToolTip( this.btnExport, BaseForm.getText( TextIDs.IDTT_EXPORT_EXPORT ) );
			toolTips.SetToolTip( this.btnUnexport, BaseForm.getText( TextIDs.IDTT_EXPORT_UNEXPORT ) );
			toolTips.SetToolTip( this.btnSlotUp, BaseForm.getText( TextIDs.IDTT_EXPORT_SLOTUP ) );
			toolTips.SetToolTip( this.btnSlotDown, BaseForm.getText( TextIDs.IDTT_EXPORT_SLOTDOWN ) );
			toolTips.SetToolTip( this.lstCheckroutinesExisting, BaseForm.getText( TextIDs.IDTT_EXPORT_CHECKROUTINES_EXISTING ) );
			toolTips.SetToolTip( this.lstCheckroutinesExport, BaseForm.getText( TextIDs.IDTT_EXPORT_CHECKROUTINES_EXPORT ) );
			toolTips.SetToolTip( this.txtTargetFolder, BaseForm.getText( TextIDs.IDTT_EXPORT_TARGETFOLDER ) );
			toolTips.SetToolTip( this.btnSelectFolder, BaseForm.getText( TextIDs.IDT_EXPORT_FOLDSEL_CAPTION ) );

			//labels
			this.lblTargetFolder.Text = BaseForm.getText( TextIDs.IDT_EXPORT_LBL_TARGETFOLDER );
			this.txtTargetFolder.displayText = BaseForm.getText( TextIDs.IDT_EXPORT_LBL_TARGETFOLDER );
			this.btnSelectFolder.Text = BaseForm.getText( TextIDs.IDT_EXPORT_BTN_TARGETFOLDER );
			this.folderBrowser.Description = BaseForm.getText( TextIDs.IDT_EXPORT_FOLDSEL_CAPTION );
			this.grpCheckroutinesExisting.Text = BaseForm.getText( TextIDs.IDT_EXPORT_GRP_CHECKROUTINES_EXISTING );
			this.grpCheckroutinesExport.Text = BaseForm.getText( TextIDs.IDT_EXPORT_GRP_CHECKROUTINES_EXPORT );

			//Buttons OK/Cancel
			this.btnOK.Text = BaseForm.getText( TextIDs.IDT_DLG_GLOBAL_OK );
			this.btnCancel.Text = BaseForm.getText( TextIDs.IDT_DLG_GLOBAL_CANCEL );
			//buttons OK/Cancel - tooltips
			this.toolTips.SetToolTip( this.btnOK, BaseForm.getText( TextIDs.IDTT_EXPORT_BTNOK ) );
			this.toolTips.SetToolTip( this.btnCancel, BaseForm.getText( TextIDs.IDTT_EXPORT_BTNCANCEL ) );
		}

		/// <summary>
		/// OnLoad()
		/// </summary>
		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );

			try {
				DatabaseTableAdapters.SystemdataAccessor sysAccessor = new DatabaseTableAdapters.SystemdataAccessor();
				this.m_iMaxExportSlots = (int) sysAccessor.getMaxProtronCheckroutineSlots().GetValueOrDefault();
			}
			catch ( Exception ex ) {
				throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_SLOT_COUNT ) ), ex );
			}
			try {
				SettingsTableAdapters.SettingsAccessor settingsAccessor = new SettingsTableAdapters.SettingsAccessor();
				this.txtTargetFolder.Text = settingsAccessor.getLastExportFolder();
			}
			catch ( Exception ex ) {
				throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_LAST_EXPORTFOLDER ) ), ex );
			}
			fillCheckroutinesCombo( m_iDefaultSelectionID );
			fillExportCombo();
		}

		/// <summary>
		/// OnClosing()
		/// </summary>
		protected override void OnClosing( CancelEventArgs e ) {
			// The flag is used once and then reset to true: a failed OK keeps the dialog open, and
			// the next close attempt, such as Cancel, is allowed.
			if ( !m_bAllowClosing ) {
				e.Cancel = true;
				this.m_bAllowClosing = true;
			}

			// The export folder is saved only when the dialog really closes with OK, so a rejected
			// or failed export leaves the last stored folder unchanged.
			if ( ( !e.Cancel ) && ( this.DialogResult == DialogResult.OK ) ) {
				try {
					SettingsTableAdapters.SettingsAccessor settingsAccessor = new SettingsTableAdapters.SettingsAccessor();
					settingsAccessor.setLastExportFolder( this.txtTargetFolder.Text );
				}
				catch ( Exception ex ) {
					throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_WRITE, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_WRITE_PROTRON_LAST_EXPORTFOLDER ) ), ex );
				}
			}
			base.OnClosing( e );
		}
		#endregion

		#region Event-Handlers
		/// <summary>
		/// moves the selected checkroutines of listbox "Checkroutines existing"
		/// into the first free export slots
		/// </summary>
		private void btnExport_Click( object sender, EventArgs e ) {
			
			foreach ( object selectedItem in this.lstCheckroutinesExisting.SelectedItems ) {
				//check slots list
				int iFirstFreeIndex = getFirstFreeExportSlotIndex();
				if ( iFirstFreeIndex >= 0 ) {
					//append selected item, but only if it not already is in export list
					if ( !this.lstCheckroutinesExport.Items.Contains(selectedItem) ) {
						// The routine takes the marker's place and the marker, pushed one down by
						// the insert, is removed, so the list length and every other slot number
						// stay the same. Example: markers at 0..3, inserting at 1 gives items 0,
						// new, marker1, 2, 3, and removing index 2 leaves four entries.
						this.lstCheckroutinesExport.Items.Insert( iFirstFreeIndex, selectedItem );
						//remove available slot below inserted
						this.lstCheckroutinesExport.Items.RemoveAt( iFirstFreeIndex + 1 );
					}
				}
				else {
					BaseForm.showSimpleError( TextIDs.IDT_ERR_EXPORT_MAX_EXPORTCOUNT_EXCEEDED, this.m_iMaxExportSlots );
				}
			}
		}//btnExport_Click()


		/// <summary>
		/// removes the selected checkroutines from the export list
		/// freeing their slots
		/// </summary>
		private void btnUnexport_Click( object sender, EventArgs e ) {
			ListBox.SelectedObjectCollection validObjects2Move = getValidSelectedExportObjects();

			//reverse! work down list, or will be mixed up...
			for(int iCtr = validObjects2Move.Count-1; iCtr > -1; iCtr-- ) {
				object itemToRemove = validObjects2Move[iCtr];
				int iItemIndex = this.lstCheckroutinesExport.Items.IndexOf( itemToRemove );
				this.lstCheckroutinesExport.Items.Remove( validObjects2Move[iCtr] );
				// The marker text carries the 1-based slot number, so it is built from the index
				// the routine held, not reused from elsewhere.
				this.lstCheckroutinesExport.Items.Insert( iItemIndex, StaticMarkerItem.getNewInstance( iItemIndex + 1 ) );//re-insert marker object			
			}
		}//btnUnexport_Click()


		/// <summary>
		/// moves an checkroutine <b>up</b> the listbox<br/>
		/// corrects "free slot" items
		/// </summary>
		private void btnSlotUp_Click( object sender, EventArgs e ) {
			ListBox.SelectedObjectCollection validObjects2Move = getValidSelectedExportObjects();
			for ( int iCtr = 0; iCtr < validObjects2Move.Count; iCtr++ ) {
				object itemToMove = validObjects2Move[iCtr];
				if ( itemToMove is StaticMarkerItem ) {
					continue;
				}

				int iItemIndex = this.lstCheckroutinesExport.Items.IndexOf( itemToMove );
				//move object one above
				if ( iItemIndex > 0 ) {
					this.lstCheckroutinesExport.Items.Remove( itemToMove );
					// After moving up, the item that was above now sits at the old index. If it is
					// a marker, it is replaced by a new one so its text shows the slot number of
					// its new position.
					this.lstCheckroutinesExport.Items.Insert( iItemIndex - 1, itemToMove );
					//get/replace marker!
					object objMarkerCandidate = this.lstCheckroutinesExport.Items[iItemIndex];
					if ( objMarkerCandidate is StaticMarkerItem ) {
						this.lstCheckroutinesExport.Items.RemoveAt( iItemIndex );
						this.lstCheckroutinesExport.Items.Insert( iItemIndex, StaticMarkerItem.getNewInstance( iItemIndex + 1 ) );//re-insert marker object			
					}
				}
				// Removing and reinserting drops the selection, so the moved item is selected
				// again. This also keeps repeated clicks working on the same items.
				this.lstCheckroutinesExport.SelectedItems.Add( itemToMove );
			}
		}//btnSlotUp_Click()


		/// <summary>
		/// moves a checkroutine <b>down</b> the listbox<br/>
		/// corrects "free slot" items
		/// </summary>
		private void btnSlotDown_Click( object sender, EventArgs e ) {
			ListBox.SelectedObjectCollection validObjects2Move = getValidSelectedExportObjects();
			//reverse! work <b>down</b> list, or will be mixed up!
			for (int iCtr = validObjects2Move.Count - 1; iCtr > -1; iCtr-- ) {
				object itemToMove = validObjects2Move[iCtr];
				if ( itemToMove is StaticMarkerItem ) {
					continue;
				}

				int iItemIndex = this.lstCheckroutinesExport.Items.IndexOf( itemToMove );
				//move object one below
				if ( iItemIndex < this.lstCheckroutinesExport.Items.Count - 1 ) {
					this.lstCheckroutinesExport.Items.Remove( itemToMove );
					this.lstCheckroutinesExport.Items.Insert( iItemIndex + 1, itemToMove );
					//get/replace marker!
					object objMarkerCandidate = this.lstCheckroutinesExport.Items[iItemIndex];
					if ( objMarkerCandidate is StaticMarkerItem ) {
						this.lstCheckroutinesExport.Items.RemoveAt( iItemIndex );
						this.lstCheckroutinesExport.Items.Insert( iItemIndex, StaticMarkerItem.getNewInstance( iItemIndex + 1 ) );//re-insert marker object			
					}
				}
				this.lstCheckroutinesExport.SelectedItems.Add( itemToMove );
			}
		}//btnSlotDown_Click()


		/// <summary>
		/// mandatory: at least one list entry
		/// export file written to selected folder
		/// closes dialog, writes setting to DB
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e ) {
			//1. check mandatory data at all
			bool bMandatoryOK = false;
			// Only real routines count; a list holding nothing but free-slot markers does not
			// satisfy the mandatory check.
			foreach ( object itemExport in this.lstCheckroutinesExport.Items ) {
				if ( !( itemExport is StaticMarkerItem ) ) {
					bMandatoryOK = true;
					break;
				}
			}

			//2. check mandatory user input, if all ok
			if ( bMandatoryOK ) {
				bMandatoryOK = this.checkUserInputMandatory( this.txtTargetFolder );
			}

			//3. ask for firmware version, if all ok
			string strFirmware = null;
			if ( bMandatoryOK ) {
				frmSelectFirmware frmFirmware = new frmSelectFirmware( this.txtTargetFolder.Text );
				DialogResult dlgResult = frmFirmware.ShowDialog();
				if ( dlgResult == DialogResult.OK ) {
					strFirmware = frmFirmware.SelectedFirmware;
				}
				frmFirmware.Dispose();
				// Cancelling the firmware dialog or choosing an empty firmware counts as missing
				// input, so no files are written and the dialog stays open.
				bMandatoryOK = ( strFirmware != null ) && ( strFirmware.Length > 0 );
			}

			//4. do it! if all ok
			if ( bMandatoryOK ) {
				// OK has DialogResult.OK, so the dialog closes unless m_bAllowClosing is false
				// when OnClosing runs. Every failure path below sets it to false before
				// rethrowing.
				m_bAllowClosing = true;
				IList<HelpTagObject> filesExistAlreadyList = new List<HelpTagObject>();

				//do export
				using ( MouseCursorScope mouseWaitCursor = new MouseCursorScope( this ) ) {
					foreach ( object itemExport in this.lstCheckroutinesExport.Items ) {
						if ( itemExport is StaticMarkerItem ) {
							continue;
						}
						ListControlItemProtronValue prnValueItem = itemExport as ListControlItemProtronValue;
						if ( prnValueItem != null ) {
							try {//for m_bAllowClosing!
								// Slot numbers are 1-based while list indices start at 0, so the
								// item at index 2 is written as slot 3. Markers keep the list
								// length at m_iMaxExportSlots, so an item's index is its device
								// slot even when earlier slots are empty.
								int iSlot2Export = this.lstCheckroutinesExport.Items.IndexOf( itemExport ) + 1;//1 ist the start value, but index of items starts at 0

								string strTargetFile = getCheckroutineFilename( this.txtTargetFolder.Text, iSlot2Export );
								//check for existing measuringdata file
								string strMeasuringDataName = FileIO.getMeasurementdataFilename4CheckroutineFilename( strTargetFile );
								// A measurement file already present is only collected here; the
								// routine is still exported and all such files are reported
								// together after the loop.
								if ( File.Exists( strMeasuringDataName ) ) {
									string filenameOnly = Path.GetFileName( strMeasuringDataName );
									filesExistAlreadyList.Add( new HelpTagObject(
										TextIDs.IDT_EXPORT_WARN_MEASURINGDATAFILE_EXISTS_FILE,
										prnValueItem.Value, iSlot2Export, filenameOnly ) );
								}

								ListHelpTagObject helpObj = exportCheckroutine( prnValueItem.ID, strTargetFile, strFirmware );
								if ( helpObj.Count > 0 ) {
									//warning, export went ok, but there were some warning messages (ie export not completely supported by firmware)
									StringBuilder bldWarningInfo = new StringBuilder();
									string strWarningListIndicator = BaseForm.getText( TextIDs.IDT_WARN_EXPORT_FUNCTION_MISSING_LIST_INDICATOR );
									foreach ( HelpTagObject helpObjComplain in helpObj ) {
										string strWarning = BaseForm.getText( helpObjComplain );
										//wordclip ( "&" - ctrllabels!)
										bldWarningInfo.Append( strWarningListIndicator );
										// Ampersands are stripped because the warning texts are
										// shared with control labels, where "&" marks a mnemonic.
										bldWarningInfo.AppendLine( strWarning.Replace( "&", string.Empty ) );
									}
									BaseForm.showSimpleError( TextIDs.IDT_WARN_EXPORT_FUNCTION_MISSING, strTargetFile, bldWarningInfo.ToString() );
								}
							}
							catch ( Exception) {
								m_bAllowClosing = false;
								throw;
							}
						}//if
						else {
							m_bAllowClosing = false;
							// Every non-marker entry is expected to be a
							// ListControlItemProtronValue; any other type aborts the export and
							// keeps the dialog open.
							throw new AldetecUnreachableException( "falsche Objekttyp zum Export: " + itemExport.ToString() );
						}

					}//foreach
				}//using

				if ( filesExistAlreadyList.Count > 0 ) {
					//inform user
					BaseForm.showSimpleError( TextIDs.IDT_EXPORT_WARN_MEASURINGDATAFILE_EXISTS, new object[] { this.txtTargetFolder.Text }, filesExistAlreadyList );
				}

			}//if
			else {
				m_bAllowClosing = false;
			}
		}//btnOK_Click


		/// <summary>
		/// Check-/Unchecking of existing list items
		/// </summary>
		private void lstCheckroutinesExisting_SelectedIndexChanged( object sender, EventArgs e ) {
			enableItems();
		}


		/// <summary>
		/// Check-/Unchecking of available list items
		/// </summary>
		private void lstCheckroutinesExport_SelectedIndexChanged( object sender, EventArgs e ) {
			enableItems();
		}


		/// <summary>
		/// simple folderbrowser
		/// </summary>
		private void btnSelectFolder_Click( object sender, EventArgs e ) {
			this.folderBrowser.SelectedPath = this.txtTargetFolder.Text;
			DialogResult dlgResult = this.folderBrowser.ShowDialog();
			if ( dlgResult == DialogResult.OK ) {
				this.txtTargetFolder.Text = this.folderBrowser.SelectedPath;
			}
		}//btnSelectFolder_Click()


		/// <summary>
		/// closing is granted in OnClosing()
		/// </summary>
		private void btnCancel_Click( object sender, EventArgs e ) {
			this.m_bAllowClosing = true;
		}
		#endregion

		#region methods

		/// <summary>
		/// generates a ListBox.SelectedObjectCollection with {valid checkroutinedata} 
		/// from ListBox.SelectedObjectCollection ListBox.SelectedObjectCollection
		/// and removes invalid objects/items
		/// </summary>
		private ListBox.SelectedObjectCollection getValidSelectedExportObjects() {
			// This is the list box's live selection collection, so removing markers here deselects
			// them in the control itself, not in a copy.
			ListBox.SelectedObjectCollection validObjects = lstCheckroutinesExport.SelectedItems;
			// Walks backward because removing from the live selection shifts the positions of the
			// items after it.
			for ( int iCtr = validObjects.Count - 1; iCtr > -1; iCtr-- ) {// check if there are some "invalid objects" (non-typecastable, ie marker objects) in list
				if ( validObjects[iCtr] is StaticMarkerItem ) {
					validObjects.Remove( validObjects[iCtr] );
				}
			}
			return ( validObjects );
		}//getValidSelectedExportObjects()


		/// <summary>
		/// set some items enabled or disabled, depending on selected status of items etc
		/// </summary>
		private void enableItems() {
			bool bSelectedExistingItems = ( lstCheckroutinesExisting.SelectedItems.Count > 0 );
			bool bSelectedItems = ( getSelectedExportCheckroutineItems().Count > 0 );

			this.btnExport.Enabled = bSelectedExistingItems;
			this.btnUnexport.Enabled = bSelectedItems;
			this.btnSlotUp.Enabled = bSelectedItems;
			this.btnSlotDown.Enabled = bSelectedItems;
		}//enableItems()


		/// <summary>
		/// fill checkroutine combobox with all items
		/// </summary>
		private void fillCheckroutinesCombo( int iID2Select ) {
			DatabaseTableAdapters.CheckRoutineAccessor tableAccessor = new DatabaseTableAdapters.CheckRoutineAccessor();
			CheckRoutineDataTable tblCheckroutines = tableAccessor.getAll();

			lstCheckroutinesExisting.Items.Clear();
			ListControlItemProtronValue cbCheckroutineItem2Select = null;
			try {
				for ( int iCtr = 0; iCtr < tblCheckroutines.Count; iCtr++ ) {
					CheckRoutineRow row = tblCheckroutines[iCtr];
					ListControlItemProtronValue cbNewItem = new ListControlItemProtronValue( row.ID, row.Name, row.NameProtron );
					lstCheckroutinesExisting.Items.Add( cbNewItem );
					if ( iID2Select == cbNewItem.ID ) {
						cbCheckroutineItem2Select = cbNewItem;
					}
				}
				if ( cbCheckroutineItem2Select != null ) {
					lstCheckroutinesExisting.SelectedItem = cbCheckroutineItem2Select;
				}
				else {//select first in list
					if ( lstCheckroutinesExisting.Items.Count > 0 ) {
						lstCheckroutinesExisting.SelectedIndex = 0;
					}
				}
			}
			catch ( Exception ex ) {
				throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_CHECKROUTINES ) ), ex );
			}

			enableItems();
		}//fillCheckroutinesCombo()


		/// <summary>
		/// returns collection of export items/checkroutines in listbox (lstCheckroutinesExport)
		/// </summary>
		/// <returns>a collection of selected objects, an empty collection if no object is selected</returns>
		private List<ListControlItemProtronValue> getSelectedExportCheckroutineItems() {
			List<ListControlItemProtronValue> CheckroutineItems = new List<ListControlItemProtronValue>();
			foreach ( object item in lstCheckroutinesExport.SelectedItems ) {
				ListControlItemProtronValue convItem = item as ListControlItemProtronValue;
				if ( ( convItem != null ) && !( item is StaticMarkerItem ) ) {
					CheckroutineItems.Add( convItem );
				}
			}
			return ( CheckroutineItems );
		}//getSelectedExportCheckroutineItems()


		/// <summary>
		/// returns int.MinValue when there are no slots available / free
		/// </summary>
		private int getFirstFreeExportSlotIndex() {
			// int.MinValue means that no free slot exists; callers only test for a non-negative
			// result.
			int iFoundIndex = int.MinValue;
			int iItemIndexCtr = 0;
			foreach ( object item in this.lstCheckroutinesExport.Items ) {
				if ( item is StaticMarkerItem ) {//free slot
					iFoundIndex = iItemIndexCtr;
					break;
				}
				iItemIndexCtr++;
			}
			return ( iFoundIndex );
		}//getFirstFreeExportSlotIndex()


		/// <summary>
		/// fill export combobox with some free slots
		/// </summary>
		private void fillExportCombo() {
			for ( int iCtr = 1; iCtr <= m_iMaxExportSlots; iCtr++ ) {
				lstCheckroutinesExport.Items.Add( StaticMarkerItem.getNewInstance( iCtr ) );
			}
		}//fillExportCombo()


		/// <summary>
		/// generates the name of an export file
		/// </summary>
		/// <param name="strExportFolder">the folder were protron checkroutine files are exported to</param>
		/// <param name="iExportSlotNr">the protron checkroutine file number / slot</param>
		private string getCheckroutineFilename( string strExportFolder, int iExportSlotNr ) {
			// A trailing backslash is added only when missing, so "C:\x" and "C:\x\" give the same
			// file path.
			if ( !strExportFolder.EndsWith( "\\" ) ) {
				strExportFolder += '\\';
			}
			// The file name is the base name, then the slot number, then the extension, so slot 3
			// gives base + "3." + extension in the folder.
			return ( strExportFolder + Constants.CheckroutineFilenameBase
						+ iExportSlotNr + "." + Constants.CheckroutineFilenameExtension );
		}//getCheckroutineFilename()


		/// <summary>
		/// exports a checkroutine to a protron file
		/// </summary>
		/// <param name="iDBIDCheckroutine">unique db table iD</param>
		/// <param name="strFileName">export file pathname</param>
		/// <returns>warnings, information about non-supported checkroutine elements (ie statistics, math functions are not supported in V17)</returns>
		private ListHelpTagObject exportCheckroutine( int iDBIDCheckroutine, string strFileName, string strTargetFirmware ) {
			#region checking
			Logic.Tools.checkParamsMandatory( new object[] { strFileName, strTargetFirmware }, new string[] { "strFileName", "strTargetFirmware" } );
			#endregion

			ListHelpTagObject warningInfo = new ListHelpTagObject();
			FileStream writeStream = null;
			try {
				try {
					// FileMode.Create truncates an existing file, so a routine export that fails
					// partway leaves a partial file in that slot.
					writeStream = new FileStream( strFileName, FileMode.Create );
					// The file version stays 0 unless the firmware row supplies one, and every
					// format branch below depends on it.
					byte fileVersion = 0;//less than V20
					if ( ( strTargetFirmware != null ) && (strTargetFirmware != String.Empty) ) {
						//get required filever
						FirmwareSpecsDataTable firmwareDataTable = null;
						try {
							//cannot use "using", even if adapter has ~using~, doesnt dispose...
							DatabaseTableAdapters.FirmwareSpecsAccessor accessorFirmwareData = new DatabaseTableAdapters.FirmwareSpecsAccessor();
							firmwareDataTable = accessorFirmwareData.getFirmwareSpecs( strTargetFirmware );
							if ( firmwareDataTable.Rows.Count > 0 ) {//unique id
								FirmwareSpecsRow firmwareRec = firmwareDataTable[0];//unique db id
								fileVersion = firmwareRec.CheckroutineBinFileVersion;
							}
						}
						catch ( Exception ex ) {
							throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_FIRMWARESPECS, new object[] { strTargetFirmware } ) ), ex );
						}
						// An unknown firmware name returns no rows; the export stops here instead
						// of writing a file with version 0.
						if ( firmwareDataTable == null || firmwareDataTable.Count == 0 ) {
							// this seems to be a flawed database
							throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_PROTRON_FIRMWARESPECS, new object[] { strTargetFirmware } ) ) );
						}

						//calc/max. number of probes related to firmware version
						int iProbes4FirmWareFile = Constants.getProtronNeededProbeCount(fileVersion);

						//write data to stream
						BinaryWriter writer = new BinaryWriter( writeStream );
						try {
							// The version byte, when written, comes first in the file, and every
							// later field keeps its fixed order.
							if (Constants.UseProtronFileWithFileVersionNumber) {
								writer.Write(fileVersion);
							}

							DatabaseTableAdapters.CheckRoutineAccessor tableCheckroutine = new DatabaseTableAdapters.CheckRoutineAccessor();
							CheckRoutineDataTable tblCheckroutine = tableCheckroutine.getByID( iDBIDCheckroutine );
							if ( tblCheckroutine.Rows.Count == 1 ) {
								CheckRoutineRow recCheckroutine = tblCheckroutine[0];//unique db id
								writer.Write( Logic.Tools.makeProtronCompatibleTextAsBytes( recCheckroutine.NameProtron ) );

								DatabaseTableAdapters.CharacteristicAccessor tableCharacteristic = new DatabaseTableAdapters.CharacteristicAccessor();
								CharacteristicDataTable tblCharacteristics = tableCharacteristic.getByIDCheckroutine( iDBIDCheckroutine );
								// The layout expects exactly
								// Constants.ProtronNeededCharacteristicCount characteristics; any
								// other count aborts before more records are written.
								if ( tblCharacteristics.Rows.Count == Constants.ProtronNeededCharacteristicCount ) {
									foreach ( CharacteristicRow recCharacteristic in tblCharacteristics ) {
										writer.Write( Logic.Tools.makeProtronCompatibleTextAsBytes( recCharacteristic.NameProtron ) );

										//statistics are not supported anymore with V20 (0C)
										bool isStatisticsFunction = false;
										try {
											DatabaseTableAdapters.MathFunctionsAccessor adapter = new DatabaseTableAdapters.MathFunctionsAccessor();
											int iMathID = adapter.getIDExportableByID( recCharacteristic.IDMathfunction ).GetValueOrDefault();
											// For exportable math ID 12, firmware rows with an ID
											// below 10 get the first math function from getAll
											// plus a warning. Other firmware writes ID 12 and zero
											// factors.
											if ( iMathID == Constants.MATHFUNCTION_PROTRONID_AVGM1TO3 ) {
												if ( firmwareDataTable[0].ID < Constants.ID_FIRMWARE_MIN_FOR_MATH_AVGM1TO3 ) {
													iMathID = adapter.getAll()[0].ID;
													warningInfo.Add( TextIDs.IDT_UCCHAR_MATH_AVGM1M3 );
												}
												else {
													isStatisticsFunction = true;
												}
											}
											writer.Write( (byte)iMathID );
										}
										catch ( Exception ex ) {
											throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_MATHID ) ), ex );
										}

										//factors
										//each characteristic has got its own setting of factors for the respective checkroutine
										DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor tableFactorJoin = new DatabaseTableAdapters.ProbeCharacteristicFactorsJoinAccessor();
										ProbeCharacteristicFactorsJoinedDataTable tblFactorJoin = tableFactorJoin.getByIDCharacteristic( recCharacteristic.ID );
										// Only the first iProbes4FirmWareFile factors are written,
										// so extra rows are ignored and too few rows abort the
										// export.
										if ( tblFactorJoin.Rows.Count < iProbes4FirmWareFile ) {
											throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_EXPORT_MISMATCH_PROBECOUNT, tblFactorJoin.Rows.Count, iProbes4FirmWareFile ) );
										}
										for ( int iCtr = 0; iCtr < iProbes4FirmWareFile; iCtr++ ) {
											if (isStatisticsFunction) {
												writer.Write( (float)0 );
											}else{
												ProbeCharacteristicFactorsJoinedRow recFactor = tblFactorJoin[iCtr];
												writer.Write( recFactor.Factor );
											}
										}

										writer.Write( recCharacteristic.ValueNominal );
										writer.Write( recCharacteristic.ValueSettingMaster );
										//UT/LT could be switched
										writer.Write( recCharacteristic.ValueUT );
										writer.Write( recCharacteristic.ValueLT );

										writer.Write( recCharacteristic.ValueUWL );
										writer.Write( recCharacteristic.ValueLWL );

										writer.Write( (byte)recCharacteristic.SequenceNumber );
										writer.Write( (byte)recCharacteristic.DecimalPlaces );

										//v19...
										if ( fileVersion >= 2 ) {
											writer.Write( (byte)recCharacteristic.SampleCount );
										}
										else {
											warningInfo.Add( TextIDs.IDT_UCCHAR_LBL_SAMPLECOUNT );
										}
									}
									// Files below version 2 get a two-byte filler after the
									// characteristics so the later offsets stay as the format
									// expects.
									if ( fileVersion < 2 ) {
										writer.Write( (short)0 );//V17 legacy boolean for future use, not needed anymore
									}
								}//if 3 characteristics
								else {
									throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_EXPORT_MISMATCH_CHARACTERISTICCOUNT, tblCharacteristics.Rows.Count, Constants.ProtronNeededCharacteristicCount ) );
								}

								//probes
								DatabaseTableAdapters.ProbeAccessor tableProbes = new DatabaseTableAdapters.ProbeAccessor();
								ProbeDataTable tblProbes = tableProbes.getByIDCheckroutine( iDBIDCheckroutine );
								if ( tblProbes.Rows.Count < iProbes4FirmWareFile ) {
									throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_EXPORT_MISMATCH_PROBECOUNT, tblProbes.Rows.Count, iProbes4FirmWareFile ) );
								}
								// Extra probes beyond the firmware's count are not written. A
								// warning is added only when the measuring interval function is
								// enabled.
								if ( ( tblProbes.Rows.Count > iProbes4FirmWareFile ) && CheckroutineFunctions.FunctionEnabled( iDBIDCheckroutine, CheckroutineFunctions.enuKnownFunctions.MeasuringInterval, (double)iProbes4FirmWareFile ) ) {
									warningInfo.Add( new HelpTagObject( TextIDs.IDT_WARN_EXPORT_FUNCTION_MISSING_PROBES, iProbes4FirmWareFile + 1, tblProbes.Rows.Count ) );
								}
								for ( int iCtr = 0; iCtr < iProbes4FirmWareFile; iCtr++ ) {
									ProbeRow recProbe = tblProbes[iCtr];
									writer.Write( (byte)recProbe.Sequence );

									//probe type
									try {
										DatabaseTableAdapters.ProbeTypesAccessor tableProbeTypes = new DatabaseTableAdapters.ProbeTypesAccessor();
										int iProbeTypeID = tableProbeTypes.getIDExportableByID(recProbe.IDProbeType).GetValueOrDefault();
										writer.Write( (byte)iProbeTypeID );
									}
									catch ( Exception ex ) {
										throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_DB_GENERAL_READ, BaseForm.getText( TextIDs.IDT_ERR_DB_STEP_READ_PROBETYPEID, recProbe.IDProbeType ) ), ex );
									}
									writer.Write( (short)recProbe.Scans );
									writer.Write( recProbe.Inverted ? (short)1 : (short)0 );//V17 legacy
									// Before version 4 the capture range is stored as a short in
									// thousandths, so 0.25 becomes 250 and values above 32.767
									// overflow. From version 4 on the raw value is written.
									if ( fileVersion < FILE_VERSION4 ) {
										writer.Write( (short)(recProbe.Fangbereich * 1000) );
									}
									else {
										writer.Write( recProbe.Fangbereich );	
									}

									//MaxMinKalibration (jump point)
									if (fileVersion >= FILE_VERSION4)
									{
										writer.Write(recProbe.DiffMaxMinKalibration);
									}
									else
									{ 
										if (CheckroutineFunctions.FunctionEnabled(iDBIDCheckroutine,CheckroutineFunctions.enuKnownFunctions.MaxMinCalibration )) {
											warningInfo.Add( TextIDs.IDT_UCPROBES_HEAD_DIFFMAXMINKALIBRATION );
										}
									}
								}
								//ringbuffer
								if ( fileVersion >= 2 ) {
									writer.Write( recCheckroutine.RingMemory ? (short)1 : (short)0 );
								}
								else {
									if ( CheckroutineFunctions.FunctionEnabled( iDBIDCheckroutine, CheckroutineFunctions.enuKnownFunctions.RingBuffer ) ) {
										warningInfo.Add( TextIDs.IDC_CHECKROUTINE_CHK_RINGBUFFER );
									}
								}

								DateTime dtLastSaved = recCheckroutine.TimeLastSaved;
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Second ) );
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Minute ) );
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Hour ) );
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Day ) );
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Month ) );
								// The year is stored as one BCD byte of the offset from 2000, so
								// 2015 is written as BCD 15.
								writer.Write( Logic.Tools.getBCDByteFromNumber( dtLastSaved.Year - 2000 ) );
							}//if unique
							else {
								throw new AldetecUnreachableException( "mehr als einen oder keinen Datensatz zu Prüfschritt ID " + iDBIDCheckroutine + " gefunden" );
							}
						}
						finally {
							if ( writer != null ) {
								writer.Close();
							}
						}
					}
					else {
						m_bAllowClosing = false;
					}
				}
				catch ( Exception ex ) {
					throw new AldetecGUIException( BaseForm.getText( TextIDs.IDT_ERR_EXPORT_ERROR_WRITING, iDBIDCheckroutine ), ex );
				}
			}
			finally {
				if ( writeStream != null ) {
					writeStream.Close();
				}
			}
			return ( warningInfo );
		}//exportCheckroutine()
		#endregion

	}//class
}//ns
