// Stand-in for Microsoft Excel (host program, reached through its COM interop assembly
// Microsoft.Office.Interop.Excel): a rectangle of cells of one sheet, with its borders.
namespace Microsoft.Office.Interop.Excel
{
	public class Range
	{
		private readonly Worksheet m_sheet;
		private readonly Borders m_borders = new Borders();

		internal Range(Worksheet sheet, int iRow, int iColumn, int iLastRow, int iLastColumn)
		{
			m_sheet = sheet;
			Row = iRow;
			Column = iColumn;
			LastRow = iLastRow;
			LastColumn = iLastColumn;
		}

		internal int Row { get; private set; }
		internal int Column { get; private set; }
		internal int LastRow { get; private set; }
		internal int LastColumn { get; private set; }

		/// <summary>
		/// The cell at RowIndex/ColumnIndex (1-based, relative to this range); setting it sets the
		/// cell's value.
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				int iRow = Row + System.Convert.ToInt32(RowIndex) - 1;
				int iColumn = Column + System.Convert.ToInt32(ColumnIndex) - 1;
				return new Range(m_sheet, iRow, iColumn, iRow, iColumn);
			}
			set
			{
				m_sheet.setValue(Row + System.Convert.ToInt32(RowIndex) - 1, Column + System.Convert.ToInt32(ColumnIndex) - 1, value);
			}
		}

		public Borders Borders
		{
			get { return m_borders; }
		}

		/// <summary>
		/// Column widths have no meaning in text; nothing to do.
		/// </summary>
		public object AutoFit()
		{
			return null;
		}
	}

	public class Borders
	{
		private readonly System.Collections.Generic.Dictionary<XlBordersIndex, Border> m_mapBorders =
			new System.Collections.Generic.Dictionary<XlBordersIndex, Border>();

		public Border this[XlBordersIndex Index]
		{
			get
			{
				if (!m_mapBorders.ContainsKey(Index))
				{
					m_mapBorders[Index] = new Border();
				}
				return m_mapBorders[Index];
			}
		}
	}

	public class Border
	{
		public object Weight { get; set; }
	}

	public enum XlBordersIndex
	{
		xlEdgeBottom
	}

	public enum XlBorderWeight
	{
		xlMedium
	}

	public enum XlSaveAsAccessMode
	{
		xlNoChange
	}
}
