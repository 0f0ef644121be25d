/*
 * Asks the user for one line of text under a caption, label and help text chosen by the caller as
 * text IDs. The constructor stores the IDs, the mandatory flag and an optional default value;
 * Localize later turns the IDs into texts and hands the label text to the textbox. OnClosing keeps
 * the dialog open when OK is pressed on a mandatory field that fails the input check. The caller
 * reads Value after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Aldetec.Protron.Logic.Resources;

namespace Aldetec.Protron.GUI.Forms
{
    /// <summary>
    /// Fragt einen Text vom Benutzer ab (z.B. Gerätename, Bauteilbezeichnung).
    /// Überschrift, Beschriftung und Hilfetext kommen aus den Textressourcen.
    /// </summary>
    public class frmGetStringFromUser : BaseForm
    {
        #region Designer Code

        private System.ComponentModel.IContainer components = null;
        private Aldetec.Components.WinControls.GlowButton btnCancel;
        private Aldetec.Components.WinControls.GlowButton btnOK;
        private System.Windows.Forms.Label lblValue;
        private Aldetec.Components.WinControls.MaskedOutTextbox txtValue;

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
            this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
            this.btnOK = new Aldetec.Components.WinControls.GlowButton();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.SuspendLayout();
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 42);
            this.grpBaseHelp.Size = new System.Drawing.Size(422, 75);
            this.grpBaseHelp.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = global::Aldetec.Protron.GUI.Properties.Resources.cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(336, 123);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 23);
            this.btnCancel.TabIndex = 3;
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
            this.btnOK.Location = new System.Drawing.Point(232, 123);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "*&OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(13, 15);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(39, 13);
            this.lblValue.TabIndex = 0;
            this.lblValue.Text = "*Wert";
            // 
            // txtValue
            // 
            this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.ForbiddenChars = new char[] {
        '\''};
            this.txtValue.Location = new System.Drawing.Point(216, 12);
            this.txtValue.MaxLength = 50;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(196, 20);
            this.txtValue.TabIndex = 1;
            // 
            // frmGetStringFromUser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(446, 158);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 185);
            this.Name = "frmGetStringFromUser";
            this.ShowHelpWindow = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.grpBaseHelp, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblValue, 0);
            this.Controls.SetChildIndex(this.txtValue, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Text IDs are kept unresolved until Localize looks them up through getText.
        /// </summary>
        private TextIDs m_idCaption;
        private TextIDs m_idLabel;
        private TextIDs m_idHelp;
        /// <summary>
        /// true: der Dialog schließt mit OK nur, wenn ein Text eingegeben ist.
        /// </summary>
        private bool m_bValueMandatory;

        #region Constructor
        public frmGetStringFromUser(TextIDs idCaption, TextIDs idLabel, TextIDs idHelp, string strDefaultValue, bool bValueMandatory)
        {
            InitializeComponent();

            m_idCaption = idCaption;
            m_idLabel = idLabel;
            m_idHelp = idHelp;
            m_bValueMandatory = bValueMandatory;

            // null läßt das Feld leer
            if (strDefaultValue != null)
            {
                txtValue.Text = strDefaultValue;
            }
        }
        #endregion

        #region Closing
        protected override void OnClosing(CancelEventArgs e)
        {
            // nur bei OK prüfen; Abbrechen schließt immer
            if (DialogResult == DialogResult.OK && m_bValueMandatory)
            {
                // checkUserInputMandatory judges the current text; on failure e.Cancel keeps the
                // dialog open and the focus goes back to the field so the user can type at once.
                if (!checkUserInputMandatory(this.txtValue))
                {
                    e.Cancel = true;
                    this.txtValue.Select();
                }
            }
            // The base call comes after the check, so Closing handlers already see e.Cancel as set
            // here.
            base.OnClosing(e);
        }
        #endregion

        #region Localize
        public override void Localize()
        {
            this.Text = getText(m_idCaption);
            this.lblValue.Text = getText(m_idLabel);
            // die Beschriftung nennt das Feld in der Pflichtfeld-Meldung
            this.txtValue.displayText = this.lblValue.Text;
            // HelpText takes the ID itself, unlike caption and label, which are resolved here.
            this.HelpText = m_idHelp;

            btnOK.Text = getText(TextIDs.IDT_DLG_GLOBAL_OK);
            btnCancel.Text = getText(TextIDs.IDT_DLG_GLOBAL_CANCEL);
        }
        #endregion

        /// <summary>
        /// eingegebener Text
        /// </summary>
        public string Value
        {
            // Reads the textbox directly, so it also holds text after Cancel; only DialogResult
            // tells an accepted value from an abandoned one.
            get { return this.txtValue.Text; }
        }
    }
}
