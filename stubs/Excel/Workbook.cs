// Stand-in for Microsoft Excel (host program, reached through its COM interop assembly
// Microsoft.Office.Interop.Excel): workbook and its sheets, saved as tab-separated text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public class Workbook
	{
		private readonly Sheets m_sheets = new Sheets();

		internal Workbook(int iSheetCount)
		{
			for (int i = 0; i < Math.Max(iSheetCount, 1); i++)
			{
				m_sheets.add(new Worksheet());
			}
		}

		internal static Workbook load(string strFilename)
		{
			Workbook workbook = new Workbook(1);
			Worksheet sheet = (Worksheet)workbook.Worksheets[1];
			string[] lines = File.ReadAllLines(strFilename, Encoding.UTF8);
			for (int iRow = 0; iRow < lines.Length; iRow++)
			{
				string[] cols = lines[iRow].Split('\t');
				for (int iCol = 0; iCol < cols.Length; iCol++)
				{
					if (cols[iCol].Length > 0)
					{
						sheet.Cells[iRow + 1, iCol + 1] = cols[iCol];
					}
				}
			}
			return workbook;
		}

		public Sheets Worksheets
		{
			get { return m_sheets; }
		}

		/// <summary>
		/// Writes the first sheet to Filename: one line per row, the cells separated by tabs. The
		/// other arguments (format, passwords, access mode ...) have no meaning for text.
		/// </summary>
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
			object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
			object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
		{
			if (!(Filename is string))
			{
				throw new ArgumentException("Filename");
			}
			((Worksheet)m_sheets[1]).writeText((string)Filename);
		}

		/// <summary>
		/// Closes without saving; nothing is kept open.
		/// </summary>
		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
		}
	}

	public class Sheets
	{
		private readonly List<Worksheet> m_lstSheets = new List<Worksheet>();

		internal void add(Worksheet sheet)
		{
			m_lstSheets.Add(sheet);
		}

		/// <summary>
		/// 1-based index.
		/// </summary>
		public object this[object Index]
		{
			get { return m_lstSheets[Convert.ToInt32(Index) - 1]; }
		}
	}
}
