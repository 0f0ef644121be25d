using System.Windows.Forms;

namespace Aldetec.Components.WinControls
{
	/// <summary>
	/// Ein Eingabe-Control, dessen Inhalt von den Plausibilitätsprüfungen geprüft wird.
	/// </summary>
	public interface IValidateableControl
	{
		/// <summary>
		/// der vom Benutzer eingegebene Inhalt
		/// </summary>
		string validationContent { get; }

		/// <summary>
		/// der Name des Feldes für Fehlermeldungen
		/// </summary>
		string displayText { get; set; }

		/// <summary>
		/// das Control selbst
		/// </summary>
		Control asControl { get; }
	}
}
