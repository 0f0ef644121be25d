using System;

namespace Aldetec.Components.Tools
{
	/// <summary>
	/// Conversion between ulong values and decimal, "0x" hex or "0b" binary text.
	/// </summary>
	public class Convert
	{
		public const string FORMAT_PREFIX_HEX = "0x";
		public const string FORMAT_PREFIX_BIN = "0b";

		/// <summary>
		/// possible Formats for number
		/// </summary>
		public enum NumberFormatSpecifier
		{
			/// <summary>
			/// Binary format
			/// </summary>
			Bin = 0,

			/// <summary>
			/// Hexadezimal format
			/// </summary>
			Hex = 1,

			/// <summary>
			/// Decimal format
			/// </summary>
			Dez = 2
		};

		private Convert()
		{
		}

		/// <summary>
		/// Converts an binary input string into an ulong value... using manual algorithm... 
		/// </summary>
		public static bool BinaryNumberToInt(string strBinaryNumber, out ulong iNumber)
		{
			bool bRet = true;
			iNumber = 0;

			if(strBinaryNumber != null)
			{
				for(int i = 0; i < strBinaryNumber.Length; i++)
				{
					// Reads characters from the right, so bit i is the i-th digit from the end:
					// "101" gives 4 + 0 + 1 = 5.
					string strNumber = strBinaryNumber.Substring(strBinaryNumber.Length - i - 1, 1);
					bool bParseRet = byte.TryParse(strNumber, out byte bNumber);
					// byte.TryParse accepts digits 0-9 only, so anything but 0 or 1 fails the
					// whole conversion.
					// Beyond 64 digits only leading zeros fit into the ulong; a 1 there fails.
					if(bParseRet && bNumber >= 0 && bNumber <= 1 && (i < 64 || bNumber == 0))
					{
						iNumber += (1UL << i) * bNumber;
					}
					else
					{
						bRet = false;
						break;
					}
				}
			}

			return bRet;
		}

		/// <summary>
		/// converter method
		/// </summary>
		/// <param name="strNumber">the number sa string which might be with a prefix (like <c>0x</c>) for an numeric format</param>
		/// <param name="iNumber">the output number presented as ulong</param>
		/// <returns>true, if convertion was ok - otherwise false</returns>
		public static bool StringToNumber(string strNumber, out ulong iNumber)
		{
			bool bRet = false;
			iNumber = 0;

			if(strNumber != null)
			{
				string strUpperNumber = strNumber.ToUpper();
				// The prefix match ignores case: "0X1F" and "0x1f" both give 31.
				if(strUpperNumber.StartsWith(FORMAT_PREFIX_HEX.ToUpper()))
				{
					int iPrefixLength = FORMAT_PREFIX_HEX.Length;
					// A bare prefix such as "0x" with no digits leaves the result false and the
					// value 0.
					if(strNumber.Length > iPrefixLength)
					{
						string strNumberWithoutPrefix = strNumber.Substring(iPrefixLength);

						// HexNumber allows leading and trailing white space but no sign; more than
						// 16 digits fails on overflow.
						bRet = ulong.TryParse(strNumberWithoutPrefix, System.Globalization.NumberStyles.HexNumber, null, out iNumber);
					}
				}
				else if(strUpperNumber.StartsWith(FORMAT_PREFIX_BIN.ToUpper()))
				{
					int iPrefixLength = FORMAT_PREFIX_BIN.Length;
					if(strNumber.Length > iPrefixLength)
					{
						string strNumberWithoutPrefix = strNumber.Substring(iPrefixLength);

						// An empty string is never passed here, since the length check above
						// excludes it.
						bRet = BinaryNumberToInt(strNumberWithoutPrefix, out iNumber);
					}
				}
				else
				{
					// Plain decimal text, parsed with the current culture; a minus sign fails.
					bRet = ulong.TryParse(strNumber, out iNumber);
				}
			}

			return bRet;
		}

		/// <summary>
		/// converter method
		/// </summary>
		/// <param name="strNumber">the number sa string which might be with a prefix (like <c>0x</c>) for an numeric format</param>
		/// <param name="iNumber">the output number presented as int</param>
		/// <returns>true, if convertion was ok - otherwise false</returns>
		public static bool StringToNumber(string strNumber, out int iNumber)
		{
			iNumber = 0;
			bool bRet = StringToNumber(strNumber, out ulong ulTemp);

			if(bRet)
			{
				// Values above int.MaxValue fail rather than wrap, so "0xFFFFFFFF" returns false.
				if(ulTemp <= int.MaxValue)
				{
					iNumber = (int)ulTemp;
				}
				else
				{
					bRet = false;
				}
			}

			return bRet;
		}

		/// <summary>
		/// converter method
		/// </summary>
		/// <param name="strNumber">the number as string with or without a prefix (like <c>0x</c>) for an numeric format</param>
		/// <param name="dNumber">the output number presented as double</param>
		/// <returns>true, if convertion was ok - otherwise false</returns>
		public static bool StringToNumber(string strNumber, out double dNumber)
		{
			// Despite the parameter doc, "0x" and "0b" prefixes are not recognized here.
			return double.TryParse(strNumber, out dNumber);
		}

		/// <summary>
		/// returns the format ruling the given string
		/// </summary>
		/// <param name="sNumber">the number - leading with a prefix (like <c>0x</c>) for an numeric format</param>
		/// <returns>the format</returns>
		public static NumberFormatSpecifier GetNumberFormat(string sNumber)
		{
			NumberFormatSpecifier retVal = NumberFormatSpecifier.Dez;
			// A null argument throws here, unlike StringToNumber which returns false.
			sNumber = sNumber.ToUpper();  // its easier to handle INGNORECASE issues

			// Only the prefix is inspected; the digits after it are not validated.
			if(sNumber.StartsWith(FORMAT_PREFIX_HEX.ToUpper()))
			{
				retVal = NumberFormatSpecifier.Hex;
			}
			else if(sNumber.StartsWith(FORMAT_PREFIX_BIN.ToUpper()))
			{
				retVal = NumberFormatSpecifier.Bin;
			}

			return retVal;
		}

		/// <summary>
		/// converts an number into a format, the string starts with "<c>0x</c>" for hexnumbers and "<c>0b</c>" for binarynumbers
		/// </summary>
		/// <param name="iNumber">the number as uint</param>
		/// <param name="format">the format the string shall have - decimal, hexadezimal or binary</param>
		/// <returns>the string representation of the passed number in the given format</returns>
		public static string NumberToString(uint iNumber, NumberFormatSpecifier format)
		{
			string retVal;

			switch(format)
			{
				case NumberFormatSpecifier.Bin:
					// Binary output carries no leading zeros: 5 gives "0b101".
					retVal = FORMAT_PREFIX_BIN + System.Convert.ToString(iNumber, 2);
					break;

				case NumberFormatSpecifier.Dez:
					retVal = iNumber.ToString();
					break;

				case NumberFormatSpecifier.Hex:
					// Lower-case hex digits with no padding: 255 gives "0xff".
					retVal = FORMAT_PREFIX_HEX + iNumber.ToString("x");
					break;

				default:
					retVal = string.Empty;
					break;
			}

			return retVal;
		}
	}
}
