namespace Aldetec.Protron.GUI.Forms
{
    partial class frmSelectFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
            this.btnOK = new Aldetec.Components.WinControls.GlowButton();
            this.grpSelectFirmware = new System.Windows.Forms.GroupBox();
            this.cmbSelectedFirmware = new System.Windows.Forms.ComboBox();
            this.grpStateInfofile = new System.Windows.Forms.GroupBox();
            this.txtStateInfofile = new System.Windows.Forms.TextBox();
            this.grpSelectFirmware.SuspendLayout();
            this.grpStateInfofile.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 126);
            this.grpBaseHelp.Size = new System.Drawing.Size(386, 75);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = global::Aldetec.Protron.GUI.Properties.Resources.cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(300, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "*&Abbrechen";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = global::Aldetec.Protron.GUI.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(196, 207);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "*&OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // grpSelectFirmware
            // 
            this.grpSelectFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSelectFirmware.Controls.Add(this.cmbSelectedFirmware);
            this.grpSelectFirmware.Location = new System.Drawing.Point(12, 12);
            this.grpSelectFirmware.Name = "grpSelectFirmware";
            this.grpSelectFirmware.Size = new System.Drawing.Size(386, 54);
            this.grpSelectFirmware.TabIndex = 12;
            this.grpSelectFirmware.TabStop = false;
            this.grpSelectFirmware.Tag = "0x00021002";
            this.grpSelectFirmware.Text = "*wählen Sie die Firmware des Zielgeräts aus";
            // 
            // cmbSelectedFirmware
            // 
            this.cmbSelectedFirmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSelectedFirmware.DisplayMember = "Value";
            this.cmbSelectedFirmware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectedFirmware.FormattingEnabled = true;
            this.cmbSelectedFirmware.Location = new System.Drawing.Point(9, 19);
            this.cmbSelectedFirmware.Name = "cmbSelectedFirmware";
            this.cmbSelectedFirmware.Size = new System.Drawing.Size(368, 21);
            this.cmbSelectedFirmware.TabIndex = 0;
            // 
            // grpStateInfofile
            // 
            this.grpStateInfofile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStateInfofile.Controls.Add(this.txtStateInfofile);
            this.grpStateInfofile.Location = new System.Drawing.Point(12, 72);
            this.grpStateInfofile.Name = "grpStateInfofile";
            this.grpStateInfofile.Size = new System.Drawing.Size(386, 48);
            this.grpStateInfofile.TabIndex = 13;
            this.grpStateInfofile.TabStop = false;
            this.grpStateInfofile.Tag = "";
            this.grpStateInfofile.Text = "*Status der Infodatei \'%s\'";
            // 
            // txtStateInfofile
            // 
            this.txtStateInfofile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStateInfofile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStateInfofile.Location = new System.Drawing.Point(9, 19);
            this.txtStateInfofile.Multiline = true;
            this.txtStateInfofile.Name = "txtStateInfofile";
            this.txtStateInfofile.ReadOnly = true;
            this.txtStateInfofile.Size = new System.Drawing.Size(368, 23);
            this.txtStateInfofile.TabIndex = 0;
            // 
            // frmSelectFirmware
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 242);
            this.Controls.Add(this.grpStateInfofile);
            this.Controls.Add(this.grpSelectFirmware);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(418, 269);
            this.Name = "frmSelectFirmware";
            this.ShowHelpWindow = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.grpBaseHelp, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grpSelectFirmware, 0);
            this.Controls.SetChildIndex(this.grpStateInfofile, 0);
            this.grpSelectFirmware.ResumeLayout(false);
            this.grpStateInfofile.ResumeLayout(false);
            this.grpStateInfofile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Aldetec.Components.WinControls.GlowButton btnCancel;
        private Aldetec.Components.WinControls.GlowButton btnOK;
        private System.Windows.Forms.GroupBox grpSelectFirmware;
        private System.Windows.Forms.ComboBox cmbSelectedFirmware;
        private System.Windows.Forms.GroupBox grpStateInfofile ;
        private System.Windows.Forms.TextBox txtStateInfofile;
    }
}
