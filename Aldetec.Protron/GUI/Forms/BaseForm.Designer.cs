namespace Aldetec.Protron.GUI.Forms
{
    partial class BaseForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpBaseHelp = new System.Windows.Forms.GroupBox();
            this.txtBaseHelpInfo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.grpBaseHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // grpBaseHelp
            // 
            this.grpBaseHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBaseHelp.Controls.Add(this.txtBaseHelpInfo);
            this.grpBaseHelp.Location = new System.Drawing.Point(12, 129);
            this.grpBaseHelp.Name = "grpBaseHelp";
            this.grpBaseHelp.Padding = new System.Windows.Forms.Padding(9, 3, 9, 9);
            this.grpBaseHelp.Size = new System.Drawing.Size(427, 75);
            this.grpBaseHelp.TabIndex = 9;
            this.grpBaseHelp.TabStop = false;
            this.grpBaseHelp.Text = "*Hilfe zum aktuell markierten Element";
            // 
            // txtBaseHelpInfo
            // 
            this.txtBaseHelpInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBaseHelpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBaseHelpInfo.Enabled = false;
            this.txtBaseHelpInfo.Location = new System.Drawing.Point(9, 16);
            this.txtBaseHelpInfo.Multiline = true;
            this.txtBaseHelpInfo.Name = "txtBaseHelpInfo";
            this.txtBaseHelpInfo.Size = new System.Drawing.Size(409, 50);
            this.txtBaseHelpInfo.TabIndex = 0;
            this.txtBaseHelpInfo.TabStop = false;
            // 
            // BaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 216);
            this.Controls.Add(this.grpBaseHelp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BaseForm";
            this.Text = "BaseForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.grpBaseHelp.ResumeLayout(false);
            this.grpBaseHelp.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ErrorProvider errorProvider;
        protected System.Windows.Forms.GroupBox grpBaseHelp;
        private System.Windows.Forms.TextBox txtBaseHelpInfo;
    }
}
