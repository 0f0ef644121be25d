using System;
using System.Windows.Forms;

namespace Aldetec.Components.WinControls
{
	/// <summary>
	/// Zeigt über dem Control die Sanduhr, bis der Scope (using-Block) verlassen wird.
	/// </summary>
	public class MouseCursorScope : IDisposable
	{
		private readonly Control m_ctrl;
		private readonly bool m_bUseWaitCursorBefore;
		private readonly Cursor m_cursorBefore;

		public MouseCursorScope(Control ctrl)
		{
			m_ctrl = ctrl;
			m_bUseWaitCursorBefore = ctrl.UseWaitCursor;
			m_cursorBefore = Cursor.Current;
			ctrl.UseWaitCursor = true;
			Cursor.Current = Cursors.WaitCursor;
		}

		public void Dispose()
		{
			m_ctrl.UseWaitCursor = m_bUseWaitCursorBefore;
			Cursor.Current = m_cursorBefore;
		}
	}
}
