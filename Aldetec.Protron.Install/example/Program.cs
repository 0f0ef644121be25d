// Beispiel: der Teil von installutil, den Monos installutil nicht leistet - CommitInstaller
// anlegen, Context.Parameters aus der Kommandozeile füllen und Commit aufrufen.
// Aufruf: CommitExample.exe /targetDir=<Ordner> /manufacturer=<Name> /productname=<Name> /allusers=[1]
using System.Collections;
using System.Configuration.Install;
using Aldetec.Protron.Install;

static class Program
{
	static int Main(string[] args)
	{
		CommitInstaller installer = new CommitInstaller();
		// Monos InstallContext(logFile, args) behält den '/' im Namen und schreibt die Werte klein
		installer.Context = new InstallContext();
		foreach (string strArg in args)
		{
			int iPos = strArg.IndexOf('=');
			installer.Context.Parameters[strArg.Substring(0, iPos).TrimStart('/', '-')] = strArg.Substring(iPos + 1);
		}
		try
		{
			installer.Commit(new Hashtable());
		}
		catch (System.Exception ex)
		{
			// wie installutil: Fehler melden (unter Mono: Startmenü-Verknüpfung über COM WScript.Shell)
			System.Console.Error.WriteLine("Commit abgebrochen: " + ex.GetType() + ": " + ex.Message);
			return 1;
		}
		System.Console.WriteLine("Commit ausgeführt");
		return 0;
	}
}
