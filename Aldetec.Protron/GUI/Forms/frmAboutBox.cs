/*
 * Shows the program name, the version of this assembly, and the database version and file in a
 * fixed-size dialog. The constructor only builds the controls, whose starred texts are all
 * overwritten by Localize, which depends on InitializeComponent having created them. The single OK
 * button is both accept and cancel button, so Enter and Escape both close the dialog with OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using Aldetec.Protron.DBAccess;
using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms
{
    /// <summary>
    /// Informationen zum Programm: Name, Version und verwendete Datenbank.
    /// </summary>
    public class frmAboutBox : BaseForm
    {
        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private Aldetec.Components.WinControls.GlowButton btnOK;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox grpDBInfos;
        private System.Windows.Forms.Label lblDBVersion;
        private System.Windows.Forms.Label lblDBFile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new Aldetec.Components.WinControls.GlowButton();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.grpDBInfos = new System.Windows.Forms.GroupBox();
            this.lblDBVersion = new System.Windows.Forms.Label();
            this.lblDBFile = new System.Windows.Forms.Label();
            this.grpDBInfos.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Image = global::Aldetec.Protron.GUI.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(336, 151);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "*&OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font(this.Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            this.lblAppName.Location = new System.Drawing.Point(13, 13);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.TabIndex = 1;
            this.lblAppName.Text = "*Prüfplanung";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(13, 42);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "*Version";
            // 
            // grpDBInfos
            // 
            this.grpDBInfos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDBInfos.Controls.Add(this.lblDBVersion);
            this.grpDBInfos.Controls.Add(this.lblDBFile);
            this.grpDBInfos.Location = new System.Drawing.Point(12, 68);
            this.grpDBInfos.Name = "grpDBInfos";
            this.grpDBInfos.Size = new System.Drawing.Size(422, 72);
            this.grpDBInfos.TabIndex = 3;
            this.grpDBInfos.TabStop = false;
            this.grpDBInfos.Text = "*Datenbank";
            // 
            // lblDBVersion
            // 
            this.lblDBVersion.AutoSize = true;
            this.lblDBVersion.Location = new System.Drawing.Point(9, 20);
            this.lblDBVersion.Name = "lblDBVersion";
            this.lblDBVersion.TabIndex = 0;
            // 
            // lblDBFile
            // 
            this.lblDBFile.AutoSize = true;
            this.lblDBFile.Location = new System.Drawing.Point(9, 44);
            this.lblDBFile.Name = "lblDBFile";
            this.lblDBFile.TabIndex = 1;
            // 
            // frmAboutBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(446, 186);
            this.Controls.Add(this.grpDBInfos);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblAppName);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAboutBox";
            this.ShowHelpWindow = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.grpDBInfos.ResumeLayout(false);
            this.grpDBInfos.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructor
        public frmAboutBox()
        {
            InitializeComponent();
        }
        #endregion

        #region Localize
        public override void Localize()
        {
            this.Text = getText(TextIDs.IDT_ABOUTBOX_CAPTION);
            this.lblAppName.Text = getText(TextIDs.IDT_APP_NAME);
            // GetExecutingAssembly is the assembly holding this form, so the number shown is the
            // GUI version, not the database version.
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            this.grpDBInfos.Text = getText(TextIDs.IDT_ABOUTBOX_LBL_DB_INFOS);

            // Datenbankversion und -datei; ohne Verbindung bleibt der Wert leer
            string strDBVersion = string.Empty;
            string strDBFile = string.Empty;
            try
            {
                // Both reads share one try, so if the version query throws, the file name is not
                // read either and both labels show only their caption and colon; the exception is
                // logged and the dialog still opens.
                strDBVersion = new DBAccess.DatabaseTableAdapters.SystemdataAccessor().getDBVersion();
                strDBFile = Procedures.CurrentDBFilename;
            }
            catch (Exception ex)
            {
                logException(ex);
            }
            this.lblDBVersion.Text = getText(TextIDs.IDT_ABOUTBOX_TXT_DBVERSION) + ": " + strDBVersion;
            this.lblDBFile.Text = getText(TextIDs.IDT_ABOUTBOX_TXT_DBFILE) + ": " + strDBFile;

            btnOK.Text = getText(TextIDs.IDT_DLG_GLOBAL_OK);
        }
        #endregion
    }
}
