// Stand-in for Microsoft Excel (host program, reached through its COM interop assembly
// Microsoft.Office.Interop.Excel): a sheet keeps its cell values in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public class Worksheet
	{
		private readonly Dictionary<long, object> m_mapCells = new Dictionary<long, object>();
		private int m_iMaxRow;
		private int m_iMaxColumn;

		/// <summary>
		/// All cells; Cells[row, column] (1-based) gets a cell and sets its value.
		/// </summary>
		public Range Cells
		{
			get { return new Range(this, 1, 1, int.MaxValue, int.MaxValue); }
		}

		public Range Columns
		{
			get { return Cells; }
		}

		/// <summary>
		/// The rectangle spanned by two cells.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			Range first = (Range)Cell1;
			Range last = (Range)Cell2;
			return new Range(this, Math.Min(first.Row, last.Row), Math.Min(first.Column, last.Column),
				Math.Max(first.Row, last.Row), Math.Max(first.Column, last.Column));
		}

		internal object getValue(int iRow, int iColumn)
		{
			object value;
			m_mapCells.TryGetValue(((long)iRow << 32) | (uint)iColumn, out value);
			return value;
		}

		internal void setValue(int iRow, int iColumn, object value)
		{
			m_mapCells[((long)iRow << 32) | (uint)iColumn] = value;
			m_iMaxRow = Math.Max(m_iMaxRow, iRow);
			m_iMaxColumn = Math.Max(m_iMaxColumn, iColumn);
		}

		internal void writeText(string strFilename)
		{
			using (StreamWriter writer = new StreamWriter(strFilename, false, new UTF8Encoding(false)))
			{
				for (int iRow = 1; iRow <= m_iMaxRow; iRow++)
				{
					StringBuilder line = new StringBuilder();
					for (int iColumn = 1; iColumn <= m_iMaxColumn; iColumn++)
					{
						if (iColumn > 1)
						{
							line.Append('\t');
						}
						line.Append(Convert.ToString(getValue(iRow, iColumn)));
					}
					writer.WriteLine(line.ToString().TrimEnd('\t'));
				}
			}
		}
	}
}
