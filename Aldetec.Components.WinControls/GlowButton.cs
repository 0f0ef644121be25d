using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aldetec.Components.WinControls
{
	/// <summary>
	/// Button, der hervorgehoben wird (glüht), solange die Maus darüber steht.
	/// </summary>
	public class GlowButton : Button
	{
		/// <summary>
		/// schaltet das Glühen aller GlowButtons der Form aus (bOff = true) oder ein
		/// </summary>
		public static void glow(Form frm, bool bOff)
		{
			glow(frm.Controls, bOff);
		}

		private static void glow(Control.ControlCollection ctrls, bool bOff)
		{
			foreach (Control ctrl in ctrls)
			{
				(ctrl as GlowButton)?.setGlow(!bOff);
				glow(ctrl.Controls, bOff);
			}
		}

		private void setGlow(bool bOn)
		{
			if (bOn)
			{
				this.BackColor = SystemColors.GradientActiveCaption;
			}
			else
			{
				this.BackColor = SystemColors.Control;
				this.UseVisualStyleBackColor = true;
			}
		}

		/// <summary>
		/// erst die Click-Handler, dann das DialogResult der Form (wie der Button des .NET Framework;
		/// Mono setzt es vorher und schließt die Form, bevor ein Handler das Schließen verweigern kann)
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			DialogResult dlgResult = this.DialogResult;
			this.DialogResult = DialogResult.None;
			try
			{
				base.OnClick(e);
			}
			finally
			{
				this.DialogResult = dlgResult;
			}
			Form frm = this.FindForm();
			if ((frm != null) && (dlgResult != DialogResult.None))
			{
				frm.DialogResult = dlgResult;
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			setGlow(true);
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			setGlow(false);
			base.OnMouseLeave(e);
		}
	}
}
