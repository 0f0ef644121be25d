using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Aldetec.Components.WinControls
{
	/// <summary>
	/// TextBox, die nur Zeichen annimmt, die AllowedRegEx vollständig erfüllen und nicht in
	/// ForbiddenChars stehen (getippt oder eingefügt).
	/// </summary>
	public class MaskedOutTextbox : TextBox, IValidateableControl
	{
		private const int WM_PASTE = 0x0302;

		public MaskedOutTextbox()
		{
		}

		public MaskedOutTextbox(string strName)
		{
			this.Name = strName;
		}

		/// <summary>
		/// Muster, das jedes einzelne Zeichen vollständig erfüllen muß; null läßt alle Zeichen zu.
		/// </summary>
		public string AllowedRegEx { get; set; }

		public char[] ForbiddenChars { get; set; }

		public string displayText { get; set; }

		public string validationContent
		{
			get { return this.Text; }
		}

		public Control asControl
		{
			get { return this; }
		}

		private bool isAllowed(string strText)
		{
			foreach (char chr in strText)
			{
				if (ForbiddenChars != null && System.Array.IndexOf(ForbiddenChars, chr) >= 0)
					return false;
				if (AllowedRegEx != null && !Regex.IsMatch(chr.ToString(), "^(?:" + AllowedRegEx + ")$"))
					return false;
			}
			return true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Steuerzeichen (Backspace, Strg+C, ...) bleiben erlaubt
			if (!char.IsControl(e.KeyChar) && !isAllowed(e.KeyChar.ToString()))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PASTE && Clipboard.ContainsText() && !isAllowed(Clipboard.GetText()))
			{
				return;
			}
			base.WndProc(ref m);
		}
	}
}
