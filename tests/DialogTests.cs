/*
 * Tests routine export and import, firmware preselection and measurement data conversion against
 * the real forms and accessors, reaching private members by reflection. The constructor sets the
 * same static file parameters the program sets at start, since import and export depend on them.
 * craftRoutine writes a routine file byte by byte in the layout of each file version, and
 * exportRoutine runs the private export of frmExport and reads the file back, so the import test
 * can compare a crafted file with its re-export. Measurement files are built inline as a leading
 * byte followed by records of a six-byte BCD timestamp and a float.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aldetec.Components.ErrorHandling;
using Aldetec.Protron.DBAccess;
using Aldetec.Protron.DBAccess.DatabaseTableAdapters;
using Aldetec.Protron.DBAccess.SettingsTableAdapters;
using Aldetec.Protron.GUI.Forms;
using Aldetec.Protron.Logic.Checkroutine;
using Aldetec.Protron.Logic.MeasurementData;
using Xunit;

namespace Aldetec.Protron.Tests
{
    /// <summary>
    /// Export, Import und Messdaten-Konvertierung auf frischen Kopien der leeren
    /// Datenbanken; die Formulare brauchen xvfb-run -a.
    /// </summary>
    public class DialogTests : FreshDatabases
    {
        /// <summary>
        /// The assembly holding Import, used to reach the FileIO type by name.
        /// </summary>
        private static readonly Assembly PROGRAM = typeof(Import).Assembly;
        /// <summary>
        /// Save time written into every crafted file; import must store it as TimeLastSaved.
        /// </summary>
        private static readonly DateTime SAVED = new DateTime(2015, 7, 9, 13, 45, 30);

        public DialogTests()
        {
            // wie frmMain beim Start: Textlänge und erwartete Dateigröße je Version
            Type fileIO = PROGRAM.GetType("Aldetec.Protron.Logic.FileIO");
            // Eight matches the eight-byte names that ascii8 writes.
            fileIO.GetProperty("StringLength").SetValue(null, 8L);
            // Expected sizes for file versions 0 to 4 are looked up under IDs 1000 to 1004, one
            // per version.
            for (byte v = 0; v <= 4; v++)
                fileIO.GetMethod("setCheckroutineExpectedFilesize").Invoke(null, new object[] { v, (long)new SystemdataAccessor().getExpectedProtronFileSizeByFileVersionPlusBaseID(1000 + v) });
        }


        private static byte bcd(int n)
        {
            // Packs a two-digit number as BCD, e.g. bcd(45) = (4 << 4) | 5 = 0x45; only 0 to 99
            // give valid BCD digits.
            return (byte)((n / 10) << 4 | n % 10);
        }

        private static byte[] ascii8(string str)
        {
            // Pads with NUL to eight bytes, e.g. "WELLE1" gets two NULs; PadRight never shortens,
            // so a longer name would shift every later field.
            return Encoding.ASCII.GetBytes(str.PadRight(8, '\0'));
        }

        /// <summary>Prüfplan-Datei nach dem Layout der Dateiversion (v0 ohne Versionsbyte).</summary>
        private static byte[] craftRoutine(byte version, string strName)
        {
            // Versions 3 and up carry eight probes, older ones four, which changes the length of
            // each weight block and of the probe table.
            int iProbes = version >= 3 ? 8 : 4;
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            if (version > 0)
                w.Write(version);
            w.Write(ascii8(strName));
            for (int c = 1; c <= 4; c++)
            {
                w.Write(ascii8("M" + c + "v" + version));
                w.Write((byte)(c == 2 ? 7 : 0));                                  // Mathefunktion Max an Merkmal 2
                for (int p = 1; p <= iProbes; p++)
                    w.Write(p == c ? 1f : p == c + 1 ? -0.5f : 0f);
                foreach (float f in new[] { 20f + c, 20.5f, 21.25f, 18.75f, 21f, 19f })   // Nenn, Meister, OT, UT, OWG, UWG
                    w.Write(f);
                w.Write((byte)c);                                                 // Sequenz
                w.Write((byte)2);                                                 // Nachkommastellen
                if (version >= 2)
                    w.Write((byte)(c + 4));                                       // Stichprobenumfang
            }
            // Before version 2 a 16-bit zero follows the characteristics.
            if (version < 2)
                w.Write((short)0);
            for (int p = 1; p <= iProbes; p++)
            {
                w.Write((byte)p);
                w.Write((byte)(p % 3 + 1));                                       // Tastertyp
                w.Write((short)(p + 1));                                          // Scans
                w.Write((short)(p % 2));                                          // invertiert
                if (version < 4)
                    w.Write((short)500);                                          // Fangbereich 0,5 in Tausendstel
                else
                {
                    w.Write(0.5f);
                    w.Write(p == 1 ? 0.125f : 0f);                                // DiffMaxMin
                }
            }
            if (version >= 2)
                w.Write((short)1);                                                // Ringspeicher
            // Six BCD bytes, seconds first; the year is stored minus 2000 so that it fits two
            // digits.
            foreach (int n in new[] { SAVED.Second, SAVED.Minute, SAVED.Hour, SAVED.Day, SAVED.Month, SAVED.Year - 2000 })
                w.Write(bcd(n));
            return ms.ToArray();
        }

        private static byte[] exportRoutine(int iID, string strFile, string strFirmware)
        {
            // The form only hosts the private exportCheckroutine; an exception inside it surfaces
            // as TargetInvocationException, and the file is read back only after the form is
            // disposed.
            using (var frm = new frmExport(iID))
                typeof(frmExport).GetMethod("exportCheckroutine", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { iID, strFile, strFirmware });
            return File.ReadAllBytes(strFile);
        }

        private static T field<T>(object obj, string strName)
        {
            // GetField returns null for an unknown name, so a renamed control ends in a
            // NullReferenceException here.
            return (T)obj.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
        }

        [Theory]
        [InlineData("1.0207", 2, 257)]
        [InlineData("1.0209x", 3, 353)]
        [InlineData("1.0212x", 4, 401)]
        public void ExportWritesRoutineInFileVersionOfFirmware(string strFirmware, byte version, int iSize)
        {
            int iID = Procedures.createNewDefaultCheckroutine("Welle Antrieb", "WELLE1", false, "Merkmal", "M");
            DateTime dtSaved = new CheckRoutineAccessor().getByID(iID)[0].TimeLastSaved;

            byte[] file = exportRoutine(iID, Path.Combine(m_strDir, "PRG1.BIN"), strFirmware);

            // The sizes follow the crafted layout, e.g. version 4: 1 version byte + 8 name + 4 ×
            // 68 characteristic bytes + 8 × 14 probe bytes + 2 + 6 time bytes = 401.
            Assert.Equal(iSize, file.Length);
            Assert.Equal(version, file[0]);
            Assert.Equal(ascii8("WELLE1"), file.Skip(1).Take(8));
            Assert.Equal(ascii8("M1"), file.Skip(9).Take(8));
            int iProbes = version >= 3 ? 8 : 4;
            // Offset of the first float after the weights: version byte, routine name, first
            // characteristic name, math byte, then four bytes per probe, e.g. 1 + 8 + 8 + 1 + 32 =
            // 50 with eight probes.
            Assert.Equal(10f, BitConverter.ToSingle(file, 1 + 8 + 8 + 1 + 4 * iProbes));      // Nennmaß Merkmal 1
            // The last six bytes are the routine's save time in the same BCD order that
            // craftRoutine writes.
            Assert.Equal(new[] { bcd(dtSaved.Second), bcd(dtSaved.Minute), bcd(dtSaved.Hour), bcd(dtSaved.Day), bcd(dtSaved.Month), bcd(dtSaved.Year - 2000) },
                file.Skip(iSize - 6));
        }

        [Fact]
        public void ImportListsValidFilesCreatesRoutinesWithFileValuesAndExportsThemUnchanged()
        {
            for (byte v = 0; v <= 4; v++)
                File.WriteAllBytes(Path.Combine(m_strDir, "PRG" + (v + 1) + ".BIN"), craftRoutine(v, "PLAN" + v));
            // Cut to 400 bytes, one short of the 401 a version 4 file needs, so the list must
            // leave it out.
            File.WriteAllBytes(Path.Combine(m_strDir, "PRG6.BIN"), craftRoutine(4, "KURZ").Take(400).ToArray());   // zu kurz
            byte[] unknown = craftRoutine(4, "UNBEK");
            unknown[0] = 9;                                                                                   // unbekannte Version
            File.WriteAllBytes(Path.Combine(m_strDir, "PRG7.BIN"), unknown);
            new SettingsAccessor().setLastImportFolder(m_strDir);

            using (var frm = new frmImport())
            {
                frm.Show();
                var lst = field<CheckedListBox>(frm, "lstExistingCheckroutines");
                // Items are compared by the text before the first space and sorted, so only the
                // five valid files may appear, in any order.
                Assert.Equal(new[] { "PLAN0", "PLAN1", "PLAN2", "PLAN3", "PLAN4" },
                    lst.Items.Cast<object>().Select(i => lst.GetItemText(i).Split(' ')[0]).OrderBy(s => s));
                for (int i = 0; i < lst.Items.Count; i++)
                    lst.SetItemChecked(i, true);
                field<Button>(frm, "btnOK").PerformClick();
                Assert.Equal(5, frm.CheckroutinesImported);
            }

            var accessor = new CheckRoutineAccessor();
            for (byte v = 0; v <= 4; v++)
            {
                int iID = accessor.getIDByNameProtron("PLAN" + v).Value;
                var characteristic = new CharacteristicAccessor().getByIDCheckroutine(iID)[1];
                // Index 1 is the second characteristic written: name M2vN, nominal 20 + 2, ValueUT
                // the third of the six floats, math function 7, and a sample count of c + 4 = 6
                // from version 2 on, 5 for versions that carry none.
                Assert.Equal(new object[] { "M2v" + v, 22f, 21.25f, 7, v >= 2 ? 6 : 5 },
                    new object[] { characteristic.NameProtron, characteristic.ValueNominal, characteristic.ValueUT, characteristic.IDMathfunction, characteristic.SampleCount });
                Assert.Equal(SAVED, accessor.getByID(iID)[0].TimeLastSaved);
                if (v > 0)
                    Assert.Equal(craftRoutine(v, "PLAN" + v), exportRoutine(iID, Path.Combine(m_strDir, "EXP.BIN"), new[] { "", "1.0202", "1.0203", "1.0208x", "1.0212x" }[v]));
            }
        }

        [Theory]
        [InlineData("[device]\r\nFirmwareVersion=1.0209x\r\n", "1.0209x")]
        [InlineData("[device]\nFirmwareVersion=9.9\n", "1.0205")]                  // unbekannt: zuletzt gewählte
        [InlineData(null, "1.0205")]                                                // keine device.ini
        public void FirmwareDialogPreselectsFirmwareOfDeviceIni(string strIni, string strExpected)
        {
            // Both CRLF and LF line ends in device.ini must be read; with strIni null no file
            // exists at all.
            if (strIni != null)
                File.WriteAllText(Path.Combine(m_strDir, "device.ini"), strIni);
            new SettingsAccessor().setLastSelectedFirmware("1.0205");

            using (var frm = new frmSelectFirmware(m_strDir))
            {
                frm.Show();
                Assert.Equal(10, field<ComboBox>(frm, "cmbSelectedFirmware").Items.Count);
                Assert.Equal(strExpected, frm.SelectedFirmware);
            }
        }

        [Fact]
        public void MeasurementDataConvertsToCsvExcelAndBothQDasTypes()
        {
            File.WriteAllBytes(Path.Combine(m_strDir, "PRG3.BIN"), craftRoutine(4, "WELLE1"));
            // Each record is a BCD timestamp and the value c + iSecond / 10 × 0.25 with integer
            // division, e.g. c = 1 at second 10 gives 1.25 and at second 20 gives 1.5.
            var data = new BinaryWriter(File.Create(Path.Combine(m_strDir, "DATA3.BIN")));
            data.Write((byte)1);
            foreach (int iSecond in new[] { 20, 10 })                                  // wird nach Zeit sortiert
                for (int c = 1; c <= 4; c++)
                {
                    data.Write(new[] { bcd(iSecond), bcd(5), bcd(8), bcd(1), bcd(2), bcd(16) });
                    data.Write(c + iSecond / 10 * 0.25f);
                }
            data.Close();
            new SettingsAccessor().setLastDataImportFolder(m_strDir);
            var frm = new frmMeasurementDataConvert();
            using (frm)
            {
                frm.Show();
                // Only the first 19 characters are compared, so text after the routine name may
                // vary.
                Assert.Equal("DATA3.BIN (\"WELLE1\"", field<ListBox>(frm, "lstDataExisting").Items[0].ToString().Substring(0, 19));
            }
            Assert.True(frm.IsDisposed);

            var routine = new Checkroutine();
            routine.readFromProtronBinFile(Path.Combine(m_strDir, "PRG3.BIN"), "M");
            routine.PartName = "0815";
            var measuring = new MeasuringProcess(Path.Combine(m_strDir, "DATA3.BIN"), 4);
            string strBase = Path.Combine(m_strDir, "out");
            var excel = new ConvertExcel();
            excel.setMetaData(ConvertBase.MetadataType.Devicename, 1, "Geraet 7");
            // Every converter copies its metadata from excel, so the device name set once appears
            // in all outputs, each written next to strBase with its own extension.
            foreach (ConvertBase converter in new ConvertBase[] { excel, new ConvertCSV(), new ConvertQDas() })
            {
                converter.setMetaData(excel);
                converter.doConvert(measuring, routine, strBase);
            }
            // The private static is switched to Dfq only while dfq is constructed and restored
            // before doConvert, so later converters and tests see the old value.
            FieldInfo fileType = typeof(ConvertQDas).GetField("FILE_TYPE", BindingFlags.NonPublic | BindingFlags.Static);
            object oldType = fileType.GetValue(null);
            fileType.SetValue(null, Enum.Parse(fileType.FieldType, "Dfq"));
            var dfq = new ConvertQDas();
            fileType.SetValue(null, oldType);
            dfq.setMetaData(excel);
            dfq.doConvert(measuring, routine, strBase);

            string[] csv = File.ReadAllLines(strBase + ".csv");
            Assert.Equal(14, csv.Length);
            Assert.EndsWith(";Geraet 7", csv[0]);
            Assert.EndsWith(";0815", csv[1]);
            Assert.StartsWith(";M1v4;;M2v4;;M3v4;;M4v4", csv[2].Substring(csv[2].IndexOf(';')));
            // After sorting, the second-10 group comes first, so its first value is 1.25 from c =
            // 1.
            Assert.StartsWith(";" + new DateTime(2016, 2, 1, 8, 5, 10) + ";" + 1.25f + ";", csv[12]);
            string[] xls = File.ReadAllLines(strBase + ".xls");
            // The xls lines must equal the csv lines with tabs in place of semicolons and no
            // trailing separators.
            Assert.Equal(csv.Select(l => l.TrimEnd(';')), xls.Select(l => l.Replace('\t', ';')));
            string dfd = File.ReadAllText(strBase + ".dfd");
            Assert.Contains("K1001 0815\r\n", dfd);
            Assert.Contains("K2407/0 Geraet 7\r\n", dfd);
            Assert.Contains("K2001/4 M4v4\r\n", dfd);
            Assert.Equal(2, File.ReadAllLines(strBase + ".dfx").Length);
            // The first dfx line holds the earlier measurement, 1.25 then 2.25, with control
            // characters between the fields.
            Assert.StartsWith("1.25\u0014\u001401.02.2016/08:05:10\u000f2.25", File.ReadAllLines(strBase + ".dfx")[0]);
            // The dfq file is the dfd text directly followed by the dfx text.
            Assert.Equal(dfd + File.ReadAllText(strBase + ".dfx"), File.ReadAllText(strBase + ".dfq"));
        }

        [Theory]
        [InlineData(new byte[] { 0x00, 0x00, 0x00, 0x29, 0x02, 0x04 }, "2004-02-29 00:00:00")]
        [InlineData(new byte[] { 0x00, 0x00, 0x00, 0x30, 0x02, 0x04 }, null)]          // 30. Februar
        [InlineData(new byte[] { 0x00, 0x1A, 0x00, 0x01, 0x01, 0x04 }, null)]          // kein BCD
        public void MeasurementTimestampsAreBcdAndBadOnesRefused(byte[] timestamp, string strExpected)
        {
            // The timestamp is copied into all four records, so a single bad field makes the whole
            // file fail to load.
            string strFile = Path.Combine(m_strDir, "DATA1.BIN");
            var ms = new MemoryStream();
            ms.WriteByte(1);
            for (int c = 1; c <= 4; c++)
            {
                ms.Write(timestamp, 0, 6);
                ms.Write(BitConverter.GetBytes(1.5f), 0, 4);
            }
            File.WriteAllBytes(strFile, ms.ToArray());

            if (strExpected == null)
                Assert.Throws<AldetecComponentException>(() => new MeasuringProcess(strFile, 4));
            else
                Assert.Equal(DateTime.Parse(strExpected), new MeasuringProcess(strFile, 4)[0].getCharacteristicValue(4).Timestamp);
        }

        [Fact]
        public void MeasurementFileWithPartialRecordIsRefused()
        {
            string strFile = Path.Combine(m_strDir, "DATA1.BIN");
            // Each record is ten bytes, a six-byte timestamp and four float bytes; four full
            // records form one measurement, and seven more bytes begin an incomplete second one.
            byte[] record = new byte[] { 0x10, 0x05, 0x08, 0x01, 0x02, 0x16, 0, 0, 0xC0, 0x3F };
            File.WriteAllBytes(strFile, new byte[] { 1 }.Concat(Enumerable.Repeat(record, 4).SelectMany(b => b)).Concat(record.Take(7)).ToArray());

            var ex = Assert.Throws<AldetecComponentException>(() => new MeasuringProcess(strFile, 4));
            // The message must report the one complete measurement read before the partial record.
            Assert.Contains("korrekt gelesene Messungen: 1", ex.Message);
        }
    }
}
