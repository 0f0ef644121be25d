using System;
using System.Collections.Generic;

namespace Aldetec.Protron.Logic.Checkroutine
{
	/// <summary>
	/// Enthält alle Informationen zu einem Prüflungsmerkmal.
	/// </summary>
	public class Characteristic
	{

		#region --- Additional Types ---------------
		/// <summary>
		/// Aufzählung der möglichen Mathefunktionen.
		/// </summary>
		public enum MathFunctions
		{
			/// <summary>
			/// Keine Mathefunktion.
			/// </summary>
			Nothing = 0,
			/// <summary>
			/// Maximum.
			/// </summary>
			Max = 7,
			/// <summary>
			/// Minimum.
			/// </summary>
			Min = 8,
			/// <summary>
			/// Arkuskosinus.
			/// </summary>
			ACos = 5,
			/// <summary>
			/// Arkustangens.
			/// </summary>
			ATan = 6,
			/// <summary>
			/// Tangens.
			/// </summary>
			Tan = 3,
			/// <summary>
			/// Arkussinus.
			/// </summary>
			ASin = 4,
			/// <summary>
			/// Sinus.
			/// </summary>
			Sin = 1,
			/// <summary>
			/// Kosinus.
			/// </summary>
			Cos = 2,
			/// <summary>
			/// Spannweite.
			/// </summary>
			Range = 9,
			/// <summary>
			/// Mittelwert aus Merkmal 1 bis 3 (IDExportable 12 in der Datenbank).
			/// </summary>
			AvgM1To3 = 12
		}
		#endregion

		#region --- Members ------------------------

		/// <summary>
		/// Enthält den aus Sicht des PCs gültigen Merkmalnamen.
		/// </summary>
		private string m_sNamePC;
		/// <summary>
		/// Enthält den Merkmalsnamen aus Sicht des Protrons.
		/// </summary>
		private string m_sNameProtron;

		/// <summary>
		/// Liste der für diesen Merkmal gültigen Vorschubfaktoren.
		/// </summary>
		private List<float> m_lstProbeFactors = new List<float>();
		/// <summary>
		/// Nenn-Messwert des Merkmals.
		/// </summary>
		private float m_fNominalValue;
		/// <summary>
		/// Referenz-Messwert, wird beim Mastern gesetzt.
		/// </summary>
		private float m_fMasteringValue;
		/// <summary>
		/// Obere Toleranzgrenze.
		/// </summary>
		private float m_fUpperToleranceLimit;
		/// <summary>
		/// Untere Toleranzgrenze.
		/// </summary>
		private float m_fLowerToleranceLimit;
		/// <summary>
		/// Obere Warngrenze.
		/// </summary>
		private float m_fUpperWarnLimit;
		/// <summary>
		/// Untere Warngrenze.
		/// </summary>
		private float m_fLowerWarnLimit;
		/// <summary>
		/// Anzahl der zu messenden Samples.
		/// </summary>
		private byte m_bSamplecount;
		/// <summary>
		/// Mathefunktion.
		/// </summary>
		private MathFunctions m_enuMathFunction;
		
		/// <summary>
		/// Verweis (Laufnummer), von wo der Nenn-Messwert kommt. 'Nummer + 1' = Tastkopf.
		/// </summary>
		private byte m_bSequenceNumber;
		/// <summary>
		/// Anzahl der zu verwendenden Nachkommastellen.
		/// </summary>
		private byte m_bDecimalPlaces;
		#endregion

		#region --- Properties ---------------------
		/// <summary>
		/// Liefert oder setzt den im PC gespeicherten Merkmalsnamen.
		/// </summary>
		public string NamePC
		{
			get { return m_sNamePC; }
			set { m_sNamePC = value; }
		}

		/// <summary>
		/// Liefert oder setzt den im Protron gespeicherten Merkmalsnamen.
		/// </summary>
		public string NameProtron
		{
			get { return m_sNameProtron; }
			set { m_sNameProtron = value; }
		}

		/// <summary>
		/// Liefert oder setzt die Mathefunktion.
		/// </summary>
		public MathFunctions MathFunction
		{
			get { return m_enuMathFunction; }
			set { m_enuMathFunction = value; }
		}

		/// <summary>
		/// Liefert oder setzt den Nenn-Messwert.
		/// </summary>
		public float NominalValue
		{
			get { return m_fNominalValue; }
			set { m_fNominalValue = value; }
		}

		/// <summary>
		/// Liefert oder setzt den Referenz-Wert, wird beim Mastern gesetzt.
		/// </summary>
		public float MasteringValue
		{
			get { return m_fMasteringValue; }
			set { m_fMasteringValue = value; }
		}


		/// <summary>
		/// Liefert oder setzt die obere Toleranzgrenze.
		/// </summary>
		public float UpperToleranceLimit
		{
			get { return m_fUpperToleranceLimit; }
			set { m_fUpperToleranceLimit = value; }
		}

		/// <summary>
		/// Liefert oder setzt die untere Toleranzgrenze.
		/// </summary>
		public float LowerToleranceLimit
		{
			get { return m_fLowerToleranceLimit; }
			set { m_fLowerToleranceLimit = value; }
		}

		/// <summary>
		/// Liefert odzer setzt die obere Warngrenze.
		/// </summary>
		public float UpperWarnLimit
		{
			get { return m_fUpperWarnLimit; }
			set { m_fUpperWarnLimit = value; }
		}

		/// <summary>
		/// Liefert oder setzt die untere Warngrenze.
		/// </summary>
		public float LowerWarnLimit
		{
			get { return m_fLowerWarnLimit; }
			set { m_fLowerWarnLimit = value; }
		}

		/// <summary>
		/// Liefert oder setzt die Laufnummer des Verweises des Nenn-Messwertes. 'Laufnummer + 1' entspricht der Tastkopfnummer.
		/// </summary>
		public byte SequenceNumber
		{
			get { return m_bSequenceNumber; }
			set { m_bSequenceNumber = value; }
		}

		/// <summary>
		/// Liefert oder setzt die Anzahl der zu verwendenden Nachkommastellen des Merkmales.
		/// </summary>
		public byte DecimalPlaces
		{
			get { return m_bDecimalPlaces; }
			set { m_bDecimalPlaces = value; }
		}

		/// <summary>
		/// Liefert oder setzt die Anzahl Samplungs, welche pro Merkma gemessen werden muss.
		/// </summary>
		public byte Samplecount
		{
			get { return m_bSamplecount; }
			set { m_bSamplecount = value; }
		}
		#endregion

		#region --- Public Methods -----------------
		/// <summary>
		/// Setzt den Vorschubfaktor des Tasters.
		/// </summary>
		/// <param name="iProbeNr"></param>
		/// <param name="fFactor"></param>
		public void setProbeFactor(int iProbeNr, float fFactor)
		{
			// The public number is 1-based; gaps up to the new index are filled with NaN to mark
			// them as not set.
			iProbeNr--;
			while (m_lstProbeFactors.Count <= iProbeNr)
				m_lstProbeFactors.Add(Single.NaN);

			m_lstProbeFactors[iProbeNr] = fFactor;
		}

		/// <summary>
		/// Setzt die Mathematische Formal anhand Protron-Codierung.
		/// </summary>
		/// <param name="bytProtronID">Denn 0, ..., 9 entsprechende Protroncodierung der Mathematischen Formel.</param>
		public void setMathFunction(byte bytProtronID)
		{
			// The cast is not range-checked; a byte outside the defined codes is stored as an
			// unnamed enum value.
			m_enuMathFunction = (MathFunctions)(bytProtronID);
		}
		#endregion
	}
}
