/*
 * Checks the installer's commit step on a temporary target folder that holds both empty templates
 * and an existing program database. The program database must keep its content and gain a copy in
 * a Backup subfolder, and the settings database must be created from its template. A Windows Forms
 * timer closes any modal message boxes that Commit opens under Mono.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aldetec.Protron.Install;
using Xunit;

namespace Aldetec.Protron.Tests
{
    /// <summary>Installer commit step (run under xvfb-run -a: Commit shows MessageBoxes under Mono).</summary>
    public class InstallerTests
    {
        [Fact]
        public void CommitCopiesTemplatesWhereAbsentAndBacksUpExistingDatabases()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strDir);
            // The distinct contents "leer" and "daten" show whether a file came from a template or
            // from the existing database.
            File.WriteAllText(Path.Combine(strDir, "Prüfplanung Empty.mdb"), "leer");
            File.WriteAllText(Path.Combine(strDir, "Prüfplanung Settings Empty.mdb"), "leer");
            File.WriteAllText(Path.Combine(strDir, "Prüfplanung.mdb"), "daten");

            var installer = new CommitInstaller { Context = new InstallContext() };
            installer.Context.Parameters["targetDir"] = strDir;
            installer.Context.Parameters["manufacturer"] = "Aldetec";
            installer.Context.Parameters["productname"] = "Prüfplanung";
            installer.Context.Parameters["allusers"] = "";

            // Unter Mono meldet Commit den Rechte-Schritt mit modalen MessageBoxen: ein Timer schließt sie
            Application.DoEvents();
            var timer = new Timer { Interval = 300 };
            // ToList takes a snapshot of the forms, because closing one removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            timer.Tick += (s, e) => { foreach (Form frm in Application.OpenForms.Cast<Form>().ToList()) frm.Close(); };
            timer.Start();
            // Record.Exception captures the exception instead of failing, so the file assertions
            // below still run.
            Exception ex = Record.Exception(() => installer.Commit(new Hashtable()));
            timer.Dispose();

            // Startmenü-Verknüpfung über COM WScript.Shell: unter Mono nicht implementiert
            Assert.True(ex == null || ex is NotImplementedException, ex?.ToString());
            Assert.Equal("daten", File.ReadAllText(Path.Combine(strDir, "Prüfplanung.mdb")));
            Assert.Equal("daten", File.ReadAllText(Path.Combine(strDir, "Backup", "Prüfplanung.mdb")));
            Assert.Equal("leer", File.ReadAllText(Path.Combine(strDir, "Prüfplanung Settings.mdb")));
            Directory.Delete(strDir, true);
        }
    }
}
