using System;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// Generic exception, able to hold an enum type, indicating the cause. 
	/// </summary>
	public class AldetecComponentCausedException<enumTypeCause> : AldetecComponentException
	{
		private enumTypeCause m_enuCauseType;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="enuCause">type of cause of this exception</param>
		public AldetecComponentCausedException(string strMessage, enumTypeCause enuCause)
			: base(strMessage)
		{
			// Assigned only after the base constructors, including traceMe, have run.
			m_enuCauseType = enuCause;
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="strMessage">errormessage</param>
		/// <param name="enuCause">type of cause of this exception</param>
		/// <param name="exCause">inner exception because of which this one was thrown</param>
		public AldetecComponentCausedException(string strMessage, enumTypeCause enuCause, Exception exCause)
			: base(strMessage, exCause)
		{
			m_enuCauseType = enuCause;
		}
		/// <summary>
		/// accessor of CauseType
		/// </summary>
		public enumTypeCause CauseType
		{
			get { return m_enuCauseType; }
		}

		/// <summary>
		/// override of ToString
		/// </summary>
		/// <returns>string </returns>
		public override string ToString()
		{
			// Message already names the cause, so the base form gives message, cause, inner
			// exceptions and stack trace.
			return base.ToString();
		}
		/// <summary>
		/// override of Message
		/// </summary>
		public override string Message
		{
			get
			{
				string strCause;

				if (CauseType != null)
					strCause = CauseType.ToString();
				else
					strCause = "null";

				// E.g. message "Load failed" with cause Timeout gives "Load failed, Cause:
				// Timeout".
				return base.Message + ", Cause: " + strCause;
			}
		}

	}

}
