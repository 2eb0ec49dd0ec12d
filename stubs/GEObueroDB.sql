-- Stand-in for the GEObüro database (SQL Server, not to be had here), for SQLite:
-- the tables and columns that the module's queries and the filter lookups read.
CREATE TABLE GBMitarbeiter (ID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE GBAuftragsliste (ID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE GBAuftrag (
    ID INTEGER PRIMARY KEY,
    [#Mitarbeiter#verantwortlich] INTEGER REFERENCES GBMitarbeiter (ID),
    [#Auftragsart] INTEGER NOT NULL,
    Abschnitt INTEGER,
    [#Auftrag#Hauptauftrag] INTEGER REFERENCES GBAuftrag (ID));
CREATE TABLE GBVorgang (
    ID INTEGER PRIMARY KEY,
    [#Auftrag] INTEGER NOT NULL REFERENCES GBAuftrag (ID),
    [#Vorgangsart] INTEGER NOT NULL,
    Datum DATETIME,
    Ende DATETIME);
CREATE TABLE GBAuftragAuftragsliste (
    [#Auftrag] INTEGER NOT NULL REFERENCES GBAuftrag (ID),
    [#Auftragsliste] INTEGER NOT NULL REFERENCES GBAuftragsliste (ID));
CREATE TABLE GBRechnungsdaten (ID INTEGER PRIMARY KEY, [#Auftrag] INTEGER NOT NULL REFERENCES GBAuftrag (ID));
CREATE TABLE GBRechnungsdatenArtikelstamm (
    ID INTEGER PRIMARY KEY,
    [#Rechnungsdaten] INTEGER NOT NULL REFERENCES GBRechnungsdaten (ID),
    XmlDaten TEXT);
