// Stand-in for Microsoft Excel (host program, reached through its COM interop assembly
// Microsoft.Office.Interop.Excel), which does not run here. Only the types and members that
// ConvertExcel calls; the cells are kept in memory and Workbook.SaveAs writes them as
// tab-separated text.
namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// The program: holds the open workbooks.
	/// </summary>
	public class ApplicationClass
	{
		private Workbooks m_workbooks;

		public ApplicationClass()
		{
			SheetsInNewWorkbook = 1;
			m_workbooks = new Workbooks(this);
		}

		public bool Visible { get; set; }

		public bool DisplayAlerts { get; set; }

		public int SheetsInNewWorkbook { get; set; }

		public Workbooks Workbooks
		{
			get { return m_workbooks; }
		}

		/// <summary>
		/// There is no program to end; the workbooks are dropped.
		/// </summary>
		public void Quit()
		{
			m_workbooks = new Workbooks(this);
		}
	}

	public class Workbooks
	{
		private readonly ApplicationClass m_application;

		internal Workbooks(ApplicationClass application)
		{
			m_application = application;
		}

		/// <summary>
		/// A new workbook: from a template file (tab-separated text as written by SaveAs) when a
		/// file name is given, else blank with SheetsInNewWorkbook sheets.
		/// </summary>
		public Workbook Add(object Template)
		{
			string strTemplate = Template as string;
			if (strTemplate != null)
			{
				return Workbook.load(strTemplate);
			}
			return new Workbook(m_application.SheetsInNewWorkbook);
		}
	}
}
