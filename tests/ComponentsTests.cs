/*
 * Tests Components code: PlausiChecks field validation, the Debug and RuntimeChecks array helpers,
 * key filtering in MaskedOutTextbox, ErrorLoggerXML's log file and prefixed number parsing in
 * Convert. The validation test sets PlausiChecks' static error texts before each run, and the
 * logger test finds its own entries in a shared log file by a fresh Guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Aldetec.Components.ErrorHandling;
using Aldetec.Components.Tools;
using Aldetec.Components.WinControls;
using Xunit;

namespace Aldetec.Protron.Tests
{
    /// <summary>Components.Tools, WinControls and ErrorLoggerXML (forms: run under xvfb-run -a).</summary>
    public class ComponentsTests
    {
        /// <summary>
        /// Opens the protected OnKeyPress to the tests, so a key can be sent without showing a
        /// form; Handled set afterwards means the box refused the key.
        /// </summary>
        private class KeyTextbox : MaskedOutTextbox
        {
            public bool Refuses(char chr)
            {
                var e = new KeyPressEventArgs(chr);
                OnKeyPress(e);
                return e.Handled;
            }
        }

        [Theory]
        [InlineData("", "'Wert' fehlt")]
        [InlineData("12x", "Zahl erwartet")]
        [InlineData("150", "0 bis 100")]
        [InlineData("42", null)]
        public void PlausiChecksMarkWrongAndClearValidField(string strInput, string strError)
        {
            // The error texts are static and shared by every caller, so each run sets them; the
            // format placeholders let the expected fragments below, such as "0 bis 100", match.
            PlausiChecks.ErrorTextFieldMandatory = "{0}: '{1}' fehlt";
            PlausiChecks.ErrorTextNumericBase = "{0}: '{1}' {2}";
            PlausiChecks.ErrorTextNumericFurtherNumber = "Zahl erwartet";
            PlausiChecks.ErrorTextNumericFurtherRange = "{0} bis {1}";
            var txt = new MaskedOutTextbox("txtWert") { AllowedRegEx = PlausiChecks.REGEX_NUMERIC, displayText = "Wert", Text = strInput };
            var lstErrors = new List<PlausiChecks.Error>();
            var lstOk = new List<IValidateableControl>();
            var lstBad = new List<IValidateableControl>();

            // All three checks run on one field, and each bad input must give exactly one error:
            // "" fails only the mandatory check, "12x" only the number check, and "150" passes
            // both but lies outside 0 to 100.
            PlausiChecks.checkFieldPlausiMandatory("Merkmal", ref lstErrors, ref lstOk, ref lstBad, txt);
            PlausiChecks.checkFieldPlausiNumeric("Merkmal", ref lstErrors, ref lstOk, ref lstBad, txt);
            PlausiChecks.checkFieldPlausiInRange("Merkmal", ref lstErrors, ref lstOk, ref lstBad, txt, 0, 100, true);

            // A field with an error must land in the bad list and not the ok list; a valid field
            // such as "42" lands only in the ok list.
            Assert.Equal(strError != null, lstBad.Contains(txt));
            if (strError != null)
                Assert.Contains(strError, Assert.Single(lstErrors).ErrorText);
            else
                Assert.Empty(lstErrors);
            Assert.Equal(strError == null, lstOk.Contains(txt));
        }

        [Fact]
        public void ArrayHelpersTakeArraysOfValueType()
        {
            // Nested arrays print in braces and strings in single quotes, so the int array {2, 3}
            // shows inside the outer list.
            Assert.Equal("{1, {2, 3}, 'a'}", Debug.ArrayToString(new object[] { 1, new[] { 2, 3 }, "a" }));
            RuntimeChecks.checkParamsMandatory(new[] { 1, 2 }, "iWerte");
            // Reaches Tools.checkParamsMandatory of the Logic assembly through reflection, found
            // through the assembly of Checkroutine.Import, and passes a byte array typed as
            // object.
            typeof(Aldetec.Protron.Logic.Checkroutine.Import).Assembly.GetType("Aldetec.Protron.Logic.Tools")
                .GetMethod("checkParamsMandatory", new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { new byte[] { 1 }, "bytWerte" });
        }

        [Theory]
        [InlineData('5', false)]
        [InlineData('a', true)]
        [InlineData('\'', true)]
        public void MaskedOutTextboxRefusesKeysOutsideAllowedRegEx(char chr, bool bRefused)
        {
            // The apostrophe matches AllowedRegEx but is refused because it is in ForbiddenChars;
            // 'a' is refused by the pattern and '5' passes both.
            var txt = new KeyTextbox { AllowedRegEx = "[0-9']*", ForbiddenChars = new[] { '\'' } };
            Assert.Equal(bRefused, txt.Refuses(chr));
        }

        [Fact]
        public void ErrorLoggerXMLLogsMessagesAndExceptionChainInOrder()
        {
            // ErrorLog.xml lives in the base directory and can hold entries of earlier runs, so
            // the Guid marks this run's messages and SkipWhile starts at its first one.
            string strId = Guid.NewGuid().ToString();
            Exception ex;
            try
            {
                throw new AldetecComponentCausedException<DayOfWeek>("aussen " + strId, DayOfWeek.Monday, new InvalidOperationException("innen"));
            }
            catch (Exception e) { ex = e; }

            ErrorLoggerXML.Add("eins " + strId);
            ErrorLoggerXML.Add(ex);
            ErrorLoggerXML.Add("zwei " + strId);

            var entries = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.xml")).Root.Elements()
                .SkipWhile(x => x.Value != "eins " + strId).ToList();
            XElement xEx = entries.First(x => x.Name == "Exception" && x.Element("Message").Value.Contains(strId));
            // The exception entry must come after "eins" and before "zwei", in the order of the
            // Add calls.
            Assert.True(entries.IndexOf(xEx) < entries.FindIndex(x => x.Value == "zwei " + strId));
            Assert.Contains("AldetecComponentCausedException", xEx.Attribute("type").Value);
            // The cause value is expected to follow the message as ", Cause: Monday".
            Assert.Equal("aussen " + strId + ", Cause: Monday", xEx.Element("Message").Value);
            Assert.NotEmpty(xEx.Element("StackTrace").Value);
            // The inner exception is expected as a nested Exception element, with its own type and
            // message.
            XElement xInner = xEx.Element("Exception");
            Assert.Equal("System.InvalidOperationException", xInner.Attribute("type").Value);
            Assert.Equal("innen", xInner.Element("Message").Value);
        }

        [Theory]
        [InlineData("0x1F", true, 31UL)]
        [InlineData("0b101", true, 5UL)]
        [InlineData("0b102", false, 0UL)]
        [InlineData("0x", false, 0UL)]
        public void ConvertParsesPrefixedNumbers(string strNumber, bool bOk, ulong ulExpected)
        {
            // On failure the number must come back 0: "0b102" holds a digit that is not binary and
            // "0x" holds no digits at all.
            Assert.Equal(bOk, Aldetec.Components.Tools.Convert.StringToNumber(strNumber, out ulong ulNumber));
            Assert.Equal(ulExpected, ulNumber);
        }
    }
}
