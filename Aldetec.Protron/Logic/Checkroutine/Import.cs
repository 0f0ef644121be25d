using System;
using System.IO;

namespace Aldetec.Protron.Logic.Checkroutine
{
    /// <summary>
    /// prüft eine Datei auf Korrektheit und lädt diese anschließend in die neue Datenbank
    /// </summary>
    public class Import
    {
        // Gültigkeit von DateiInhalten
        private const int FILE_VERSION4 = 4;
       	/// <summary>
       	/// Shared by every Import instance, so a handler added once receives step events from all
       	/// imports.
       	/// </summary>
       	private static ImportStepHandler m_importStepHandler;

		public delegate void ImportStepHandler (string strCheckRoutineName);

		/// <summary>
		/// Called by raiseStepEvent.
		/// </summary>
		public static event ImportStepHandler ImportStep 
		{
			// The synchronized accessors lock on the type, so add and remove from several threads
			// don't lose subscriptions.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				m_importStepHandler += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
				m_importStepHandler -= value;
			}
		}

        // Pfad einer zu importierenden Datei
        private string m_strSourceFileName;

        /// <summary>
        /// Initialisiert eine neue Instanz der Import-Klasse
        /// </summary>
        /// <param name="strSourceFileName">zu importierende Datei</param>
        public Import(string strSourceFileName)
        {
            m_strSourceFileName = strSourceFileName;
        }

        /// <summary>
        /// Gibt die Anzahl Schritte zurück, die das Importieren einer Datei erfordert
        /// </summary>
		/// <param name="iFileVersion">Datei-Format-Version</param>
		/// <returns>Anzahl Merkmale</returns>
        public static int getStepCountImportSingleFile(int iFileVersion)
        {
            // One step per characteristic plus one per probe, matching the raiseStepEvent calls in
            // importFromStream; keep the two in step or progress bars will not reach their end.
            return Constants.ProtronNeededCharacteristicCount + Constants.getProtronNeededProbeCount(iFileVersion);
        }

