// Beispiel für Aldetec.Components.Tools: PlausiChecks an einer MaskedOutTextbox, Zahlen lesen
// mit Convert, ein Registry-Wert hin und zurück (unter Mono die Registry-Emulation in ~/.mono).
using System.Collections.Generic;
using Aldetec.Components.Tools;
using Aldetec.Components.WinControls;
using Microsoft.Win32;

static class Program
{
	static void Main()
	{
		// The error texts are static and apply to every later check, so they are set before the
		// first one; the placeholders {0}, {1} and {2} are filled in by PlausiChecks.
		PlausiChecks.ErrorTextFieldMandatory = "{0}: '{1}' fehlt";
		PlausiChecks.ErrorTextNumericBase = "{0}: '{1}' ungültig, {2}";
		PlausiChecks.ErrorTextNumericFurtherNumber = "Zahl erwartet";
		PlausiChecks.ErrorTextNumericFurtherRange = "erlaubt {0} bis {1}";

		MaskedOutTextbox txtValue = new MaskedOutTextbox("txtValue");
		txtValue.AllowedRegEx = PlausiChecks.REGEX_NUMERIC;
		txtValue.displayText = "Nennmaß";
		// The four inputs are chosen to hit each check in turn: empty for the mandatory check,
		// '12x' for the numeric check, '150' for the range 0 to 100, and '42' to pass all three.
		foreach (string strInput in new[] { "", "12x", "150", "42" })
		{
			txtValue.Text = strInput;
			// New lists for every input, so errors from one value do not carry over to the next;
			// only lstErrors[0] is printed, so the order of the three calls decides which message
			// appears.
			var lstErrors = new List<PlausiChecks.Error>();
			var lstOk = new List<IValidateableControl>();
			var lstBad = new List<IValidateableControl>();
			PlausiChecks.checkFieldPlausiMandatory("Beispiel", ref lstErrors, ref lstOk, ref lstBad, txtValue);
			PlausiChecks.checkFieldPlausiNumeric("Beispiel", ref lstErrors, ref lstOk, ref lstBad, txtValue);
			PlausiChecks.checkFieldPlausiInRange("Beispiel", ref lstErrors, ref lstOk, ref lstBad, txtValue, 0, 100, true);
			System.Console.WriteLine("'" + strInput + "' -> " + (lstErrors.Count == 0 ? "ok" : lstErrors[0].ErrorText));
		}

		// Inputs with a hex prefix, a binary prefix, a plain decimal, and a binary string
		// containing the digit 2.
		foreach (string strNumber in new[] { "0x1F", "0b101", "4711", "0b102" })
		{
			bool bOk = Convert.StringToNumber(strNumber, out ulong ulNumber);
			System.Console.WriteLine(strNumber + " -> " + (bOk ? ulNumber.ToString() : "ungültig"));
		}

		// Writes under HKEY_CURRENT_USER and then reads the same path and value name back; the
		// empty string is the default argument passed to the read.
		Windows.WriteRegistryValue(Registry.CurrentUser, @"Software\Aldetec\ToolsExample", "LastRun", System.DateTime.Now.ToString("s"), true);
		System.Console.WriteLine("Registry: " + Windows.ReadRegistryValue(Registry.CurrentUser, @"Software\Aldetec\ToolsExample", "LastRun", "", true));
	}
}
