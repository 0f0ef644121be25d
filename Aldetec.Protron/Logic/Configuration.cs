using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Aldetec.Protron.Logic
{
    /// <summary>
    /// Klasse zum Lesen/Schreiben von C#-Konfig
    /// </summary>
    internal class Configuration
	{
		private static System.Configuration.Configuration m_cfgAppConfigXml;
		private static KeyValueConfigurationCollection m_secAppSettings;
		private static ClientSettingsSection m_secUserSettings;

		static Configuration()
		{
			m_cfgAppConfigXml = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			m_secAppSettings = m_cfgAppConfigXml.AppSettings.Settings;

			ConfigurationSectionGroup secGroup = m_cfgAppConfigXml.SectionGroups["userSettings"];
			if (secGroup != null)
			{
				// The user-settings section is named after the full name of the Settings class.
				m_secUserSettings = secGroup.Sections[GetUserSettingsSectionName()] as ClientSettingsSection;
			}
		}

		private Configuration()
		{
		}

		/// <summary>
		/// diverse Konfig-Einstellungen prüfen
		/// </summary>
		/// <returns>Korrektur-Einträge</returns>
		public static List<HelpTagObject> CheckConfiguration()
		{
			List<HelpTagObject> lstCorrections = new List<HelpTagObject>();

			// Dateipfade (auf Existenz muss nicht geprüft werden)
			string strPath = Constants.ConvertExcelTemplateXLSFile;
			try
			{
				// Only the path syntax is checked, through the exception; whether the file exists
				// does not matter.
				Path.GetDirectoryName(strPath);
			}
			catch
			{
				lstCorrections.Add(new HelpTagObject(TextIDs.IDT_ERR_CONFIGKEY_ILLEGALVALUE, new object[] { "Convert.Excel.TemplateXLSFile", strPath, TextIDs.IDT_ERR_CONFIGKEY_STRINGVALUE_DIRECTORY }));
			}

			// QDasFileType
			Constants.QDasFileType qdasFileType = Constants.ConvertQDASFileType;
			if (qdasFileType == Constants.QDasFileType.unknown)
			{
				lstCorrections.Add(new HelpTagObject(TextIDs.IDT_ERR_CONFIGKEY_VALUELIST, new object[] { "Convert.QDas.FileType", "DfxDfd, Dfq" }));
			}

			// bool-Flags
			string strValue = ConfigurationManager.AppSettings["Characteristic.AllowMathFunctionAvgM1To3"];
			bool blnBooleanValue;
			// A missing key is allowed; only a value that is present but not a bool is reported.
			if ((strValue != null) && (!bool.TryParse(strValue, out blnBooleanValue)))
			{
				lstCorrections.Add(new HelpTagObject(TextIDs.IDT_ERR_CONFIGKEY_VALUELIST, new object[] { "Characteristic.AllowMathFunctionAvgM1To3", "true, false" }));
			}

			return lstCorrections;
		}

		/// <summary>
		/// Wert in C#-Konfig schreiben
		/// </summary>
		/// <param name="key">key</param>
		/// <param name="value">value</param>
		private static void WriteAppSetting(string key, string value)
		{
			// Writes the value into the file-backed collection; after saving, the in-memory
			// settings are reread so it takes effect without a restart.
			if (m_secAppSettings[key] == null)
			{
				m_secAppSettings.Add(key, value);
			}
			else
			{
				m_secAppSettings[key].Value = value;
			}
			Save();
			ConfigurationManager.RefreshSection("appSettings");
		}

		/// <summary>
		/// Änderungen in C#-Konfig speichern
		/// </summary>
		private static void Save()
		{
			// Minimal mode writes only the changed properties; the false argument skips writing
			// settings that equal the inherited values.
			m_cfgAppConfigXml.Save(ConfigurationSaveMode.Minimal, false);
		}

		/// <summary>
		/// Ermittelt den Namen der Subsection für User-Settings (voller Name der Settings-Klasse)
		/// </summary>
		/// <returns>Name der Subsection</returns>
		private static string GetUserSettingsSectionName()
		{
			// Typen der aufrufenden Assembly nach der Settings-Klasse durchsuchen
			Type[] callingAssemblyTypes = Assembly.GetCallingAssembly().GetTypes();
			foreach (Type type in callingAssemblyTypes)
			{
				if (type.Name == "Settings")
				{
					return type.FullName;
				}
			}

			return null;
		}
	}
}
