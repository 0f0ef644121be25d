using System;
using System.Collections.Generic;
using System.IO;

namespace Aldetec.Protron.Logic.Checkroutine
{
	/// <summary>
	/// Enthält Abfragen zu einer Prüfroutine.
	/// </summary>
	public class Checkroutine
	{
		
		/// <summary>
		/// Enthält den Gut-Namen
		/// </summary>
		private string m_strPartName;

		/// <summary>
		/// Enthält den Namen aus Sicht des PCs.
		/// </summary>
		private string m_strNamePC;
		
		/// <summary>
		/// Enthält den Namen aus Sicht des Protrons.
		/// </summary>
		private string m_strNameProtron;

		/// <summary>
		/// Liste der Characteristics
		/// </summary>
		private IList<Characteristic> m_lstCharacteristics = new List<Characteristic>();
		/// <summary>
		/// Liste der Tastköpfe.
		/// </summary>
		private IList<Probe> m_lstProbes = new List<Probe>();

		/// <summary>
		/// Flag ob die Prüfroutine mit oder ohne Ringspeicher verwendet wird
		/// </summary>
		private bool m_bRingMemory;

		/// <summary>
		/// Zeitpunkt des letzten Änderns/Speicherns.
		/// </summary>
		private DateTime m_dtLastSaved;


		#region --- Init/Dispose -------------------
		/// <summary>
		/// Standard-Konstruktor.
		/// </summary>
		public Checkroutine()
		{
		}
		#endregion


		#region --- Properties ----------------------
		/// <summary>
		/// Liefert oder setzt den Prüfplannamen aus Sicht des PC.
		/// Wird an den Kunden übergeben wenn nicht der Prüfplanname aus Sicht des Protrons verwendet wird.
		/// </summary>
		public string NamePC
		{
			get { return m_strNamePC; }
			set { m_strNamePC = value; }
		}

		/// <summary>
		/// Liefert oder setzt den Prüfplannamen aus Sicht des Protrons.
		/// Wird bei Messungen sowohl im als auch vom Protron  übergeben.
		/// </summary>
		public string NameProtron
		{
			get { return m_strNameProtron; }
			set { m_strNameProtron = value; }
		}

		/// <summary>
		/// Liefert oder setzt ob die Messergebnisse im Protron dieses Prüfplans in einen Ringpuffer geschrieben werden sollen.
		/// </summary>
		public bool RingMemory
		{
			get { return m_bRingMemory; }
			set { m_bRingMemory = value; }
		}

		/// <summary>
		/// LIefert oderz setzt den Zeitpunkt der letzten Prüfplanänderung.
		/// </summary>
		public DateTime LastSaved
		{
			get { return m_dtLastSaved; }
			set { m_dtLastSaved = value; }
		}

		/// <summary>
		/// Getter/Setter für den Bauteilnamen
		/// </summary>
		public string PartName
		{
			get { return m_strPartName; }
			set { m_strPartName = value; }
		}

		/// <summary>
		/// Liefert die Anzahl der in der Instanz enthaltenen Merkmale.
		/// </summary>
		public int CharacteristicCount
		{
			get { return m_lstCharacteristics.Count; }
		}

		/// <summary>
		/// Liefert das Merkmal mit der angegebenen Nummer.
		/// </summary>
		/// <param name="iNumber">1-basierte Nummer des zu holenden Merkmals.</param>
		/// <returns>Instanz der Klasse Characteristics.</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Die angegebene Nummer ist nicht im gültigen Bereich.</exception>
		public Characteristic getCharacteristic(int iNumber)
		{
			// Callers pass 1-based numbers; 0 or a value above CharacteristicCount throws
			// ArgumentOutOfRangeException from the list.
			return m_lstCharacteristics[iNumber-1];
		}
		#endregion


