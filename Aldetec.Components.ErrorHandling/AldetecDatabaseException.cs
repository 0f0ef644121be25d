using System;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// to be thrown if something goes wrong on database or SQL level.
	/// </summary>
	public class AldetecDatabaseException : AldetecComponentException
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		public AldetecDatabaseException(string strMessage)
			: base(strMessage)
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="exCause">inner exception</param>
		public AldetecDatabaseException(string strMessage, Exception exCause)
			: base(strMessage, exCause)
		{
		}
	}
}
