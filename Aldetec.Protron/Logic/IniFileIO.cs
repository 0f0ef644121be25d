using System.Runtime.InteropServices;
using System.Text;

namespace Aldetec.Protron.Logic
{
    /// <summary>
	/// Klasse zum Lesen/Schreiben von INI-Dateien
	/// </summary>
	public class IniFileIO
	{
		private string path;
 
		/// <summary>
		/// WritePrivateProfileString Member
		/// </summary>
		/// <param name="section">zu schreibes setting</param>
		/// <param name="key">zu schreibender key</param>
		/// <param name="val">value des keys</param>
		/// <param name="filePath">dateipfad</param>
		/// <returns>alles gut</returns>
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
		/// <summary>
		/// GetPrivateProfileString Member
		/// </summary>
		/// <param name="section">zu lesendes setting</param>
		/// <param name="key">zu lesenden value</param>
		/// <param name="def">defaultvalue</param>
		/// <param name="filePath">filepath</param>
		/// <returns>alles gut</returns>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
	 
		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="INIPath">INI-filepat</param>
		public IniFileIO(string INIPath)
		{
			this.path = INIPath;
		}
	 
		/// <summary>
		/// schriebt in INI-Datei
		/// </summary>
		/// <param name="Section">settings-name in INI-File</param>
		/// <param name="Key">zu schreibender Key</param>
		/// <param name="Value">dessen Value</param>
		public void IniWriteValue(string Section, string Key, string Value)
		{
			// Nothing is reported when the write fails, since the API's return value is discarded.
			WritePrivateProfileString(Section, Key, Value, this.path);
		}
	 
		/// <summary>
		/// Load-Funktion
		/// </summary>
		/// <param name="Section">settings</param>
		/// <param name="Key">konfigname</param>
		/// <returns>value des konfigs</returns>
		public string IniReadValue(string Section, string Key)
		{
			// Values longer than 254 characters are cut off; a missing key returns an empty
			// string.
			StringBuilder temp = new StringBuilder(255);
			int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
			return temp.ToString();
		}
	}
}
