namespace Aldetec.Protron.GUI.UserControls
{
    partial class ucCharacteristic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtHelpInfo = new System.Windows.Forms.TextBox();
            this.tlContainer = new System.Windows.Forms.TableLayoutPanel();
            this.lblCharacteristicName = new System.Windows.Forms.Label();
            this.txtCharacteristicName = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.lblCharacteristicNumber = new System.Windows.Forms.Label();
            this.lblProbe = new System.Windows.Forms.Label();
            this.lblAsterisk = new System.Windows.Forms.Label();
            this.lblFactor = new System.Windows.Forms.Label();
            this.lblEquals = new System.Windows.Forms.Label();
            this.lblMathematicalFunction = new System.Windows.Forms.Label();
            this.txtCharacteristicNameProtron = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.cmbMathematicalFunction = new Aldetec.Components.WinControls.ComboBoxValidateable(this.components);
            this.lblCharacteristicProtron = new System.Windows.Forms.Label();
            this.grpHelp = new System.Windows.Forms.GroupBox();
            this.tlStaticControlsBottom = new System.Windows.Forms.TableLayoutPanel();
            this.lblNominalValue = new System.Windows.Forms.Label();
            this.txtNominalValue = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.lblUnitNominalValue = new System.Windows.Forms.Label();
            this.lblSettingMaster = new System.Windows.Forms.Label();
            this.txtSettingMaster = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.lblUnitSettingMaster = new System.Windows.Forms.Label();
            this.lblUT = new System.Windows.Forms.Label();
            this.txtUT = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.lblUnitUT = new System.Windows.Forms.Label();
            this.lblLT = new System.Windows.Forms.Label();
            this.lblUnitLT = new System.Windows.Forms.Label();
            this.lblUWL = new System.Windows.Forms.Label();
            this.lblUnitUWL = new System.Windows.Forms.Label();
            this.lblLWL = new System.Windows.Forms.Label();
            this.lblUnitLWL = new System.Windows.Forms.Label();
            this.lblSequenceNumber = new System.Windows.Forms.Label();
            this.txtLT = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.txtUWL = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.txtLWL = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.txtSequenceNumber = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.lblDecimalPlaces = new System.Windows.Forms.Label();
            this.lblSampleCount = new System.Windows.Forms.Label();
            this.txtDecimalPlaces = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.txtSampleCount = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.tlContainer.SuspendLayout();
            this.grpHelp.SuspendLayout();
            this.tlStaticControlsBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtHelpInfo
            // 
            this.txtHelpInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtHelpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelpInfo.Enabled = false;
            this.txtHelpInfo.Location = new System.Drawing.Point(9, 16);
            this.txtHelpInfo.Multiline = true;
            this.txtHelpInfo.Name = "txtHelpInfo";
            this.txtHelpInfo.Size = new System.Drawing.Size(646, 78);
            this.txtHelpInfo.TabIndex = 0;
            this.txtHelpInfo.TabStop = false;
            // 
            // tlContainer
            // 
            this.tlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlContainer.ColumnCount = 7;
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlContainer.Controls.Add(this.lblCharacteristicName, 1, 0);
            this.tlContainer.Controls.Add(this.txtCharacteristicName, 1, 1);
            this.tlContainer.Controls.Add(this.lblCharacteristicNumber, 0, 1);
            this.tlContainer.Controls.Add(this.lblProbe, 6, 0);
            this.tlContainer.Controls.Add(this.lblAsterisk, 5, 0);
            this.tlContainer.Controls.Add(this.lblFactor, 4, 0);
            this.tlContainer.Controls.Add(this.lblEquals, 2, 2);
            this.tlContainer.Controls.Add(this.lblMathematicalFunction, 3, 0);
            this.tlContainer.Controls.Add(this.txtCharacteristicNameProtron, 1, 2);
            this.tlContainer.Controls.Add(this.cmbMathematicalFunction, 3, 2);
            this.tlContainer.Controls.Add(this.lblCharacteristicProtron, 0, 2);
            this.tlContainer.Location = new System.Drawing.Point(3, 3);
            this.tlContainer.Name = "tlContainer";
            this.tlContainer.RowCount = 3;
            this.tlContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlContainer.Size = new System.Drawing.Size(664, 169);
            this.tlContainer.TabIndex = 4;
            // 
            // lblCharacteristicName
            // 
            this.lblCharacteristicName.AutoSize = true;
            this.lblCharacteristicName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharacteristicName.Location = new System.Drawing.Point(97, 0);
            this.lblCharacteristicName.Name = "lblCharacteristicName";
            this.lblCharacteristicName.Size = new System.Drawing.Size(350, 13);
            this.lblCharacteristicName.TabIndex = 0;
            this.lblCharacteristicName.Text = "*Merkmalsbezeichnung";
            this.lblCharacteristicName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCharacteristicName
            // 
            this.txtCharacteristicName.AllowedRegEx = null;
            this.txtCharacteristicName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharacteristicName.displayText = null;
            this.txtCharacteristicName.ForbiddenChars = new char[] {
        '\''};
            this.txtCharacteristicName.Location = new System.Drawing.Point(97, 16);
            this.txtCharacteristicName.MaxLength = 50;
            this.txtCharacteristicName.Name = "txtCharacteristicName";
            this.txtCharacteristicName.Size = new System.Drawing.Size(350, 20);
            this.txtCharacteristicName.TabIndex = 0;
            this.txtCharacteristicName.Tag = "16711682";
            this.txtCharacteristicName.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtCharacteristicName.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblCharacteristicNumber
            // 
            this.lblCharacteristicNumber.AutoSize = true;
            this.lblCharacteristicNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharacteristicNumber.Location = new System.Drawing.Point(3, 13);
            this.lblCharacteristicNumber.Name = "lblCharacteristicNumber";
            this.lblCharacteristicNumber.Size = new System.Drawing.Size(88, 26);
            this.lblCharacteristicNumber.TabIndex = 5;
            this.lblCharacteristicNumber.Text = "*Merkmal lang";
            this.lblCharacteristicNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProbe
            // 
            this.lblProbe.AutoSize = true;
            this.lblProbe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProbe.Location = new System.Drawing.Point(620, 0);
            this.lblProbe.Name = "lblProbe";
            this.lblProbe.Size = new System.Drawing.Size(41, 13);
            this.lblProbe.TabIndex = 4;
            this.lblProbe.Text = "*Taster";
            this.lblProbe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAsterisk
            // 
            this.lblAsterisk.AutoSize = true;
            this.lblAsterisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAsterisk.Location = new System.Drawing.Point(600, 0);
            this.lblAsterisk.Name = "lblAsterisk";
            this.lblAsterisk.Size = new System.Drawing.Size(14, 13);
            this.lblAsterisk.TabIndex = 3;
            this.lblAsterisk.Text = "*";
            this.lblAsterisk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFactor
            // 
            this.lblFactor.AutoSize = true;
            this.lblFactor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFactor.Location = new System.Drawing.Point(553, 0);
            this.lblFactor.Name = "lblFactor";
            this.lblFactor.Size = new System.Drawing.Size(41, 13);
            this.lblFactor.TabIndex = 2;
            this.lblFactor.Text = "*Faktor";
            this.lblFactor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEquals
            // 
            this.lblEquals.AutoSize = true;
            this.lblEquals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEquals.Location = new System.Drawing.Point(453, 39);
            this.lblEquals.Name = "lblEquals";
            this.lblEquals.Size = new System.Drawing.Size(14, 130);
            this.lblEquals.TabIndex = 8;
            this.lblEquals.Text = "=";
            this.lblEquals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMathematicalFunction
            // 
            this.lblMathematicalFunction.AutoSize = true;
            this.lblMathematicalFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMathematicalFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblMathematicalFunction.Location = new System.Drawing.Point(473, 0);
            this.lblMathematicalFunction.Name = "lblMathematicalFunction";
            this.lblMathematicalFunction.Size = new System.Drawing.Size(74, 13);
            this.lblMathematicalFunction.TabIndex = 1;
            this.lblMathematicalFunction.Text = "*Funktion";
            this.lblMathematicalFunction.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtCharacteristicNameProtron
            // 
            this.txtCharacteristicNameProtron.AllowedRegEx = null;
            this.txtCharacteristicNameProtron.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCharacteristicNameProtron.displayText = null;
            this.txtCharacteristicNameProtron.ForbiddenChars = new char[] {
        '\''};
            this.txtCharacteristicNameProtron.Location = new System.Drawing.Point(97, 42);
            this.txtCharacteristicNameProtron.MaxLength = 8;
            this.txtCharacteristicNameProtron.Name = "txtCharacteristicNameProtron";
            this.txtCharacteristicNameProtron.Size = new System.Drawing.Size(350, 20);
            this.txtCharacteristicNameProtron.TabIndex = 9;
            this.txtCharacteristicNameProtron.Tag = "16711686";
            this.txtCharacteristicNameProtron.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtCharacteristicNameProtron.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // cmbMathematicalFunction
            // 
            this.cmbMathematicalFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMathematicalFunction.DisplayMember = "Value";
            this.cmbMathematicalFunction.displayText = null;
            this.cmbMathematicalFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMathematicalFunction.FormattingEnabled = true;
            this.cmbMathematicalFunction.Location = new System.Drawing.Point(473, 42);
            this.cmbMathematicalFunction.Name = "cmbMathematicalFunction";
            this.cmbMathematicalFunction.Size = new System.Drawing.Size(74, 21);
            this.cmbMathematicalFunction.TabIndex = 2;
            this.cmbMathematicalFunction.Tag = "16711681";
            this.cmbMathematicalFunction.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
            this.cmbMathematicalFunction.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblCharacteristicProtron
            // 
            this.lblCharacteristicProtron.AutoSize = true;
            this.lblCharacteristicProtron.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCharacteristicProtron.Location = new System.Drawing.Point(3, 39);
            this.lblCharacteristicProtron.Name = "lblCharacteristicProtron";
            this.lblCharacteristicProtron.Size = new System.Drawing.Size(88, 130);
            this.lblCharacteristicProtron.TabIndex = 10;
            this.lblCharacteristicProtron.Text = "*Merkmal Protron";
            this.lblCharacteristicProtron.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpHelp
            // 
            this.grpHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHelp.Controls.Add(this.txtHelpInfo);
            this.grpHelp.Location = new System.Drawing.Point(3, 314);
            this.grpHelp.Name = "grpHelp";
            this.grpHelp.Padding = new System.Windows.Forms.Padding(9, 3, 9, 9);
            this.grpHelp.Size = new System.Drawing.Size(664, 103);
            this.grpHelp.TabIndex = 5;
            this.grpHelp.TabStop = false;
            this.grpHelp.Text = "*Hilfe zum aktuell markierten Element";
            // 
            // tlStaticControlsBottom
            // 
            this.tlStaticControlsBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlStaticControlsBottom.ColumnCount = 7;
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlStaticControlsBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlStaticControlsBottom.Controls.Add(this.lblNominalValue, 0, 0);
            this.tlStaticControlsBottom.Controls.Add(this.txtNominalValue, 1, 0);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitNominalValue, 2, 0);
            this.tlStaticControlsBottom.Controls.Add(this.lblSettingMaster, 4, 0);
            this.tlStaticControlsBottom.Controls.Add(this.txtSettingMaster, 5, 0);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitSettingMaster, 6, 0);
            this.tlStaticControlsBottom.Controls.Add(this.lblUT, 0, 1);
            this.tlStaticControlsBottom.Controls.Add(this.txtUT, 1, 1);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitUT, 2, 1);
            this.tlStaticControlsBottom.Controls.Add(this.lblLT, 4, 1);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitLT, 6, 1);
            this.tlStaticControlsBottom.Controls.Add(this.lblUWL, 0, 2);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitUWL, 2, 2);
            this.tlStaticControlsBottom.Controls.Add(this.lblLWL, 4, 2);
            this.tlStaticControlsBottom.Controls.Add(this.lblUnitLWL, 6, 2);
            this.tlStaticControlsBottom.Controls.Add(this.lblSequenceNumber, 0, 3);
            this.tlStaticControlsBottom.Controls.Add(this.txtLT, 5, 1);
            this.tlStaticControlsBottom.Controls.Add(this.txtUWL, 1, 2);
            this.tlStaticControlsBottom.Controls.Add(this.txtLWL, 5, 2);
            this.tlStaticControlsBottom.Controls.Add(this.txtSequenceNumber, 1, 3);
            this.tlStaticControlsBottom.Controls.Add(this.lblDecimalPlaces, 0, 4);
            this.tlStaticControlsBottom.Controls.Add(this.lblSampleCount, 4, 3);
            this.tlStaticControlsBottom.Controls.Add(this.txtDecimalPlaces, 1, 4);
            this.tlStaticControlsBottom.Controls.Add(this.txtSampleCount, 5, 3);
            this.tlStaticControlsBottom.Location = new System.Drawing.Point(3, 178);
            this.tlStaticControlsBottom.Name = "tlStaticControlsBottom";
            this.tlStaticControlsBottom.RowCount = 5;
            this.tlStaticControlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlStaticControlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlStaticControlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlStaticControlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlStaticControlsBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlStaticControlsBottom.Size = new System.Drawing.Size(664, 130);
            this.tlStaticControlsBottom.TabIndex = 6;
            // 
            // lblNominalValue
            // 
            this.lblNominalValue.AutoSize = true;
            this.lblNominalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNominalValue.Location = new System.Drawing.Point(3, 0);
            this.lblNominalValue.Name = "lblNominalValue";
            this.lblNominalValue.Size = new System.Drawing.Size(114, 26);
            this.lblNominalValue.TabIndex = 0;
            this.lblNominalValue.Text = "*Nennmaß";
            this.lblNominalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtNominalValue
            // 
            this.txtNominalValue.AllowedRegEx = null;
            this.txtNominalValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNominalValue.displayText = null;
            this.txtNominalValue.ForbiddenChars = new char[] {
        '\''};
            this.txtNominalValue.Location = new System.Drawing.Point(123, 3);
            this.txtNominalValue.Name = "txtNominalValue";
            this.txtNominalValue.Size = new System.Drawing.Size(163, 20);
            this.txtNominalValue.TabIndex = 1;
            this.txtNominalValue.Tag = "16711687";
            this.txtNominalValue.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtNominalValue.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblUnitNominalValue
            // 
            this.lblUnitNominalValue.AutoSize = true;
            this.lblUnitNominalValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitNominalValue.Location = new System.Drawing.Point(292, 0);
            this.lblUnitNominalValue.Name = "lblUnitNominalValue";
            this.lblUnitNominalValue.Size = new System.Drawing.Size(25, 26);
            this.lblUnitNominalValue.TabIndex = 3;
            this.lblUnitNominalValue.Text = "*µm";
            this.lblUnitNominalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSettingMaster
            // 
            this.lblSettingMaster.AutoSize = true;
            this.lblSettingMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSettingMaster.Location = new System.Drawing.Point(343, 0);
            this.lblSettingMaster.Name = "lblSettingMaster";
            this.lblSettingMaster.Size = new System.Drawing.Size(117, 26);
            this.lblSettingMaster.TabIndex = 2;
            this.lblSettingMaster.Text = "*Einstellmaß";
            this.lblSettingMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSettingMaster
            // 
            this.txtSettingMaster.AllowedRegEx = null;
            this.txtSettingMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSettingMaster.displayText = null;
            this.txtSettingMaster.ForbiddenChars = new char[] {
        '\''};
            this.txtSettingMaster.Location = new System.Drawing.Point(466, 3);
            this.txtSettingMaster.Name = "txtSettingMaster";
            this.txtSettingMaster.Size = new System.Drawing.Size(163, 20);
            this.txtSettingMaster.TabIndex = 4;
            this.txtSettingMaster.Tag = "16711688";
            this.txtSettingMaster.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtSettingMaster.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblUnitSettingMaster
            // 
            this.lblUnitSettingMaster.AutoSize = true;
            this.lblUnitSettingMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitSettingMaster.Location = new System.Drawing.Point(635, 0);
            this.lblUnitSettingMaster.Name = "lblUnitSettingMaster";
            this.lblUnitSettingMaster.Size = new System.Drawing.Size(26, 26);
            this.lblUnitSettingMaster.TabIndex = 5;
            this.lblUnitSettingMaster.Text = "*µm";
            this.lblUnitSettingMaster.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUT
            // 
            this.lblUT.AutoSize = true;
            this.lblUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUT.Location = new System.Drawing.Point(3, 26);
            this.lblUT.Name = "lblUT";
            this.lblUT.Size = new System.Drawing.Size(114, 26);
            this.lblUT.TabIndex = 6;
            this.lblUT.Text = "*obere Toleranzgrenze";
            this.lblUT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUT
            // 
            this.txtUT.AllowedRegEx = null;
            this.txtUT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUT.displayText = null;
            this.txtUT.ForbiddenChars = new char[] {
        '\''};
            this.txtUT.Location = new System.Drawing.Point(123, 29);
            this.txtUT.Name = "txtUT";
            this.txtUT.Size = new System.Drawing.Size(163, 20);
            this.txtUT.TabIndex = 7;
            this.txtUT.Tag = "16711689";
            this.txtUT.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtUT.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblUnitUT
            // 
            this.lblUnitUT.AutoSize = true;
            this.lblUnitUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitUT.Location = new System.Drawing.Point(292, 26);
            this.lblUnitUT.Name = "lblUnitUT";
            this.lblUnitUT.Size = new System.Drawing.Size(25, 26);
            this.lblUnitUT.TabIndex = 8;
            this.lblUnitUT.Text = "*µm";
            this.lblUnitUT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLT
            // 
            this.lblLT.AutoSize = true;
            this.lblLT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLT.Location = new System.Drawing.Point(343, 26);
            this.lblLT.Name = "lblLT";
            this.lblLT.Size = new System.Drawing.Size(117, 26);
            this.lblLT.TabIndex = 9;
            this.lblLT.Text = "*untere Toleranzgrenze";
            this.lblLT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitLT
            // 
            this.lblUnitLT.AutoSize = true;
            this.lblUnitLT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitLT.Location = new System.Drawing.Point(635, 26);
            this.lblUnitLT.Name = "lblUnitLT";
            this.lblUnitLT.Size = new System.Drawing.Size(26, 26);
            this.lblUnitLT.TabIndex = 10;
            this.lblUnitLT.Text = "*µm";
            this.lblUnitLT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUWL
            // 
            this.lblUWL.AutoSize = true;
            this.lblUWL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUWL.Location = new System.Drawing.Point(3, 52);
            this.lblUWL.Name = "lblUWL";
            this.lblUWL.Size = new System.Drawing.Size(114, 26);
            this.lblUWL.TabIndex = 11;
            this.lblUWL.Text = "*obere Warngrenze";
            this.lblUWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitUWL
            // 
            this.lblUnitUWL.AutoSize = true;
            this.lblUnitUWL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitUWL.Location = new System.Drawing.Point(292, 52);
            this.lblUnitUWL.Name = "lblUnitUWL";
            this.lblUnitUWL.Size = new System.Drawing.Size(25, 26);
            this.lblUnitUWL.TabIndex = 12;
            this.lblUnitUWL.Text = "*µm";
            this.lblUnitUWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLWL
            // 
            this.lblLWL.AutoSize = true;
            this.lblLWL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLWL.Location = new System.Drawing.Point(343, 52);
            this.lblLWL.Name = "lblLWL";
            this.lblLWL.Size = new System.Drawing.Size(117, 26);
            this.lblLWL.TabIndex = 13;
            this.lblLWL.Text = "*untere Warngrenze";
            this.lblLWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnitLWL
            // 
            this.lblUnitLWL.AutoSize = true;
            this.lblUnitLWL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUnitLWL.Location = new System.Drawing.Point(635, 52);
            this.lblUnitLWL.Name = "lblUnitLWL";
            this.lblUnitLWL.Size = new System.Drawing.Size(26, 26);
            this.lblUnitLWL.TabIndex = 14;
            this.lblUnitLWL.Text = "*µm";
            this.lblUnitLWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSequenceNumber
            // 
            this.lblSequenceNumber.AutoSize = true;
            this.lblSequenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSequenceNumber.Location = new System.Drawing.Point(3, 78);
            this.lblSequenceNumber.Name = "lblSequenceNumber";
            this.lblSequenceNumber.Size = new System.Drawing.Size(114, 26);
            this.lblSequenceNumber.TabIndex = 15;
            this.lblSequenceNumber.Text = "*Sequenznummer";
            this.lblSequenceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLT
            // 
            this.txtLT.AllowedRegEx = null;
            this.txtLT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLT.displayText = null;
            this.txtLT.ForbiddenChars = new char[] {
        '\''};
            this.txtLT.Location = new System.Drawing.Point(466, 29);
            this.txtLT.Name = "txtLT";
            this.txtLT.Size = new System.Drawing.Size(163, 20);
            this.txtLT.TabIndex = 16;
            this.txtLT.Tag = "16711690";
            this.txtLT.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtLT.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // txtUWL
            // 
            this.txtUWL.AllowedRegEx = null;
            this.txtUWL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUWL.displayText = null;
            this.txtUWL.ForbiddenChars = new char[] {
        '\''};
            this.txtUWL.Location = new System.Drawing.Point(123, 55);
            this.txtUWL.Name = "txtUWL";
            this.txtUWL.Size = new System.Drawing.Size(163, 20);
            this.txtUWL.TabIndex = 17;
            this.txtUWL.Tag = "16711691";
            this.txtUWL.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtUWL.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // txtLWL
            // 
            this.txtLWL.AllowedRegEx = null;
            this.txtLWL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLWL.displayText = null;
            this.txtLWL.ForbiddenChars = new char[] {
        '\''};
            this.txtLWL.Location = new System.Drawing.Point(466, 55);
            this.txtLWL.Name = "txtLWL";
            this.txtLWL.Size = new System.Drawing.Size(163, 20);
            this.txtLWL.TabIndex = 18;
            this.txtLWL.Tag = "16711692";
            this.txtLWL.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtLWL.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // txtSequenceNumber
            // 
            this.txtSequenceNumber.AllowedRegEx = null;
            this.txtSequenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSequenceNumber.displayText = null;
            this.txtSequenceNumber.ForbiddenChars = new char[] {
        '\''};
            this.txtSequenceNumber.Location = new System.Drawing.Point(123, 81);
            this.txtSequenceNumber.Name = "txtSequenceNumber";
            this.txtSequenceNumber.Size = new System.Drawing.Size(163, 20);
            this.txtSequenceNumber.TabIndex = 19;
            this.txtSequenceNumber.Tag = "16711693";
            this.txtSequenceNumber.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtSequenceNumber.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // lblDecimalPlaces
            // 
            this.lblDecimalPlaces.AutoSize = true;
            this.lblDecimalPlaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDecimalPlaces.Location = new System.Drawing.Point(3, 104);
            this.lblDecimalPlaces.Name = "lblDecimalPlaces";
            this.lblDecimalPlaces.Size = new System.Drawing.Size(114, 26);
            this.lblDecimalPlaces.TabIndex = 20;
            this.lblDecimalPlaces.Text = "*Nachkommastellen";
            this.lblDecimalPlaces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSampleCount
            // 
            this.lblSampleCount.AutoSize = true;
            this.lblSampleCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSampleCount.Location = new System.Drawing.Point(343, 78);
            this.lblSampleCount.Name = "lblSampleCount";
            this.lblSampleCount.Size = new System.Drawing.Size(117, 26);
            this.lblSampleCount.TabIndex = 22;
            this.lblSampleCount.Text = "*Stichprobenumfang";
            this.lblSampleCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDecimalPlaces
            // 
            this.txtDecimalPlaces.AllowedRegEx = null;
            this.txtDecimalPlaces.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDecimalPlaces.displayText = null;
            this.txtDecimalPlaces.ForbiddenChars = new char[] {
        '\''};
            this.txtDecimalPlaces.Location = new System.Drawing.Point(123, 107);
            this.txtDecimalPlaces.Name = "txtDecimalPlaces";
            this.txtDecimalPlaces.Size = new System.Drawing.Size(163, 20);
            this.txtDecimalPlaces.TabIndex = 21;
            this.txtDecimalPlaces.Tag = "16711702";
            this.txtDecimalPlaces.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtDecimalPlaces.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // txtSampleCount
            // 
            this.txtSampleCount.AllowedRegEx = null;
            this.txtSampleCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSampleCount.displayText = null;
            this.txtSampleCount.ForbiddenChars = new char[] {
        '\''};
            this.txtSampleCount.Location = new System.Drawing.Point(466, 81);
            this.txtSampleCount.Name = "txtSampleCount";
            this.txtSampleCount.Size = new System.Drawing.Size(163, 20);
            this.txtSampleCount.TabIndex = 23;
            this.txtSampleCount.Tag = "0x00FF0017";
            this.txtSampleCount.TextChanged += new System.EventHandler(this.OnDataChanged);
            this.txtSampleCount.Enter += new System.EventHandler(this.OnControlGotFocus);
            // 
            // ucCharacteristic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlContainer);
            this.Controls.Add(this.tlStaticControlsBottom);
            this.Controls.Add(this.grpHelp);
            this.MinimumSize = new System.Drawing.Size(500, 420);
            this.Name = "ucCharacteristic";
            this.Size = new System.Drawing.Size(670, 420);
            this.tlContainer.ResumeLayout(false);
            this.tlContainer.PerformLayout();
            this.grpHelp.ResumeLayout(false);
            this.grpHelp.PerformLayout();
            this.tlStaticControlsBottom.ResumeLayout(false);
            this.tlStaticControlsBottom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox txtHelpInfo;
        private System.Windows.Forms.TableLayoutPanel tlContainer;
        private System.Windows.Forms.Label lblCharacteristicName;
        private System.Windows.Forms.Label lblMathematicalFunction;
        private System.Windows.Forms.Label lblFactor;
        private System.Windows.Forms.Label lblAsterisk;
        private System.Windows.Forms.Label lblProbe;
        private System.Windows.Forms.Label lblCharacteristicNumber;
        private Aldetec.Components.WinControls.ComboBoxValidateable cmbMathematicalFunction;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtCharacteristicName;
        private System.Windows.Forms.Label lblEquals;
        private System.Windows.Forms.GroupBox grpHelp;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtCharacteristicNameProtron;
        private System.Windows.Forms.Label lblCharacteristicProtron;
        private System.Windows.Forms.TableLayoutPanel tlStaticControlsBottom;
        private System.Windows.Forms.Label lblNominalValue;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtNominalValue;
        private System.Windows.Forms.Label lblUnitNominalValue;
        private System.Windows.Forms.Label lblSettingMaster;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtSettingMaster;
        private System.Windows.Forms.Label lblUnitSettingMaster;
        private System.Windows.Forms.Label lblUT;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtUT;
        private System.Windows.Forms.Label lblUnitUT;
        private System.Windows.Forms.Label lblLT;
        private System.Windows.Forms.Label lblUnitLT;
        private System.Windows.Forms.Label lblUWL;
        private System.Windows.Forms.Label lblUnitUWL;
        private System.Windows.Forms.Label lblLWL;
        private System.Windows.Forms.Label lblUnitLWL;
        private System.Windows.Forms.Label lblSequenceNumber;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtLT;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtUWL;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtLWL;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtSequenceNumber;
        private System.Windows.Forms.Label lblDecimalPlaces;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtDecimalPlaces;
        private System.Windows.Forms.Label lblSampleCount;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtSampleCount;
    }
}
