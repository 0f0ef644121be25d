namespace Aldetec.Protron.GUI.UserControls
{
  partial class ucProbes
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

    private void InitializeComponent()
    {
      this.tlLayouter = new System.Windows.Forms.TableLayoutPanel();
      this.lblDiffMaxMinKalibration = new System.Windows.Forms.Label();
      this.lblIsTasterMaxMin = new System.Windows.Forms.Label();
      this.lblHeadProbe = new System.Windows.Forms.Label();
      this.lblHeadType = new System.Windows.Forms.Label();
      this.lblHeadNumber = new System.Windows.Forms.Label();
      this.lblHeadSequence = new System.Windows.Forms.Label();
      this.lblHeadScans = new System.Windows.Forms.Label();
      this.lblInverted = new System.Windows.Forms.Label();
      this.lblFangbereich = new System.Windows.Forms.Label();
      this.grpHelp = new System.Windows.Forms.GroupBox();
      this.txtHelpInfo = new System.Windows.Forms.TextBox();
      this.tlLayouter.SuspendLayout();
      this.grpHelp.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlLayouter
      // 
      this.tlLayouter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tlLayouter.ColumnCount = 10;
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
      this.tlLayouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tlLayouter.Controls.Add(this.lblDiffMaxMinKalibration, 9, 0);
      this.tlLayouter.Controls.Add(this.lblIsTasterMaxMin, 8, 0);
      this.tlLayouter.Controls.Add(this.lblHeadProbe, 0, 0);
      this.tlLayouter.Controls.Add(this.lblHeadType, 2, 0);
      this.tlLayouter.Controls.Add(this.lblHeadNumber, 3, 0);
      this.tlLayouter.Controls.Add(this.lblHeadSequence, 6, 0);
      this.tlLayouter.Controls.Add(this.lblHeadScans, 5, 0);
      this.tlLayouter.Controls.Add(this.lblInverted, 4, 0);
      this.tlLayouter.Controls.Add(this.lblFangbereich, 7, 0);
      this.tlLayouter.Location = new System.Drawing.Point(3, 3);
      this.tlLayouter.Name = "tlLayouter";
      this.tlLayouter.RowCount = 2;
      this.tlLayouter.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlLayouter.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlLayouter.Size = new System.Drawing.Size(522, 380);
      this.tlLayouter.TabIndex = 0;
      // 
      // lblDiffMaxMinKalibration
      // 
      this.lblDiffMaxMinKalibration.AutoSize = true;
      this.lblDiffMaxMinKalibration.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDiffMaxMinKalibration.Location = new System.Drawing.Point(468, 0);
      this.lblDiffMaxMinKalibration.Name = "lblDiffMaxMinKalibration";
      this.lblDiffMaxMinKalibration.Size = new System.Drawing.Size(51, 39);
      this.lblDiffMaxMinKalibration.TabIndex = 8;
      this.lblDiffMaxMinKalibration.Text = "*Diff(Max, Min)";
      this.lblDiffMaxMinKalibration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblIsTasterMaxMin
      // 
      this.lblIsTasterMaxMin.AutoSize = true;
      this.lblIsTasterMaxMin.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblIsTasterMaxMin.Location = new System.Drawing.Point(408, 0);
      this.lblIsTasterMaxMin.Name = "lblIsTasterMaxMin";
      this.lblIsTasterMaxMin.Size = new System.Drawing.Size(54, 39);
      this.lblIsTasterMaxMin.TabIndex = 7;
      this.lblIsTasterMaxMin.Text = "*MaxMin";
      this.lblIsTasterMaxMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeadProbe
      // 
      this.lblHeadProbe.AutoSize = true;
      this.lblHeadProbe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadProbe.Location = new System.Drawing.Point(3, 0);
      this.lblHeadProbe.Name = "lblHeadProbe";
      this.lblHeadProbe.Size = new System.Drawing.Size(44, 39);
      this.lblHeadProbe.TabIndex = 0;
      this.lblHeadProbe.Text = "*Taster";
      this.lblHeadProbe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeadType
      // 
      this.lblHeadType.AutoSize = true;
      this.lblHeadType.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadType.Location = new System.Drawing.Point(73, 0);
      this.lblHeadType.Name = "lblHeadType";
      this.lblHeadType.Size = new System.Drawing.Size(49, 39);
      this.lblHeadType.TabIndex = 1;
      this.lblHeadType.Text = "*Typ";
      this.lblHeadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeadNumber
      // 
      this.lblHeadNumber.AutoSize = true;
      this.lblHeadNumber.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadNumber.Location = new System.Drawing.Point(128, 0);
      this.lblHeadNumber.Name = "lblHeadNumber";
      this.lblHeadNumber.Size = new System.Drawing.Size(49, 39);
      this.lblHeadNumber.TabIndex = 2;
      this.lblHeadNumber.Text = "*evt. Kennung";
      this.lblHeadNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeadSequence
      // 
      this.lblHeadSequence.AutoSize = true;
      this.lblHeadSequence.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadSequence.Location = new System.Drawing.Point(298, 0);
      this.lblHeadSequence.Name = "lblHeadSequence";
      this.lblHeadSequence.Size = new System.Drawing.Size(49, 39);
      this.lblHeadSequence.TabIndex = 3;
      this.lblHeadSequence.Text = "*Sequenz";
      this.lblHeadSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblHeadScans
      // 
      this.lblHeadScans.AutoSize = true;
      this.lblHeadScans.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblHeadScans.Location = new System.Drawing.Point(243, 0);
      this.lblHeadScans.Name = "lblHeadScans";
      this.lblHeadScans.Size = new System.Drawing.Size(49, 39);
      this.lblHeadScans.TabIndex = 4;
      this.lblHeadScans.Text = "*Scans";
      this.lblHeadScans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblInverted
      // 
      this.lblInverted.AutoSize = true;
      this.lblInverted.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblInverted.Location = new System.Drawing.Point(183, 0);
      this.lblInverted.Name = "lblInverted";
      this.lblInverted.Size = new System.Drawing.Size(54, 39);
      this.lblInverted.TabIndex = 5;
      this.lblInverted.Text = "*Invertiert";
      this.lblInverted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblFangbereich
      // 
      this.lblFangbereich.AutoSize = true;
      this.lblFangbereich.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblFangbereich.Location = new System.Drawing.Point(353, 0);
      this.lblFangbereich.Name = "lblFangbereich";
      this.lblFangbereich.Size = new System.Drawing.Size(49, 39);
      this.lblFangbereich.TabIndex = 6;
      this.lblFangbereich.Text = "*Fangbereich";
      this.lblFangbereich.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // grpHelp
      // 
      this.grpHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.grpHelp.Controls.Add(this.txtHelpInfo);
      this.grpHelp.Location = new System.Drawing.Point(3, 389);
      this.grpHelp.Name = "grpHelp";
      this.grpHelp.Padding = new System.Windows.Forms.Padding(9, 3, 9, 9);
      this.grpHelp.Size = new System.Drawing.Size(522, 101);
      this.grpHelp.TabIndex = 6;
      this.grpHelp.TabStop = false;
      this.grpHelp.Text = "*Hilfe zum aktuell markierten Element";
      // 
      // txtHelpInfo
      // 
      this.txtHelpInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtHelpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtHelpInfo.Enabled = false;
      this.txtHelpInfo.Location = new System.Drawing.Point(9, 16);
      this.txtHelpInfo.Multiline = true;
      this.txtHelpInfo.Name = "txtHelpInfo";
      this.txtHelpInfo.Size = new System.Drawing.Size(504, 76);
      this.txtHelpInfo.TabIndex = 0;
      this.txtHelpInfo.TabStop = false;
      // 
      // ucProbes
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grpHelp);
      this.Controls.Add(this.tlLayouter);
      this.MinimumSize = new System.Drawing.Size(420, 390);
      this.Name = "ucProbes";
      this.Size = new System.Drawing.Size(528, 493);
      this.tlLayouter.ResumeLayout(false);
      this.tlLayouter.PerformLayout();
      this.grpHelp.ResumeLayout(false);
      this.grpHelp.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TableLayoutPanel tlLayouter;
    private System.Windows.Forms.GroupBox grpHelp;
    private System.Windows.Forms.TextBox txtHelpInfo;
    private System.Windows.Forms.Label lblHeadProbe;
    private System.Windows.Forms.Label lblHeadType;
    private System.Windows.Forms.Label lblHeadNumber;
    private System.Windows.Forms.Label lblHeadSequence;
    private System.Windows.Forms.Label lblHeadScans;
    private System.Windows.Forms.Label lblInverted;
    private System.Windows.Forms.Label lblFangbereich;
    private System.Windows.Forms.Label lblDiffMaxMinKalibration;
    private System.Windows.Forms.Label lblIsTasterMaxMin;
  }
}
