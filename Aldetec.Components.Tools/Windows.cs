using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Aldetec.Components.Tools
{
	/// <summary>
	/// Sammlung Windowsrechnergebundene Aktionen
	/// </summary>
	public class Windows
	{
		/// <summary>
		/// Extensions form ExitWindowsEx
		/// </summary>
		public enum ShutdownFlag
		{
			EWX_LOGOFF = 0x00000000,
			EWX_SHUTDOWN = 0x00000001,
			EWX_REBOOT = 0x00000002,
			EWX_FORCE = 0x00000004,
			EWX_POWEROFF = 0x00000008,
			EWX_FORCEIFHUNG = 0x00000010,
		}

		#region NativeCode

		/// <summary>
		/// Pack = 1 matches the TOKEN_PRIVILEGES layout with a single LUID_AND_ATTRIBUTES entry:
		/// 4-byte count, 8-byte LUID, 4-byte attributes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct TokPriv1Luid
		{
			public int Count;
			public long Luid;
			public int Attr;
		}

		internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
		internal const int TOKEN_QUERY = 0x00000008;
		internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
		internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

		[DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

		[DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool ExitWindowsEx(int flg, int rea);

		[DllImport("kernel32.dll", SetLastError = true)]
		internal static extern bool CloseHandle(IntPtr h);

		#endregion

		/// <summary>
		/// Windows rechnergebundenes ausfuehren diverser Aktionen (z.B. powerOff)
		/// </summary>
		/// <param name="flg"><see cref="ShutdownFlag"/></param>
		/// <returns>true, wenn alle Schritte gelungen sind, sonst false</returns>
		public static bool DoExitWin(ShutdownFlag flg)
		{
			bool ok;
			TokPriv1Luid tp;
			IntPtr hproc = GetCurrentProcess();
			IntPtr htok = IntPtr.Zero;
			// The token needs adjust rights to enable the privilege and query rights for the
			// adjust call.
			ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
			tp.Count = 1;
			tp.Luid = 0;
			tp.Attr = SE_PRIVILEGE_ENABLED;
			// SeShutdownPrivilege must be enabled in the process token before ExitWindowsEx may
			// shut down or restart.
			ok = ok && LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
			ok = ok && AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
			// Flags may be combined, e.g. EWX_REBOOT | EWX_FORCE; the reason code passed is 0.
			ok = ok && ExitWindowsEx((int)flg, 0);
			if(htok != IntPtr.Zero)
			{
				CloseHandle(htok);
			}
			return ok;
		}

		/// <summary>
		/// Schreibt einen Wert in die Windows-Hauptregistry
		/// </summary>
		/// <param name="keyBase">der Registry-Hauptzweig, z.B. Registry.CurrentUser</param>
		/// <param name="strSubKey">der Pfadteil unter dem der Registry-Wert gespeichert wird</param>
		/// <param name="strKey">der Name des Registry-Wertes</param>
		/// <param name="objValue">der abzulegende Wert</param>
		/// <param name="bThrowExOnError">wenn das Lesen nicht funktioniert und false ist die Exception von ReadRegistryValue abzufangen!</param>
		/// <returns>true wenn das Schreiben funktioniert hat, sonst false</returns>
		public static bool WriteRegistryValue(RegistryKey keyBase, string strSubKey, string strKey, Object objValue, bool bThrowExOnError)
		{
			bool bRet = false;

			try
			{
				// Opened writable; a missing subkey is created on the next line.
				RegistryKey regSubKey = keyBase.OpenSubKey(strSubKey, true);
				if(regSubKey == null)
				{
					regSubKey = keyBase.CreateSubKey(strSubKey);
				}
				if(regSubKey != null)
				{
					// The value's registry type follows its .NET type, e.g. int becomes DWORD.
					try
					{
						regSubKey.SetValue(strKey, objValue);
					}
					finally
					{
						regSubKey.Close();
					}
					bRet = true;
				}
			}
			catch(Exception ex)
			{
				if(bThrowExOnError)
				{
					// Rethrowing with "throw ex" resets the exception's stack trace to this line.
					throw ex;
				}
			}

			return bRet;
		}

		/// <summary>
		/// Liest einen Wert aus der Windows-Hauptregistry
		/// </summary>
		/// <param name="keyBase">der Registry-Hauptzweig, z.B. Registry.CurrentUser</param>
		/// <param name="strSubKey">der Pfadteil unter dem der Registry-Wert gespeichert ist</param>
		/// <param name="strKey">der Name des Registry-Wertes</param>
		/// <param name="bThrowExOnError">wenn das Lesen nicht funktioniert und false ist die Exception von ReadRegistryValue abzufangen!</param>
		/// <returns>der gelesene Wert, wenn das Lesen funktioniert hat, sonst null</returns>
		public static object ReadRegistryValue(RegistryKey keyBase, string strSubKey, string strKey, bool bThrowExOnError)
		{
			Object objRet = null;

			try
			{
				// Opened read-only; a missing subkey gives null rather than an exception.
				RegistryKey regSubKey = keyBase.OpenSubKey(strSubKey);
				if(regSubKey != null)
				{
					objRet = regSubKey.GetValue(strKey);
					regSubKey.Close();
				}
			}
			catch (Exception ex)
			{
				if(bThrowExOnError)
				{
					throw ex;
				}
			}

			return objRet;
		}

		/// <summary>
		/// Liest einen Wert aus der Windows-Hauptregistry
		/// </summary>
		/// <param name="keyBase">der Registry-Hauptzweig, z.B. Registry.CurrentUser</param>
		/// <param name="strSubKey">der Pfadteil unter dem der Registry-Wert gespeichert ist</param>
		/// <param name="strKey">der Name des Registry-Wertes</param>
		/// <param name="strDefaultValue">der Defaultwert, der bei nicht vorhandensein des Registriy-Wertes zurückgegeben werden soll</param>
		/// <param name="bThrowExOnError">wenn das Lesen nicht funktioniert und false ist die Exception von ReadRegistryValue abzufangen!</param>
		/// <returns>der gelesene Wert, wenn das Lesen funktioniert hat, sonst null</returns>
		public static string ReadRegistryValue(RegistryKey keyBase, string strSubKey, string strKey, string strDefaultValue, bool bThrowExOnError)
		{
			string strRet = null;

			try
			{
				// A missing subkey returns null, not the default; the default applies only to a
				// missing value.
				RegistryKey regSubKey = keyBase.OpenSubKey(strSubKey);
				if(regSubKey != null)
				{
					object objRet = regSubKey.GetValue(strKey, strDefaultValue);
					regSubKey.Close();
					// A non-string value, such as a DWORD, also yields null.
					strRet = objRet as string;
				}
			}
			catch(Exception ex)
			{
				if(bThrowExOnError)
				{
					throw ex;
				}
			}

			return strRet;
		}

		/// <summary>
		/// Liest einen Wert aus der Windows-Hauptregistry
		/// </summary>
		/// <param name="keyBase">der Registry-Hauptzweig, z.B. Registry.CurrentUser</param>
		/// <param name="strSubKey">der Pfadteil unter dem der Registry-Wert gespeichert ist</param>
		/// <param name="strKey">der Name des Registry-Wertes</param>
		/// <param name="bDefaultValue">der Defaultwert, der bei nicht vorhandensein des Registriy-Wertes zurückgegeben werden soll</param>
		/// <returns>der gelesene Wert, wenn das Lesen funktioniert hat, sonst der Defaultwert</returns>
		public static bool ReadRegistryValue(RegistryKey keyBase, string strSubKey, string strKey, bool bDefaultValue, bool bThrowExOnError)
		{
			bool bRet = bDefaultValue;
			try
			{
				RegistryKey regSubKey = keyBase.OpenSubKey(strSubKey);
				if(regSubKey != null)
				{
					object objRet = regSubKey.GetValue(strKey, bDefaultValue);
					regSubKey.Close();
					if(objRet is bool)
					{
						bRet = (bool)objRet;
					}
					else if(!bool.TryParse(objRet as string, out bRet))
					{
						// A stored DWORD counts as true unless it is 0; any other value that does
						// not parse as "True" or "False" gives the default.
						bRet = objRet is int ? (int)objRet != 0 : bDefaultValue;
					}
				}
			}
			catch(Exception ex)
			{
				if(bThrowExOnError)
				{
					throw ex;
				}
			}

			return bRet;
		}
	}
}
