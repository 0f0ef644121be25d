namespace Aldetec.Protron.DBAccess.Properties {
    
    
    /// <summary>
    /// Connection strings of the program database and the settings database, read from the
    /// connectionStrings section of the program's config file under the names
    /// "Aldetec.Protron.DBAccess.Properties.Settings.&lt;property&gt;"; without an entry the
    /// default below applies. (Mono's settings provider does not read connectionStrings, so they
    /// are read here directly.)
    /// </summary>
    internal sealed class Settings {
        
        private static Settings defaultInstance = new Settings();
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        public string Protron_PrüfplanungConnectionString {
            get {
                return ConnectionString("Protron_PrüfplanungConnectionString", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Prüfplanung.mdb");
            }
        }
        
        public string Protron_Prüfplanung_SettingsConnectionString {
            get {
                return ConnectionString("Protron_Prüfplanung_SettingsConnectionString", "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Prüfplanung Settings.mdb");
            }
        }
        
        private static string ConnectionString(string name, string defaultValue) {
            global::System.Configuration.ConnectionStringSettings setting = global::System.Configuration.ConfigurationManager.ConnectionStrings[typeof(Settings).FullName + "." + name];
            return setting != null ? setting.ConnectionString : defaultValue;
        }
    }
}
