-- System database of the plan-symbol manager (PzvSysDb.mdb), built into an SQLite file at build time.
CREATE TABLE BilanzKlassen (Id TEXT(38) PRIMARY KEY, Name TEXT(255), Beschreibung TEXT(255));
CREATE TABLE Objektdatenfeld (FeldId INTEGER PRIMARY KEY AUTOINCREMENT, FeldDbName TEXT(64), FeldName TEXT(255), FeldTyp INT,
                              FeldFlags INT, FeldBeschreibung TEXT(255), Attributname TEXT(255), Vorgabewert TEXT(255));
INSERT INTO BilanzKlassen (Id, Name, Beschreibung) VALUES ('1', 'Bauflächen', 'Überbaubare Grundstücksflächen'),
    ('2', 'Verkehrsflächen', 'Straßen, Wege und Plätze'), ('3', 'Grünflächen', 'Öffentliche und private Grünflächen'),
    ('4', 'Wasserflächen', 'Gewässer und Uferzonen');
