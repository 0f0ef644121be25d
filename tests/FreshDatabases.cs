using System;
using System.IO;
using Xunit;

namespace Aldetec.Protron.Tests
{
    /// <summary>
    /// Frische Kopien der leeren Vorlagen unter den Laufzeitnamen in einem eigenen Temp-Ordner, auf
    /// den |DataDirectory| zeigt. DataDirectory gilt für die ganze AppDomain: Collection "Database".
    /// </summary>
    [Collection("Database")]
    public abstract class FreshDatabases : IDisposable
    {
        protected readonly string m_strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected FreshDatabases()
        {
            Directory.CreateDirectory(m_strDir);
            string strTemplates = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(strTemplates, "Prüfplanung Empty.mdb"), Path.Combine(m_strDir, "Prüfplanung.mdb"));
            File.Copy(Path.Combine(strTemplates, "Prüfplanung Settings Empty.mdb"), Path.Combine(m_strDir, "Prüfplanung Settings.mdb"));
            AppDomain.CurrentDomain.SetData("DataDirectory", m_strDir);
        }

        public virtual void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }
    }
}
