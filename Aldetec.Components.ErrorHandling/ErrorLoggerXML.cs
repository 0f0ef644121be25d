using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Aldetec.Components.ErrorHandling
{
	/// <summary>
	/// Sammelt Fehlermeldungen und Exceptions in Aufrufreihenfolge, schreibt jeden Eintrag sofort
	/// in die XML-Protokolldatei und zeigt die gesammelten Einträge mit Show() in einem Fenster.
	/// Braucht weder Textressourcen noch ein Hauptfenster.
	/// </summary>
	public static class ErrorLoggerXML
	{
		/// <summary>
		/// Name der Protokolldatei: im Programmordner, wenn dieser nicht beschreibbar ist im
		/// Temp-Ordner.
		/// </summary>
		private const string LOGFILE_NAME = "ErrorLog.xml";

		private static readonly List<string> m_lstEntries = new List<string>();
		private static Icon m_icon;
		private static string m_strCaption;

		public static Icon FormIcon
		{
			set { m_icon = value; }
		}

		public static string FormCaption
		{
			set { m_strCaption = value; }
		}

		public static void Add(string strMessage)
		{
			lock (m_lstEntries)
			{
				m_lstEntries.Add(strMessage);
				writeLog(new XElement("Message", strMessage));
			}
		}

		public static void Add(Exception ex)
		{
			// die Kette (Typ und Meldung je Ausnahme) wird hier selbst aufgezeichnet
			StringBuilder strText = new StringBuilder();
			for (Exception exCur = ex; exCur != null; exCur = exCur.InnerException)
			{
				strText.AppendLine(exCur.GetType().ToString() + ": " + exCur.Message);
			}
			lock (m_lstEntries)
			{
				m_lstEntries.Add(strText.ToString().TrimEnd());
				writeLog(toXml(ex));
			}
		}

		/// <summary>
		/// zeigt alle gesammelten Einträge modal an und leert danach die Sammlung
		/// </summary>
		public static void Show()
		{
			if (m_lstEntries.Count == 0)
				return;

			using (Form frm = new Form())
			{
				TextBox txtEntries = new TextBox();
				txtEntries.Multiline = true;
				txtEntries.ReadOnly = true;
				txtEntries.ScrollBars = ScrollBars.Both;
				txtEntries.Dock = DockStyle.Fill;
				txtEntries.Text = string.Join(Environment.NewLine + Environment.NewLine, m_lstEntries.ToArray());

				Button btnOK = new Button();
				btnOK.Text = "OK";
				btnOK.DialogResult = DialogResult.OK;
				btnOK.Dock = DockStyle.Bottom;

				frm.Controls.Add(txtEntries);
				frm.Controls.Add(btnOK);
				frm.AcceptButton = btnOK;
				frm.CancelButton = btnOK;
				frm.ActiveControl = btnOK;
				frm.Text = m_strCaption ?? Application.ProductName;
				if (m_icon != null)
					frm.Icon = m_icon;
				frm.ShowIcon = m_icon != null;
				frm.Size = new Size(560, 360);
				frm.StartPosition = FormStartPosition.CenterScreen;
				frm.ShowDialog();
			}
			m_lstEntries.Clear();
		}

		private static XElement toXml(Exception ex)
		{
			XElement xEx = new XElement("Exception",
				new XAttribute("type", ex.GetType().ToString()),
				new XElement("Message", ex.Message),
				new XElement("StackTrace", ex.StackTrace ?? string.Empty));
			if (ex.InnerException != null)
				xEx.Add(toXml(ex.InnerException));
			return xEx;
		}

		private static void writeLog(XElement xEntry)
		{
			xEntry.SetAttributeValue("time", DateTime.Now.ToString("s"));
			foreach (string strDir in new string[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetTempPath() })
			{
				try
				{
					string strFile = Path.Combine(strDir, LOGFILE_NAME);
					XDocument doc = File.Exists(strFile) ? XDocument.Load(strFile) : new XDocument(new XElement("ErrorLog"));
					doc.Root.Add(xEntry);
					doc.Save(strFile);
					return;
				}
				catch (Exception)
				{
					// nicht beschreibbar: nächsten Ort versuchen; der Eintrag bleibt für Show() erhalten
				}
			}
		}
	}
}
