// Stand-in for the maker's COM text component LANGSUPPLib (its interop assembly Interop.LANGSUPPLib):
// TextsClass, ITexts and IText with only the members TextResourceReader calls.
// It loads the program's text resource file (*.trc) from the program's folder. Format, one text a line:
//   <text id> TAB <language code> TAB <text>
// The id is decimal or hex with "0x"; the language code is decimal (1031 German, 1033 English, ...).
// In the text "\n" stands for a line break (Environment.NewLine), "\t" for a tab and "\\" for a backslash.
// Empty lines and lines starting with '#' are skipped. Changes to texts stay in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace LANGSUPPLib
{
    /// <summary>
    /// All texts of the text resource file; enumerates one IText per text id.
    /// </summary>
    public interface ITexts : IEnumerable
    {
        int Count { get; }
        string GetText(int id, int lang);
        object Exist(int id);
    }

    /// <summary>
    /// One text id with its text per language (the indexed property LangText[lang]).
    /// </summary>
    public interface IText
    {
        string get_LangText(int lang);
        void set_LangText(int lang, string text);
    }

    public class TextsClass : ITexts
    {
        private readonly Dictionary<int, Text> m_texts = new Dictionary<int, Text>();
        private readonly List<Text> m_order = new List<Text>();

        private bool m_loaded;

        /// <summary>
        /// Loads the first *.trc file of the program's folder on first use; without one the object
        /// holds no texts.
        /// </summary>
        private void Load()
        {
            if (m_loaded)
            {
                return;
            }
            m_loaded = true;
            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.trc");
            if (files.Length == 0)
            {
                return;
            }
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string line in File.ReadAllLines(files[0], Encoding.UTF8))
            {
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                string[] parts = line.Split(new[] { '\t' }, 3);
                if (parts.Length < 3)
                {
                    throw new FormatException("Zeile der Textdatei ungültig: " + line);
                }
                int id = parts[0].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                    ? int.Parse(parts[0].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                    : int.Parse(parts[0], CultureInfo.InvariantCulture);
                Text text;
                if (!m_texts.TryGetValue(id, out text))
                {
                    text = new Text();
                    m_texts.Add(id, text);
                    m_order.Add(text);
                }
                text.set_LangText(int.Parse(parts[1], CultureInfo.InvariantCulture), Unescape(parts[2]));
            }
        }

        public int Count
        {
            get { Load(); return m_order.Count; }
        }

        /// <summary>
        /// The text of the id in the language, or null when there is none.
        /// </summary>
        public string GetText(int id, int lang)
        {
            Load();
            Text text;
            return m_texts.TryGetValue(id, out text) ? text.get_LangText(lang) : null;
        }

        /// <summary>
        /// A bool: true when the file holds the id (in any language).
        /// </summary>
        public object Exist(int id)
        {
            Load();
            return m_texts.ContainsKey(id);
        }

        public IEnumerator GetEnumerator()
        {
            Load();
            return m_order.GetEnumerator();
        }

        private static string Unescape(string strValue)
        {
            StringBuilder sb = new StringBuilder(strValue.Length);
            for (int i = 0; i < strValue.Length; i++)
            {
                char c = strValue[i];
                if (c == '\\' && i + 1 < strValue.Length)
                {
                    char next = strValue[++i];
                    if (next == 'n')
                    {
                        sb.Append(Environment.NewLine);
                        continue;
                    }
                    c = next == 't' ? '\t' : next;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private class Text : IText
        {
            private readonly Dictionary<int, string> m_langTexts = new Dictionary<int, string>();

            public string get_LangText(int lang)
            {
                string strText;
                return m_langTexts.TryGetValue(lang, out strText) ? strText : null;
            }

            public void set_LangText(int lang, string text)
            {
                m_langTexts[lang] = text;
            }
        }
    }
}
