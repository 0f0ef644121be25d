using System;
using System.Collections.Generic;
using Aldetec.Components.WinControls;

namespace Aldetec.Components.Tools
{
	/// <summary>
	/// Validation helpers that move each control between the plausible and unplausible lists and
	/// append Error entries for display.
	/// </summary>
	public class PlausiChecks
	{
		#region public consts

		/// <summary>
		/// These constants double as switch keys in checkFieldPlausiNumeric, matched against the
		/// control's AllowedRegEx by exact string equality.
		/// </summary>
		public const string REGEX_NUMERIC = @"-?[0-9]*\.?\,?[0-9]*";
		public const string REGEX_NUMERIC_POSITIVE = @"[0-9]*\.?\,?[0-9]*";
		public const string REGEX_NUMERIC_NOFRACTION = @"-?[0-9]*";
		public const string REGEX_NUMERIC_POSITIVE_NOFRACTION = @"[0-9]*";
		public const string REGEX_NUMERIC_POSITIVE_NOFRACTION_HEXBIN = @"[0-9]?(x|X|b|B)?([0-9]|[a-f]|[A-F])*";

		#endregion public consts

		/// <summary>
		/// Composite format strings set by the host; each check demands its text be set before use
		/// and throws otherwise.
		/// </summary>
		public static string ErrorTextFieldMandatory { get; set; }
		public static string ErrorTextNumericBase { get; set; }
		public static string ErrorTextNumericFurtherNumber { get; set; }
		public static string ErrorTextNumericFurtherInteger { get; set; }
		public static string ErrorTextNumericFurtherPositive { get; set; }
		public static string ErrorTextNumericFurtherPositiveInteger { get; set; }
		public static string ErrorTextNumericFurtherPositiveIntegerHexBin { get; set; }
		/// <summary>
		/// Filled with minAllowed as {0} and maxAllowed as {1}.
		/// </summary>
		public static string ErrorTextNumericFurtherRange { get; set; } // {0}..{1}


		/// <summary>
		/// Plausibilitaetsueberprufung auf Vorhandensein eines Textes im Control
		/// </summary>
		/// <param name="strBaseErrorText">die Basis f. den HelpText bei Fehler</param>
		/// <param name="lstPlausiErrorsExisting">die Liste s. anzeigenden Fehlermeldungen</param>
		/// <param name="lstPlausibleControls">die Liste s. plausiblen Controls</param>
		/// <param name="lstUnplausibleControls">die Liste s. unplausiblen Controls</param>
		/// <param name="ctrl2Check">das zu prüfende Control</param>
		public static void checkFieldPlausiMandatory(string strBaseErrorText, ref List<Error> lstPlausiErrorsExisting, ref List<IValidateableControl> lstPlausibleControls, ref List<IValidateableControl> lstUnplausibleControls, IValidateableControl ctrl2Check)
		{
			// All five arguments must be non-null; one exception names every missing one.
			RuntimeChecks.checkParamsMandatory(new object[]
			{
				strBaseErrorText, lstPlausiErrorsExisting, lstPlausibleControls, lstUnplausibleControls, ctrl2Check
			},
			new string[] {
				"strBaseErrorText", "lstPlausiErrorsExisting", "lstPlausibleControls", "lstUnplausibleControls", "ctrl2Check"
			});

			RuntimeChecks.checkParamsMandatory(ErrorTextFieldMandatory, "ErrorTextFieldMandatory muß gesetzt werden");


			// A control already marked unplausible by an earlier check is skipped, so only its
			// first error is reported per validation pass.
			if(!lstUnplausibleControls.Contains(ctrl2Check))
			{
				if(ctrl2Check.validationContent.Length == 0)
				{
					// ErrorTextFieldMandatory receives the base text as {0} and the control's
					// display text as {1}.
					lstPlausiErrorsExisting.Add(new PlausiChecks.Error(ctrl2Check, string.Format(ErrorTextFieldMandatory, strBaseErrorText, ctrl2Check.displayText)));

					lstUnplausibleControls.Add(ctrl2Check);
					// Remove also handles the control having been added to the plausible list by
					// an earlier check.
					lstPlausibleControls.Remove(ctrl2Check);
				}
				else
				{
					if(!lstPlausibleControls.Contains(ctrl2Check))
						lstPlausibleControls.Add(ctrl2Check);
					lstUnplausibleControls.Remove(ctrl2Check);
				}
			}
		}

