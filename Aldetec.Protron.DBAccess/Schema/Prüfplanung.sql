-- Programmdatenbank (Prüfpläne), Version 1.5: Schema und Grunddaten.
-- Aus dieser Datei macht der Build mit sqlite3 die Vorlage "Prüfplanung Empty.mdb".
-- Spaltentypen in Jet-Schreibweise (INTEGER, TINYINT, SINGLE, BIT, TEXT(n), DATETIME),
-- damit der OleDb-Stand-in die Jet-Typen zurückgibt; Namen vergleicht Jet ohne Groß-/Kleinschreibung.

CREATE TABLE Systemdata (
    ID INTEGER PRIMARY KEY NOT NULL,
    TextValue TEXT (255),
    NumericValue SINGLE,
    Comment TEXT (255)
);

CREATE TABLE Checkroutine (
    ID INTEGER PRIMARY KEY NOT NULL,
    [Name] TEXT (50) NOT NULL COLLATE NOCASE,
    NameProtron TEXT (8) NOT NULL COLLATE NOCASE,
    TimeLastSaved DATETIME,
    RingMemory BIT NOT NULL,
    CONSTRAINT [NameUnique] UNIQUE ([Name]),
    CONSTRAINT [NameProtronUnique] UNIQUE (NameProtron)
);

CREATE TABLE MathFunctions (
    ID INTEGER PRIMARY KEY NOT NULL,
    IDExportable INTEGER,
    [Name] TEXT (50),
    IDTextLocalizeEntry INTEGER
);

CREATE TABLE ProbeTypes (
    ID INTEGER PRIMARY KEY NOT NULL,
    [Name] TEXT (50),
    NeedsAdditionalInfo BIT,
    IDTextLocalizeEntry INTEGER,
    IDExportable INTEGER
);

CREATE TABLE Characteristic (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IDCheckroutine INTEGER REFERENCES Checkroutine (ID),
    IDMathfunction INTEGER REFERENCES MathFunctions (ID),
    [Number] INTEGER,
    [Name] TEXT (50),
    NameProtron TEXT (8),
    ValueNominal SINGLE,
    ValueSettingMaster SINGLE,
    ValueUT SINGLE,
    ValueLT SINGLE,
    ValueUWL SINGLE,
    ValueLWL SINGLE,
    SequenceNumber INTEGER,
    DecimalPlaces INTEGER,
    SampleCount INTEGER NOT NULL
);

CREATE TABLE Probe (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IDCheckroutine INTEGER REFERENCES Checkroutine (ID),
    IDProbeType INTEGER REFERENCES ProbeTypes (ID),
    AdditionalInfo TEXT (50),
    [Number] INTEGER,
    Sequence INTEGER,
    Scans INTEGER,
    Inverted BIT,
    Fangbereich SINGLE NOT NULL DEFAULT 0,
    IsMaxMinTaster BIT NOT NULL DEFAULT 0,
    DiffMaxMinKalibration SINGLE NOT NULL DEFAULT 0
);

CREATE TABLE CharacteristicFactors (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    IDCharacteristic INTEGER REFERENCES Characteristic (ID),
    IDProbe INTEGER REFERENCES Probe (ID),
    Factor SINGLE
);

CREATE TABLE FirmwareSpecs (
    Firmware TEXT (50) PRIMARY KEY NOT NULL,
    CheckroutineBinFileVersion TINYINT NOT NULL,
    ID INTEGER NOT NULL,
    CONSTRAINT [IDUnique] UNIQUE ([ID])
);

CREATE TABLE Device (
    ID INTEGER PRIMARY KEY NOT NULL,
    [Name] TEXT (50) NOT NULL COLLATE NOCASE,
    CONSTRAINT [NameUnique] UNIQUE ([Name])
);

-- Abfrage Taster mit ihren Merkmal-Faktoren
CREATE VIEW ProbeCharacteristicFactorsJoined AS
SELECT Probe.IDCheckroutine, Probe.IDProbeType, Probe.AdditionalInfo, Probe.[Number], Probe.Sequence,
       CharacteristicFactors.Factor, CharacteristicFactors.IDProbe, CharacteristicFactors.IDCharacteristic
FROM Probe INNER JOIN CharacteristicFactors ON Probe.ID = CharacteristicFactors.IDProbe;

-- Löschweitergabe (in Access über die Beziehungen): Prüfplan -> Merkmale, Taster -> Faktoren
CREATE TRIGGER CheckroutineDelete AFTER DELETE ON Checkroutine
BEGIN
    DELETE FROM Characteristic WHERE IDCheckroutine = OLD.ID;
    DELETE FROM Probe WHERE IDCheckroutine = OLD.ID;
END;
CREATE TRIGGER CharacteristicDelete AFTER DELETE ON Characteristic
BEGIN
    DELETE FROM CharacteristicFactors WHERE IDCharacteristic = OLD.ID;
END;
CREATE TRIGGER ProbeDelete AFTER DELETE ON Probe
BEGIN
    DELETE FROM CharacteristicFactors WHERE IDProbe = OLD.ID;
END;

