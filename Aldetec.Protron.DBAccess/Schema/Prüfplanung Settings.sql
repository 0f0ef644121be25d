-- Einstellungsdatenbank, Version 1.2: Schema und Grunddaten.
-- Aus dieser Datei macht der Build mit sqlite3 die Vorlage "Prüfplanung Settings Empty.mdb".

CREATE TABLE Settings (
    ID INTEGER PRIMARY KEY NOT NULL,
    TextValue TEXT (255),
    NumericValue INTEGER,
    Comment TEXT (255)
);

CREATE TABLE Formsize (
    Formname TEXT (50) PRIMARY KEY NOT NULL,
    X INTEGER NOT NULL,
    Y INTEGER NOT NULL,
    Width INTEGER NOT NULL,
    Height INTEGER NOT NULL,
    State INTEGER NOT NULL
);

INSERT INTO Settings (ID, NumericValue, Comment) VALUES (1, 1031, 'Sprache (LCID), 1031 = Deutsch');
INSERT INTO Settings (ID, TextValue, Comment) VALUES (2, '', 'letztes Prüfplan Importverzeichnis');
INSERT INTO Settings (ID, TextValue, Comment) VALUES (3, '', 'letztes Prüfplan Exportverzeichnis');
INSERT INTO Settings (ID, TextValue, Comment) VALUES (4, '', '(1.0->1.1) letztes Messdaten Importverzeichnis');
INSERT INTO Settings (ID, Comment) VALUES (5, '(1.0->1.1) letzte gewählte GeräteID bei Import');
INSERT INTO Settings (ID, Comment) VALUES (6, '(1.0->1.1) Checkbox im Daten-Export für Excel');
INSERT INTO Settings (ID, Comment) VALUES (7, '(1.0->1.1) Checkbox im Daten-Export für CSV');
INSERT INTO Settings (ID, Comment) VALUES (8, '(1.0->1.1) Checkbox im Daten-Export für QDas');
INSERT INTO Settings (ID, Comment) VALUES (9, '(1.0->1.1) Daten-Export Exportdatei(en)');
INSERT INTO Settings (ID, TextValue, Comment) VALUES (10, '1.0212x', '(1.2) zuletzt gewählte export-Firmwareversion');
INSERT INTO Settings (ID, TextValue, Comment) VALUES (666, '1.2', 'Datenbankversion');
