using System;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// Base Class to derive all user defined exceptions in Components.
	/// </summary>
	public class AldetecComponentException : AldetecBaseException
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		public AldetecComponentException(string strMessage)
			: base(strMessage)
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="exCause">inner exception, because of which this exception was thrown</param>
		public AldetecComponentException(string strMessage, Exception exCause)
			: base(strMessage, exCause)
		{
		}
	}
}
