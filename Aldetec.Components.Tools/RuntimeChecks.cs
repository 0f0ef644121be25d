using System;

namespace Aldetec.Components.Tools
{
	/// <summary>
	/// Static-only guard methods that throw when mandatory arguments are missing.
	/// </summary>
	public class RuntimeChecks
	{
		private RuntimeChecks()
		{
		}

		/// <summary>
		/// Input parameter checker for Exceptions
		/// </summary>
		/// <remarks>throws an Exception if one of the elements in the passed Array is empty</remarks>
		/// <param name="objValues">array of object to be checked</param>
		/// <param name="strErrorFieldNames">the fieldnames to show in the error message (should have the same count in elements as objValues)</param>
		public static void checkParamsMandatory(object[] objValues, string[] strErrorFieldNames)
		{
			// An absent array is reported as a caller fault, separately from null elements inside
			// it.
			if(objValues == null)
			{
				throw new ArgumentNullException("objValues");
			}
			if(strErrorFieldNames == null)
			{
				throw new ArgumentException("strErrorFieldNames");
			}

			//  if amount of paramters not correctly set up, than adapt it by
			//  adding some samplenames 'unknown nr. 1'
			if(strErrorFieldNames.Length < objValues.Length)
			{
				// Pads a short name list so every value has a label: two names for four values
				// yields "Feld Nr. 2" and "Feld Nr. 3".
				string[] strNewErrorFieldNames = new string[objValues.Length];
				Array.Copy(strErrorFieldNames, strNewErrorFieldNames, strErrorFieldNames.Length);
				for(int i = strErrorFieldNames.Length; i < strNewErrorFieldNames.Length; i++)
				{
					strNewErrorFieldNames[i] = "Feld Nr. " + i;
				}
				strErrorFieldNames = strNewErrorFieldNames;
			}


			string strErrors = string.Empty;

			//  process each single param
			for(int i = 0; i < objValues.Length; i++)
			{
				if(objValues[i] == null)
				{
					// All null entries are collected first, so one exception lists every missing
					// field, one per line.
					strErrors += Environment.NewLine + strErrorFieldNames[i];
				}
			}

			if(strErrors.Length > 0)
			{
				// The joined field names become the ParamName of the exception.
				throw new ArgumentNullException(strErrors);
			}
		}

		/// <summary>
		/// Input parameter checker for Exceptions
		/// </summary>
		/// <remarks>throws an Exception if one of the elements in the passed Array is empty</remarks>
		/// <param name="objValue">the object to be checked - might be an Array too</param>
		/// <param name="strFieldName">the fieldname to show in the error message</param>
		public static void checkParamsMandatory(object objValue, string strFieldName)
		{
			// An array value is checked element by element, yet only its first element gets this
			// field name; the rest get numbered names.
			if(objValue is System.Array)
			{
				checkParamsMandatory(new System.Collections.ArrayList((System.Array)objValue).ToArray(), new string[] { strFieldName });
			}
			else
			{
				checkParamsMandatory(new object[] { objValue }, new string[] { strFieldName });
			}
		}

		/// <summary>
		/// Checks, if a Enum value is defined
		/// </summary>
		/// <param name="EnumType">the Enum type</param>
		/// <param name="iValue2Check">value to check for defintion</param>
		public static void checkEnumValueMandatory(Type EnumType, int iValue2Check)
		{
			// Enum.IsDefined throws ArgumentException if EnumType is not an enum type.
			if(!Enum.IsDefined(EnumType, iValue2Check))
			{
				throw new IndexOutOfRangeException("Das Enum '" + EnumType.ToString() + "' enthält nicht den erwarteten Wert " + iValue2Check);
			}
		}
	}
}
