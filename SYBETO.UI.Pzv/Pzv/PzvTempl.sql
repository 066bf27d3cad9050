-- Template library of the plan-symbol manager (PzvTempl.mdb), built into an SQLite file at build time.
-- Tables and columns as the code reads them (AccessDb, DataExplorer, Pro*Data, DlgWiz); the keys let the grids'
-- tables be saved through a command builder (AccessDb.UpdateDataTable).
CREATE TABLE Beschreibung (Id INTEGER PRIMARY KEY AUTOINCREMENT, Bibliotheksname TEXT(255), Beschreibung TEXT(255));
CREATE TABLE PZV (Id TEXT(38) PRIMARY KEY, Paragraph TEXT(50), ParagraphName TEXT(255), ParagraphSort INT DEFAULT 0);
CREATE TABLE PZV_Symbol (PZV_Id TEXT(38), PZV_Symbol_Id TEXT(38), SortKey INT, Hierarchy INT, PZV_Parent_Id TEXT(38), PZV_Sort INT);
CREATE INDEX ID_Map ON PZV_Symbol (PZV_Id, PZV_Symbol_Id, Hierarchy);
CREATE TABLE Planzeichen (Id TEXT(38) PRIMARY KEY, Beschreibung TEXT(255), Typ INT, Bilanzklasse TEXT(38), LegendeVerweis TEXT(255),
                          ObjektTyp INT, ObjektSchluessel TEXT(255), ObjectMode INT);
CREATE TABLE Planzeichengrafik (Planzeichen_Id TEXT(38), AttributName TEXT(50), Attributwert TEXT(255), ColorFlag INT,
                                PRIMARY KEY (Planzeichen_Id, AttributName));
CREATE TABLE PlanzDatenFelder (PlanzeichenId TEXT(38), Datenfeldnummer INT, Vorgabe TEXT(255), Attribut TEXT(255), HasList INT, ListMode INT,
                               PRIMARY KEY (PlanzeichenId, Datenfeldnummer));
CREATE TABLE ObjectDataValue (PlanzeichenId TEXT(38), Datenfeldnummer INT, FieldValue TEXT(255), BlockName TEXT(255), ListMode INT,
                              XPlanKey TEXT(255), LegendKey TEXT(255));
INSERT INTO Beschreibung (Bibliotheksname, Beschreibung) VALUES ('Planzeichen', 'Planzeichenverordnung');
