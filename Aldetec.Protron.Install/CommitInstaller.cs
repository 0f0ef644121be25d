/// <summary>
/// Implements the actions necessary to complete a standard installation
/// </summary>
using System;
using System.Collections;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Configuration.Install;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;

namespace Aldetec.Protron.Install
{
    /// <summary>
    /// RunInstaller(true) lets the installer tooling find and run this class. All of its work
    /// happens in Commit, which runs after the setup has placed its files in the target directory.
    /// </summary>
    [RunInstaller(true)]
    public class CommitInstaller : Installer
    {
        /// <summary>
        /// This is the name of the subfolder of the target directory that receives copies of the
        /// existing databases before any template is copied.
        /// </summary>
        private const string BACKUP_DIR = "Backup";
        /// <summary>
        /// The two RUNTIME names are the databases the program uses in the target directory. The
        /// two SETUPTIME names are the empty templates shipped with the setup, copied under the
        /// runtime names only when a runtime file is missing.
        /// </summary>
        private const string NAME_PROGRAM_DB_RUNTIME = "Prüfplanung.mdb";
        private const string NAME_SETTINGS_DB_RUNTIME = "Prüfplanung Settings.mdb";
        private const string NAME_PROGRAM_DB_SETUPTIME = "Prüfplanung Empty.mdb";
        private const string NAME_SETTINGS_DB_SETUPTIME = "Prüfplanung Settings Empty.mdb";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal. The base installer then
            // releases its own resources in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Component Designer generated code"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The constructor builds the designer container before any installer phase runs.
        /// </summary>
        public CommitInstaller()
            : base()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Builds one German message from the exception's message, stack trace and source plus the
        /// optional context text, and writes it as a single event log entry under a fixed source
        /// name. Either argument may be null, and its part is then left out.
        /// </summary>
        private void logException2EventLog(string strInfo, Exception ex)
        {
            System.Text.StringBuilder strText = new System.Text.StringBuilder("Fehler beim Setup der Software. ");
            if (ex != null)
            {  // avoid nullpointer exception
                strText.Append("Fehlertext: '");
                strText.Append(ex.Message);
                strText.Append("', Stacktrace: ");
                strText.Append(ex.StackTrace);
                strText.Append(", Source: ");
                strText.Append(ex.Source);
            }
            if (strInfo != null)
            {
                strText.Append("; zusätzlicher Informationstext: '");
                strText.Append(strInfo);
                strText.Append("' ");
            }
            EventLog.WriteEntry("Setup Protron Prüfplanung", strText.ToString());
        }
        #region Files 

        /// <summary>
        /// Copies strSource over strTarget, overwriting an existing file, and returns true. If the
        /// source does not exist it copies nothing and returns false. When strTarget is an existing
        /// directory the file keeps its own name there, e.g. C:\App\a.mdb to C:\App\Backup gives
        /// C:\App\Backup\a.mdb. Errors from File.Copy reach the caller.
        /// </summary>
        private bool copyFile(string strSource, string strTarget)
        {
            bool bRetVal = false;
            if (File.Exists(strSource))
            {
                if (Directory.Exists(strTarget))
                {
                    strTarget = Path.Combine(strTarget, Path.GetFileName(strSource));
                }
                File.Copy(strSource, strTarget, true);
                bRetVal = true;
            }
            return bRetVal;
        }
        #endregion
        #region Context