		#region --- Methods ------------------------
		/// <summary>
		/// Liest die Prüfplandaten aus einer Protron-Binär-Datei ein und speichert sie in der aktuellen Instanz.
		/// Hat die Binärdatei ein Prüfplanalter von >= 2 so wird der Ringspeicherflag ebenfalls übernommen.
		/// </summary>
		/// <param name="strFilename">Pfadangabe der Protron-Datei zum Einlesen (mit Angabe des Dateinamens).</param>
		/// <param name="strCharacteristicBaseNameOnMissing">Wird ein leerer Characteristicname gefunden so wird dieser mit diesem Präfix und nachgestellter Laufnummer ersetzt. Im Gui ist dies i.d.R. das Wort Merkmal.</param>
		public void  readFromProtronBinFile(string strFilename, string strCharacteristicBaseNameOnMissing)
		{
			// The stream is handed to the reader's using block, which disposes it too; if the
			// BinaryReader constructor itself threw, the file handle would stay open until
			// finalization.
			FileStream oFile = new FileStream(strFilename, FileMode.Open, FileAccess.Read);
			using (BinaryReader oReader = new BinaryReader(oFile))
			{
				importFromStream(oReader, strCharacteristicBaseNameOnMissing);
			}
		}
		#endregion

		#region --- Helpers ------------------------
		/// <summary>
		/// Fields are read strictly in file order, so any reordering or skipped read shifts every
		/// following value.
		/// </summary>
		private void importFromStream(BinaryReader reader, string strCharacteristicBaseNameOnMissing)
		{
			// Read File Version
			byte version = FileIO.getCheckroutineFileVersion(reader);
				
			m_strNameProtron = FileIO.getStringFromStream(reader);

			// The characteristic count is fixed, not stored in the file, while the probe count
			// depends on the file version.
			int iCharacteristicCount = Constants.ProtronNeededCharacteristicCount;
			int iProbeCount = Constants.getProtronNeededProbeCount(version);

			// Read Checkroutine
			for (int i = 0; i < iCharacteristicCount; i++)
			{
			    Characteristic oChar = new Characteristic();
			    string strName = FileIO.getStringFromStream(reader);
			    // Empty names are replaced by the given prefix plus a 1-based index, for example
			    // prefix "Merkmal" at index 2 gives "Merkmal3".
			    if (strName.Length == 0)
			        strName = strCharacteristicBaseNameOnMissing + (i + 1).ToString();
			    oChar.NameProtron =strName;
			    oChar.setMathFunction(reader.ReadByte());

			    // Probe factors are stored 1-based here; setProbeFactor converts to its 0-based
			    // list.
			    for (int p = 1; p <= iProbeCount; p++)
			    {
			        float fFactor = reader.ReadSingle();
			        oChar.setProbeFactor(p, fFactor);
			    }
			    oChar.NominalValue = reader.ReadSingle();
			    oChar.MasteringValue = reader.ReadSingle();
			    oChar.UpperToleranceLimit = reader.ReadSingle();
			    oChar.LowerToleranceLimit = reader.ReadSingle();
			    oChar.UpperWarnLimit = reader.ReadSingle();
			    oChar.LowerWarnLimit = reader.ReadSingle();
			    oChar.SequenceNumber = reader.ReadByte();
			    oChar.DecimalPlaces = reader.ReadByte();
			    // Only version 2 and later store a sample count; older files get the default.
			    if (version >= 2)
			        oChar.Samplecount = reader.ReadByte();
			    else
			        oChar.Samplecount = Constants.DefaultValueSamplecount ;
			    m_lstCharacteristics.Add(oChar);
			}

			// Older files carry two bytes at this point that must be consumed so the probe block
			// starts at the right offset.
			if (version < 2)    //Skip FreeAreaCounter if old version
			    reader.ReadUInt16();

			// Read Probe
			for (int p = 1; p <= iProbeCount; p++)
			{
			    Probe oPr = new Probe();
			    oPr.LevelingSequence = reader.ReadByte();
			    oPr.setProbeType(reader.ReadByte());
			    oPr.ScanRate = reader.ReadUInt16();
			    oPr.Invert = (reader.ReadUInt16()) == 0 ? false : true;
			    oPr.FreeStroke = reader.ReadUInt16();
			    m_lstProbes.Add(oPr);
			}
				
			// The ring-memory word exists only from version 2; for older files the flag keeps its
			// previous value.
			if(version>=2)
			{
				UInt16 iRingMemoryValue = reader.ReadUInt16(); 
			    m_bRingMemory= (iRingMemoryValue) == 0 ? false : true;
			}

			// The version is passed on because the saved-time layout is read differently depending
			// on it.
			this.LastSaved = FileIO.getDateTimeLastSaved(reader, version);

		}

		#endregion

	}
}
