/*
 * Holds the settings of one probe as plain fields behind get/set properties, with no validation
 * and no dependence between them. The probe type can be set either as an enum value through
 * ProbeType or from a raw byte through setProbeType.
 */
using System;

namespace Aldetec.Protron.Logic.Checkroutine
{

  // =============================================================================================

  [CLSCompliant(false)]
  public class Probe
  {
    private byte m_bLevelingSequence;
    private ProbeTypes m_enuProbeType;
    private int m_iScanRate;
    private bool m_bInvert;
    private int m_iFreeStroke;

    #region publicEnumerations

    /// <summary>
    /// The numeric values matter because setProbeType casts a raw byte straight to this enum, so
    /// byte 1 gives AC, 2 gives DC and 3 gives USB.
    /// </summary>
    public enum ProbeTypes
    { AC = 0x1, DC = 0x2, USB = 0x3 }

    // =========================================================================================

    #endregion publicEnumerations

    #region publicProperties

    public byte LevelingSequence
    {
      get { return m_bLevelingSequence; }
      set { m_bLevelingSequence = value; }
    }

    // =========================================================================================

    public ProbeTypes ProbeType
    {
      get { return m_enuProbeType; }
      set { m_enuProbeType = value; }
    }

    // =========================================================================================

    public int ScanRate
    {
      get { return m_iScanRate; }
      set { m_iScanRate = value; }
    }

    // =========================================================================================

    public bool Invert
    {
      get { return m_bInvert; }
      set { m_bInvert = value; }
    }

    // =========================================================================================

    public int FreeStroke
    {
      get { return m_iFreeStroke; }
      set { m_iFreeStroke = value; }
    }

    // =========================================================================================

    #endregion publicProperties

    #region publicMethods

    public void setProbeType(byte bytProbeTypeProtronID)
    {
      // The cast does not check the range, so a byte such as 0 or 7 is stored as an enum value
      // that matches none of the named members.
      this.m_enuProbeType = (ProbeTypes)bytProbeTypeProtronID;
    }
    // =========================================================================================

    #endregion publicMethods

    // =========================================================================================
  }
  // =============================================================================================

}
