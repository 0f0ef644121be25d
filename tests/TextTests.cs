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
        [InlineData(Language.German, "&Datei")]
        [InlineData(Language.English, "&File")]
        [InlineData(Language.Polish, "&Plik")]
        public void GetText_GivesTheTextOfTheCurrentLanguage(Language language, string expected)
        {
            Assert.Equal(expected, inLanguage(language, () => TextResourceReader.getText(TextIDs.IDM_FILE)));
        }

        [Theory]
        [InlineData(Language.German)]
        [InlineData(Language.English)]
        [InlineData(Language.Polish)]
        public void TextFile_HoldsEveryTextIdInTheLanguage(Language language)
        {
            foreach (TextIDs id in Enum.GetValues(typeof(TextIDs)))
            {
                if (id != TextIDs.IDT_DUMMY_DONT_CHANGE_FOLLOWING_IDS)
                {
                    string strText = inLanguage(language, () => TextResourceReader.getText(id));
                    Assert.False(strText == null || strText.StartsWith("["), id + " fehlt");
                }
            }
        }

        [Theory]
        // left to right, null as "(null)", a TextIDs value translated
        [InlineData(TextIDs.IDT_ERR_CONFIGKEY_ILLEGALVALUE, "Configuration key 'Key' has the invalid value '(null)': a valid file path is expected.", "Key", null, TextIDs.IDT_ERR_CONFIGKEY_STRINGVALUE_DIRECTORY)]
        // a placeholder without a value stays
        [InlineData(TextIDs.IDT_ERR_CONFIGKEY_ALLOWEDVALUES, "Configuration key 'Key': allowed values are %2.", "Key")]
        // a '%' inside an inserted value is no placeholder
        [InlineData(TextIDs.IDT_ERR_DB_NOCONNECT, "Cannot connect to the database 50%1.", "50%1")]
        public void GetText_FillsPlaceholders(TextIDs id, string expected, params object[] values)
        {
            Assert.Equal(expected, inLanguage(Language.English, () => TextResourceReader.getText(id, values)));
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
