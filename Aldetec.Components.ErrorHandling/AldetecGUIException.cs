using System;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// to be thrown if something goes wrong on GUI level
	/// </summary>
	public class AldetecGUIException : AldetecBaseException
	{

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		public AldetecGUIException(string strMessage)
			: base(strMessage)
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="exCause">inner exception because of which this exceoption was thrown</param>
		public AldetecGUIException(string strMessage, Exception exCause)
			: base(strMessage, exCause)
		{
		}
	}
}
