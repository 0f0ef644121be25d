using System.ComponentModel;
using System.Windows.Forms;

namespace Aldetec.Components.WinControls
{
	/// <summary>
	/// ComboBox, deren Auswahl von den Plausibilitätsprüfungen geprüft wird.
	/// </summary>
	public class ComboBoxValidateable : ComboBox, IValidateableControl
	{
		public ComboBoxValidateable(IContainer container)
		{
			container.Add(this);
		}

		public string displayText { get; set; }

		public string validationContent
		{
			get { return this.Text; }
		}

		public Control asControl
		{
			get { return this; }
		}
	}
}
