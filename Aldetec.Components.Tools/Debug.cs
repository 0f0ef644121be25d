using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Data;

namespace Aldetec.Components.Tools
{
	/// <summary>
	/// Static helpers for call-site tracing; the Trace methods are compiled away entirely unless
	/// DEBUG is defined at the call site.
	/// </summary>
	public class Debug
	{
		/// <summary>
		/// Width the method name is padded to with dots; zero or less turns padding off.
		/// </summary>
		private static int METHODLENGTH = 75;

		/// <summary>
		/// Callers built without DEBUG drop both the call and the evaluation of its argument.
		/// </summary>
		[Conditional("DEBUG")]
		public static void Trace(string strMessage)
		{
			// The message is not written anywhere; only the padded caller name is computed.
			string strMethodName = getMethodName();
			if(METHODLENGTH > 0)
			{
				strMethodName = strMethodName.PadRight(METHODLENGTH, '.');
			}
		}

		[Conditional("DEBUG")]
		public static void TraceWarning(string strMessage)
		{
			string strMethodName = getMethodName();
			if(METHODLENGTH > 0)
			{
				strMethodName = strMethodName.PadRight(METHODLENGTH, '.');
			}
		}

		/// <summary>
		/// Write-only; affects every later Trace and TraceWarning call process-wide.
		/// </summary>
		public static int MethodNameLength
		{
			set { METHODLENGTH = value; }
		}

		public static string getMethodName() 
		{
			// Three frames up skips this overload and its direct caller, so the result names the
			// caller's caller.
			return getMethodName(3, false);
		}

		/// <summary>
		/// creates a string with the method <c>intHandleLevels</c> method calls ago
		/// </summary>
		/// <remarks>set param <c>intHandleLevels</c> to <c>2</c> to add the name of the current called method</remarks>
		public static string getMethodName(int intHandleLevels, bool bShowParams)
		{
			string strMethodName = "unknown source";
			try
			{
				// A level beyond the stack depth yields a frame with no method, so the dereference
				// below throws and lands in the catch.
				MethodBase method = new StackFrame(intHandleLevels).GetMethod();
				strMethodName = method.ReflectedType + "." + method.Name;

				//  Method-Parameter Anzeigen
				if(bShowParams)
				{
					ParameterInfo[] paramInfos = method.GetParameters();
					if(paramInfos != null && paramInfos.Length > 0)
					{
						strMethodName += "(";
						foreach(ParameterInfo paramInfo in paramInfos)
						{
							// Parameters are appended with no separator between them.
							strMethodName += paramInfo.ToString();
						}
						strMethodName += ")";
					}
				}
			}
			catch(Exception e)
			{
				// Errors are returned as the name text instead of thrown, so tracing never breaks
				// the caller.
				strMethodName = "Fehler in Aldetec.Components.Tools.Debug.getMethodName: " + e.Message;
			}
			return strMethodName;
		}

		/// <summary>
		/// creates a string with alt array elements enclosed by "{"AND"}" and seperated by ","
		/// </summary>
		/// <remarks>if one element is an array too, a recrusion thru arrays is done</remarks>
		/// <example>this code: <c>ArrayToString(new object[] {1,2,new object[]{3,4},6}</c> will lead to a string <c>{1, 2, {3, 4}, 6}</c></example>
		/// <param name="objArray">the array</param>
		/// <returns>the string</returns>
		public static string ArrayToString(object[] objArray)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("{");
			if(objArray != null)
			{
				for(int i = 0; i < objArray.Length; i++)
				{
					object objElem = objArray[i];
					if(objElem != null)
					{
						if(objElem is System.Array)
						{
							// Copied into an object[], so arrays of value type (e.g. int[]) are
							// formatted as well.
							sb.Append(ArrayToString(new System.Collections.ArrayList((System.Array)objElem).ToArray()));
						}
						else if(objElem is string)
						{
							sb.Append('\'');
							sb.Append(objElem.ToString());
							sb.Append('\'');
						}
						else
						{
							sb.Append(objElem.ToString());
						}
					}
					else
					{
						sb.Append("null");
					}
					sb.Append(", ");
				}
				if(objArray.Length > 0)
				{
					// Drops the trailing ", " after the last element; skipped for an empty array
					// so "{" survives, giving "{}".
					sb.Remove(sb.Length - 2, 2);
				}
			}
			else
			{
				sb.Append("null");
			}
			sb.Append("}");
			return sb.ToString();
		}

		/// <summary>
		/// Schreibt eine DataTable im XML-Format in eine Datei
		/// </summary>
		/// <param name="ds">das Dataset</param>
		/// <param name="strFilename">der ON-Filename in den geschrieben werden soll</param>
		public static void WriteDataSetToFile(DataSet ds, string strFilename)
		{
			ds.WriteXml(strFilename, XmlWriteMode.WriteSchema);
		}

		/// <summary>
		/// Walks through all controls in a control collection
		/// </summary>
		/// <param name="controls">the control</param>
		/// <param name="bAllChildren">true if all children of controls should be processed - otherwise only immediate children</param>
		public static void dumpControlCollection(Control.ControlCollection controls, bool bAllChildren)
		{
			// Only descends into children; no output is produced for any control.
			foreach(Control ctrl in controls)
			{
				if(bAllChildren && ctrl.Controls != null)
				{
					dumpControlCollection(ctrl.Controls, bAllChildren);
				}
			}
		}
	}
}