        /// <summary>
        /// Take over settings from manual settings at installation
        /// </summary>
        /// 
        [SecurityPermission(SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            // The base Commit runs first so the other installers in the chain commit before the
            // databases, rights and shortcuts are handled.
            base.Commit(savedState);

            // Settings transfered via installer context
            string targetDir = Context.Parameters["targetDir"];
            // The manufacturer and product name later form the shortcut's subfolder and file name
            // in the start menu.
            string folder = Context.Parameters["manufacturer"];
            string strName = Context.Parameters["productname"];
            // Any non-empty value for allusers selects the shortcut location for all users.
            bool bAllUsers = Context.Parameters["allusers"].Length > 0;
            // Without a target directory nothing can be located. The else branch asks for manual
            // rights and returns, so the shortcut and cleanup steps are skipped as well.
            if (targetDir != null && targetDir.Length > 0)
            {

                // Datenbanken sichern, wenn sie vorhanden sind
                // Wenn nicht vorhanden: Leere Datenbank ins Zielverzeichnis kopieren

                string backupDir = Path.Combine(targetDir, BACKUP_DIR);
                string strDbPrg = Path.Combine(targetDir, NAME_PROGRAM_DB_RUNTIME);
                string strDbSetup = Path.Combine(targetDir, NAME_SETTINGS_DB_RUNTIME);
                bool bDbBackedUp;
                try
                {
                    // copyFile nimmt nur einen vorhandenen Ordner als Ziel-Ordner
                    Directory.CreateDirectory(backupDir);
                    // The backup folder was created just before, so copyFile treats it as a
                    // directory and keeps the original file names.
                    bDbBackedUp = copyFile(strDbPrg, backupDir);
                    // With &= the flag stays true only when both databases existed and were
                    // copied.
                    bDbBackedUp &= copyFile(strDbSetup, backupDir);
                }
                catch (Exception ex)
                {
                    // A failed backup is logged and shown to the user, but the installation goes
                    // on.
                    logException2EventLog("Datenbank sichern", ex);
                    bDbBackedUp = false;
                    MessageBox.Show("Fehler beim Versuch, die Datenbank(en) zu sichern: " + ex.Message);
                }
                // This check comes after the backup so that a database from an earlier
                // installation is kept. Only a missing one is replaced by the empty template, and
                // since strDbPrg is not a directory, copyFile uses it as the full target path.
                if (!File.Exists(strDbPrg))
                {
                    copyFile(Path.Combine(targetDir, NAME_PROGRAM_DB_SETUPTIME), strDbPrg);
                }
                if (!File.Exists(strDbSetup))
                {
                    copyFile(Path.Combine(targetDir, NAME_SETTINGS_DB_SETUPTIME), strDbSetup);
                }

                // Weist Gruppe User Rechte zu, Daten zu ändern
                if (!File.Exists(strDbPrg))
                {
                    // This second check reports databases that are still missing, for instance
                    // because the template itself was not in the target directory.
                    MessageBox.Show("FEHLER! Programmdatenbank '" + strDbPrg + "' nicht vorhanden");
                }
                if (!File.Exists(strDbSetup))
                {
                    MessageBox.Show("FEHLER! Einstellungsdatenbank '" + strDbSetup + "' nicht vorhanden");
                }
                string[] strDbs = { strDbPrg, strDbSetup };
                // Each database gets its own try block, so a failure on one still lets the other
                // receive its rights.
                foreach (string strDb in strDbs)
                {
                    try
                    {
                        // The groups are given by well-known SID rather than by name. Users and
                        // then Power Users each receive full control of the file.
                        AddFileSecurity(strDb, WellKnownSidType.BuiltinUsersSid,
                            FileSystemRights.FullControl, AccessControlType.Allow);
                        AddFileSecurity(strDb, WellKnownSidType.BuiltinPowerUsersSid,
                            FileSystemRights.FullControl, AccessControlType.Allow);
                    }
                    catch (Exception ex)
                    {
                        logException2EventLog("Setzen der Rechte für " + strDb, ex);
                        MessageBox.Show("Fehler beim Setzen der Rechte für " + strDb + ": " + ex.Message,
                            "Installationsfehler");
                    }
                }
            }
            else
            {
                // The message asks the user to give the group 'Benutzer' full access to the *.mdb
                // files by hand, because rights cannot be set without the folder.
                MessageBox.Show("Konnte nicht ermitteln, in welches Verzeichnis das Programm installiert werden soll. " +
                    "Vergabe der Rechte kann nicht erfolgen. Bitte ändern Sie die Rechte der Dateien *.mdb im Installationsordner manuell so ab, daß Benutzer der Gruppe 'Benutzer' Vollzugriff darauf haben.",
                    "Installationsfehler");
                return;
            }

            // Verknüpfungen im Startmenü anlegen

            string shortCutFile = Path.Combine(folder, strName + ".lnk");
            // These are WScript.Shell SpecialFolders names for the all-users start menu programs
            // folder and the current user's programs folder.
            string specialPath = bAllUsers ? "AllUsersPrograms" : "Programs";
            // The old shortcut is deleted before a new one is created so that one left by an
            // earlier installation is replaced. Nothing is deleted if it is absent.
            removeShortcut(specialPath, shortCutFile);
            // The shortcut targets the program executable in the target directory and gets a fixed
            // description and no hotkey.
            createShortcut(specialPath, Path.Combine(targetDir, "Prüfplanung.exe"),
                shortCutFile, "Erzeugen Sie auf Ihrem PC Prüfpläne, " +
                "die sie an das Messgerät Gerät exportieren können", null);

            // Temporäre Files wieder löschen

            string tempPath = Path.Combine(targetDir, "tmp");
            string vbsCleanup = Path.Combine(tempPath, "DeleteCustomActionFiles.vbs");
            try
            {
                // Process.Start with a .vbs path opens it through the shell's file association.
                // The folder is quoted so a path with spaces reaches the script as one argument.
                System.Diagnostics.Process.Start(vbsCleanup, "\"" + tempPath + "\"");
            }
            catch (Exception ex)
            {
                // A failed cleanup is logged and shown but does not abort the commit.
                logException2EventLog("ausführen von '" + vbsCleanup + "'", ex);
                MessageBox.Show("Fehler beim Ausführen von '" + vbsCleanup + "': " + ex.Message, "Installationsfehler");
            }

        }
        #endregion
        #region BEGIN: Helfer
        #region FileSecurity
        // http://msdn.microsoft.com/en-us/library/aa822868.aspx
        public static void AddFileSecurity(string fileName, WellKnownSidType accountGroup, FileSystemRights rights, AccessControlType controlType)
        {
            // Get a file security object that represents the current security settings.
            FileSecurity fSecurity = File.GetAccessControl(fileName);

            // Add the FileSystemAccessRule to the security settings.
            SecurityIdentifier groupSID = new SecurityIdentifier(accountGroup, null);

            // Translating the SID yields the group's account name as this Windows installation
            // spells it, which may be localized.
            NTAccount account = (NTAccount)groupSID.Translate(typeof(NTAccount));


            // The new allow rule is added to the rules the file already has. Nothing changes on
            // disk until SetAccessControl writes the modified descriptor back.
            fSecurity.AddAccessRule(new FileSystemAccessRule(account,
                rights, controlType));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }

        /// <summary>
        /// This is the reverse of AddFileSecurity: it reads the file's access rules, removes the
        /// rule matching the named account, rights and type, and writes the rules back.
        /// </summary>
        public static void RemoveFileSecurity(string fileName, string account,
            FileSystemRights rights, AccessControlType controlType)
        {
            // Get a file security object that represents the current security settings.
            FileSecurity fSecurity = File.GetAccessControl(fileName);

            // Remove the FileSystemAccessRule to the security settings.
            fSecurity.RemoveAccessRule(new FileSystemAccessRule(account,
                rights, controlType));

            // Set the new access settings.
            File.SetAccessControl(fileName, fSecurity);
        }

        #endregion
        #region Shortcut
        // http://msdn.microsoft.com/en-us/library/d0d4s857%28v=vs.85%29.aspx
        public void createShortcut(string specialPath, string targetPath, string shortCutFile,
            string description, string hotKey)
        {
            // The wait cursor covers the COM work; the method resets it to the default at its end.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // WScript.Shell is created late-bound from its ProgID, and every member below is
            // reached through the reflection helpers Call, PropGet and PropSet.
            Type wshShellType = Type.GetTypeFromProgID("WScript.Shell");
            object wshShell = Activator.CreateInstance(wshShellType);
            object specialFolders = PropGet(wshShell, "SpecialFolders");
            // SpecialFolders.Item turns a folder name such as "Programs" into an absolute path.
            string startPath = (Call(specialFolders, "Item", specialPath) as String);
            // der Herstellerordner im Startmenü fehlt bei der Erstinstallation
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(startPath, shortCutFile)));
            // CreateShortcut only builds the shortcut object in memory. The .lnk file is written
            // by the Save call further down.
            object shortcut = Call(wshShell, "CreateShortcut", Path.Combine(startPath, shortCutFile));

