/*
 * Reads fields from checkroutine and measurement-data files through a BinaryReader, and maps the
 * name of one kind of file to the name of its partner. All state is static: a fixed string length
 * and a table of expected checkroutine file sizes per version must be filled in before reading.
 * The version is then found from the file length or the first byte. That leaves the stream at the
 * start of the name, which getStringFromStream reads. getCheckroutineName and getDateTimeLastSaved
 * save and restore the stream position, so they can be called in the middle of other reads.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Aldetec.Components.ErrorHandling;

namespace Aldetec.Protron.Logic
{

  // =============================================================================================

  /// <summary>
  /// Administration of input and output streams and files for Protron data handling
  /// </summary>

  // =============================================================================================

  [CLSCompliant(false)]
  class FileIO
  {
    #region privateStaticAttributes

    /// <summary>
    /// Byte count of every fixed-length string field read by getStringFromStream; it must be set to
    /// a non-negative value first, because allocating an array with the int.MinValue default
    /// throws.
    /// </summary>
    static private long m_lStringLength = int.MinValue;
    /// <summary>
    /// Maps each checkroutine file version to its expected file size in bytes, filled through
    /// setCheckroutineExpectedFilesize; an entry for version 0 must exist before
    /// getCheckroutineFileVersion is called.
    /// </summary>
    static private Dictionary<Byte, long> m_mapCheckroutineVersion2ExpectedFileSize = new Dictionary<byte, long>();

    // =========================================================================================

    #endregion privateStaticAttributes

    // =========================================================================================

    #region Privatekonstruktor

    private FileIO() { }

    // =========================================================================================

    #endregion Privatekonstruktor

    // =========================================================================================

    #region publicStaticProperties
    public static long StringLength 
    {
      set { FileIO.m_lStringLength = value; }
      get { return FileIO.m_lStringLength; }
    }

    // =========================================================================================

    #endregion publicStaticProperties

    // =========================================================================================

    #region publicStaticMethods
    public static void setCheckroutineExpectedFilesize(Byte bytVersion, long lExpectedFilesize)
    {
      // The indexer adds a new version or overwrites the size already stored for it, so
      // registering the same version twice keeps the last value.
      FileIO.m_mapCheckroutineVersion2ExpectedFileSize[bytVersion] = lExpectedFilesize;
    }
    // =========================================================================================

    public static Byte getCheckroutineFileVersion(BinaryReader reader)
    {
      byte bytFileVersion = 0;
      if ((reader != null) && reader.BaseStream.CanRead && (reader.BaseStream.Position == 0))
      {
        // A version-0 file has no version byte and is recognised only by having exactly the size
        // registered for version 0; if no size is registered for version 0, this lookup throws
        // KeyNotFoundException.
        long lFilesizeWithoutFileversion = FileIO.m_mapCheckroutineVersion2ExpectedFileSize[0x00];
        if (reader.BaseStream.Length == lFilesizeWithoutFileversion)
        {
          // in this case there is no version byte
          bytFileVersion = 0x00;
        }
        else
        {
          // normal file with first byte = version
          bytFileVersion = reader.ReadByte();
        }
      }
      // Returns 0 without reading when the reader is null, unreadable or not at position 0. For a
      // version-0 file the stream stays at byte 0, otherwise it has moved past the version byte.
      return bytFileVersion;
    }
    // =========================================================================================

    public static Byte getMeasurementDataFileVersion(BinaryReader reader)
    {
      // Throws on a null or unreadable reader. After that, a stream that is not at position 0
      // still gives 0 and is left where it is.
      FileIO.checkReadable(reader);
      byte bytFileVersion = 0;
      if ((reader != null) && reader.BaseStream.CanRead && (reader.BaseStream.Position == 0))
      {
        bytFileVersion = reader.ReadByte();
      }
      return bytFileVersion;
    }
    // =========================================================================================

    public static long getCheckroutineExpectedFilesize(byte bytCheckroutineFileVersion)
    {
      // long.MinValue marks a version with no registered size, so callers must test for it before
      // comparing against a real file length.
      long lFilesize = long.MinValue;
      if (FileIO.m_mapCheckroutineVersion2ExpectedFileSize.ContainsKey(bytCheckroutineFileVersion))
      {
        lFilesize = FileIO.m_mapCheckroutineVersion2ExpectedFileSize[bytCheckroutineFileVersion];
      }
      return lFilesize;
    }
    // =========================================================================================

    public static String getStringFromStream(BinaryReader reader)
    {
      // Reads exactly StringLength bytes, or fewer at the end of the stream; any bytes not filled
      // stay zero.
      byte[] bValues = new byte[FileIO.m_lStringLength];
      reader.Read(bValues, 0, bValues.Length);
      String strValue = Encoding.ASCII.GetString(bValues);
      // Zero padding becomes spaces, then Trim removes them together with leading and trailing
      // spaces, so a 4-byte field "AB\0\0" yields "AB".
      strValue = strValue.Replace('\0', ' ').Trim();
      return strValue;
    }

    // =========================================================================================

    private String getCheckroutineName(String strFilename)
    {
      String strCheckroutineName;
      // The FileStream has no using of its own; it is closed when the BinaryReader that wraps it
      // is disposed.
      System.IO.FileStream fs = new System.IO.FileStream(strFilename, FileMode.Open, FileAccess.Read);
      using (System.IO.BinaryReader reader =
        new System.IO.BinaryReader(fs))
      {
        strCheckroutineName = FileIO.getCheckroutineName(reader);
      }
      return strCheckroutineName;
    }

    // =========================================================================================

    public static String getCheckroutineName(BinaryReader reader)
    {
      FileIO.checkReadable(reader);
      // Remembers the caller's position and rewinds to 0, because getCheckroutineFileVersion reads
      // only from the start of the stream.
      long lCurrentFilePos = reader.BaseStream.Position;
      reader.BaseStream.Position = 0;
      byte bytFileVersion = FileIO.getCheckroutineFileVersion(reader);

      String strCheckroutineName = String.Empty;
      // Versions 0 to 4 all read the name from where the version check left the stream: byte 0 for
      // version 0, byte 1 otherwise. Any other version leaves the name empty.
      switch (bytFileVersion)
      {
        case 0x00:
          {
            strCheckroutineName = FileIO.getStringFromStream(reader);
            break;
          }
        case 0x01:
          {
            strCheckroutineName = FileIO.getStringFromStream(reader);
            break;
          }
        case 0x02:
          {
            strCheckroutineName = FileIO.getStringFromStream(reader);
            break;
          }
        case 0x03:
        case 0x04:
          {
            strCheckroutineName = FileIO.getStringFromStream(reader);
            break;
          }
      }
      // Restoring the position lets this method be called while a caller is partway through
      // reading the same stream.
      reader.BaseStream.Position = lCurrentFilePos;
      return strCheckroutineName;
    }

    // =========================================================================================

    private static bool checkReadable(BinaryReader reader)
    {
      bool bCheckSuccessful = true;
      if ((reader == null) || !reader.BaseStream.CanRead)
      {
        bCheckSuccessful = false;
        // The flag is never returned as false: a null or unreadable reader raises
        // AldetecUnreachableException instead, so callers that test the result only ever see true.
        throw new AldetecUnreachableException();
      }
      return bCheckSuccessful;
    }

    // =========================================================================================

    public static DateTime getDateTimeLastSaved(BinaryReader reader, Byte bytFileVersion)
    {
      DateTime dtDateTime = new DateTime();
      if (FileIO.checkReadable(reader) && (reader != null) && reader.BaseStream.CanRead)
      {
        long lOldPos = reader.BaseStream.Position;
        // The last six bytes of the file hold the save timestamp, so reading starts six bytes
        // before the end whatever the file version.
        reader.BaseStream.Seek(-6, SeekOrigin.End);
        dtDateTime = FileIO.getDateTimeFromStream(reader);
        reader.BaseStream.Position = lOldPos;
      }
      return dtDateTime;
    }

    // =========================================================================================

    public static DateTime getDateTimeFromStream(BinaryReader reader)
    {
      DateTime dtDateTime = new DateTime();
      if (FileIO.checkReadable(reader) && (reader != null) && reader.BaseStream.CanRead)
      {
        // Six bytes in the order seconds, minutes, hours, day, month, year, each decoded by
        // Tools.getNumberFromBCD; the year byte holds only the offset that is added to 2000.
        int iSec = Tools.getNumberFromBCD(reader.ReadByte());
        int iMin = Tools.getNumberFromBCD(reader.ReadByte());
        int iHour = Tools.getNumberFromBCD(reader.ReadByte());
        int iDay = Tools.getNumberFromBCD(reader.ReadByte());
        int iMonth = Tools.getNumberFromBCD(reader.ReadByte());
        int iYear = Tools.getNumberFromBCD(reader.ReadByte()) + 2000;

        // Field values that do not form a valid date, such as month 0 or day 32, make the DateTime
        // constructor throw ArgumentOutOfRangeException.
        dtDateTime = new DateTime(iYear, iMonth, iDay, iHour, iMin, iSec);
      }
      return dtDateTime;
    }
    // =========================================================================================

    #endregion publicStaticMethods

    // =========================================================================================

    #region publicStaticHelper Methods

    // =========================================================================================

    public static String getCheckroutineFilename4MeasurementdataFilename(String strMeasurementdataFile)
    {
      // MesswertRobotCalib_2006-05-12_13-20-45.emd
      String strPartBefore = System.IO.Path.GetFileName(strMeasurementdataFile);
      // Only the length of the measurement-data base name is cut off; the prefix itself is not
      // checked. The part up to the first dot is kept, so a name of base + "X1.ext" gives "X1",
      // and a name with no dot after the prefix throws ArgumentOutOfRangeException.
      String strPartAfter = strPartBefore.Substring(Constants.MeasuringdataFilenameBase.Length);
      strPartAfter = strPartAfter.Substring(0, strPartAfter.IndexOf("."));
      // 2006-05-12_13-20-45
      String strFilename = Constants.CheckroutineFilenameBase + strPartAfter + "." + Constants.CheckroutineFilenameExtension;
      // AblaufAblaufCalibRobot_2006-05-12_13-20-45.eab
      strFilename = System.IO.Path.GetDirectoryName(strMeasurementdataFile) + System.IO.Path.DirectorySeparatorChar + strFilename;
      // The result is in the same directory as the input file, joined with the platform's
      // separator character.
      return strFilename;
    }
    // =========================================================================================

    public static String getMeasurementdataFilename4CheckroutineFilename(String strCheckroutinedataFile)
    {
      // AblaufAblaufCalibRobot_2006-05-12_13-20-45.eab
      String strPartBefore = System.IO.Path.GetFileName(strCheckroutinedataFile);
      // Mirrors the conversion above: it cuts off the checkroutine base by length, keeps the text
      // up to the first dot, then adds the measurement-data base and extension.
      String strPartAfter = strPartBefore.Substring(Constants.CheckroutineFilenameBase.Length);
      strPartAfter = strPartAfter.Substring(0, strPartAfter.IndexOf("."));
      // 2006-05-12_13-20-45
      String strFilename = Constants.MeasuringdataFilenameBase + strPartAfter + "." + Constants.MeasuringdataFilenameExtension;
      strFilename = System.IO.Path.GetDirectoryName(strCheckroutinedataFile) + System.IO.Path.DirectorySeparatorChar + strFilename;
      return strFilename;
    }
    // =========================================================================================

    public static List<int> checkFilenameExisting(String[] strFilenamesToCheck, bool[] bCheckFile)
    {
      // The two arrays are parallel: bCheckFile is indexed by each filename's position, so it must
      // be at least as long as strFilenamesToCheck.
      Tools.checkParamsMandatory(new object[] { strFilenamesToCheck, bCheckFile }, "strFilenamesToCheck", "bCheckFile");
      List<int> lstFileExistingIndex = new List<int>();
      int iIndex = 0;
      foreach (String strFilename in strFilenamesToCheck)
      {
        if (bCheckFile[iIndex])
        {
          // Adds the index when the file does exist. Entries whose flag
          // is false are never reported.
          if (System.IO.File.Exists(strFilename))
            lstFileExistingIndex.Add(iIndex);
        }
        iIndex++;
      }
      // Indices come out in ascending order, and an empty list means no flagged file was found.
      return lstFileExistingIndex;
    }
    // =========================================================================================

    #endregion publicStaticHelper Methods

    // =========================================================================================

  }

  // =============================================================================================

}
