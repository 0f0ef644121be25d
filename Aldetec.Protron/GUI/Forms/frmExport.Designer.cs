namespace Aldetec.Protron.GUI.Forms
{
	partial class frmExport
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.tlLayouter = new System.Windows.Forms.TableLayoutPanel();
			this.grpCheckroutinesExisting = new System.Windows.Forms.GroupBox();
			this.lstCheckroutinesExisting = new System.Windows.Forms.ListBox();
			this.btnExport = new Aldetec.Components.WinControls.GlowButton();
			this.grpCheckroutinesExport = new System.Windows.Forms.GroupBox();
			this.lstCheckroutinesExport = new System.Windows.Forms.ListBox();
			this.btnUnexport = new Aldetec.Components.WinControls.GlowButton();
			this.btnSlotUp = new Aldetec.Components.WinControls.GlowButton();
			this.btnSlotDown = new Aldetec.Components.WinControls.GlowButton();
			this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
			this.btnOK = new Aldetec.Components.WinControls.GlowButton();
			this.toolTips = new System.Windows.Forms.ToolTip( this.components );
			this.lblTargetFolder = new System.Windows.Forms.Label();
			this.txtTargetFolder = new Aldetec.Components.WinControls.MaskedOutTextbox();
			this.btnSelectFolder = new Aldetec.Components.WinControls.GlowButton();
			this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
			this.tlLayouter.SuspendLayout();
			this.grpCheckroutinesExisting.SuspendLayout();
			this.grpCheckroutinesExport.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpBaseHelp
			// 
			this.grpBaseHelp.Location = new System.Drawing.Point( 16, 342 );
			this.grpBaseHelp.Size = new System.Drawing.Size( 467, 75 );
			// 
			// tlLayouter
			// 
			this.tlLayouter.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.tlLayouter.ColumnCount = 4;
			this.tlLayouter.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlLayouter.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.tlLayouter.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlLayouter.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle() );
			this.tlLayouter.Controls.Add( this.grpCheckroutinesExisting, 0, 0 );
			this.tlLayouter.Controls.Add( this.btnExport, 1, 0 );
			this.tlLayouter.Controls.Add( this.grpCheckroutinesExport, 2, 0 );
			this.tlLayouter.Controls.Add( this.btnUnexport, 1, 1 );
			this.tlLayouter.Controls.Add( this.btnSlotUp, 3, 0 );
			this.tlLayouter.Controls.Add( this.btnSlotDown, 3, 1 );
			this.tlLayouter.Location = new System.Drawing.Point( 13, 13 );
			this.tlLayouter.Name = "tlLayouter";
			this.tlLayouter.RowCount = 2;
			this.tlLayouter.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlLayouter.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlLayouter.Size = new System.Drawing.Size( 470, 297 );
			this.tlLayouter.TabIndex = 0;
			// 
			// grpCheckroutinesExisting
			// 
			this.grpCheckroutinesExisting.Controls.Add( this.lstCheckroutinesExisting );
			this.grpCheckroutinesExisting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCheckroutinesExisting.Location = new System.Drawing.Point( 3, 3 );
			this.grpCheckroutinesExisting.Name = "grpCheckroutinesExisting";
			this.grpCheckroutinesExisting.Padding = new System.Windows.Forms.Padding( 9, 3, 9, 9 );
			this.tlLayouter.SetRowSpan( this.grpCheckroutinesExisting, 2 );
			this.grpCheckroutinesExisting.Size = new System.Drawing.Size( 198, 291 );
			this.grpCheckroutinesExisting.TabIndex = 0;
			this.grpCheckroutinesExisting.TabStop = false;
			this.grpCheckroutinesExisting.Text = "*vorhandene Prüfpläne";
			// 
			// lstCheckroutinesExisting
			// 
			this.lstCheckroutinesExisting.DisplayMember = "ValueAndValueProtron";
			this.lstCheckroutinesExisting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCheckroutinesExisting.FormattingEnabled = true;
			this.lstCheckroutinesExisting.Location = new System.Drawing.Point( 9, 16 );
			this.lstCheckroutinesExisting.Name = "lstCheckroutinesExisting";
			this.lstCheckroutinesExisting.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstCheckroutinesExisting.Size = new System.Drawing.Size( 180, 264 );
			this.lstCheckroutinesExisting.TabIndex = 0;
			this.lstCheckroutinesExisting.DoubleClick += new System.EventHandler( this.btnExport_Click );
			this.lstCheckroutinesExisting.SelectedIndexChanged += new System.EventHandler( this.lstCheckroutinesExisting_SelectedIndexChanged );
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExport.Font = new System.Drawing.Font( "Symbol", 8.25F );
			this.btnExport.Location = new System.Drawing.Point( 207, 121 );
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size( 24, 24 );
			this.btnExport.TabIndex = 1;
			this.btnExport.Text = "®";
			this.toolTips.SetToolTip( this.btnExport, "Test" );
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler( this.btnExport_Click );
			// 
			// grpCheckroutinesExport
			// 
			this.grpCheckroutinesExport.Controls.Add( this.lstCheckroutinesExport );
			this.grpCheckroutinesExport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpCheckroutinesExport.Location = new System.Drawing.Point( 237, 3 );
			this.grpCheckroutinesExport.Name = "grpCheckroutinesExport";
			this.grpCheckroutinesExport.Padding = new System.Windows.Forms.Padding( 9, 3, 9, 9 );
			this.tlLayouter.SetRowSpan( this.grpCheckroutinesExport, 2 );
			this.grpCheckroutinesExport.Size = new System.Drawing.Size( 198, 291 );
			this.grpCheckroutinesExport.TabIndex = 2;
			this.grpCheckroutinesExport.TabStop = false;
			this.grpCheckroutinesExport.Text = "*zu exportierende Prüfpläne";
			// 
			// lstCheckroutinesExport
			// 
			this.lstCheckroutinesExport.DisplayMember = "ValueProtron";
			this.lstCheckroutinesExport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstCheckroutinesExport.FormattingEnabled = true;
			this.lstCheckroutinesExport.Location = new System.Drawing.Point( 9, 16 );
			this.lstCheckroutinesExport.Name = "lstCheckroutinesExport";
			this.lstCheckroutinesExport.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstCheckroutinesExport.Size = new System.Drawing.Size( 180, 264 );
			this.lstCheckroutinesExport.TabIndex = 3;
			this.lstCheckroutinesExport.DoubleClick += new System.EventHandler( this.btnUnexport_Click );
			this.lstCheckroutinesExport.SelectedIndexChanged += new System.EventHandler( this.lstCheckroutinesExport_SelectedIndexChanged );
			// 
			// btnUnexport
			// 
			this.btnUnexport.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnUnexport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUnexport.Font = new System.Drawing.Font( "Symbol", 8.25F );
			this.btnUnexport.Location = new System.Drawing.Point( 207, 151 );
			this.btnUnexport.Name = "btnUnexport";
			this.btnUnexport.Size = new System.Drawing.Size( 24, 24 );
			this.btnUnexport.TabIndex = 2;
			this.btnUnexport.Text = "¬";
			this.btnUnexport.UseVisualStyleBackColor = true;
			this.btnUnexport.Click += new System.EventHandler( this.btnUnexport_Click );
			// 
			// btnSlotUp
			// 
			this.btnSlotUp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSlotUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSlotUp.Font = new System.Drawing.Font( "Symbol", 8.25F );
			this.btnSlotUp.Location = new System.Drawing.Point( 441, 121 );
			this.btnSlotUp.Name = "btnSlotUp";
			this.btnSlotUp.Size = new System.Drawing.Size( 26, 24 );
			this.btnSlotUp.TabIndex = 4;
			this.btnSlotUp.Text = "\u00AD";
			this.btnSlotUp.UseVisualStyleBackColor = true;
			this.btnSlotUp.Click += new System.EventHandler( this.btnSlotUp_Click );
			// 
			// btnSlotDown
			// 
			this.btnSlotDown.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSlotDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSlotDown.Font = new System.Drawing.Font( "Symbol", 8.25F );
			this.btnSlotDown.Location = new System.Drawing.Point( 441, 151 );
			this.btnSlotDown.Name = "btnSlotDown";
			this.btnSlotDown.Size = new System.Drawing.Size( 26, 24 );
			this.btnSlotDown.TabIndex = 5;
			this.btnSlotDown.Text = "¯";
			this.btnSlotDown.UseVisualStyleBackColor = true;
			this.btnSlotDown.Click += new System.EventHandler( this.btnSlotDown_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Image = global::Aldetec.Protron.GUI.Properties.Resources.cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point( 385, 423 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 98, 23 );
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "*&Abbrechen";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Image = global::Aldetec.Protron.GUI.Properties.Resources.ok;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOK.Location = new System.Drawing.Point( 265, 423 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 98, 23 );
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "*&OK";
			this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// toolTips
			// 
			this.toolTips.StripAmpersands = true;
			this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// lblTargetFolder
			// 
			this.lblTargetFolder.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.lblTargetFolder.AutoSize = true;
			this.lblTargetFolder.Location = new System.Drawing.Point( 16, 319 );
			this.lblTargetFolder.Name = "lblTargetFolder";
			this.lblTargetFolder.Size = new System.Drawing.Size( 94, 13 );
			this.lblTargetFolder.TabIndex = 10;
			this.lblTargetFolder.Text = "*Exportverzeichnis";
			// 
			// txtTargetFolder
			// 
			this.txtTargetFolder.AllowedRegEx = null;
			this.txtTargetFolder.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtTargetFolder.displayText = null;
			this.txtTargetFolder.ForbiddenChars = new char[] { '\'' };
			this.txtTargetFolder.Location = new System.Drawing.Point( 143, 316 );
			this.txtTargetFolder.Name = "txtTargetFolder";
			this.txtTargetFolder.Size = new System.Drawing.Size( 287, 20 );
			this.txtTargetFolder.TabIndex = 6;
			// 
			// btnSelectFolder
			// 
			this.btnSelectFolder.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSelectFolder.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSelectFolder.Location = new System.Drawing.Point( 452, 316 );
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size( 28, 20 );
			this.btnSelectFolder.TabIndex = 7;
			this.btnSelectFolder.Text = "*&...";
			this.btnSelectFolder.UseVisualStyleBackColor = true;
			this.btnSelectFolder.Click += new System.EventHandler( this.btnSelectFolder_Click );
			// 
			// frmExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size( 495, 458 );
			this.Controls.Add( this.btnSelectFolder );
			this.Controls.Add( this.txtTargetFolder );
			this.Controls.Add( this.lblTargetFolder );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.tlLayouter );
			this.MinimumSize = new System.Drawing.Size( 278, 260 );
			this.Name = "frmExport";
			this.ShowHelpWindow = true;
			this.ShowInTaskbar = false;
			this.Text = "";
			this.Controls.SetChildIndex( this.grpBaseHelp, 0 );
			this.Controls.SetChildIndex( this.tlLayouter, 0 );
			this.Controls.SetChildIndex( this.btnOK, 0 );
			this.Controls.SetChildIndex( this.btnCancel, 0 );
			this.Controls.SetChildIndex( this.lblTargetFolder, 0 );
			this.Controls.SetChildIndex( this.txtTargetFolder, 0 );
			this.Controls.SetChildIndex( this.btnSelectFolder, 0 );
			this.tlLayouter.ResumeLayout( false );
			this.grpCheckroutinesExisting.ResumeLayout( false );
			this.grpCheckroutinesExport.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlLayouter;
		private Aldetec.Components.WinControls.GlowButton btnCancel;
		private Aldetec.Components.WinControls.GlowButton btnOK;
		private System.Windows.Forms.GroupBox grpCheckroutinesExisting;
		private Aldetec.Components.WinControls.GlowButton btnExport;
		private System.Windows.Forms.GroupBox grpCheckroutinesExport;
		private Aldetec.Components.WinControls.GlowButton btnUnexport;
		private Aldetec.Components.WinControls.GlowButton btnSlotUp;
		private Aldetec.Components.WinControls.GlowButton btnSlotDown;
		private System.Windows.Forms.ListBox lstCheckroutinesExisting;
		private System.Windows.Forms.ListBox lstCheckroutinesExport;
		private System.Windows.Forms.ToolTip toolTips;
		private System.Windows.Forms.Label lblTargetFolder;
		private Aldetec.Components.WinControls.MaskedOutTextbox txtTargetFolder;
		private Aldetec.Components.WinControls.GlowButton btnSelectFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowser;
	}
}
