using System;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// Base class for all application exceptions in Aldetec
	/// </summary>
	public abstract class AldetecBaseException : System.ApplicationException
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		public AldetecBaseException(string strMessage)
			: base(strMessage)
		{
			// Runs in every subclass constructor, before that subclass's own constructor body, so
			// fields set there still hold defaults.
			traceMe(this);
		}
		
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="exCause">inner exception, because of which this exception was thrown</param>
		public AldetecBaseException(string strMessage, Exception exCause)
			: base(strMessage, exCause)
		{
			traceMe(this);
		}

		/// <summary>
		/// Recurses once per inner exception and stops at the first null InnerException.
		/// </summary>
		private void traceMe(Exception ex)
		{
			if (ex.InnerException != null)
				traceMe(ex.InnerException);
		}
	}
}
