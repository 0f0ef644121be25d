namespace Aldetec.Protron.GUI.Forms {
	partial class frmMeasurementDataConvert {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.grpKnownDevices = new System.Windows.Forms.GroupBox();
			this.lstDevicesKnown = new System.Windows.Forms.ListBox();
			this.btnDevicesDelete = new Aldetec.Components.WinControls.GlowButton();
			this.btnDevicesNew = new Aldetec.Components.WinControls.GlowButton();
			this.btnDevicesEdit = new Aldetec.Components.WinControls.GlowButton();
			this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
			this.btnOK = new Aldetec.Components.WinControls.GlowButton();
			this.tlLayouter = new System.Windows.Forms.TableLayoutPanel();
			this.grpImportData = new System.Windows.Forms.GroupBox();
			this.lstDataExisting = new System.Windows.Forms.ListBox();
			this.btnDataSelectFolder = new Aldetec.Components.WinControls.GlowButton();
			this.btnDataRefreshFolder = new Aldetec.Components.WinControls.GlowButton();
			this.txtImportFolder = new Aldetec.Components.WinControls.MaskedOutTextbox();
			this.lblImportFolder = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.grpExportFile = new System.Windows.Forms.GroupBox();
			this.btnExportSelectFolder = new Aldetec.Components.WinControls.GlowButton();
			this.txtExportFilename = new Aldetec.Components.WinControls.MaskedOutTextbox();
			this.lblExportFilename = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.chkExportCSV = new System.Windows.Forms.CheckBox();
			this.chkExportExcel = new System.Windows.Forms.CheckBox();
			this.chkExportQDas = new System.Windows.Forms.CheckBox();
			this.lblExportFormat = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.grpKnownDevices.SuspendLayout();
			this.tlLayouter.SuspendLayout();
			this.grpImportData.SuspendLayout();
			this.grpExportFile.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBaseHelp
			// 
			this.grpBaseHelp.Location = new System.Drawing.Point(12, 463);
			this.grpBaseHelp.Size = new System.Drawing.Size(562, 75);
			// 
			// grpKnownDevices
			// 
			this.grpKnownDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpKnownDevices.Controls.Add(this.lstDevicesKnown);
			this.grpKnownDevices.Controls.Add(this.btnDevicesDelete);
			this.grpKnownDevices.Controls.Add(this.btnDevicesNew);
			this.grpKnownDevices.Controls.Add(this.btnDevicesEdit);
			this.grpKnownDevices.Location = new System.Drawing.Point(3, 3);
			this.grpKnownDevices.Name = "grpKnownDevices";
			this.grpKnownDevices.Size = new System.Drawing.Size(275, 358);
			this.grpKnownDevices.TabIndex = 10;
			this.grpKnownDevices.TabStop = false;
			this.grpKnownDevices.Text = "*bekannte Geräte";
			// 
			// lstDevicesKnown
			// 
			this.lstDevicesKnown.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstDevicesKnown.FormattingEnabled = true;
			this.lstDevicesKnown.Location = new System.Drawing.Point(6, 17);
			this.lstDevicesKnown.Name = "lstDevicesKnown";
			this.lstDevicesKnown.Size = new System.Drawing.Size(263, 303);
			this.lstDevicesKnown.TabIndex = 1;
			this.lstDevicesKnown.Tag = "0xFF0100";
			this.lstDevicesKnown.Enter += new System.EventHandler(this.OnFokusChanged);
			this.lstDevicesKnown.DoubleClick += new System.EventHandler(this.btnDevicesEdit_Click);
			this.lstDevicesKnown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstDevicesKnown_KeyUp);
			this.lstDevicesKnown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstDevicesKnown_KeyDown);
			// 
			// btnDevicesDelete
			// 
			this.btnDevicesDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDevicesDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDevicesDelete.Image = global::Aldetec.Protron.GUI.Properties.Resources.remove;
			this.btnDevicesDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDevicesDelete.Location = new System.Drawing.Point(191, 329);
			this.btnDevicesDelete.Name = "btnDevicesDelete";
			this.btnDevicesDelete.Size = new System.Drawing.Size(78, 23);
			this.btnDevicesDelete.TabIndex = 4;
			this.btnDevicesDelete.Text = "*&Löschen";
			this.btnDevicesDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDevicesDelete.UseVisualStyleBackColor = true;
			this.btnDevicesDelete.Click += new System.EventHandler(this.btnDevicesDelete_Click);
			// 
			// btnDevicesNew
			// 
			this.btnDevicesNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDevicesNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDevicesNew.Image = global::Aldetec.Protron.GUI.Properties.Resources.add;
			this.btnDevicesNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDevicesNew.Location = new System.Drawing.Point(6, 329);
			this.btnDevicesNew.Name = "btnDevicesNew";
			this.btnDevicesNew.Size = new System.Drawing.Size(78, 23);
			this.btnDevicesNew.TabIndex = 2;
			this.btnDevicesNew.Text = "*&Neu";
			this.btnDevicesNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDevicesNew.UseVisualStyleBackColor = true;
			this.btnDevicesNew.Click += new System.EventHandler(this.btnDevicesNew_Click);
			// 
			// btnDevicesEdit
			// 
			this.btnDevicesEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDevicesEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDevicesEdit.Image = global::Aldetec.Protron.GUI.Properties.Resources.rename;
			this.btnDevicesEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDevicesEdit.Location = new System.Drawing.Point(90, 329);
			this.btnDevicesEdit.Name = "btnDevicesEdit";
			this.btnDevicesEdit.Size = new System.Drawing.Size(95, 23);
			this.btnDevicesEdit.TabIndex = 3;
			this.btnDevicesEdit.Text = "*&Bearbeiten";
			this.btnDevicesEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDevicesEdit.UseVisualStyleBackColor = true;
			this.btnDevicesEdit.Click += new System.EventHandler(this.btnDevicesEdit_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = global::Aldetec.Protron.GUI.Properties.Resources.cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(476, 544);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(98, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "*&Abbrechen";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = global::Aldetec.Protron.GUI.Properties.Resources.ok;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point(356, 544);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(98, 23);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "*&OK";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tlLayouter
			// 
			this.tlLayouter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlLayouter.ColumnCount = 2;
			this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlLayouter.Controls.Add(this.grpKnownDevices, 0, 0);
			this.tlLayouter.Controls.Add(this.grpImportData, 1, 0);
			this.tlLayouter.Location = new System.Drawing.Point(12, 12);
			this.tlLayouter.Name = "tlLayouter";
			this.tlLayouter.RowCount = 1;
			this.tlLayouter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlLayouter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 364F));
			this.tlLayouter.Size = new System.Drawing.Size(562, 364);
			this.tlLayouter.TabIndex = 11;
			// 
			// grpImportData
			// 
			this.grpImportData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpImportData.Controls.Add(this.lstDataExisting);
			this.grpImportData.Controls.Add(this.btnDataSelectFolder);
			this.grpImportData.Controls.Add(this.btnDataRefreshFolder);
			this.grpImportData.Controls.Add(this.txtImportFolder);
			this.grpImportData.Controls.Add(this.lblImportFolder);
			this.grpImportData.Location = new System.Drawing.Point(284, 3);
			this.grpImportData.Name = "grpImportData";
			this.grpImportData.Size = new System.Drawing.Size(275, 358);
			this.grpImportData.TabIndex = 13;
			this.grpImportData.TabStop = false;
			this.grpImportData.Text = "*zu importierende Daten";
			// 
			// lstDataExisting
			// 
			this.lstDataExisting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstDataExisting.FormattingEnabled = true;
			this.lstDataExisting.Location = new System.Drawing.Point(9, 59);
			this.lstDataExisting.Name = "lstDataExisting";
			this.lstDataExisting.Size = new System.Drawing.Size(260, 277);
			this.lstDataExisting.TabIndex = 8;
			this.lstDataExisting.Tag = "0xFF0101";
			this.lstDataExisting.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// btnDataSelectFolder
			// 
			this.btnDataSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDataSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDataSelectFolder.Location = new System.Drawing.Point(241, 33);
			this.btnDataSelectFolder.Name = "btnDataSelectFolder";
			this.btnDataSelectFolder.Size = new System.Drawing.Size(28, 20);
			this.btnDataSelectFolder.TabIndex = 7;
			this.btnDataSelectFolder.Text = "*&...";
			this.btnDataSelectFolder.UseVisualStyleBackColor = true;
			this.btnDataSelectFolder.Click += new System.EventHandler(this.btnDataSelectFolder_Click);
			// 
			// btnDataRefreshFolder
			// 
			this.btnDataRefreshFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDataRefreshFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDataRefreshFolder.Image = global::Aldetec.Protron.GUI.Properties.Resources.reload_page;
			this.btnDataRefreshFolder.Location = new System.Drawing.Point(207, 33);
			this.btnDataRefreshFolder.Name = "btnDataRefreshFolder";
			this.btnDataRefreshFolder.Size = new System.Drawing.Size(28, 20);
			this.btnDataRefreshFolder.TabIndex = 6;
			this.btnDataRefreshFolder.UseVisualStyleBackColor = true;
			this.btnDataRefreshFolder.Click += new System.EventHandler(this.btnDataRefreshFolder_Click);
			// 
			// txtImportFolder
			// 
			this.txtImportFolder.AllowedRegEx = null;
			this.txtImportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtImportFolder.displayText = null;
			this.txtImportFolder.ForbiddenChars = new char[] {
		'\''};
			this.txtImportFolder.Location = new System.Drawing.Point(9, 33);
			this.txtImportFolder.Name = "txtImportFolder";
			this.txtImportFolder.Size = new System.Drawing.Size(192, 20);
			this.txtImportFolder.TabIndex = 5;
			this.txtImportFolder.Tag = "0xFF0102";
			this.txtImportFolder.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// lblImportFolder
			// 
			this.lblImportFolder.AutoSize = true;
			this.lblImportFolder.Location = new System.Drawing.Point(6, 17);
			this.lblImportFolder.Name = "lblImportFolder";
			this.lblImportFolder.Size = new System.Drawing.Size(93, 13);
			this.lblImportFolder.TabIndex = 15;
			this.lblImportFolder.Text = "*Importverzeichnis";
			// 
			// grpExportFile
			// 
			this.grpExportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpExportFile.Controls.Add(this.btnExportSelectFolder);
			this.grpExportFile.Controls.Add(this.txtExportFilename);
			this.grpExportFile.Controls.Add(this.lblExportFilename);
			this.grpExportFile.Controls.Add(this.tableLayoutPanel1);
			this.grpExportFile.Controls.Add(this.lblExportFormat);
			this.grpExportFile.Location = new System.Drawing.Point(12, 382);
			this.grpExportFile.Name = "grpExportFile";
			this.grpExportFile.Size = new System.Drawing.Size(562, 75);
			this.grpExportFile.TabIndex = 12;
			this.grpExportFile.TabStop = false;
			this.grpExportFile.Text = "*Exportdatei";
			// 
			// btnExportSelectFolder
			// 
			this.btnExportSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExportSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExportSelectFolder.Location = new System.Drawing.Point(528, 49);
			this.btnExportSelectFolder.Name = "btnExportSelectFolder";
			this.btnExportSelectFolder.Size = new System.Drawing.Size(28, 20);
			this.btnExportSelectFolder.TabIndex = 16;
			this.btnExportSelectFolder.Tag = "0x00FF0106";
			this.btnExportSelectFolder.Text = "*&...";
			this.btnExportSelectFolder.UseVisualStyleBackColor = true;
			this.btnExportSelectFolder.Click += new System.EventHandler(this.btnExportSelectFolder_Click);
			this.btnExportSelectFolder.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// txtExportFilename
			// 
			this.txtExportFilename.AllowedRegEx = null;
			this.txtExportFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtExportFilename.displayText = null;
			this.txtExportFilename.ForbiddenChars = new char[] {
		'\''};
			this.txtExportFilename.Location = new System.Drawing.Point(90, 49);
			this.txtExportFilename.Name = "txtExportFilename";
			this.txtExportFilename.Size = new System.Drawing.Size(417, 20);
			this.txtExportFilename.TabIndex = 4;
			this.txtExportFilename.Tag = "0x00FF0107";
			this.txtExportFilename.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// lblExportFilename
			// 
			this.lblExportFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblExportFilename.AutoSize = true;
			this.lblExportFilename.Location = new System.Drawing.Point(3, 52);
			this.lblExportFilename.Name = "lblExportFilename";
			this.lblExportFilename.Size = new System.Drawing.Size(62, 13);
			this.lblExportFilename.TabIndex = 3;
			this.lblExportFilename.Text = "*Dateiname";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.chkExportCSV, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkExportExcel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.chkExportQDas, 2, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(90, 16);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(466, 26);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// chkExportCSV
			// 
			this.chkExportCSV.AutoSize = true;
			this.chkExportCSV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkExportCSV.Location = new System.Drawing.Point(65, 3);
			this.chkExportCSV.Name = "chkExportCSV";
			this.chkExportCSV.Size = new System.Drawing.Size(51, 20);
			this.chkExportCSV.TabIndex = 3;
			this.chkExportCSV.Tag = "0xFF0104";
			this.chkExportCSV.Text = "*CSV";
			this.chkExportCSV.UseVisualStyleBackColor = true;
			this.chkExportCSV.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// chkExportExcel
			// 
			this.chkExportExcel.AutoSize = true;
			this.chkExportExcel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkExportExcel.Location = new System.Drawing.Point(3, 3);
			this.chkExportExcel.Name = "chkExportExcel";
			this.chkExportExcel.Size = new System.Drawing.Size(56, 20);
			this.chkExportExcel.TabIndex = 1;
			this.chkExportExcel.Tag = "0xFF0103";
			this.chkExportExcel.Text = "*Excel";
			this.chkExportExcel.UseVisualStyleBackColor = true;
			this.chkExportExcel.Visible = false;
			this.chkExportExcel.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// chkExportQDas
			// 
			this.chkExportQDas.AutoSize = true;
			this.chkExportQDas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.chkExportQDas.Location = new System.Drawing.Point(122, 3);
			this.chkExportQDas.Name = "chkExportQDas";
			this.chkExportQDas.Size = new System.Drawing.Size(341, 20);
			this.chkExportQDas.TabIndex = 4;
			this.chkExportQDas.Tag = "0xFF0105";
			this.chkExportQDas.Text = "*QDas";
			this.chkExportQDas.UseVisualStyleBackColor = true;
			this.chkExportQDas.Enter += new System.EventHandler(this.OnFokusChanged);
			// 
			// lblExportFormat
			// 
			this.lblExportFormat.AutoSize = true;
			this.lblExportFormat.Location = new System.Drawing.Point(6, 22);
			this.lblExportFormat.Name = "lblExportFormat";
			this.lblExportFormat.Size = new System.Drawing.Size(49, 13);
			this.lblExportFormat.TabIndex = 0;
			this.lblExportFormat.Text = "*Formate";
			// 
			// openFileDialog
			// 
			this.openFileDialog.AddExtension = false;
			this.openFileDialog.CheckFileExists = false;
			this.openFileDialog.SupportMultiDottedExtensions = true;
			// 
			// frmMeasurementDataConvert
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(586, 579);
			this.Controls.Add(this.tlLayouter);
			this.Controls.Add(this.grpExportFile);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(586, 324);
			this.Name = "frmMeasurementDataConvert";
			this.ShowHelpWindow = true;
			this.ShowInTaskbar = false;
			this.Text = "frmMeasurementDataConvert";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMeasurementDataConvert_KeyUp);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.grpExportFile, 0);
			this.Controls.SetChildIndex(this.tlLayouter, 0);
			this.Controls.SetChildIndex(this.grpBaseHelp, 0);
			this.grpKnownDevices.ResumeLayout(false);
			this.tlLayouter.ResumeLayout(false);
			this.grpImportData.ResumeLayout(false);
			this.grpImportData.PerformLayout();
			this.grpExportFile.ResumeLayout(false);
			this.grpExportFile.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox grpKnownDevices;
		private Aldetec.Components.WinControls.GlowButton btnCancel;
		private Aldetec.Components.WinControls.GlowButton btnOK;
		private System.Windows.Forms.TableLayoutPanel tlLayouter;
		private Aldetec.Components.WinControls.GlowButton btnDevicesNew;
		private System.Windows.Forms.GroupBox grpImportData;
		private Aldetec.Components.WinControls.GlowButton btnDevicesEdit;
		private Aldetec.Components.WinControls.GlowButton btnDevicesDelete;
		private System.Windows.Forms.ListBox lstDevicesKnown;
		private System.Windows.Forms.Label lblImportFolder;
		private Aldetec.Components.WinControls.MaskedOutTextbox txtImportFolder;
		private Aldetec.Components.WinControls.GlowButton btnDataRefreshFolder;
		private Aldetec.Components.WinControls.GlowButton btnDataSelectFolder;
		private System.Windows.Forms.ListBox lstDataExisting;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
		private System.Windows.Forms.GroupBox grpExportFile;
		private System.Windows.Forms.Label lblExportFormat;
		private System.Windows.Forms.CheckBox chkExportExcel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.CheckBox chkExportCSV;
		private System.Windows.Forms.CheckBox chkExportQDas;
		private System.Windows.Forms.Label lblExportFilename;
		private Aldetec.Components.WinControls.GlowButton btnExportSelectFolder;
		private Aldetec.Components.WinControls.MaskedOutTextbox txtExportFilename;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