-- Systemdaten
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (1, 'PRG', 'Basis-Dateiname für Prüfplan-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (2, 'BIN', 'Dateiendung für Prüfplan-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (3, '1.5', 'Datenbankversion');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (4, 4, 'Anzahl Merkmale bei neuem Prüfplan');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (5, 8, 'Anzahl max. möglicher Taster bei neuem Prüfplan');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (6, 4, 'Anzahl Merkmale in Bin-File');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (7, 8, 'Länge der Zeichenketten in Bin-File');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (8, 10, 'Anzahl Prüfplan-Speicherplätze im Protron');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (9, 0.25, 'Default Probe.Fangbereich (mm)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (10, 10, 'Default Merkmal Nennwert');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (11, 10, 'Default Merkmal Einstellmeister');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (12, 10.75, 'Default Merkmal obere Toleranz');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (13, 9.25, 'Default Merkmal untere Toleranz');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (14, 10.5, 'Default Merkmal obere Warngrenze');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (15, 9.5, 'Default Merkmal untere Warngrenze');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (16, 1, 'Default Merkmal Reihenfolge');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (17, 1, 'Default Probe.Scans');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (18, 3, 'Default Merkmal Nachkommastellen');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (19, 5, '(1.0->1.1) Default Stichprobenumfang');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (20, 0, 'Default Probe.Inverted (0, False)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (22, 1000, 'Basis-ID, ab der die erwartete Dateigröße einer Dateiversion steht');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (27, 0, '(1.0->1.1) Default Ringspeicher (false)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (28, 0, '(1.4) Default Probe.IsMaxMinTaster (0, False)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (29, 0, '(1.4) Default Probe.DiffMaxMinKalibration');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (34, 'DATA', '(1.0->1.1) Basis-Dateiname für Messdaten-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (35, 'BIN', '(1.0->1.1) Dateiendung für Messdaten-Dateien');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (36, -10, 'Plausi Min erlaubter Faktor Merkmal/Taster');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (37, 10, 'Plausi Max erlaubter Faktor Merkmal/Taster');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (40, 0, 'Plausi Min erlaubte Nachkommastellen');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (41, 4, 'Plausi Max erlaubte Nachkommastellen');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (42, 0, 'Plausi Min erlaubter Fangbereich (mm)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (43, 1, 'Plausi Max erlaubter Fangbereich (mm)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (44, 1, '(1.0->1.1) Min erlaubter Stichprobenumfang');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (45, 255, '(1.0->1.1) Max erlaubter Stichprobenumfang (wg. Byte)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (46, 0, '(1.4) Probe.DiffMaxMin muß größer sein als das hier');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (47, 0, '(1.4) Plausi Taster Min erlaubte Scans');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (48, 200, '(1.4) Plausi Taster Max erlaubte Scans');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (60, '.', '(1.0->1.1) Trenner Dateiname von Endung');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (61, 'xls', '(1.0->1.1) Dateiendung für Excel-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (62, 'csv', '(1.0->1.1) Dateiendung für csv-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (63, 'dfq', '(1.0->1.1) Dateiendung für dfq-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (64, 'dfd', '(1.0->1.1) Dateiendung für dfd-Dateien');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (65, 'dfx', '(1.0->1.1) Dateiendung für dfx-Dateien');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (75, 4, '(1.0->1.1) Nachkommastellen beim Runden von Export-Daten oder -1');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (90, 2255, '(1.0->1.1) Marker für Jahreszahl, die ungültige Messwerte kennzeichnet');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (100, 2000, '(1.3) Basis-ID (start), ab der die erwartete Tasteranzahl in einer bestimmten Dateiversion steht');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (110, 'device.ini', '(1.3) Dateiname der device.ini (wird vom Protron erzeugt)');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (111, 'device', '(1.3) Sektion in device.ini, die die Firmware enthält');
INSERT INTO Systemdata (ID, TextValue, Comment) VALUES (112, 'FirmwareVersion', '(1.3) Key in Sektion in device.ini, der die Firmware liefert');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (1000, 252, 'V0 (ohne Versionsbyte)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (1001, 253, 'V1');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (1002, 257, '(1.0->1.1) V2 ');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (1003, 353, '(1.3) V3 (8 Taster)');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (1004, 401, '(1.4) V4, Taster mit Max-Min-Kalibrierungswert');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (2000, 4, '(1.3) Anzahl Taster in Bin-File V0-2');
INSERT INTO Systemdata (ID, NumericValue, Comment) VALUES (2003, 8, '(1.3) Anzahl Taster in Bin-File V3');

-- Mathefunktionen (ID = IDExportable, 0 = keine)
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (0, 0, '-', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (1, 1, 'Sin', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (2, 2, 'Cos', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (3, 3, 'Tan', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (4, 4, 'ASin', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (5, 5, 'ACos', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (6, 6, 'ATan', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (7, 7, 'Max', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (8, 8, 'Min', NULL);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (9, 9, '*Range', 16711704);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (10, 10, '*Avg', 16711705);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (11, 11, '*Abs', 16711706);
INSERT INTO MathFunctions (ID, IDExportable, [Name], IDTextLocalizeEntry) VALUES (12, 12, '*Avg(M1..3)', 16711707);

-- Tastertypen (IDExportable = Probe.ProbeTypes im Bin-File)
INSERT INTO ProbeTypes (ID, [Name], NeedsAdditionalInfo, IDTextLocalizeEntry, IDExportable) VALUES (1, 'AC', 0, NULL, 1);
INSERT INTO ProbeTypes (ID, [Name], NeedsAdditionalInfo, IDTextLocalizeEntry, IDExportable) VALUES (2, 'DC', 0, NULL, 2);
INSERT INTO ProbeTypes (ID, [Name], NeedsAdditionalInfo, IDTextLocalizeEntry, IDExportable) VALUES (3, 'USB', 1, NULL, 3);

-- Firmware und ihre Prüfplan-Dateiversion
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0202', 1, 1);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0203', 2, 2);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0204', 2, 3);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0205', 2, 4);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0206', 2, 5);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0207', 2, 6);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0208x', 3, 7);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0209x', 3, 8);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0211x', 4, 9);
INSERT INTO FirmwareSpecs (Firmware, CheckroutineBinFileVersion, ID) VALUES ('1.0212x', 4, 10);
