/*
 * Holds the German interface texts for the main dialog as fields with built-in defaults and lets a
 * message file replace them. A MsgMain is created with the dialog it serves and, in its second
 * constructor, a message file name that it hands to the base class through SetMsgFileName.
 * ReadMsgFile overrides the base method and passes the fields one after another by ref to
 * msgFile.GetValue, always under the section UI_DlgMain, adding each result to a counter. That
 * counter decides which lookups get the warning flag, and at the end whether one message box
 * reports the total. The fields are internal, so code in the same assembly reads them directly
 * once the lookup has run.
 */
using SYBETO.UI.Manager;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// The field initializers run before either constructor body, so every text already has its
    /// German default as soon as the object exists. A field read before ReadMsgFile has run, or
    /// when msgFile is null, still holds that default. The fields are not readonly, so a lookup can
    /// replace them in place.
    /// </summary>
    public class MsgMain : MsgBase
    {
        /// <summary>
        /// Both constructors assign this from their argument without checking it, so a null dialog
        /// is stored as it is; nothing else in this class writes it.
        /// </summary>
        internal DlgMain dlgMain; 
        // general messages
        internal string trueVal = "Ja";
        /// <summary>
        /// trueVal and falseVal are the display words Ja and Nein for a yes/no value; they are
        /// looked up first, so they are the first lookups to receive the warning flag.
        /// </summary>
        internal string falseVal = "Nein";

        // Docking control caption
        internal string dockTabClose = "Schließen";
        /// <summary>
        /// dockTabClose holds the same word as btnClose, but each has its own field and key, so a
        /// message file can give the docking tab and the dialog button different texts.
        /// </summary>
        internal string dockTabActiveFiles = "Fensterliste";
        internal string dockTabNextWindow = "Nächstes Fenster";
		internal string dockTabPreviousWindow = "Vorheriges Fenster";

        // Explorer control table header
        internal string expListName = "Name";
        /// <summary>
        /// Column headers for the explorer list; each one is looked up under a key spelled exactly
        /// like the field, in the order they are declared here.
        /// </summary>
        internal string expListPath = "Pfad";
        internal string expListType = "Typ";
        internal string expListSize = "Größe";
        internal string expListModified = "Geändert";
        internal string expListCreated = "Erstellt";

        /// <summary>
        /// dbTemplate, dbSysName and pzvIniFile hold file names rather than sentences, yet
        /// ReadMsgFile looks them up like any label, so a message file can change the names this
        /// object hands out for the template database, the system database and the ini file.
        /// </summary>
        internal string dbTemplate = "PzvTempl.mdb";
        internal string dbSysName = "PzvSysDb.mdb";
        internal string pzvIniFile = "pzv.ini";
		/// <summary>
		/// Titles for the create, open and save-as file dialogs of the library; the "Titel"
		/// spelling is part of both the field names and the keys, so a message file has to use it
		/// too.
		/// </summary>
		internal string dbNewTitel = "Neue Planzeichenbibliothek erstellen";
		internal string dbOpenTitel = "Planzeichenbibliothek öffnen";
		internal string dbSaveAsTitel = "Planzeichenbibliothek speichern unter";
		/// <summary>
		/// Laid out as description, pipe, pattern, the form a Windows Forms file dialog Filter
		/// expects; a replacement from the message file must keep whole description|pattern pairs
		/// if it is given to such a property, because an unpaired part makes the property throw.
		/// </summary>
		internal string dbFileFilter = "PZV-Definitionsdatenbank (*.mdb)| *.mdb";

        // main menu
        internal string mnuMain = "Menu"; 

        // menu file
        internal string mnuFile = "Datei"; 
        /// <summary>
        /// Items that open a dialog keep their three dots inside the string, as in Neu..., so a
        /// translation has to supply the ellipsis itself to keep that hint.
        /// </summary>
        internal string mnuFileNew = "Neu..."; 
        internal string mnuFileOpen = "Öffnen...";
		internal string mnuFileImport = "Importieren...";
		internal string mnuFileSaveAs = "Speichern unter...";
		/// <summary>
		/// The hierarchy and paragraph items of the file menu are separate texts from the dialog
		/// titles msgNewHierarchy, msgNewPara and msgEditPara further down, even where the wording
		/// is close.
		/// </summary>
		internal string mnuFileNewHierarchy = "Neue Hierarchie anlegen...";
		internal string mnuFileDeleteHierarchy = "Hierarchie löschen";
		internal string mnuFileSortHierarchy = "Gliederungspunkte sortieren";
		internal string mnuFileNewParagraph = "Neuer Gliederungspunkt...";
		internal string mnuFileEditParagraph = "Gliederungspunkt editieren...";
		internal string mnuFileDeleteParagraph = "Gliederungspunkt löschen";
		internal string mnuFileEditTitle = "Titel editieren...";
		internal string mnuFileReport = "Report";
		internal string mnuFileExit = "Beenden"; 

        // menu element
        internal string mnuElement = "Planzeichen";
        /// <summary>
        /// Texts of the element menu; mnuElement is the menu title and the rest are its entries,
        /// each with its own key of the same name.
        /// </summary>
        internal string mnuElementUse = "Anwenden";
		internal string mnuElementTake = "Aus Zeichnung";
        internal string mnuElementNew = "Neues Planzeichen...";
        internal string mnuElementWizard = "Planzeichen-Assistent";
		internal string mnuElementConvertArea = "Fläche umwidmen";
		internal string mnuElementConvertLine = "Linie konvertieren";
		internal string mnuElementRegenLine = "Linie regenerieren";
		internal string mnuElementEditAttributes = "Sachdaten editieren";
		internal string mnuElementCopy = "Kopieren mit Basispunkt";
		internal string mnuElementPaste = "Einfügen";

        // menu edit
        internal string mnuEdit = "Bearbeiten";
        /// <summary>
        /// mnuEditSearch holds Suchen, the same word as ctrlSearchPanel, and mnuEditDelete holds
        /// Löschen; the equal words still live in separate fields, so changing one default does not
        /// change the other.
        /// </summary>
        internal string mnuEditPreviewSlide = "Dia updaten";
        internal string mnuEditPreviewBmp = "Bild updaten";
		internal string mnuEditFavCreate = "Favoritenordner hinzufügen";
		internal string mnuEditFavRename = "Favoritenordner umbenennen";
		internal string mnuEditFavSort = "Favoritenordner sortieren";
		internal string mnuEditFavDelete = "Favoritenordner löschen";
		internal string mnuEditSearch = "Suchen";
		internal string mnuEditDelete = "Löschen";
		internal string mnuEditZoom = "Zoom";

        // menu show
        internal string mnuShow = "Ansicht";
        /// <summary>
        /// mnuShowMode is the caption for the view-mode choices Details, Liste, Symbole and Kacheln
        /// that follow it; all four are plain strings with no link to any view setting in this
        /// class.
        /// </summary>
        internal string mnuShowMenu = "Menüleiste";
        internal string mnuShowToolbar = "Werkzeugleisten";
        internal string mnuShowComponents = "Fenster";
        internal string mnuShowMode = "Anzeigemodus";
        internal string mnuShowDetails = "Details";
        internal string mnuShowList = "Liste";
        internal string mnuShowSymbols = "Symbole";
        internal string mnuShowTiles = "Kacheln";
		internal string mnuShowThumbnails = "Miniaturansicht";
		internal string mnuShowThumbSize = "Größe der Miniaturansicht";
		/// <summary>
		/// The thirteen thumbnail size labels are text only, written as width, a lower-case x and
		/// height, e.g. 128x96. This class never parses them, so a message file that changes one
		/// changes only the words shown, not any size.
		/// </summary>
		internal string mnuShowThumbSize_1 = "48x48";
		internal string mnuShowThumbSize_2 = "72x48";
		internal string mnuShowThumbSize_3 = "96x72";
		internal string mnuShowThumbSize_4 = "96x96";
		internal string mnuShowThumbSize_5 = "128x96";
		internal string mnuShowThumbSize_6 = "128x128";
		internal string mnuShowThumbSize_7 = "192x144";
		internal string mnuShowThumbSize_8 = "192x192";
		internal string mnuShowThumbSize_9 = "256x192";
		internal string mnuShowThumbSize_10 = "256x256";
		internal string mnuShowThumbSize_11 = "320x256";
		internal string mnuShowThumbSize_12 = "320x320";
		internal string mnuShowThumbSize_13 = "512x320";
		/// <summary>
		/// mnuShowBgColor has no trailing colon, unlike lblBgColor in the print preview texts, so
		/// the two are not interchangeable where a label form is expected.
		/// </summary>
		internal string mnuShowBgColor = "Hintergrundfarbe";
		internal string mnuShowRefresh = "Ansicht aktualisieren";
		internal string mnuShowReset = "Fensterlayout zurücksetzen";

        // menu help
        internal string mnuHelp = "Hilfe";
		/// <summary>
		/// mnuHelpContent and mnuHelp both default to Hilfe, and btnHelp and the tbHelp texts of
		/// the editor pages do too; each has its own key, so a file can tell them apart.
		/// </summary>
		internal string mnuHelpContent = "Hilfe";

		// context menu listview
		internal string ctxMnuListView_CopyItem = "Favoriten kopieren";
		/// <summary>
		/// Context menu entries for the list view; three speak of favourites while SelectAll is
		/// general, and all four are looked up one after another.
		/// </summary>
		internal string ctxMnuListView_PasteItem = "Favoriten einfügen";
		internal string ctxMnuListView_RemoveItem = "Favoriten entfernen";
		internal string ctxMnuListView_SelectAll = "Alles auswählen";

		// context menu classification tree
		internal string ctxMnuInsNode_Before = "Davor einfügen";
		/// <summary>
		/// The three insert positions of the classification tree context menu: before, after, or as
		/// a child of the chosen node.
		/// </summary>
		internal string ctxMnuInsNode_After = "Dahinter einfügen";
		internal string ctxMnuInsNode_Child = "Als Unterpunkt einfügen";

        // editor panels
        internal string ctrlNavigationPanel = "Navigation";
        /// <summary>
        /// Captions of the editor panels; ctrlGraphicsPanel shows Vorschau, a preview, although the
        /// field name speaks of graphics.
        /// </summary>
        internal string ctrlImportPanel = "Import";
        internal string ctrlGraphicsPanel = "Vorschau";
		internal string ctrlOptionsPanel = "Optionen";

        // edit panels
        internal string ctrlPropertyPanel = "Eigenschaften";
        /// <summary>
        /// Captions of the edit panels for properties, graphics data, attribute data and balance
        /// data.
        /// </summary>
        internal string ctrlGraphicsData = "Grafikdaten";
        internal string ctrlAttributeData = "Sachdaten";
		internal string ctrlBalanceData = "Bilanzdaten";

        // panels explorer control
        internal string ctrlSearchPanel = "Suchen";
        /// <summary>
        /// Captions of the explorer control panels; ctrlElementsPanel defaults to Alle Dateien.
        /// </summary>
        internal string ctrlCommandPanel = "Ausführen";
        internal string ctrlElementsPanel = "Alle Dateien";

        // dialog controls
        internal string btnOk = "OK";
        /// <summary>
        /// Shared dialog button captions; they are looked up once here and any dialog that uses
        /// them gets the same words.
        /// </summary>
        internal string btnCancel = "Abbrechen";
        internal string btnClose = "Schließen";
        internal string btnHelp = "Hilfe";

        // forms search dialog
        internal string btnAddSearchFolder = "Suchverzeichnis hinzufügen";
        /// <summary>
        /// Texts of the search dialog: buttons to add and remove folders, the folder list caption,
        /// the pattern label, three check boxes and the start button.
        /// </summary>
        internal string btnRemoveSearchFolder = "Suchverzeichnis entfernen";
        internal string lvSearch = "Suchverzeichnisse";
        internal string lblSearchPattern = "Suche nach:";
        internal string chkSearchSubFolders = "Unterordner durchsuchen";
        internal string chkSearchFileName = "In Dateinamen suchen";
        internal string chkSearchDescription = "In Beschreibung suchen";
        internal string btnStartSearch = "Suche starten";
        /// <summary>
        /// ctrlSearchResults is the caption for the result area, kept apart from msgSearchResult,
        /// which is a status sentence.
        /// </summary>
        internal string ctrlSearchResults = "Suchergebnisse";

        // forms print preview dialog
        internal string grpOptions = "Druckauswahl";
        /// <summary>
        /// rbShowAll and rbShowSelection are the two choices of the print selection group
        /// grpOptions; grpGraphics and grpFields head the next two groups.
        /// </summary>
        internal string rbShowAll = "Alles";
        internal string rbShowSelection = "Nur markierte Elemente";
        internal string grpGraphics = "Grafiken";
        internal string chkShowImages = "Grafiken anzeigen";
        /// <summary>
        /// lblBgColor ends with a colon because it labels a field; the colon is part of the default
        /// text, so a replacement must bring its own.
        /// </summary>
        internal string lblBgColor = "Hintergrundfarbe:"; 
        internal string grpFields = "Datenfelder";
        internal string chkShowPropNames = "Feldnamen anzeigen";
        internal string btnPageSetup = "Seite einrichten...";
        internal string btnPagePreview = "Seitenansicht";
        internal string btnPrint = "Drucken";

        // messages general
        internal string msgCreateFavorites = "Favoritenordner hinzufügen";
		/// <summary>
		/// The long prompt for a new favourites folder is a single line; where it wraps depends on
		/// the control that shows it, since the default holds no line break.
		/// </summary>
		internal string msgNewFavoritesFolder = "Geben Sie bitte den Namen für einen neuen Favoritenordner an oder wählen Sie aus der Liste der bereits vorhandenen aus:";
		internal string msgFavoritesFolderExist = "Favoritenordner existiert bereits.";
		internal string msgNewFavorites = "Neue Favoriten";
		internal string msgRenameFavorites = "Favoritenordner umbenennen";
        internal string msgRenameFavoritesFolder = "Geben Sie bitte den neuen Namen für den Favoritenordner an:";
		internal string msgNoRenameFavorites = "Dieser Ordner kann nicht umbenannt werden.";
		internal string msgSortFavorites = "Favoritenordner sortieren";
        /// <summary>
        /// The \n in the default is a C# escape that becomes a line feed, splitting the text into
        /// two sentences; a value from the message file replaces the whole string, so any line
        /// break then comes only from what the lookup stores.
        /// </summary>
        internal string msgSortFavoritesFolder = "Markieren Sie bitte die Favoritenordner, die sichbar sein sollen durch Doppelklick.\nBestimmen Sie ihre Reihenfolge durch Verschieben mittels gedrückter Maustaste.";
		internal string msgDeleteFavorites = "Favoriten löschen";
		internal string msgDeleteFavoritesFolder = "Wollen Sie den gewählten Favoritenordner wirklich löschen?";
		internal string msgNoDeleteFavorites = "Dieser Ordner kann nicht gelöscht werden.";
		/// <summary>
		/// The two halves end and begin with a single quote so that a file name fits between them:
		/// msgDeleteElement1 + "x.mdb" + msgDeleteElement2 gives Soll die Datei 'x.mdb' wirklich
		/// gelöscht werden?
		/// </summary>
		internal string msgDeleteElement1 = "Soll die Datei '";
		internal string msgDeleteElement2 = "' wirklich gelöscht werden?";

		/// <summary>
		/// msgPropertyDescChanged1 ends with a space and msgPropertyDescChanged2 starts with one,
		/// so an element name joined between them needs no padding: part 1 + "Rot" + part 2 reads
		/// Die Eigenschaften des Elements Rot wurde geändert.
		/// </summary>
		internal string msgPropertyDescChanged1 = "Die Eigenschaften des Elements ";
		internal string msgPropertyDescChanged2 = " wurde geändert.";
		internal string msgFolderDescChanged = "Die Verzeichnisbeschreibung wurde geändert.";
		/// <summary>
		/// Two texts about changed options: msgOptionsChanged states the change and msgSaveOptions
		/// asks whether to save it.
		/// </summary>
		internal string msgOptionsChanged = "Die Optionen wurden geändert.";
		internal string msgSaveOptions = "Sollen die Optionen gespeichert werden?";
		internal string msgSaveChanges = "Sollen die Änderungen gespeichert werden?";

		/// <summary>
		/// The product name is also taken from the message file under its own key, so the name
		/// shown can be set there without a rebuild.
		/// </summary>
		internal string msgProductName = "WS LANDCAD";

		/// <summary>
		/// msgWrongNumber is a short heading, and the three texts after it ask for a decimal
		/// number, a whole number and a scale.
		/// </summary>
		internal string msgWrongNumber = "Falsches Zahlenformat";
		internal string msgNumberDouble = "Geben Sie bitte eine gültige Dezimalzahl ein.";
		internal string msgNumberInt = "Geben Sie bitte eine gültige Ganzzahl ein.";
		internal string msgNumberScale = "Geben Sie bitte eine gültige Skalierung ein.";

		/// <summary>
		/// msgFileExist is a complete sentence, while msgFileExist1 and msgFileExist2 bracket a
		/// file name in single quotes like the delete texts; msgFileOverwrite is a separate
		/// question to follow them.
		/// </summary>
		internal string msgFileExist = "Die Datei existiert bereits.";
		internal string msgFileExist1 = "Die Datei '";
		internal string msgFileExist2 = "' ist bereits vorhanden.";
		/// <summary>
		/// msgFileNoExist1 has the same default as msgFileExist1, but each has its own key, so a
		/// translation can word the two cases differently.
		/// </summary>
		internal string msgFileNoExist1 = "Die Datei '";
		internal string msgFileNoExist2 = "' existiert nicht.";
		internal string msgFileOverwrite = "Möchten Sie sie ersetzen?";
		/// <summary>
		/// Error texts for failed delete and save operations; each is a whole sentence ending with
		/// a full stop.
		/// </summary>
		internal string msgErrorDeleteFile = "Fehler beim Löschen der Datei.";
		internal string msgErrorSaveFile = "Fehler beim Speichern der Datei.";
		internal string msgErrorSaveData = "Fehler beim Speichern der Daten.";

		/// <summary>
		/// Status texts for a search that was cancelled, one that finished, and the found results.
		/// </summary>
		internal string msgSearchAbort = "Suche abgebrochen.";
		internal string msgSearchFinish = "Suche beendet.";
		internal string msgSearchResult = "Suchergebnisse gefunden.";

		/// <summary>
		/// msgNewAttributesOK asks for both the field name and the database field name, matching
		/// lblFieldName and lblFieldNameDb on the attribute page.
		/// </summary>
		internal string msgPropertyExists = "Dieser Eintrag existiert bereits.";
		internal string msgNewAttributesOK = "Geben Sie bitte den Feldnamen und den Feldnamen in der Datenbank an.";

		/// <summary>
		/// Begins with a space and has no subject, so it reads correctly only when appended
		/// straight after a name: "PzvSysDb.mdb" + msgNotFound gives PzvSysDb.mdb konnte nicht
		/// gefunden werden.
		/// </summary>
		internal string msgNotFound = " konnte nicht gefunden werden.";
		/// <summary>
		/// The two parts bracket a database name in single quotes, the same way msgFileExist1 and
		/// msgFileExist2 bracket a file name.
		/// </summary>
		internal string msgWrongDatabase1 = "Die Datenbank '";
		internal string msgWrongDatabase2 = "' kann nicht geöffnet werden.";

		internal string msgUpdateTable1 = "Die Tabelle '";
		/// <summary>
		/// After the table name this text continues on a second line through its \n, where the
		/// bracketed sentence says that all data is kept.
		/// </summary>
		internal string msgUpdateTable2 = "' hat ein veraltetes Datenformat und wird aktualisiert.\n(Alle Daten bleiben erhalten.)";
		/// <summary>
		/// These three error texts end with \n, so any detail appended after them, for example an
		/// error message, starts on its own line.
		/// </summary>
		internal string msgUpdateError = "Fehler beim Aktualisieren der Tabelle.\n";
		internal string msgInsertError = "Fehler beim Einfügen der neuen Daten.\n";
		internal string msgDeleteError = "Fehler beim Löschen der Daten.\n";

		/// <summary>
		/// The delete question has a second line in brackets saying that all references are removed
		/// but no symbols are deleted; msgDontDelHierarchy is the refusal text, also split by \n.
		/// </summary>
		internal string msgDelHierarchy = "Wollen Sie die gewählte Hierarchie wirklich löschen?\n(Es werden alle zugehörigen Referenzen entfernt, aber keine Planzeichen gelöscht.)";
		internal string msgDontDelHierarchy = "Diese Hierarchie kann nicht gelöscht werden.\nLöschen Sie bitte die Gliederungspunkte, die sie dauerhaft entfernen wollen.";
		internal string msgSortHierarchy = "Wollen Sie die Gliederungspunkte wirklich automatisch sortieren?";
		internal string msgCancelAction = "Soll die laufende Aktion wirklich abgebrochen werden?";
		/// <summary>
		/// Shown as a refusal when a node would be moved onto one of its own children.
		/// </summary>
		internal string msgDoNotMoveToChild = "Verschieben auf einen Unterpunkt ist nicht möglich!";

		/// <summary>
		/// Texts of the hierarchy dialog: two titles for new and edit, two labels with trailing
		/// colons, the copy check box and the prompt shown when name or description is missing.
		/// </summary>
		internal string msgNewHierarchy = "Neue Hierarchie anlegen";
		internal string msgEditHierarchy = "Titel editieren";
		internal string lblHierarchyName = "Name:";
		internal string lblHierarchyDesc = "Beschreibung:"; 
		internal string chkCopyHierarchy = "Vorhandene Hierarchie kopieren";
		internal string msgNewHierarchyOK = "Geben Sie bitte den Namen und die Beschreibung an.";

		/// <summary>
		/// Progress texts; msgProgressGeneral is the generic one and the other three name the copy,
		/// sort and import steps.
		/// </summary>
		internal string msgProgressGeneral = "Vorgang läuft...";
		internal string msgProgressCopy = "Kopieren der Daten...";
		internal string msgProgressSort = "Sortieren der Daten...";
		internal string msgProgressImport = "Importieren der Daten...";

		/// <summary>
		/// Texts of the paragraph dialog; lblHowDelPara introduces the two delete choices,
		/// reference only or complete, and lblDelSubPara is the extra option for the references of
		/// sub-paragraphs.
		/// </summary>
		internal string msgNewPara = "Neuen Gliederungspunkt anlegen";
		internal string msgEditPara = "Gliederungspunkt editieren";
		internal string lblParaNumber = "Nummer:";
		internal string lblParaName = "Bezeichnung:"; 
		internal string msgNewParaOK = "Geben Sie bitte eine Bezeichnung für den Gliederungspunkt an.";
		internal string msgDelPara = "Gliederungspunkt löschen";
		internal string lblHowDelPara = "Wie soll der Gliederungspunkt gelöscht werden?";
		internal string lblDelRefOnlyPara = "Nur diese Referenz löschen";
		internal string lblDelCompletePara = "Gliederungspunkt vollständig löschen";
		internal string lblDelSubPara = "Referenzen der Unterpunkte ebenfalls entfernen"; 

		/// <summary>
		/// Texts of the symbol dialogs, made of three question-and-choice sets: delete (reference
		/// only or completely from the database), copy (referenced copy or new symbol) and import
		/// (keep the IDs or create new ones).
		/// </summary>
		internal string msgNewSymbol = "Neues Planzeichen anlegen";
		internal string lblSymbolDesc = "Beschreibung:"; 
		internal string msgDelSymbol = "Planzeichen löschen";
		internal string lblHowDelSymbol = "Wie soll das Planzeichen gelöscht werden?";
		internal string lblDelRefOnlySymbol = "Nur diese Referenz löschen";
		internal string lblDelCompleteSymbol = "Planzeichen vollständig aus der Datenbank löschen";
		internal string msgCopySymbol = "Planzeichen kopieren";
		internal string lblHowCopySymbol = "Kopiermethode wählen";
		internal string lblCopyRefSymbol = "Referenzierte Kopie";
		internal string lblCopyNewSymbol = "Neues Planzeichen";
		internal string msgImportSymbol = "Planzeichen importieren";
		internal string lblHowImportSymbol = "Sollen beim Import neue IDs erzeugt werden?";
		internal string lblImportRefSymbol = "Planzeichen-IDs übernehmen";
		internal string lblImportNewSymbol = "Neue Planzeichen-IDs erzeugen";

        // editor property page
		internal string tbSaveProperties = "Änderungen speichern";
		internal string tbHelpProperties = "Hilfe";
		internal string propSectionGeneral = "Objekteigenschaften";
		internal string propSectionFolder = "Verzeichniseigenschaften";
		internal string propFilename = "Dateiname";
		internal string propFilenameDesc = "Vollständiger Dateiname mit Pfad";
		internal string propName = "Name";
		internal string propNameDesc = "Name";
		internal string propDescription = "Beschreibung";
		internal string propDescriptionDesc = "Beschreibung";
		/// <summary>
		/// propDbId is the short caption PZID, and propDbIdDesc spells it out for the description
		/// line.
		/// </summary>
		internal string propDbId = "PZID";
		internal string propDbIdDesc = "Planzeichen ID";
		internal string propFolderDescription = "Verzeichnisbeschreibung";
		internal string propFolderDescriptionDesc = "Verzeichnisbeschreibung";

        // editor options page
		internal string tbScaleOptions = "Maßstab in der Zeichnung ändern";
		internal string tbHelpOptions = "Hilfe";
		internal string optSectionGeneral = "Allgemein";
		internal string optSectionOptions = "Optionen";
		internal string optScale = "Skalierung";
		internal string optScaleDesc = "Skalierung dieser Zeichnung";
		internal string optReactorOn = "Reaktor";
		internal string optReactorOnDesc = "Pzv Reaktor Status in dieser Zeichnung"; 

        // editor grpahics page
		internal string tbSaveGraphics = "Änderungen speichern";
		internal string tbNewElement = "Neues Planzeichen anlegen";
		internal string tbNewGraphics = "Neues Schlüsselwort";
		internal string tbDelGraphics = "Schlüsselwort löschen";
		internal string tbNumbersGraphics = "Schlüsselwort-Nummer ändern";
		internal string tbHelpGraphics = "Hilfe";
		internal string proGraphicsSection = "Schlüsselworte";
		internal string dlgOpenLTypeFile = "Linientypdatei auswählen";
		internal string dlgOpenHatchFile = "Schraffurdefinition wählen";
		internal string dlgOpenPlmFile = "Linienmusterdatei wählen";
		internal string dlgOpenBlockFile = "Autocad-Block wählen";

        // editor attribute page
		internal string tbSaveAttribute = "Feldauswahl speichern";
		internal string tbNewAttribute = "Neues Sachdatenfeld anlegen";
		internal string tbAddAttribute = "Vorhandenes Sachdatenfeld zuweisen";
		internal string tbDelAttribute = "Sachdatenfeld löschen";
		internal string tbDelAllAttribute = "Gesamte Feldauswahl verwerfen";
		internal string tbPresetAttribute = "Vorgabewerte für Sachdaten";
		internal string tbHelpAttribute = "Hilfe";

		/// <summary>
		/// Six letter ranges, A-C, D-F, G, H-M, N-S and T-Z, that together run from A to Z without
		/// a gap; here they are only text, and this class does no grouping by them.
		/// </summary>
		internal string dropDownAttribute_0 = "A-C";
		internal string dropDownAttribute_1 = "D-F";
		internal string dropDownAttribute_2 = "G";
		internal string dropDownAttribute_3 = "H-M";
		internal string dropDownAttribute_4 = "N-S";
		internal string dropDownAttribute_5 = "T-Z";

		/// <summary>
		/// Captions for attribute properties, field labels and list headings; lblDescription and
		/// lblDataField end with a colon like the other dialog labels.
		/// </summary>
		internal string proFieldType = "Feldtyp";
		internal string proFieldValue = "Vorgabe";
		internal string proFieldDesc = "Beschreibung";
		internal string proAttribute = "Attribut";
		internal string proListMode = "Vorgabemodus";
		internal string lblFieldName = "Feldname";
		internal string lblFieldNameDb = "Feldname in Datenbank";
		internal string lblFieldType = "Datentyp des Feldes";
		internal string lblFieldValue = "Vorgabe für Feldinhalt";
		internal string lblFieldDescription = "Feldbeschreibung";
		internal string lblDescription = "Beschreibung:";
		internal string lblDataField = "Datenfeld:";
		internal string lblXTypes = "XPlan - Typen:";
		internal string lblFieldValues = "Vorgabewerte:";

		/// <summary>
		/// Unlike the dropDownAttribute, listMode and objectType groups, these suffixes do not run
		/// in sequence, so the field and key names have to be written out exactly as they stand.
		/// </summary>
		internal string fieldType_3 = "Ganzzahl";
		internal string fieldType_6 = "Numerisch";
		internal string fieldType_7 = "Alphanumerisch";
		internal string fieldType_11 = "Ja/Nein";
		internal string fieldType_33 = "Ganzzahl alphanumerisch";
		internal string fieldType_65 = "Dezimalzahl alphanumerisch";

		/// <summary>
		/// The three list mode captions, numbered 0 to 2.
		/// </summary>
		internal string listMode_0 = "Freie Werte";
		internal string listMode_1 = "Xplan-Werte";
		internal string listMode_2 = "Kein Block";

		/// <summary>
		/// Column headers for the key, preset value and block name lists.
		/// </summary>
		internal string colXPlanKey = "Schlüssel";
		internal string colFieldValue = "Vorgabewert";
		internal string colBlockName = "Blockname";

        // editor balance page
		internal string colLegendKey = "Legendeverweis";
		internal string proSectionLegend = "Verweis auf Legendentext";
		internal string tbSaveBalance = "Änderungen speichern";
		internal string tbOpenBalance = "Legendentextdatei zuweisen";
		internal string tbHelpBalance = "Hilfe";
		internal string proBalanceClass = "Bilanzklasse";
		internal string proBalanceClassDesc = "Bilanzklasse";
		internal string proClassDescription = "Klassenbeschreibung";
		internal string proClassDescriptionDesc = "Klassenbeschreibung";
		internal string proObjectType = "Objekttyp";
		internal string proObjectTypeDesc = "Objekttyp";
		internal string proRemoveIslands = "Inselabzug";
		internal string proRemoveIslandsDesc = "Inselabzug";
		internal string proOverlayAreas = "Überlagerung";
		internal string proOverlayAreasDesc = "Überlagerung";
		internal string proObjectKey = "PZ-Schlüssel";
		internal string proObjectKeyDesc = "PZ-Schlüssel";
		internal string proLegendKey = "Legendenverweis";
		internal string proLegendKeyDesc = "Legendenverweis";
		internal string proLegendText = "Legendentext";
		internal string proLegendTextDesc = "Legendentext";
		internal string proLegendFile = "Legendentextdatei";
		internal string proLegendFileDesc = "Legendentextdatei";
		/// <summary>
		/// Title of the file chooser for a legend text file, looked up together with the rest of
		/// the balance page texts.
		/// </summary>
		internal string dlgOpenLtxFile = "Legendentextdatei wählen";

		/// <summary>
		/// Object type captions numbered 0 to 4; 0 stands for a type that has not been set.
		/// </summary>
		internal string objectType_0 = "nicht festgelegt";
		internal string objectType_1 = "Fläche";
		internal string objectType_2 = "Linie";
		internal string objectType_3 = "Symbol";
		internal string objectType_4 = "Böschungsschraffur";

		// constructors
        public MsgMain(DlgMain dlgMain)
        {
            // This constructor only stores the dialog; no message file name is set here, so it is
            // left to whatever the base class holds or to a later SetMsgFileName call.
            this.dlgMain = dlgMain; 
        }
        public MsgMain(DlgMain dlgMain, string msgFileName)
        {
            // The dialog is stored before the file name is handed on, so it is already in place
            // when SetMsgFileName runs.
            this.dlgMain = dlgMain; 
            // The name goes to the base class; this constructor does not call ReadMsgFile itself.
            this.SetMsgFileName(msgFileName); 
        }

        /// <summary>
        /// Overwrites the default texts with values from msgFile and counts the lookup results. The
        /// lookups run in a fixed order and share one counter, so the order decides which of them
        /// get the warning flag. A text only takes part if it has its own GetValue line here; a new
        /// field without such a line always keeps its default.
        /// </summary>
        internal override void ReadMsgFile()
        { 
            // With no message file nothing is read, the defaults stay, and no warning box appears
            // even if showWarnings is set.
            if (this.msgFile != null)
            { 
                // showWarnings is copied once, so the choice made at the start holds for all
                // lookups and for the final box.
                bool warn = showWarnings; 
                // count starts at zero and only grows by what the lookups return; it both selects
                // the warning flag for each call and makes up the number in the final box.
                int count = 0; 

				// general messages
				count += msgFile.GetValue("UI_DlgMain", "trueVal", ref trueVal, warn && count == 0);
				// Each call passes the field by ref so GetValue can write a new text into it, and
				// passes warn && count == 0 as its last argument, which is true only until some
				// lookup has returned a non-zero value. For example, with warnings on, if trueVal
				// returns 0 and falseVal returns 1, count becomes 1, dockTabClose and every later
				// call get false, and if nothing else adds to count the box reads 1 main messages
				// not found!
				count += msgFile.GetValue("UI_DlgMain", "falseVal", ref falseVal, warn && count == 0);

				// Docking control caption
				count += msgFile.GetValue("UI_DlgMain", "dockTabClose", ref dockTabClose, warn && count == 0);
				// The keys are string literals that repeat the field names, so renaming a field in
				// code does not change which entry in the message file fills it; only editing the
				// literal does.
				count += msgFile.GetValue("UI_DlgMain", "dockTabActiveFiles", ref dockTabActiveFiles, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dockTabNextWindow", ref dockTabNextWindow, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dockTabPreviousWindow", ref dockTabPreviousWindow, warn && count == 0);

				// Explorer control table header
				count += msgFile.GetValue("UI_DlgMain", "expListName", ref expListName, warn && count == 0);
				// The explorer column headers follow in the same order as their declarations.
				count += msgFile.GetValue("UI_DlgMain", "expListPath", ref expListPath, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "expListType", ref expListType, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "expListSize", ref expListSize, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "expListModified", ref expListModified, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "expListCreated", ref expListCreated, warn && count == 0);

				// The file name fields are read like any other text; a file that has no entries
				// for them leaves the default names in place.
				count += msgFile.GetValue("UI_DlgMain", "dbTemplate", ref dbTemplate, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dbSysName", ref dbSysName, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "pzvIniFile", ref pzvIniFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dbNewTitel", ref dbNewTitel, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dbOpenTitel", ref dbOpenTitel, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dbSaveAsTitel", ref dbSaveAsTitel, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dbFileFilter", ref dbFileFilter, warn && count == 0);

                // main menu
                count += msgFile.GetValue("UI_DlgMain", "mnuMain", ref mnuMain, warn && count == 0); 

                // menu file
                count += msgFile.GetValue("UI_DlgMain", "mnuFile", ref mnuFile, warn && count == 0); 
                // Menu texts follow their declaration order; moving a line only changes whether
                // that lookup still gets the warning flag, not which field it fills.
                count += msgFile.GetValue("UI_DlgMain", "mnuFileNew", ref mnuFileNew, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileOpen", ref mnuFileOpen, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileImport", ref mnuFileImport, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileSaveAs", ref mnuFileSaveAs, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileNewHierarchy", ref mnuFileNewHierarchy, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileDeleteHierarchy", ref mnuFileDeleteHierarchy, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuFileSortHierarchy", ref mnuFileSortHierarchy, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "mnuFileNewParagraph", ref mnuFileNewParagraph, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuFileEditParagraph", ref mnuFileEditParagraph, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuFileDeleteParagraph", ref mnuFileDeleteParagraph, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuFileEditTitle", ref mnuFileEditTitle, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuFileReport", ref mnuFileReport, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuFileExit", ref mnuFileExit, warn && count == 0); 

                // menu element
                count += msgFile.GetValue("UI_DlgMain", "mnuElement", ref mnuElement, warn && count == 0);
                // Lookups for the element menu, from the menu title to the paste entry.
                count += msgFile.GetValue("UI_DlgMain", "mnuElementUse", ref mnuElementUse, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementTake", ref mnuElementTake, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementNew", ref mnuElementNew, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementWizard", ref mnuElementWizard, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementConvertArea", ref mnuElementConvertArea, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementConvertLine", ref mnuElementConvertLine, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementRegenLine", ref mnuElementRegenLine, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementEditAttributes", ref mnuElementEditAttributes, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementCopy", ref mnuElementCopy, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuElementPaste", ref mnuElementPaste, warn && count == 0);

                // menu edit
                count += msgFile.GetValue("UI_DlgMain", "mnuEdit", ref mnuEdit, warn && count == 0); 
                // Lookups for the edit menu, including the favourites folder entries.
                count += msgFile.GetValue("UI_DlgMain", "mnuEditPreviewSlide", ref mnuEditPreviewSlide, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuEditPreviewBmp", ref mnuEditPreviewBmp, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuEditFavCreate", ref mnuEditFavCreate, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuEditFavRename", ref mnuEditFavRename, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuEditFavSort", ref mnuEditFavSort, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuEditFavDelete", ref mnuEditFavDelete, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuEditSearch", ref mnuEditSearch, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuEditDelete", ref mnuEditDelete, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuEditZoom", ref mnuEditZoom, warn && count == 0);

                // menu show
                count += msgFile.GetValue("UI_DlgMain", "mnuShow", ref mnuShow, warn && count == 0); 
                // Lookups for the view menu; the thumbnail entries after mnuShowThumbSize run from
                // _1 to _13 in ascending order.
                count += msgFile.GetValue("UI_DlgMain", "mnuShowMenu", ref mnuShowMenu, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowToolbar", ref mnuShowToolbar, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowComponents", ref mnuShowComponents, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowMode", ref mnuShowMode, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowDetails", ref mnuShowDetails, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowList", ref mnuShowList, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowSymbols", ref mnuShowSymbols, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowTiles", ref mnuShowTiles, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbnails", ref mnuShowThumbnails, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize", ref mnuShowThumbSize, warn && count == 0);
				// A new thumbnail size needs both a new field and a new lookup line here; with
				// only the field, its text stays the default.
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_1", ref mnuShowThumbSize_1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_2", ref mnuShowThumbSize_2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_3", ref mnuShowThumbSize_3, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_4", ref mnuShowThumbSize_4, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_5", ref mnuShowThumbSize_5, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_6", ref mnuShowThumbSize_6, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_7", ref mnuShowThumbSize_7, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_8", ref mnuShowThumbSize_8, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_9", ref mnuShowThumbSize_9, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_10", ref mnuShowThumbSize_10, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_11", ref mnuShowThumbSize_11, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_12", ref mnuShowThumbSize_12, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_13", ref mnuShowThumbSize_13, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "mnuShowBgColor", ref mnuShowBgColor, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "mnuShowRefresh", ref mnuShowRefresh, warn && count == 0); 
                // mnuShowReset closes the view menu group; mnuHelp and mnuHelpContent follow.
                count += msgFile.GetValue("UI_DlgMain", "mnuShowReset", ref mnuShowReset, warn && count == 0);

                // menu help
                count += msgFile.GetValue("UI_DlgMain", "mnuHelp", ref mnuHelp, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "mnuHelpContent", ref mnuHelpContent, warn && count == 0);

				// context menu listview
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_CopyItem", ref ctxMnuListView_CopyItem, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_PasteItem", ref ctxMnuListView_PasteItem, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_RemoveItem", ref ctxMnuListView_RemoveItem, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_SelectAll", ref ctxMnuListView_SelectAll, warn && count == 0);

				// context menu classification tree
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuInsNode_Before", ref ctxMnuInsNode_Before, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuInsNode_After", ref ctxMnuInsNode_After, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "ctxMnuInsNode_Child", ref ctxMnuInsNode_Child, warn && count == 0);

				// edit panels
                count += msgFile.GetValue("UI_DlgMain", "ctrlNavigationPanel", ref ctrlNavigationPanel, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlImportPanel", ref ctrlImportPanel, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlGraphicsPanel", ref ctrlGraphicsPanel, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "ctrlOptionsPanel", ref ctrlOptionsPanel, warn && count == 0);
				// ctrlPropertyPanel starts the edit panel captions within the same run.
				count += msgFile.GetValue("UI_DlgMain", "ctrlPropertyPanel", ref ctrlPropertyPanel, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlGraphicsData", ref ctrlGraphicsData, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlAttributeData", ref ctrlAttributeData, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "ctrlBalanceData", ref ctrlBalanceData, warn && count == 0);
                // The explorer panel captions end the panel run.
                count += msgFile.GetValue("UI_DlgMain", "ctrlSearchPanel", ref ctrlSearchPanel, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlCommandPanel", ref ctrlCommandPanel, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "ctrlElementsPanel", ref ctrlElementsPanel, warn && count == 0); 

                // forms
                count += msgFile.GetValue("UI_DlgMain", "btnOk", ref btnOk, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "btnCancel", ref btnCancel, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "btnClose", ref btnClose, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "btnHelp", ref btnHelp, warn && count == 0);

                // forms search dialog
                count += msgFile.GetValue("UI_DlgMain", "btnAddSearchFolder", ref btnAddSearchFolder, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "btnRemoveSearchFolder", ref btnRemoveSearchFolder, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "lvSearch", ref lvSearch, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "lblSearchPattern", ref lblSearchPattern, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "chkSearchSubFolders", ref chkSearchSubFolders, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "chkSearchFileName", ref chkSearchFileName, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "chkSearchDescription", ref chkSearchDescription, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "btnStartSearch", ref btnStartSearch, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "ctrlSearchResults", ref ctrlSearchResults, warn && count == 0); 

                // forms print preview dialog
                count += msgFile.GetValue("UI_DlgMain", "grpOptions", ref grpOptions, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "rbShowAll", ref rbShowAll, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "rbShowSelection", ref rbShowSelection, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "grpGraphics", ref grpGraphics, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "chkShowImages", ref chkShowImages, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "lblBgColor", ref lblBgColor, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "grpFields", ref grpFields, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "chkShowPropNames", ref chkShowPropNames, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "btnPageSetup", ref btnPageSetup, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "btnPagePreview", ref btnPagePreview, warn && count == 0); 
                count += msgFile.GetValue("UI_DlgMain", "btnPrint", ref btnPrint, warn && count == 0);

                // messages general
                count += msgFile.GetValue("UI_DlgMain", "msgCreateFavorites", ref msgCreateFavorites, warn && count == 0);
				// Lookups for the favourites texts; a replacement for the sort prompt needs its
				// own line breaks if it should keep two lines.
				count += msgFile.GetValue("UI_DlgMain", "msgNewFavoritesFolder", ref msgNewFavoritesFolder, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFavoritesFolderExist", ref msgFavoritesFolderExist, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNewFavorites", ref msgNewFavorites, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgRenameFavorites", ref msgRenameFavorites, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "msgRenameFavoritesFolder", ref msgRenameFavoritesFolder, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNoRenameFavorites", ref msgNoRenameFavorites, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgSortFavorites", ref msgSortFavorites, warn && count == 0);
                count += msgFile.GetValue("UI_DlgMain", "msgSortFavoritesFolder", ref msgSortFavoritesFolder, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDeleteFavorites", ref msgDeleteFavorites, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDeleteFavoritesFolder", ref msgDeleteFavoritesFolder, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNoDeleteFavorites", ref msgNoDeleteFavorites, warn && count == 0);
				// The two halves of the delete question are looked up separately, so a file must
				// supply both for the quotes to match.
				count += msgFile.GetValue("UI_DlgMain", "msgDeleteElement1", ref msgDeleteElement1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDeleteElement2", ref msgDeleteElement2, warn && count == 0);

				// The property change texts are looked up as a pair; their boundary spaces come
				// from the file if it supplies them.
				count += msgFile.GetValue("UI_DlgMain", "msgPropertyDescChanged1", ref msgPropertyDescChanged1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgPropertyDescChanged2", ref msgPropertyDescChanged2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFolderDescChanged", ref msgFolderDescChanged, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgOptionsChanged", ref msgOptionsChanged, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgSaveChanges", ref msgSaveChanges, warn && count == 0);

				// The product name has its own key, separate from any menu or dialog text.
				count += msgFile.GetValue("UI_DlgMain", "msgProductName", ref msgProductName, warn && count == 0); 

				// Number format texts for decimal, integer and scale input.
				count += msgFile.GetValue("UI_DlgMain", "msgWrongNumber", ref msgWrongNumber, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNumberDouble", ref msgNumberDouble, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNumberInt", ref msgNumberInt, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNumberScale", ref msgNumberScale, warn && count == 0);

				// File existence texts; each part of a split message is a separate lookup.
				count += msgFile.GetValue("UI_DlgMain", "msgFileExist", ref msgFileExist, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFileExist1", ref msgFileExist1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFileExist2", ref msgFileExist2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFileNoExist1", ref msgFileNoExist1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFileNoExist2", ref msgFileNoExist2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgFileOverwrite", ref msgFileOverwrite, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgErrorDeleteFile", ref msgErrorDeleteFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgErrorSaveFile", ref msgErrorSaveFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgErrorSaveData", ref msgErrorSaveData, warn && count == 0);

				// Search status texts.
				count += msgFile.GetValue("UI_DlgMain", "msgSearchAbort", ref msgSearchAbort, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgSearchFinish", ref msgSearchFinish, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgSearchResult", ref msgSearchResult, warn && count == 0);

				// Texts for duplicate entries and for the new attribute check.
				count += msgFile.GetValue("UI_DlgMain", "msgPropertyExists", ref msgPropertyExists, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNewAttributesOK", ref msgNewAttributesOK, warn && count == 0);

				// msgNotFound relies on its leading space, so a replacement should keep one if it
				// is to be appended to a name.
				count += msgFile.GetValue("UI_DlgMain", "msgNotFound", ref msgNotFound, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgWrongDatabase1", ref msgWrongDatabase1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgWrongDatabase2", ref msgWrongDatabase2, warn && count == 0);

				// Table update and data error texts; the trailing line breaks in the defaults
				// separate them from appended detail.
				count += msgFile.GetValue("UI_DlgMain", "msgUpdateTable1", ref msgUpdateTable1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgUpdateTable2", ref msgUpdateTable2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgUpdateError", ref msgUpdateError, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgInsertError", ref msgInsertError, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDeleteError", ref msgDeleteError, warn && count == 0);

				// Hierarchy questions and refusals, and the cancel question.
				count += msgFile.GetValue("UI_DlgMain", "msgDelHierarchy", ref msgDelHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDontDelHierarchy", ref msgDontDelHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgSortHierarchy", ref msgSortHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgCancelAction", ref msgCancelAction, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDoNotMoveToChild", ref msgDoNotMoveToChild, warn && count == 0);

				// Hierarchy dialog lookups, including the label with its trailing colon.
				count += msgFile.GetValue("UI_DlgMain", "msgNewHierarchy", ref msgNewHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgEditHierarchy", ref msgEditHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHierarchyName", ref lblHierarchyName, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHierarchyDesc", ref lblHierarchyDesc, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "chkCopyHierarchy", ref chkCopyHierarchy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgNewHierarchyOK", ref msgNewHierarchyOK, warn && count == 0);

				// Progress text lookups.
				count += msgFile.GetValue("UI_DlgMain", "msgProgressGeneral", ref msgProgressGeneral, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgProgressCopy", ref msgProgressCopy, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgProgressSort", ref msgProgressSort, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgProgressImport", ref msgProgressImport, warn && count == 0);

				// Paragraph dialog lookups, ending with the option for sub-paragraph references.
				count += msgFile.GetValue("UI_DlgMain", "msgNewPara", ref msgNewPara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgEditPara", ref msgEditPara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblParaNumber", ref lblParaNumber, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblParaName", ref lblParaName, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "msgNewParaOK", ref msgNewParaOK, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgDelPara", ref msgDelPara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHowDelPara", ref lblHowDelPara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDelRefOnlyPara", ref lblDelRefOnlyPara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDelCompletePara", ref lblDelCompletePara, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDelSubPara", ref lblDelSubPara, warn && count == 0); 

				// Symbol dialog lookups for delete, copy and import.
				count += msgFile.GetValue("UI_DlgMain", "msgNewSymbol", ref msgNewSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblSymbolDesc", ref lblSymbolDesc, warn && count == 0); 
				count += msgFile.GetValue("UI_DlgMain", "msgDelSymbol", ref msgDelSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHowDelSymbol", ref lblHowDelSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDelRefOnlySymbol", ref lblDelRefOnlySymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDelCompleteSymbol", ref lblDelCompleteSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgCopySymbol", ref msgCopySymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHowCopySymbol", ref lblHowCopySymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblCopyRefSymbol", ref lblCopyRefSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblCopyNewSymbol", ref lblCopyNewSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "msgImportSymbol", ref msgImportSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblHowImportSymbol", ref lblHowImportSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblImportRefSymbol", ref lblImportRefSymbol, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblImportNewSymbol", ref lblImportNewSymbol, warn && count == 0);

                // editor property page
				count += msgFile.GetValue("UI_DlgMain", "tbSaveProperties", ref tbSaveProperties, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbHelpProperties", ref tbHelpProperties, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propSectionGeneral", ref propSectionGeneral, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propSectionFolder", ref propSectionFolder, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propFilename", ref propFilename, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propFilenameDesc", ref propFilenameDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propName", ref propName, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propNameDesc", ref propNameDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propDescription", ref propDescription, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propDescriptionDesc", ref propDescriptionDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propDbId", ref propDbId, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propDbIdDesc", ref propDbIdDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propFolderDescription", ref propFolderDescription, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "propFolderDescriptionDesc", ref propFolderDescriptionDesc, warn && count == 0);

                // editor options page
				count += msgFile.GetValue("UI_DlgMain", "tbScaleOptions", ref tbScaleOptions, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbHelpOptions", ref tbHelpOptions, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optSectionGeneral", ref optSectionGeneral, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optSectionOptions", ref optSectionOptions, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optScale", ref optScale, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optScaleDesc", ref optScaleDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optReactorOn", ref optReactorOn, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "optReactorOnDesc", ref optReactorOnDesc, warn && count == 0); 

                // editor grpahics page
				count += msgFile.GetValue("UI_DlgMain", "tbSaveGraphics", ref tbSaveGraphics, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbNewElement", ref tbNewElement, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbNewGraphics", ref tbNewGraphics, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbDelGraphics", ref tbDelGraphics, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbNumbersGraphics", ref tbNumbersGraphics, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbHelpGraphics", ref tbHelpGraphics, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proGraphicsSection", ref proGraphicsSection, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dlgOpenLTypeFile", ref dlgOpenLTypeFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dlgOpenHatchFile", ref dlgOpenHatchFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dlgOpenPlmFile", ref dlgOpenPlmFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dlgOpenBlockFile", ref dlgOpenBlockFile, warn && count == 0);

                // editor attribute page
				count += msgFile.GetValue("UI_DlgMain", "tbSaveAttribute", ref tbSaveAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbNewAttribute", ref tbNewAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbAddAttribute", ref tbAddAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbDelAttribute", ref tbDelAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbDelAllAttribute", ref tbDelAllAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbPresetAttribute", ref tbPresetAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbHelpAttribute", ref tbHelpAttribute, warn && count == 0);

				// The six letter ranges are looked up from _0 to _5.
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_0", ref dropDownAttribute_0, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_1", ref dropDownAttribute_1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_2", ref dropDownAttribute_2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_3", ref dropDownAttribute_3, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_4", ref dropDownAttribute_4, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dropDownAttribute_5", ref dropDownAttribute_5, warn && count == 0);

				// Lookups for attribute property captions and field labels.
				count += msgFile.GetValue("UI_DlgMain", "proFieldType", ref proFieldType, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proFieldValue", ref proFieldValue, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proFieldDesc", ref proFieldDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proAttribute", ref proAttribute, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proListMode", ref proListMode, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldName", ref lblFieldName, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldNameDb", ref lblFieldNameDb, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldType", ref lblFieldType, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldValue", ref lblFieldValue, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldDescription", ref lblFieldDescription, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDescription", ref lblDescription, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblDataField", ref lblDataField, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblXTypes", ref lblXTypes, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "lblFieldValues", ref lblFieldValues, warn && count == 0);

				// The field type captions are looked up under their non-sequential suffixes
				// exactly as declared.
				count += msgFile.GetValue("UI_DlgMain", "fieldType_3", ref fieldType_3, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "fieldType_6", ref fieldType_6, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "fieldType_7", ref fieldType_7, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "fieldType_11", ref fieldType_11, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "fieldType_33", ref fieldType_33, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "fieldType_65", ref fieldType_65, warn && count == 0);

				// The list mode captions, 0 to 2.
				count += msgFile.GetValue("UI_DlgMain", "listMode_0", ref listMode_0, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "listMode_1", ref listMode_1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "listMode_2", ref listMode_2, warn && count == 0);

				// Column headers of the key, value and block lists.
				count += msgFile.GetValue("UI_DlgMain", "colXPlanKey", ref colXPlanKey, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "colFieldValue", ref colFieldValue, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "colBlockName", ref colBlockName, warn && count == 0);

                // editor balance page
				count += msgFile.GetValue("UI_DlgMain", "colLegendKey", ref colLegendKey, warn && count == 0);
				// Balance page lookups, from the legend section caption to the legend file chooser
				// title.
				count += msgFile.GetValue("UI_DlgMain", "proSectionLegend", ref proSectionLegend, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbSaveBalance", ref tbSaveBalance, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbOpenBalance", ref tbOpenBalance, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "tbHelpBalance", ref tbHelpBalance, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proBalanceClass", ref proBalanceClass, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proBalanceClassDesc", ref proBalanceClassDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proClassDescription", ref proClassDescription, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proClassDescriptionDesc", ref proClassDescriptionDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proObjectType", ref proObjectType, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proObjectTypeDesc", ref proObjectTypeDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proRemoveIslands", ref proRemoveIslands, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proRemoveIslandsDesc", ref proRemoveIslandsDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proOverlayAreas", ref proOverlayAreas, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proOverlayAreasDesc", ref proOverlayAreasDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proObjectKey", ref proObjectKey, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proObjectKeyDesc", ref proObjectKeyDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendKey", ref proLegendKey, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendKeyDesc", ref proLegendKeyDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendText", ref proLegendText, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendTextDesc", ref proLegendTextDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendFile", ref proLegendFile, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "proLegendFileDesc", ref proLegendFileDesc, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "dlgOpenLtxFile", ref dlgOpenLtxFile, warn && count == 0);

				// The object type captions, 0 to 4, are the last lookups, so by this point count
				// holds the sum of all results.
				count += msgFile.GetValue("UI_DlgMain", "objectType_0", ref objectType_0, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "objectType_1", ref objectType_1, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "objectType_2", ref objectType_2, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "objectType_3", ref objectType_3, warn && count == 0);
				count += msgFile.GetValue("UI_DlgMain", "objectType_4", ref objectType_4, warn && count == 0);

                // The box appears only when warnings were on at the start and some lookup returned
                // a non-zero value; with warnings off, count is still summed but never shown.
                if ( (warn) && (count > 0) )
                { 
                    // The warning is an English literal and not one of the texts above, so a
                    // message file cannot change it; MessageBox.Show is modal, so ReadMsgFile
                    // returns only after the user clicks OK. With count 4 the text is 4 main
                    // messages not found!
                    System.Windows.Forms.MessageBox.Show( count.ToString() + " main messages not found!", "Warning",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning );
                }
            } 
        }
    }//class
}//namespace SYBETO.UI.Pzv