            PropSet(shortcut, "Description", description);
            PropSet(shortcut, "TargetPath", targetPath);
            PropSet(shortcut, "Hotkey", hotKey);

            Call(shortcut, "Save");

            // The COM objects are released in reverse order of creation, the shortcut first and
            // the shell last.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(shortcut);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(specialFolders);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wshShell);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// This resolves the start menu folder the same way createShortcut does and deletes the
        /// .lnk file if present. The parent folder is left in place.
        /// </summary>
        public void removeShortcut(string specialPath, string shortCutFile)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            Type wshShellType = Type.GetTypeFromProgID("WScript.Shell");
            object wshShell = Activator.CreateInstance(wshShellType);
            object specialFolders = PropGet(wshShell, "SpecialFolders");
            string startPath = (Call(specialFolders, "Item", specialPath) as String);

            if (File.Exists(Path.Combine(startPath, shortCutFile)))
            {
                File.Delete(Path.Combine(startPath, shortCutFile));
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(specialFolders);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(wshShell);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        #endregion
        #region Helperfunctions

        // http://msdn.microsoft.com/en-us/library/8ycytays.aspx     

        private object Call(object target, string methodName, params object[] parameters)
        {
            // Call invokes a method by name through late binding. OptionalParamBinding lets
            // optional COM parameters be left out of the argument list.
            return target.GetType().InvokeMember(methodName,
                BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding,
                null, target, parameters);
        }

        private object PropGet(object target, string propertyName)
        {
            // PropGet reads a property by name with no arguments, for example SpecialFolders on
            // the shell object.
            return target.GetType().InvokeMember(propertyName,
                BindingFlags.GetProperty | BindingFlags.OptionalParamBinding,
                null, target, null);
        }

        private object PropSet(object target, string propertyName, params object[] value)
        {
            // Because of params, a single value arrives as a one-element argument array, which is
            // what SetProperty expects.
            return target.GetType().InvokeMember(propertyName,
                BindingFlags.SetProperty | BindingFlags.OptionalParamBinding,
                null, target, value);
        }
        #endregion
        #endregion
    }
}
