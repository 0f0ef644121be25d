/*
 * A dialog for entering or editing a check routine's name, its short second name and a ring-memory
 * flag, with a read-only last-changed timestamp. The caller passes the starting values to the
 * constructor, and after an OK close reads the CheckroutineName, CheckroutineNameProtron and
 * RingMemory properties, which read the controls directly. Validation runs only when the dialog
 * closes with OK: the second name is converted, both names are checked as mandatory, and the
 * database may be asked whether either name is taken. Any failed check cancels the close, so the
 * user stays in the dialog to correct the input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.Logic.Checkroutine;
using Aldetec.Components.WinControls;
using Aldetec.Protron.DBAccess;

namespace Aldetec.Protron.GUI.Forms
{
    public class frmCheckroutine : BaseForm
    {
        #region Designer Code

        /// <summary>
        /// Container for designer-created components; Dispose releases it before the base form
        /// disposes.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Aldetec.Components.WinControls.GlowButton btnCancel;
        private Aldetec.Components.WinControls.GlowButton btnOK;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblNameProtron;
        /// <summary>
        /// Holds the main name, limited to 50 characters with apostrophes forbidden.
        /// </summary>
        private Aldetec.Components.WinControls.MaskedOutTextbox txtName;
        /// <summary>
        /// Limited to 8 characters, and the constructor restricts it further to a fixed set of
        /// allowed characters.
        /// </summary>
        private Aldetec.Components.WinControls.MaskedOutTextbox txtNameProtron;
        /// <summary>
        /// May be hidden by the constructor, but its Checked state is still what RingMemory
        /// returns.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRingMemory;
        private System.Windows.Forms.Label lblLastChanged;
        /// <summary>
        /// Read-only and filled once by the constructor; nothing reads it back.
        /// </summary>
        private Aldetec.Components.WinControls.MaskedOutTextbox txtLastChanged;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Aldetec.Components.WinControls.GlowButton();
            this.btnOK = new Aldetec.Components.WinControls.GlowButton();
            this.lblName = new System.Windows.Forms.Label();
            this.lblNameProtron = new System.Windows.Forms.Label();
            this.txtName = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.txtNameProtron = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.chkRingMemory = new System.Windows.Forms.CheckBox();
            this.lblLastChanged = new System.Windows.Forms.Label();
            this.txtLastChanged = new Aldetec.Components.WinControls.MaskedOutTextbox();
            this.SuspendLayout();
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 118);
            this.grpBaseHelp.Size = new System.Drawing.Size(422, 75);
            this.grpBaseHelp.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Image = global::Aldetec.Protron.GUI.Properties.Resources.cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(336, 199);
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
            this.btnOK.Image = global::Aldetec.Protron.GUI.Properties.Resources.ok;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(232, 199);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(98, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "*&OK";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(13, 13);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(39, 13);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "*Name";
            // 
            // lblNameProtron
            // 
            this.lblNameProtron.AutoSize = true;
            this.lblNameProtron.Location = new System.Drawing.Point(13, 39);
            this.lblNameProtron.Name = "lblNameProtron";
            this.lblNameProtron.Size = new System.Drawing.Size(76, 13);
            this.lblNameProtron.TabIndex = 6;
            this.lblNameProtron.Text = "*Name Protron";
            // 
            // txtName
            // 
            this.txtName.AllowedRegEx = null;
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.displayText = null;
            this.txtName.ForbiddenChars = new char[] {
        '\''};
            this.txtName.Location = new System.Drawing.Point(216, 10);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(218, 20);
            this.txtName.TabIndex = 0;
            this.txtName.Tag = "16711684";
            this.txtName.Enter += new System.EventHandler(this.OnFocusChanged);
            // 
            // txtNameProtron
            // 
            this.txtNameProtron.AllowedRegEx = null;
            this.txtNameProtron.displayText = null;
            this.txtNameProtron.ForbiddenChars = new char[] {
        '\''};
            this.txtNameProtron.Location = new System.Drawing.Point(216, 36);
            this.txtNameProtron.MaxLength = 8;
            this.txtNameProtron.Name = "txtNameProtron";
            this.txtNameProtron.Size = new System.Drawing.Size(99, 20);
            this.txtNameProtron.TabIndex = 1;
            this.txtNameProtron.Tag = "16711685";
            this.txtNameProtron.Enter += new System.EventHandler(this.OnFocusChanged);
            // 
            // chkRingMemory
            // 
            this.chkRingMemory.AutoSize = true;
            this.chkRingMemory.Location = new System.Drawing.Point(216, 63);
            this.chkRingMemory.Name = "chkRingMemory";
            this.chkRingMemory.Size = new System.Drawing.Size(92, 17);
            this.chkRingMemory.TabIndex = 2;
            this.chkRingMemory.Tag = "0x00FF0200";
            this.chkRingMemory.Text = "*Ringspeicher";
            this.chkRingMemory.UseVisualStyleBackColor = true;
            this.chkRingMemory.Enter += new System.EventHandler(this.OnFocusChanged);
            // 
            // lblLastChanged
            // 
            this.lblLastChanged.AutoSize = true;
            this.lblLastChanged.Location = new System.Drawing.Point(13, 89);
            this.lblLastChanged.Name = "lblLastChanged";
            this.lblLastChanged.Size = new System.Drawing.Size(85, 13);
            this.lblLastChanged.TabIndex = 8;
            this.lblLastChanged.Text = "*letzte Änderung";
            // 
            // txtLastChanged
            // 
            this.txtLastChanged.AllowedRegEx = null;
            this.txtLastChanged.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLastChanged.displayText = null;
            this.txtLastChanged.ForbiddenChars = new char[] {
        '\''};
            this.txtLastChanged.Location = new System.Drawing.Point(216, 86);
            this.txtLastChanged.MaxLength = 8;
            this.txtLastChanged.Name = "txtLastChanged";
            this.txtLastChanged.ReadOnly = true;
            this.txtLastChanged.Size = new System.Drawing.Size(218, 20);
            this.txtLastChanged.TabIndex = 3;
            this.txtLastChanged.Tag = "0x00FF0020";
            this.txtLastChanged.Enter += new System.EventHandler(this.OnFocusChanged);
            // 
            // frmCheckroutine
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(446, 234);
            this.Controls.Add(this.txtLastChanged);
            this.Controls.Add(this.lblLastChanged);
            this.Controls.Add(this.chkRingMemory);
            this.Controls.Add(this.txtNameProtron);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblNameProtron);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MinimumSize = new System.Drawing.Size(347, 225);
            this.Name = "frmCheckroutine";
            this.ShowHelpWindow = true;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.Controls.SetChildIndex(this.grpBaseHelp, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.lblNameProtron, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtNameProtron, 0);
            this.Controls.SetChildIndex(this.chkRingMemory, 0);
            this.Controls.SetChildIndex(this.lblLastChanged, 0);
            this.Controls.SetChildIndex(this.txtLastChanged, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Constructor

        /// <summary>
        /// Convenience overload that forwards everything with no format parameters for the caption.
        /// </summary>
        public frmCheckroutine(string strDefaultCheckroutineName, string strDefaultCheckroutineNameProtron, bool bRingMemory, bool bAllowEditRingMemory, TextIDs idCaption, bool bCheckForUniquenessInDB, DateTime dtLastChanged)
            : this(strDefaultCheckroutineName, strDefaultCheckroutineNameProtron, bRingMemory, bAllowEditRingMemory, idCaption, null, bCheckForUniquenessInDB, dtLastChanged) { }

        /// <param name="bCheckForUniquenessInDB">Soll geprüft werden, ob der Name schon in der DB enthalten ist -> Meldung bzw. Abbruch im Dialog?</param>
        public frmCheckroutine(string strDefaultCheckroutineName, string strDefaultCheckroutineNameProtron, bool bRingMemory, bool bAllowEditRingMemory, TextIDs idCaption, object[] objCaptionTextParams, bool bCheckForUniquenessInDB, DateTime dtLastChanged)
        {
            // Must run first because every following line writes to controls it creates.
            InitializeComponent();
            HelpTextAnchoring = AnchorStyles.Top | AnchorStyles.Bottom
                               | AnchorStyles.Left | AnchorStyles.Right;
            // The caption comes from a text ID, with objCaptionTextParams passed along as format
            // parameters (null from the shorter overload).
            Text = getText(idCaption, objCaptionTextParams);

            //Nur für Protron kompatible Zeichen zulassen
            txtNameProtron.AllowedRegEx = Constants.REGEX_ALLOWED_CHARS_FOR_PROTRON;

            // A null default leaves the box empty, as the designer created it.
            if (strDefaultCheckroutineName != null)
            {
                txtName.Text = strDefaultCheckroutineName;
            }
            if (strDefaultCheckroutineNameProtron != null)
            {
                txtNameProtron.Text = strDefaultCheckroutineNameProtron;
            }
            // Read in OnClosing to decide whether the database uniqueness lookup runs.
            m_bCheckForUniquenessInDB = bCheckForUniquenessInDB;
            chkRingMemory.Checked = bRingMemory;
            // Hiding the box only stops the user changing it; the passed-in bRingMemory value is
            // still reported back through RingMemory.
            chkRingMemory.Visible = bAllowEditRingMemory;
            // Formatted with DateTime.ToString(), i.e. the current culture's default date and time
            // format.
            txtLastChanged.Text = dtLastChanged.ToString();
        }

        #endregion

        /// <summary>
        /// Both constructors end in the full overload, which always overwrites this initial value.
        /// </summary>
        private bool m_bCheckForUniquenessInDB = true;

        #region Closing
        /// <summary>
        /// DialogBox wird geschlossen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Closing with Cancel or the window's close box skips all checks.
            if (DialogResult == DialogResult.OK)
            {
                /*
                 * Text ist OK, aber es wird noch nicht verwendet, da der Dialog eventuell abgebrochen werden muss.
                 */
                txtNameProtron.Text = Logic.Tools.makeProtronCompatibleTextAsString(txtNameProtron.Text);

                // The converted second name was written back into the box just above, so this
                // check, the uniqueness lookup and CheckroutineNameProtron all see the converted
                // text; the box keeps it even if the close is then cancelled.
                bool bInputOK = checkUserInputMandatory(this.txtName, this.txtNameProtron);

                // The database is queried only when both names are filled and the caller asked for
                // the check.
                if (bInputOK && m_bCheckForUniquenessInDB)
                {
                    //Prüfrichtig Name und NameProtron nur 1x vorhanden

                    try
                    {
                        // A fresh accessor per close attempt; the two names are counted in
                        // separate queries, so a clash in either one counts.
                        CheckRoutineAccessor accessor = new CheckRoutineAccessor();

                        //Prüfrichtig Name, NameProtron alleinstehend prüfen, da ggf. anderstehend vorhanden
                        int iExistingNames = accessor.getCheckroutineCountByName(this.txtName.Text).GetValueOrDefault();
                        // GetValueOrDefault turns a missing count into 0, which is treated as
                        // "name not taken".
                        int iExistingNamesProtron = accessor.getCheckroutineCountByProtronname(this.txtNameProtron.Text).GetValueOrDefault();

                        // Any existing record with either name blocks the close.
                        if (iExistingNames > 0 || iExistingNamesProtron > 0)
                        {

                            // Setting this false is what leads to e.Cancel below.
                            bInputOK = false;
                            // Both boxes are passed with a flag saying whether their own name was
                            // found, so each is marked on its own result.
                            markControlError((iExistingNames > 0), this.txtName, TextIDs.IDT_ERR_CHECKSTEP_UNIQUE, this.txtName.Text);
                            markControlError((iExistingNamesProtron > 0), this.txtNameProtron, TextIDs.IDT_ERR_CHECKSTEP_UNIQUE, this.txtNameProtron.Text);
                            // Only one message is shown: if both names clash, it names the main
                            // name, e.g. main name and second name both taken gives a message
                            // about the main name only.
                            showSimpleError(TextIDs.IDT_ERR_CHECKSTEP_UNIQUE, (iExistingNames > 0 ? this.txtName.Text : this.txtNameProtron.Text));

                            //Wo war der Fehler?
                            if (iExistingNames > 0)
                            {
                                // Focus goes to the same box the message referred to.
                                this.txtName.Select();
                            }
                            else
                            {
                                this.txtNameProtron.Select();
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        // bInputOK keeps its earlier value here, so a failed lookup does not by
                        // itself keep the dialog open.
                        handleException(TextIDs.IDT_ERR_CHECKROUTINE_DB, ex);
                    }
                }

                if (!bInputOK)
                {
                    // Cancelling the close keeps the dialog open for another attempt.
                    e.Cancel = true;
                }
            }
            // Called on every path so the base form sees the final e.Cancel value.
            base.OnClosing(e);
        }

        #endregion

        #region Localize
        /// <summary>
        /// Replaces the designer's placeholder texts with resource texts.
        /// </summary>
        public override void Localize()
        {
            this.lblName.Text = getText(TextIDs.IDC_CHECKROUTINE_LBL_NAME);
            // The box's displayText is kept equal to its label's localized text.
            this.txtName.displayText = lblName.Text;

            this.lblNameProtron.Text = getText(TextIDs.IDC_CHECKROUTINE_LBL_NAMEPROTRON);
            this.txtNameProtron.displayText = lblNameProtron.Text;

            this.chkRingMemory.Text = getText(TextIDs.IDC_CHECKROUTINE_CHK_RINGBUFFER);

            this.lblLastChanged.Text = getText(TextIDs.IDC_CHECKROUTINE_LBL_LASTCHANGED);

            btnOK.Text = getText(TextIDs.IDT_DLG_GLOBAL_OK);
            btnCancel.Text = getText(TextIDs.IDT_DLG_GLOBAL_CANCEL);
        }
        #endregion

        /// <summary>
        /// Gibt Prüfroutinenname zurück.
        /// </summary>
        public string CheckroutineName
        {
            // Reads the live control, so after an OK close it returns the validated text.
            get { return this.txtName.Text; }
        }

        /// <summary>
        /// Gibt Prüfroutinennamen für Protron zurück.
        /// </summary>
        public string CheckroutineNameProtron
        {
            // Returns the converted text written back in OnClosing.
            get { return this.txtNameProtron.Text; }
        }

        /// <summary>
        /// Gibt an ob das Prüfrichtig im Ringspeicher hinterlegt ist.
        /// </summary>
        public bool RingMemory
        {
            get { return this.chkRingMemory.Checked; }
        }

        #region Events
        /// <summary>
        /// Wired to the Enter event of each input in InitializeComponent.
        /// </summary>
        private void OnFocusChanged(object sender, EventArgs e)
        {
            // The sender control itself, not a string, is handed to the base form's help area.
            this.HelpText = sender;
        }
        #endregion
    }
}