		/// <summary>
		/// Plausibilitaetsueberprufung auf Korrektheit einer Textes im Control als numerischer Wert
		/// </summary>
		///	<remarks>der vom Control erewartete Typ wird hier wieder zurueck geschrieben</remarks>
		/// <param name="strBaseErrorText">die Basis f. den HelpText bei Fehler</param>
		/// <param name="lstPlausiErrorsExisting">die Liste s. anzeigenden Fehlermeldungen</param>
		/// <param name="lstPlausibleControls">die Liste s. plausiblen Controls</param>
		/// <param name="lstUnplausibleControls">die Liste s. unplausiblen Controls</param>
		/// <param name="ctrl2Check">das zu prüfende Control</param>
		public static void checkFieldPlausiNumeric(string strBaseErrorText, ref List<Error> lstPlausiErrorsExisting, ref List<IValidateableControl> lstPlausibleControls, ref List<IValidateableControl> lstUnplausibleControls, MaskedOutTextbox ctrl2Check)
		{
			RuntimeChecks.checkParamsMandatory(new object[]
			{
				strBaseErrorText, lstPlausiErrorsExisting, lstPlausibleControls, lstUnplausibleControls, ctrl2Check
			},
			new string[] {
				"strBaseErrorText", "lstPlausiErrorsExisting", "lstPlausibleControls", "lstUnplausibleControls", "ctrl2Check"
			});

			if(!lstUnplausibleControls.Contains(ctrl2Check))
			{
				decimal decTest;
				// Parsed against the current culture; an AllowedRegEx that matches no case leaves
				// only this parse result.
				bool bRet = decimal.TryParse(ctrl2Check.Text, out decTest);

				string strHelpText = string.Empty;

				switch(ctrl2Check.AllowedRegEx)
				{
					case REGEX_NUMERIC:
						if(!bRet)
						{
							RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherNumber, "ErrorTextNumericFurtherNumber");
							strHelpText = ErrorTextNumericFurtherNumber;
						}
						break;

					case REGEX_NUMERIC_NOFRACTION:
						// Bounds checked first so the cast to long below cannot overflow.
						bRet &= (decTest <= long.MaxValue) && (decTest >= long.MinValue);
						if(bRet)
							bRet = (long)decTest == decTest;

						if(!bRet)
						{
							RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherInteger, "ErrorTextNumericFurtherInteger");
							strHelpText = ErrorTextNumericFurtherInteger;
						}
						break;

					case REGEX_NUMERIC_POSITIVE:
						//  von unserer Seite keine Fehlermeldungsgrenzen zu Operatorengrenzen aufweißen!
						bRet &= decTest >= 0;
						if(!bRet)
						{
							RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherPositive, "ErrorTextNumericFurtherPositive");
							strHelpText = ErrorTextNumericFurtherPositive;
						}
						break;

					case REGEX_NUMERIC_POSITIVE_NOFRACTION:
						// Range check precedes the long cast; a value like 1.5 fails the equality
						// test after it.
						bRet &= (decTest <= long.MaxValue) && (decTest >= long.MinValue);
						if(bRet)
							bRet &= (decTest >= 0) && ((long)decTest == decTest);

						if(!bRet)
						{
							RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherPositiveInteger, "ErrorTextNumericFurtherPositiveInteger");
							strHelpText = ErrorTextNumericFurtherPositiveInteger;
						}
						break;

