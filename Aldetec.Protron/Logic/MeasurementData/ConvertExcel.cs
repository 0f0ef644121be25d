using System;
using System.IO;
using System.Windows.Forms;

using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.Logic.Checkroutine;

using excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Aldetec.Protron.Logic.MeasurementData
{
	/// <summary>
	/// Diese Klasse konvertiert die Messdaten in ein Excel-File.
	/// </summary>
	public class ConvertExcel : ConvertBase, IDisposable
	{
        #region --- Constants ----------------------
        /// <summary>
        /// Missing.Value tells the Office interop calls to use their default for an optional
        /// argument.
        /// </summary>
        private static object NULL_VALUE = System.Reflection.Missing.Value;

		/// <summary>
		/// File-Erweiterung des Excel-Files.
		/// </summary>
		private static string EXPORT_FILE_EXTENSION;
		#endregion

		#region --- Members ------------------------
		/// <summary>
		/// Instanz des Excel-Programmes.
		/// </summary>
		private excel.ApplicationClass m_xlsApp = null;

		/// <summary>
		/// Instanz der zu belegenden Excel-Datei.
		/// </summary>
		private excel.Workbook m_xlsWorkbook = null;
		/// <summary>
		/// Instanz des Excel- Worksheets.
		/// </summary>
		private excel.Worksheet m_xlsSheet = null;

		/// <summary>
		/// Der interne Status der State-MAchine-artigen Methode 'doExport'
		/// </summary>
		private MachineState m_machineState = MachineState.createExcel;

		/// <summary>
		/// Flag um festzuhalten, ob die geöffnete Excel-Datei aus einer Excel-Temaplte erzeugt wurde.
		/// </summary>
		private bool m_bIsTemplateBased = false;
		#endregion

		#region --- Enumerations -------------------
		/// <summary>
		/// Die möglichen Ursachen eines Excel-Export-Fehlers.
		/// </summary>
		public enum ExceptionCause
		{
			/// <summary>
			/// Excel konnte nicht geladen werden.  
			/// </summary>
			ErrorGettingExcelApp,
			/// <summary>
			/// Excel konnte nicht passend initialisiert werden.
			/// </summary>
			ErrorSettingUp,
			/// <summary>
			/// Fehler beim Schreiben der Prüfplandaten nach Excel.
			/// </summary>
			ErrorWritingMetaData,
			/// <summary>
			/// Fehler beim Schreiben der Messdaten nach Excel.
			/// </summary>
			ErrorWritingMeasurementData,
			/// <summary>
			/// Fehler beim Speichern der .xls-Datei.
			/// </summary>
			ErrorSaving,
		}

		/// <summary>
		/// Die Zustände des Excel-Exportes.
		/// </summary>
		private enum MachineState
		{
			/// <summary>
			/// Ruhezustand, Excel de-initialisiert
			/// </summary>
			createExcel,
			/// <summary>
			/// Zweiter Status, Excel wurde instanziiert. Arbeitsmappe und Seite wurden erzeugt.
			/// </summary>
			setupExcel,
			/// <summary>
			/// Übertragen der Prüfplan-Metadaten.
			/// </summary>
			fillExcelMetaData,
			/// <summary>
			/// Übertragen der Messdaten.
			/// </summary>
			fillExcelMeasuringData,
			/// <summary>
			/// Schreiben der Datei.
			/// </summary>
			writeXls,
			/// <summary>
			/// Ressourcen entladen.
			/// </summary>
			cleanup,
			/// <summary>
			/// Excel de-initialisiert.
			/// </summary>
			done,
		}
		#endregion

		#region --- Constructor(s) -----------------
		/// <summary>
		/// Standard-Konstruktor.
		/// </summary>
		public ConvertExcel()
		{
			// The extension is loaded once per process from the database and shared by all
			// instances through the static field.
			if (ConvertExcel.EXPORT_FILE_EXTENSION == null)
			{
				Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor oSystemdataAccessor =
					new Aldetec.Protron.DBAccess.DatabaseTableAdapters.SystemdataAccessor();

				ConvertExcel.EXPORT_FILE_EXTENSION =
					oSystemdataAccessor.getFileExtensionXls();
			}
		}
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Entladen unverwalteten Ressourcen.
		/// </summary>
		public void Dispose()
		{
			// Dispose always releases Excel and resets the machine so the next export starts from
			// scratch.
			this.cleanup(true);
			m_machineState = MachineState.createExcel;
		}

		#endregion

		#region --- Properties ---------------------
		/// <summary>
		/// Getter auf die File-Erweiterung des Excel-Files.
		/// </summary>
		protected override string ExportFileExtension
		{
			get { return EXPORT_FILE_EXTENSION; }
		}
		#endregion

		#region --- Methods ------------------------
		/// <summary>
		/// Führt die Konvertierung der Messdaten in ein Excel-File durch.
		/// </summary>
		/// <param name="measuringData">Zu konvertierende Messdaten.</param>
		/// <param name="checkRoutineData">Plan auf welchen sich die Messdaten beziehen.</param>
		/// <param name="strTargetFilenameBase">Ziel-Dateiname ohne Erweiterung.</param>
		/// <exception cref="ArgumentNullException">Einer der angegebenen Parameter ist null.</exception>
		/// <exception cref="AldetecComponentCausedException">Es ist ein Fehler im eigenen Benutzercode aufgetreten, der Fehler im aufzurufenden Code kann mit Hilfe der InnerException eruiert werden.</exception>
		public override void doConvert(MeasuringProcess measuringData, Checkroutine.Checkroutine checkRoutineData, string strTargetFilenameBase)
		{
			this.doExportInternal(measuringData, checkRoutineData, strTargetFilenameBase);
		}

		/// <summary>
		/// Liefert einen Wert ob die aktuell instanziierte Excelklasse die Möglichkeit zum Abbruch hat.
		/// </summary>
		protected  override bool  CanCancel
		{
			// Cancelling is only honoured while measurement rows are being written, because that
			// loop checks the flag per row.
			get { return (m_machineState == MachineState.fillExcelMeasuringData); }
		}

		/// <summary>
		/// Liefert einen Wert ob die aktuell instanziierte Excelklasse das Saven der bereits gefüllten Excel-datei unterstützt.
		/// </summary>
		public bool CanSave
		{
			get
			{
				// Saving is possible only while a workbook exists and has not been released,
				// meaning between setup and cleanup.
				return ((m_machineState == MachineState.fillExcelMeasuringData)
					|| (m_machineState == MachineState.fillExcelMetaData)
					|| (m_machineState == MachineState.writeXls));
			}
		}

		/// <summary>
		/// Liefert einen Wert ob auf dem aktuellen Arbeits-Rechner Microsoft Excel verwendet werden kann.
		/// </summary>
		public bool CanUseExcel
		{
			// This getter starts Excel as a side effect and leaves the instance in m_xlsApp;
			// createExcel in a later export reuses it instead of starting a second one.
			get
			{
				 // If we can Create Excel w/o exception we say it is usable
				bool bRetVal = true;
				try
				{
					this.createExcel();
				}
				catch
				{
					bRetVal = false;
				}
				return bRetVal;
			}
		}

		/// <summary>
		/// Speichert das Excel-file, welches bereits vollständig mit Metadaten und eine Anzahl von Messungen gefüllt wurde, abschliessend.
		/// </summary>
		/// <param name="strTargetFilenameBase">Ziel-Dateiname.</param>
		/// <exception cref="AldetecComponentCausedException">Es ist ein Fehler im eigenen Benutzercode aufgetreten, der Fehler im aufzurufenden Code kann mit Hilfe der InnerException eruiert werden.</exception>
		public void saveAfterCancel(string strTargetFilenameBase)
		{
			// Jumping straight to writeXls saves what has been filled so far, then cleans up; the
			// null data arguments are never used from that state on.
			if (this.CanSave)
			{
				m_machineState = MachineState.writeXls;
				// The flag is cleared first, because otherwise the loop in doExportInternal would
				// exit before saving.
				this.CancelOperation = false;
				this.doExportInternal(null, null, strTargetFilenameBase);
			}
		}

		#region --- Helper Methods -----------------
		/// <summary>
		/// Führt alle in der State-Machine 'doExport' das statemachineartige exportieren der Messdaten nach excel-File durch.
		/// </summary>
		/// <remarks>
		/// Vorteil des Exportes über eine Statemachine ist die bessere Handhabbarkeit von Abbrüchen. So kann im Status 'writeSheet' einzelne Zeilen zu schreiben
		/// und nach jedem Schreibvorgang den Abbruch abfragen.
		/// 
		/// Nachteil:
		/// - Keine echten Erfahrungswerte vorhanden (nur indirekt wegen ähnlicher Statemachines in anderen Anwendungen).
		/// </remarks>
		/// <param name="measuringData">Zu konvertierende Messdaten.</param>
		/// <param name="checkRoutineData">Plan auf welchen sich die Messdaten beziehen.</param>
		/// <param name="strTargetFilenameBase">Ziel-Dateiname ohne Erweiterung.</param>
		private void doExportInternal(MeasuringProcess measuringData, Checkroutine.Checkroutine checkRoutineData, string strTargetFilenameBase)
		{
			// The states run in order create, setup, metadata, measurements, save, cleanup; a
			// cancel leaves the loop with the state kept, so saveAfterCancel can resume.
			string strExportFilenameFull = this.getExportFilenameFull(strTargetFilenameBase);

			// An exception inside any step leaves m_machineState at that step; Dispose resets it.
			while (!this.CancelOperation &&(m_machineState != MachineState.done))
			{
				switch (m_machineState)
				{
					case MachineState.createExcel:
						createExcel();
						m_machineState = MachineState.setupExcel;
						break;
					case MachineState.setupExcel:
						setupExcel();
						m_machineState = MachineState.fillExcelMetaData;
						break;
					case MachineState.fillExcelMetaData:
						writeMetadataToExcel(checkRoutineData);
						m_machineState = MachineState.fillExcelMeasuringData;
						break;
					case MachineState.fillExcelMeasuringData:
						writeMeasurementDataToExcel(measuringData, checkRoutineData, strExportFilenameFull);
						m_machineState = MachineState.writeXls;
						break;
					case MachineState.writeXls:
						this.saveXlsFile(strExportFilenameFull);
						m_machineState = MachineState.cleanup;
						break;
					case MachineState.cleanup:
						this.cleanup(true);
						m_machineState = MachineState.done;
						break;

					default:
						m_machineState = MachineState.done;
						break;
				}   // switch 'feature'
			}
		}

		/// <summary>
		/// Erzeugt die Excel-Variante.
		/// </summary>
		private void createExcel()
		{
			try
			{
				// An existing Excel instance is reused, so repeated calls start only one
				// application.
				if (m_xlsApp == null)
				{
					m_xlsApp = new excel.ApplicationClass();
				}
			}
			catch (Exception ex)
			{
				throw new AldetecComponentCausedException<ExceptionCause>(
					"Excel-Programm konnte nicht geladen werden. " +
					"Evt. ist Excel (ab 2003) nicht korrekt auf Ihrem System installiert?",
					ExceptionCause.ErrorGettingExcelApp,
					ex);
			}
		}

		/// <summary>
		/// Initialisiert Excel.
		/// </summary>
		private void setupExcel()
		{
			try
			{
				m_xlsApp.Visible = Constants.ConvertExcelShowExcelDuringExport;
				m_xlsApp.DisplayAlerts = false;
				// A new empty workbook then holds a single sheet, which is the one written to.
				m_xlsApp.SheetsInNewWorkbook = 1;

				string strTemplateFilePathAndName = Constants.ConvertExcelTemplateXLSFile;
				string strTemplateFileOnlyPath = Path.GetDirectoryName(strTemplateFilePathAndName);
				// A bare file name is looked up first in the application folder and then in the
				// user's Documents folder; a path with a directory is used as given.
				if (strTemplateFileOnlyPath == string.Empty) // Nur Dateiname angegeben
				{
					// Zuerst im Ausfuehrungsverzeichnis suchen ......
					strTemplateFilePathAndName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, 
																Constants.ConvertExcelTemplateXLSFile);
					if (!File.Exists(strTemplateFilePathAndName))
					{
						// Im Anwendersteuerungsverzeichnis suchen
						strTemplateFilePathAndName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
																	Constants.ConvertExcelTemplateXLSFile);
						// Nun liegt es evtl. in diesem Verzeichnis, oder eben nirgendwo. In beidem Fällen passt ...
					}
				} // Wenn strTemplateFileOnlyPath != string.Empty, dann ist es ein vollstaendiger Pfad

				// With no template found, a blank workbook is created and the later column AutoFit
				// applies.
				if(File.Exists(strTemplateFilePathAndName))
				{
					 m_xlsWorkbook = m_xlsApp.Workbooks.Add(strTemplateFilePathAndName);
					m_bIsTemplateBased = true;
				}
				else
				{
					m_xlsWorkbook = m_xlsApp.Workbooks.Add(NULL_VALUE);
					m_bIsTemplateBased = false;
				}
				m_xlsSheet = (excel.Worksheet)m_xlsWorkbook.Worksheets[1];
			}
			catch (Exception ex)
			{
				throw new AldetecComponentCausedException<ExceptionCause>(
					"Excel konnte nicht korrekt eingerichtet werden",
					ExceptionCause.ErrorSettingUp,
					ex);
			}
		}

		/// <summary>
		/// Schreibt die Metadaten-Spalten an einer indizierten Zeile in der bereits erzeugten Excel-Mappe. 
		/// Die Metadaten-Spalten beginnen aber bereits an der 'ConvertExcelColumnStart'-te Spalte.
		/// </summary>
		/// <param name="lstColumns">Die zu übertragenen Metadaten-Spalten.</param>
		/// <param name="iTargetRow">Zeile in die die Metadaten gepaltet werden sollen.</param>
		private void writeMetaDataRow(IList<string> lstColumns, int iTargetRow)
		{
			Tools.checkParamsMandatory(lstColumns, "lstColumns");
			// Metadata columns start at ConvertExcelColumnStart, while measurement columns start
			// one column to the right of it.
			int iCurrentColumn = Constants.ConvertExcelColumnStart;
			foreach (string strColumnValue in lstColumns)
			{
				// Each string goes into its own cell in the row; an empty list writes nothing.
				m_xlsSheet.Cells[iTargetRow, iCurrentColumn++] = strColumnValue;
			}
		}

		/// <summary>
		/// Schreibt die Bauteil/Messplan-Metadaten zeilenweise ab der Zeile 'ConvertExcelRowStartHeader'.
		/// </summary>
		/// <param name="checkRoutine">Instanz welche die auszulesende mesp und bait Datei repräsentiert.</param>
		private void writeMetadataToExcel(Checkroutine.Checkroutine checkRoutine)
		{
			Tools.checkParamsMandatory(checkRoutine, "checkRoutine");
			
			try
			{
			
				IList<IList <string>> metaDataRows = getAllMetaDataAsTable(checkRoutine);

				// Zeilenzaehler, beginnt bei der Startzeile des Kopfes und wird mit ++ hochgezaehlt.
				int rowcounter = Constants.ConvertExcelRowStartHeader;

				foreach (IList<string> singleRow in metaDataRows)
				{
					this.writeMetaDataRow(singleRow, rowcounter++);
				}
			}
			catch (Exception ex)
			{
				throw new AldetecComponentCausedException<ExceptionCause>(
					"Schreiben der Prüfplandaten nach Excel konnte nicht durchgeführt werden",
					ExceptionCause.ErrorWritingMetaData,
					ex);
			}
		}
		
		/// <summary>
		/// Schreibt die übergebenen Measurement-Daten nach Excel, via Api Excel Automation
		/// </summary>
		private void writeMeasurementDataToExcel(MeasuringProcess measuringData, Checkroutine.Checkroutine checkroutineData, string strFilename)
		{
			Tools.checkParamsMandatory(new object[] {measuringData, checkroutineData, strFilename, m_xlsApp, m_xlsWorkbook, m_xlsSheet}, 
				new string[] { "measuringData", "checkroutineData", "strFilename", "m_xlsApp", "m_xlsWorkbook", "m_xlsSheet" });
			// measuringData.Count is read here, so the null check must come first.
			this.progressInit(strFilename, measuringData.Count);

			DateTime dtStartTime = DateTime.Now;
			try
			{
				bool bExportUnderlinedSamples = Constants.ConvertExcelUnderlineSamples;
				
				// Die einzelnen Messdaten
				int iStartRow = Constants.ConvertExcelRowStartMeasuringdata;
				int iTargetRow = iStartRow;
				foreach (MeasurementData oCurrent in measuringData)
				{
					// Each characteristic takes two columns, timestamp then value; for example
					// with a start column of 1, characteristic 1 uses columns 2 and 3 and
					// characteristic 2 uses columns 4 and 5.
					int iCurrentCol = Constants.ConvertExcelColumnStart + 1;

					// After a cancel the rest of the loop skips writing but still advances rows
					// and progress until the collection ends.
					if (!this.CancelOperation)
					{
						// Zuerst alle Messwerte zu einer Messonsequenz ausgeben
						for (int iCurrentCharacteristic = 1; iCurrentCharacteristic <= oCurrent.CharacteristicCount; iCurrentCharacteristic++)
						{
							MeasurementData.MeasurementDataCharacteristic oCharacteristicData = oCurrent.getCharacteristicValue(iCurrentCharacteristic);

							// The cell range references are taken before the column counter
							// advances, so they span exactly the timestamp and value pair.
							excel.Range oFirstCell = (excel.Range)m_xlsSheet.Cells[iTargetRow, iCurrentCol];
							m_xlsSheet.Cells[iTargetRow, iCurrentCol++] = oCharacteristicData.Timestamp;
							excel.Range oLastCell = (excel.Range)m_xlsSheet.Cells[iTargetRow, iCurrentCol];
							m_xlsSheet.Cells[iTargetRow, iCurrentCol++] = oCharacteristicData.Value.ToString();

							if (bExportUnderlinedSamples)
							{
								// Nach jeder vollständigen Sample-Gruppe wird die Zeile unterstrichen
								int iSamplecount = checkroutineData.getCharacteristic(iCurrentCharacteristic).Samplecount;
								// A zero sample count is skipped to avoid division by zero; for
								// example with a sample count of 5 every fifth data row, counted
								// from the start row, gets a bottom border.
								if ((iSamplecount != 0) && ((iTargetRow - iStartRow + 1) % iSamplecount == 0))
								{
									excel.Range oRange = m_xlsSheet.get_Range(oFirstCell, oLastCell);
									oRange.Borders[excel.XlBordersIndex.xlEdgeBottom].Weight = excel.XlBorderWeight.xlMedium;
								}
							}
						}
					}
					iTargetRow++;
					this.progressStep(strFilename, iTargetRow - iStartRow, measuringData.Count);
				}
				// Template-based sheets keep their designed column widths.
				if (!this.m_bIsTemplateBased)
				{
					this.m_xlsSheet.Columns.AutoFit();
				}
			}
			catch (Exception ex)
			{
				throw new AldetecComponentCausedException<ExceptionCause>(
					"Schreiben der Messdaten nach Excel konnte nicht durchgeführt werden",
					ExceptionCause.ErrorWritingMeasurementData,
					ex);
			}
			DateTime dtEndTime = DateTime.Now;
		}

		/// <summary>
		/// Speichert die Excel-Datei.
		/// </summary>
		/// <param name="strFilename">Ziel-Dateiname.</param>
		private void saveXlsFile(string strFilename)
		{
			
			try
			{
				// xlNoChange keeps the workbook's access mode; DisplayAlerts being off stops Excel
				// from asking before it overwrites an existing file.
				m_xlsWorkbook.SaveAs(strFilename, NULL_VALUE, NULL_VALUE, NULL_VALUE, NULL_VALUE, NULL_VALUE, excel.XlSaveAsAccessMode.xlNoChange, NULL_VALUE, NULL_VALUE, NULL_VALUE, NULL_VALUE, NULL_VALUE);
			}
			catch (Exception ex)
			{
				throw new AldetecComponentCausedException<ExceptionCause>(
					"Speichern der xls-Datei konnte nicht durchgeführt werden. Evt. fehlen Rechte oder die Datei ist bereits geöffnet",
					ExceptionCause.ErrorSaving,
					ex);
			}
		}

		/// <summary>
		/// Entfernt Excel aus dem Arbeitsspeicher.
		/// </summary>
		/// <param name="bDoCleanup">Flag ob effektiv aufgeräumt werden soll.</param>
		private void cleanup(bool bDoCleanup)
		{
			// The order matters: the sheet is released, then the workbook is closed without saving
			// and released, and only then Excel is quit, so no process is left running. Only COM
			// objects are released (a plain stand-in object is not one).
			if (bDoCleanup && (m_xlsApp != null))
			{
				if (m_xlsSheet != null)
				{
					if (Marshal.IsComObject(m_xlsSheet)) Marshal.ReleaseComObject(m_xlsSheet);
					m_xlsSheet = null;
				}
				if (m_xlsWorkbook != null)
				{
					object oFalse = false;
					m_xlsWorkbook.Close(oFalse, NULL_VALUE, NULL_VALUE);
					if (Marshal.IsComObject(m_xlsWorkbook)) Marshal.ReleaseComObject(m_xlsWorkbook);
					m_xlsWorkbook = null;
				}
				m_xlsApp.Quit();
				if (Marshal.IsComObject(m_xlsApp)) Marshal.ReleaseComObject(m_xlsApp);
				m_xlsApp = null;

				m_machineState = MachineState.createExcel;
			}
		}
		#endregion --- Helper Methods ---------------
		#endregion --- Methods --------------------
	}
}
