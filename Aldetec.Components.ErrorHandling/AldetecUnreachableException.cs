namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// to be thrown on code points that definitly must never be reached. 
	/// E.g. after a case block with all types of an enum, that if reached indicates a programmer bug.
	/// </summary>
	public class AldetecUnreachableException : AldetecBaseException
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		public AldetecUnreachableException(string strMessage)
			: base(strMessage)
		{
		}
		/// <summary>
		/// constructor
		/// </summary>
		public AldetecUnreachableException()
			: base("interner Anwendungsfehler. Codeblock dürfte logisch nie erreicht werden")
		{
		}
	}
}
