using System;
using Aldetec.Protron.Logic.Resources;
using Xunit;
using Language = Aldetec.Protron.Logic.Resources.TextResourceReader.enuSupportedLanguage;

namespace Aldetec.Protron.Tests
{
    /// <summary>
    /// Text layer: TextResourceReader over the LANGSUPPLib stand-in and the shipped Prüfplanung.trc.
    /// The test config rewrites "Protron" to "P-100" (TextReplacement.*.1); pair 2 has Source equal
    /// to Target, so pair 3 ("on" to "at") must never be applied.
    /// InlineData holds ints, not enums of Prüfplanung.exe: Mono cannot decode attribute values
    /// whose type lives in an assembly with a non-ASCII name.
    /// </summary>
    public class TextTests
    {
        private static string inLanguage(Language language, Func<string> getText)
        {
            Language old = TextResourceReader.Language;
            TextResourceReader.Language = language;
            try
            {
                return getText();
            }
            finally
            {
                TextResourceReader.Language = old;
            }
        }

        [Theory]
        [InlineData(1031, "&Datei")]
        [InlineData(1033, "&File")]
        [InlineData(1045, "&Plik")]
        public void GetText_GivesTheTextOfTheCurrentLanguage(int language, string expected)
        {
            Assert.Equal(expected, inLanguage((Language)language, () => TextResourceReader.getText(TextIDs.IDM_FILE)));
        }

        [Theory]
        [InlineData(1031)]
        [InlineData(1033)]
        [InlineData(1045)]
        public void TextFile_HoldsEveryTextIdInTheLanguage(int language)
        {
            foreach (TextIDs id in Enum.GetValues(typeof(TextIDs)))
            {
                if (id != TextIDs.IDT_DUMMY_DONT_CHANGE_FOLLOWING_IDS)
                {
                    string strText = inLanguage((Language)language, () => TextResourceReader.getText(id));
                    Assert.False(strText == null || strText.StartsWith("["), id + " fehlt");
                }
            }
        }

        [Fact]
        public void GetText_FillsPlaceholdersLeftToRight_NullAndTextIdParameters()
        {
            Assert.Equal("Configuration key 'Key' has the invalid value '(null)': a valid file path is expected.",
                inLanguage(Language.English, () => TextResourceReader.getText(TextIDs.IDT_ERR_CONFIGKEY_ILLEGALVALUE, "Key", null, TextIDs.IDT_ERR_CONFIGKEY_STRINGVALUE_DIRECTORY)));
        }

        [Theory]
        // a placeholder without a value stays
        [InlineData((int)TextIDs.IDT_ERR_CONFIGKEY_VALUELIST, "Key", "Configuration key 'Key': allowed values are %2.")]
        // a '%' inside an inserted value is no placeholder
        [InlineData((int)TextIDs.IDT_ERR_DBCONNECT, "50%1", "Cannot connect to the database 50%1.")]
        public void GetText_PlaceholderEdgeCases(int id, string value, string expected)
        {
            Assert.Equal(expected, inLanguage(Language.English, () => TextResourceReader.getText((TextIDs)id, value)));
        }

        [Theory]
        [InlineData(0x7ffffff0, "[2147483632]")]
        [InlineData((int)TextIDs.IDT_UCCHAR_LBLHEAD_PLACEHOLDER, "")]
        public void GetText_UnknownIdInBrackets_ExistingEmptyTextStays(int id, string expected)
        {
            Assert.Equal(expected, TextResourceReader.getText(id));
        }

        [Fact]
        public void GetText_AppliesTheConfiguredTextReplacements()
        {
            Assert.Equal("Name on the P-100", inLanguage(Language.English, () => TextResourceReader.getText(TextIDs.IDC_CHECKROUTINE_LBL_NAMEPROTRON)));
        }
    }
}