					case REGEX_NUMERIC_POSITIVE_NOFRACTION_HEXBIN:
						// Hex, binary and decimal text are all accepted here; decTest stays unused
						// for this case.
						bRet = Convert.StringToNumber(ctrl2Check.Text, out ulong lNumberHexBin);
						if(!bRet)
						{
							RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherPositiveIntegerHexBin, "ErrorTextNumericFurtherPositiveIntegerHexBin");
							strHelpText = ErrorTextNumericFurtherPositiveIntegerHexBin;
						}
						break;
				}

				// ErrorTextNumericBase is never checked for null, so an unset value throws at
				// string.Format below.
				if(bRet)
				{
					//  reset the number to remove leading zerors, empty space, etc
					if(ctrl2Check.AllowedRegEx != REGEX_NUMERIC_POSITIVE_NOFRACTION_HEXBIN)
					{
						// Writes the normalized decimal back, e.g. "007" becomes "7"; hex or
						// binary text is left as typed to keep its prefix.
						ctrl2Check.Text = decTest.ToString();
					}

					// A control already in the plausible list from an earlier check is not added
					// twice, so a later failing check removes it completely.
					if(!lstPlausibleControls.Contains(ctrl2Check))
						lstPlausibleControls.Add(ctrl2Check);
					lstUnplausibleControls.Remove(ctrl2Check);
				}
				else
				{
					// ErrorTextNumericBase takes the base text {0}, display text {1} and the
					// specific help text {2}.
					lstPlausiErrorsExisting.Add(new PlausiChecks.Error( ctrl2Check, string.Format(ErrorTextNumericBase, strBaseErrorText, ctrl2Check.displayText, strHelpText) ));

					lstUnplausibleControls.Add(ctrl2Check);
					lstPlausibleControls.Remove(ctrl2Check);
				}
			}
		}


		
		/// <summary>
		/// Plausibilitaetsueberprufung auf Korrektheit einer Textes im Control als numerischer Wert und das innerhalb eines Wertebereiches
		/// </summary>
		///	<remarks>der vom Control erewartete Typ wird hier wieder zurueck geschrieben</remarks>
		/// <param name="strBaseErrorText">die Basis f. den HelpText bei Fehler</param>
		/// <param name="lstPlausiErrorsExisting">die Liste s. anzeigenden Fehlermeldungen</param>
		/// <param name="lstPlausibleControls">die Liste s. plausiblen Controls</param>
		/// <param name="lstUnplausibleControls">die Liste s. unplausiblen Controls</param>
		/// <param name="ctrl2Check">das zu prüfende Control</param>
		/// <param name="minAllowed">der Minimalwert</param>
		/// <param name="maxAllowed">der Maximalwert</param>
		/// <param name="bOnLimitAllowed">Grenzwerte inklusiv zu den allowed Ranges zählen (true) oder als Ausnahme zählen (false)</param>
		public static void checkFieldPlausiInRange(string strBaseErrorText, ref List<Error> lstPlausiErrorsExisting, ref List<IValidateableControl> lstPlausibleControls, ref List<IValidateableControl> lstUnplausibleControls, MaskedOutTextbox ctrl2Check, decimal minAllowed, decimal maxAllowed, bool bOnLimitAllowed)
		{
			RuntimeChecks.checkParamsMandatory(new object[]
			{
				strBaseErrorText, lstPlausiErrorsExisting, lstPlausibleControls, lstUnplausibleControls, ctrl2Check
			},
			new string[] {
				"strBaseErrorText", "lstPlausiErrorsExisting", "lstPlausibleControls", "lstUnplausibleControls", "ctrl2Check"
			});

			if(!lstUnplausibleControls.Contains(ctrl2Check))
			{
				bool bFormatIsCorret;
				decimal decTest;

				// Hex and binary text go through StringToNumber; every other mask is parsed as a
				// culture-dependent decimal.
				if(ctrl2Check.AllowedRegEx == REGEX_NUMERIC_POSITIVE_NOFRACTION_HEXBIN)
				{
					bFormatIsCorret = Convert.StringToNumber(ctrl2Check.Text, out ulong phex);
					decTest = phex;
				}
				else
				{
					bFormatIsCorret = decimal.TryParse(ctrl2Check.Text, out decTest);
				}

				string strHelpText = string.Empty;
				// Text that does not parse leaves the help text empty and so counts as plausible
				// here; format errors belong to checkFieldPlausiNumeric.
				if(bFormatIsCorret)
				{
					// With bOnLimitAllowed false both limits are excluded: for 1..10, the values 1
					// and 10 are rejected.
					bool bMinAllowed = bOnLimitAllowed ? decTest >= minAllowed : decTest > minAllowed;
					bool bMaxAllowed = bOnLimitAllowed ? decTest <= maxAllowed : decTest < maxAllowed;

					if(!bMinAllowed || !bMaxAllowed)
					{
						RuntimeChecks.checkParamsMandatory(ErrorTextNumericFurtherRange, "ErrorTextNumericFurtherRange");
						strHelpText = ErrorTextNumericFurtherRange;
					}
				}

				if(strHelpText == null || strHelpText == string.Empty)
				{
					if(!lstPlausibleControls.Contains(ctrl2Check))
						lstPlausibleControls.Add(ctrl2Check);
					lstUnplausibleControls.Remove(ctrl2Check);
				}
				else
				{
					// The range text is filled with the limits first, then embedded as {2} of the
					// base text.
					lstPlausiErrorsExisting.Add(new PlausiChecks.Error( ctrl2Check, string.Format(ErrorTextNumericBase, strBaseErrorText, ctrl2Check.displayText, string.Format(strHelpText, minAllowed, maxAllowed)) ));

					lstUnplausibleControls.Add(ctrl2Check);
					lstPlausibleControls.Remove(ctrl2Check);
				}
			}
		}

		/// <summary>
		/// f&uuml;gt eine Fehlermeldung zu einem Control hinzu und bewirkt die Aufnahme des Controls in die entsprechende Liste s. Controls ohne Validierungsfehler
		/// </summary>
		/// <param name="bIsError">der zu pr&uuml;fende Fehlerstatus</param>
		/// <param name="strBaseErrorText">die Fehlervorlage</param>
		/// <param name="strErrortext">der Fehlertext, wird hier wegen der einheitlichkeit &uuml;bergeben (auch wenn einer der Parameter unn&ouml;tig ist)</param>
		/// <param name="ctrl1">das zu pr&uuml;fende Control (und gleichzeitiges Error-Control)</param>
		/// <param name="ctrl2">das zu pr&uuml;fende Control</param>
		/// <param name="lst2Add">die Liste f&uml;r anzuzeigende Fehler</param>
		/// <param name="lstPlausibleControls">die Liste f&uuml;r Controls ohne Validierungsfehler</param>
		/// <param name="lstUnplausibleControls">die Liste f&uuml;r Controls mit Validierungsfehler</param>
		public static void addPlausiErrorMultiControl2List(bool bIsError, string strBaseErrorText, string strErrortext, IValidateableControl ctrl1, IValidateableControl ctrl2, ref List<Error> lst2Add, ref List<IValidateableControl> lstPlausibleControls, ref List<IValidateableControl> lstUnplausibleControls)
		{
			if(bIsError)
			{
				// Both controls are marked unplausible so either can be highlighted.
				lstUnplausibleControls.AddRange(new IValidateableControl[] { ctrl1, ctrl2 } );
				lstPlausibleControls.Remove(ctrl1);
				lstPlausibleControls.Remove(ctrl2);

				// strErrortext receives the base text as {0} and both controls' contents as {1}
				// and {2}.
				string strError = string.Format(strErrortext, strBaseErrorText, ctrl1.validationContent, ctrl2.validationContent);
				lst2Add.Add( new PlausiChecks.Error(ctrl1, strError) );
				// The second entry carries the same text but is hidden from the message box, so
				// the message appears once.
				lst2Add.Add( new PlausiChecks.Error(ctrl2, strError, false) );
			}
			else
			{
				lstPlausibleControls.AddRange(new IValidateableControl[] { ctrl1, ctrl2 });
				lstUnplausibleControls.Remove(ctrl1);
				lstUnplausibleControls.Remove(ctrl2);
			}
		}

		/// <summary>
		/// f&uuml;gt eine Fehlermeldung zu einem Control hinzu und bewirkt die Aufnahme des Controls in die entsprechende Liste s. Controls ohne Validierungsfehler
		/// </summary>
		/// <param name="bIsError">der zu pr&uuml;fende Fehlerstatus</param>
		/// <param name="strBaseErrorText">die Fehlervorlage</param>
		/// <param name="strErrortext">der Fehlertext, wird hier wegen der einheitlichkeit &uuml;bergeben (auch wenn einer der Parameter unn&ouml;tig ist)</param>
		/// <param name="ctrl1">das zu pr&uuml;fende Control (und gleichzeitiges Error-Control)</param>
		/// <param name="lst2Add">die Liste f&uml;r anzuzeigende Fehler</param>
		/// <param name="lstPlausibleControls">die Liste f&uuml;r Controls ohne Validierungsfehler</param>
		/// <param name="lstUnplausibleControls">die Liste f&uuml;r Controls mit Validierungsfehler</param>
		public static void addPlausiErrorControl2List(bool bIsError, string strBaseErrorText, string strErrortext, IValidateableControl ctrl1, ref List<Error> lst2Add, ref List<IValidateableControl> lstPlausibleControls, ref List<IValidateableControl> lstUnplausibleControls)
		{
			if(bIsError)
			{
				lstUnplausibleControls.Add(ctrl1);
				lstPlausibleControls.Remove(ctrl1);

				// strErrortext receives the base text as {0} and the control's content as {1}.
				string strError = string.Format(strErrortext, strBaseErrorText, ctrl1.validationContent);
				lst2Add.Add(new PlausiChecks.Error(ctrl1, strError));
			}
			else
			{
				lstPlausibleControls.Add(ctrl1);
				lstUnplausibleControls.Remove(ctrl1);
			}
		}

		/// <summary>
		/// Datenhaltungsklasse f. eine Validierungsfehlermeldung
		/// </summary>
		public class Error
		{
			private string m_HelpText;
			private IValidateableControl m_ctrlError;
			private Boolean m_bShowInErrorMessagebox = true;

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="ctrlError">das Controls f. die Fehlermeldung</param>
			/// <param name="strErrorText">der Fehlermeldungstext</param>
			public Error(IValidateableControl ctrlError, string strErrorText)
			{
				m_HelpText = strErrorText;
				m_ctrlError = ctrlError;
			}

			/// <summary>
			/// Ctor
			/// </summary>
			/// <param name="ctrlError">das Controls f. die Fehlermeldung</param>
			/// <param name="strErrorText">der Fehlermeldungstext</param>
			/// <param name="bShowInErrorMessagebox">wird der Fehlertext im Controls.Messages angezeigt</param>
			public Error(IValidateableControl ctrlError, string strErrorText, Boolean bShowInErrorMessagebox)
				: this(ctrlError, strErrorText)
			{
				m_bShowInErrorMessagebox = bShowInErrorMessagebox;
			}

			public String ErrorText
			{
				get { return m_HelpText; }
			}

			public IValidateableControl Control
			{
				get { return m_ctrlError; }
			}

			public Boolean ShowInErrorMessagebox
			{
				get { return m_bShowInErrorMessagebox; }
			}
		}

	}
}