        /// <summary>
        /// führt den eigentlichen Import durch
        /// </summary>
        /// <param name="strCheckroutineName">Importname des Prüfplans (wenn neuer angelegt wird)</param>
        /// <param name="strCheckroutineNameProtron">Protron-Name des Prüfplans</param>
        /// <param name="strCharacteristicBaseNameOnMissing">wenn gesetzt: Basis-Name von Merkmalen (für neue anzulegende Merkmale)</param>
        /// <returns>ID des importierten Prüfplans</returns>
        public int doImport(string strCheckRoutineName, string strCheckroutineNameProtron, string strCharacteristicBaseNameOnMissing)
        {
            int iRet;
            byte bytFileVersion;
            using (FileStream fStream = new FileStream(this.m_strSourceFileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(fStream))
            {
                // The version is read first because it decides the layout of everything after it,
                // such as the probe count, the capture range width and the sample-count byte.
                bytFileVersion = FileIO.getCheckroutineFileVersion(reader);

                iRet = this.importFromStream(strCheckRoutineName, strCheckroutineNameProtron, reader, bytFileVersion, strCharacteristicBaseNameOnMissing);
            }
            return iRet;
        }

        /// <summary>
        /// Importiert aus Datei in Datenbank.
        /// </summary>
        /// <param name="strCheckroutineName">der Importname des Prüfplans (wenn neuer angelegt wird)</param>
        /// <param name="strCheckroutineNameProtron">der Protron-Name des Prüfplans</param>
        /// <param name="reader">Lese-Stream</param>
        /// <param name="bytFileVersion">Dateiversion</param>
        /// <param name="strCharacteristicBaseNameOnMissing">Basis-Name von Merkmalen (für neue anzulegende Merkmale)</param>
        /// <returns>ID des importierten Prüfplans</returns>
        private int importFromStream(string strCheckroutineName, string strCheckroutineNameProtron, BinaryReader reader, byte bytFileVersion, string strCharacteristicBaseNameOnMissing)
        {
            // The header string is read only to advance the stream past it; its content is not
            // checked.
            string strNameProtronInFile = FileIO.getStringFromStream(reader);
            DBAccess.DatabaseTableAdapters.CheckRoutineAccessor taCheckroutine = new DBAccess.DatabaseTableAdapters.CheckRoutineAccessor();

            // The check routine must already exist under its Protron name; the import only updates
            // existing rows and never creates them.
            int? intCheckroutineID = taCheckroutine.getIDByNameProtron(strCheckroutineNameProtron);

            if (intCheckroutineID.HasValue == false)
            {
                throw new Components.ErrorHandling.AldetecComponentException(Resources.TextResourceReader.getText(Resources.TextIDs.IDT_COMP_IMPORT_ERR_NOTHINGTOUPDATE, strCheckroutineName));
            }
            else
            {
                int iCheckroutineID = intCheckroutineID.GetValueOrDefault();
                DBAccess.DatabaseTableAdapters.CharacteristicAccessor taCharacteristic = new DBAccess.DatabaseTableAdapters.CharacteristicAccessor();

                // Row per characteristic: index 0 holds the characteristic's database ID and
                // indexes 1..probe count hold the per-probe factors read from the file.
                float[][] arrfltCharacteristicsProbes = new float[Constants.ProtronNeededCharacteristicCount][];
                for (int iCharacteristic = 1; iCharacteristic <= Constants.ProtronNeededCharacteristicCount; iCharacteristic++)
                {
                    string strNameProtron = FileIO.getStringFromStream(reader);

                    // Characteristic numbers are 1-based in the database, while the array index is
                    // iCharacteristic - 1.
                    DBAccess.Database.CharacteristicDataTable dtCharacteristicKnown = taCharacteristic.get1ByIDCheckroutineAndNumber(iCheckroutineID, iCharacteristic);

                    // The length is the probe count plus one because slot 0 is reserved for the
                    // ID.
                    arrfltCharacteristicsProbes[iCharacteristic - 1] = new float[Constants.getProtronNeededProbeCount(bytFileVersion)+1];
                    if (dtCharacteristicKnown.Rows.Count == 1)
                    {
                        arrfltCharacteristicsProbes[iCharacteristic - 1][0] = dtCharacteristicKnown[0].ID;
                    }
                    else
                    {
                        // Exactly one row per check routine and number is required; zero or
                        // duplicate rows abort the import midway, and rows already updated stay
                        // updated.
                        throw new Components.ErrorHandling.AldetecGUIException("Fehler in Datenbank. Zu PrüfplanID " + iCheckroutineID + ", Merkmal " + iCharacteristic + " wurden " + dtCharacteristicKnown.Rows.Count + " Datensätze in der Datenbank gefunden (erwartet: 1)");
                    }

                    // if the characteristic is new, we construct a number-based name for it if provided as param (otherwise the Protron-Name of the first element of this Checkroutine)
                    if (strNameProtron.Length == 0)
                    {
                        if (strCharacteristicBaseNameOnMissing == null)
                        {
                            strNameProtron = dtCharacteristicKnown[0].NameProtron;
                        }
                        else
                        {
                            strNameProtron = strCharacteristicBaseNameOnMissing + iCharacteristic;
                        }
                    }
                    // The name stays as in the database; only the Protron name comes from the
                    // file.
                    string strName = dtCharacteristicKnown[0].Name;

                    byte bytRefMathFunction = reader.ReadByte();
                    DBAccess.DatabaseTableAdapters.MathFunctionsAccessor taMathFunctionIDByIDExportable = new DBAccess.DatabaseTableAdapters.MathFunctionsAccessor();
                    int? intMathFunctionIDByIDExportable = taMathFunctionIDByIDExportable.getIDByIDExportable((int)bytRefMathFunction);
                    // An exportable ID with no match yields 0 rather than an error.
                    int iMathFunctionID = intMathFunctionIDByIDExportable.GetValueOrDefault();

                    // The factors are read before the limits because the file stores them in that
                    // order; changing the read order shifts every later field.
                    for (int iProbe = 1; iProbe < arrfltCharacteristicsProbes[iCharacteristic-1].Length; iProbe++)
                    {
                        arrfltCharacteristicsProbes[iCharacteristic - 1][iProbe] = reader.ReadSingle();
                    }
                    float fltNominalValue = reader.ReadSingle();
                    float fltMasteringValue = reader.ReadSingle();
                    float fltUpperToleranceLimit = reader.ReadSingle();
                    float fltLowerToleranceLimit = reader.ReadSingle();
                    float fltUpperLimitWarning = reader.ReadSingle();
                    float fltLowerLimitWarning = reader.ReadSingle();
                    byte bytSequenceNumber = reader.ReadByte();
                    byte bytDecimalPlaces = reader.ReadByte();

                    byte bytSamplecount;
                    // Files before version 2 carry no sample count, so the system default is used
                    // instead.
                    if (bytFileVersion >= 2)
                    {
                        bytSamplecount = reader.ReadByte();
                    }
                    else
                    {
                        DBAccess.DatabaseTableAdapters.SystemdataAccessor taValueSampleCount = new DBAccess.DatabaseTableAdapters.SystemdataAccessor();
                        // A missing default becomes 0, and values above 255 are truncated by the
                        // byte cast.
                        bytSamplecount = (byte)taValueSampleCount.getDefaultValueSampleCount().GetValueOrDefault();
                    }

                    taCharacteristic.update(strName,
                        strNameProtron,
                        (decimal)fltNominalValue,
                        (decimal)fltMasteringValue,
                        (decimal)fltUpperToleranceLimit,
                        (decimal)fltLowerToleranceLimit,
                        (decimal)fltUpperLimitWarning,
                        (decimal)fltLowerLimitWarning,
                        bytSequenceNumber,
                        bytDecimalPlaces,
                        bytSamplecount,
                        iCheckroutineID,
                        iCharacteristic);

                    taCharacteristic.updateReferenceMathFunction(iMathFunctionID,
                                                                 iCheckroutineID,
                                                                 iCharacteristic);
                    // Prüfplan und Merkmal und Merkmal-Daten geschrieben
                    raiseStepEvent(strCheckroutineName);
                }
                // Version 1 files have two filler bytes after the characteristic block that must
                // be skipped to stay aligned.
                if (bytFileVersion < 2)
                {
                    reader.ReadUInt16();
                }

                DBAccess.DatabaseTableAdapters.ProbeAccessor taProbe = new DBAccess.DatabaseTableAdapters.ProbeAccessor();
                DBAccess.DatabaseTableAdapters.CharacteristicFactorsAccessor taCharacteristicFactors = new DBAccess.DatabaseTableAdapters.CharacteristicFactorsAccessor();
                // Probes are handled only after all characteristics, because each probe's factors
                // need every characteristic's ID collected in slot 0.
                for (int iProbe = 1; iProbe <= Constants.getProtronNeededProbeCount(bytFileVersion); iProbe++)
                {
                    byte bytSequence = reader.ReadByte();

                    byte bytIDprobetype = reader.ReadByte();
                    DBAccess.DatabaseTableAdapters.ProbeTypesAccessor taProbeType = new DBAccess.DatabaseTableAdapters.ProbeTypesAccessor();
                    int? intProbeType = taProbeType.getIDByIDExportable((int)bytIDprobetype);
                    int iProbeType = intProbeType.GetValueOrDefault();
                    // The scans and the inverted flag are unsigned 16-bit values; a flag of 0 means
                    // not inverted.
                    int iScans = reader.ReadUInt16();
                    int iInverted = reader.ReadUInt16();
                    bool blnInverted = iInverted != 0;
                    float fltFangbereich;
                    if (bytFileVersion < FILE_VERSION4)
                    {
                        // Before version 4 the capture range is stored in thousandths as an integer,
                        // e.g. 5 becomes 0.005.
                        fltFangbereich = reader.ReadUInt16() / 1000f;
                    }
                    else
                    {
                        fltFangbereich = reader.ReadSingle();
                    }
                    // Files before version 4 carry no max-min calibration, so it stays 0, which also
                    // clears the max-min probe flag passed as fltDiffMaxMinKalibration > 0.
                    float fltDiffMaxMinKalibration = 0;
                    if (bytFileVersion >= FILE_VERSION4)
                    {
                        fltDiffMaxMinKalibration = reader.ReadSingle();
                    }
                    taProbe.updateWithoutAdditionalInfos(iProbeType, bytSequence, iScans, blnInverted, fltFangbereich, fltDiffMaxMinKalibration > 0, fltDiffMaxMinKalibration, iCheckroutineID, iProbe);
                    // A probe row that is not found gives ID 0, and the factors are then written
                    // against 0.
                    int iProbeID = taProbe.getIDByIDCheckroutineAndNumber(iCheckroutineID, iProbe).GetValueOrDefault();

                    for (int iCharacteristic = 0; iCharacteristic < arrfltCharacteristicsProbes.Length; iCharacteristic++)
                    {
                        // Slot 0 goes back to int; a float represents IDs exactly only up to
                        // 16,777,216.
                        taCharacteristicFactors.updateFactor((decimal)arrfltCharacteristicsProbes[iCharacteristic][iProbe],(int)arrfltCharacteristicsProbes[iCharacteristic][0],iProbeID);
                    }
                    raiseStepEvent(strCheckroutineName);
                }
                if (bytFileVersion >= 2)
                {
                    // The ring-memory flag exists from version 2 on; any non-zero value counts as
                    // set.
                    int iRingMemoryFlag = reader.ReadUInt16();
                    bool blnRingMemoryFlag = iRingMemoryFlag != 0;
                    taCheckroutine.updateRingMemoryFlag(blnRingMemoryFlag, iCheckroutineID);
                }

                // The save timestamp is the last field of the file, so it has to be read after all
                // other blocks.
                DateTime dtLastSaved = FileIO.getDateTimeLastSaved(reader, bytFileVersion);
                taCheckroutine.updateTimestamp(dtLastSaved, iCheckroutineID);

                return iCheckroutineID;
            }
        }

		protected void raiseStepEvent (string strCheckroutineName)
		{
			// A local copy, so an unsubscribe between the check and the call cannot leave it null.
			var importStepHandler = m_importStepHandler;
			if (importStepHandler != null)
			{
				importStepHandler(strCheckroutineName);
			}
		}


    }
}
