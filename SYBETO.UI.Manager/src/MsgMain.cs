/*
 * Holds every user-interface string that the main dialog's message set supplies, each preset to a
 * German default in its field initializer. ReadMsgFile looks each string up in section
 * "UI_DlgMain" of the inherited msgFile and passes the field by ref, so a found entry can replace
 * the default. A shared block of keys is read for every dialog. Further blocks are read only when
 * the owning DlgMain's managerName equals one specific text. Every lookup's return is added to one
 * counter, and when warnings are on that total is shown in a single message box at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SYBETO.UI.Manager {
	//**********************************************************************
	//  Class MsgMain - extends MsgBase.
	//**********************************************************************
	public class MsgMain : MsgBase {
		//******************************************************************
		//  Fields
		//******************************************************************
		internal DlgMain dlgMain;

		/// <summary>
		/// Yes/no texts, read first in ReadMsgFile. Like every string field here, the initializer
		/// is only the fallback: a message file entry with the same key can overwrite it. Because
		/// the fields are internal and mutable, code elsewhere in the assembly can also change them
		/// after reading. A later ReadMsgFile call passes whatever value the field holds at that
		/// moment.
		/// </summary>
		internal string trueVal         = "Ja";
		internal string falseVal        = "Nein";
		/// <summary>
		/// Texts for the docking tab context, such as close, window list, next and previous window.
		/// They are in the shared block of ReadMsgFile, so every manager type receives them
		/// whatever its managerName is. Each key in the file matches the field name exactly, for
		/// example "dockTabClose".
		/// </summary>
		internal string dockTabClose    = "Schließen";
		internal string dockTabActiveFiles = "Fensterliste";
		internal string dockTabNextWindow  = "Nächstes Fenster";
		internal string dockTabPreviousWindow   = "Vorheriges Fenster"; 

		/// <summary>
		/// Texts for the expList group of labels (name, path, type, size, modified, created). They
		/// are looked up in the shared block straight after the dock texts. Renaming one of these
		/// fields without changing its key string in ReadMsgFile would leave the field on its
		/// default, because the key is a separate literal and not derived from the field.
		/// </summary>
		internal string expListName     = "Name";
		internal string expListPath     = "Pfad";
		internal string expListType     = "Typ";
		internal string expListSize     = "Größe";
		internal string expListModified = "Geändert";
		internal string expListCreated  = "Erstellt";

		/// <summary>
		/// Menu captions for the element, edit, show and help menus. All are read in the shared
		/// block in the same order they are declared here. The X1/X2 and EditX1 to EditX4 entries
		/// have placeholder-like defaults that only a message file entry replaces. mnuHelp and
		/// mnuHelpContent share the same default text but use separate keys.
		/// </summary>
		internal string mnuMain                = "Menu";
		internal string mnuElement             = "Element";
		internal string mnuElementUse          = "Anwenden";
		internal string mnuElementX1           = "XElement1";
		internal string mnuElementX2           = "XElement2";
		internal string mnuElementNew          = "Neu";
		internal string mnuElementOpen         = "Öffnen";
		internal string mnuElementReport       = "Report";
		internal string mnuElementExit         = "Beenden";
		internal string mnuEdit                = "Bearbeiten";
		internal string mnuEditPreviewSlide    = "Dia updaten";
		internal string mnuEditPreviewBmp      = "Bild updaten";
		internal string mnuEditX1              = "EditX1";
		internal string mnuEditX2              = "EditX2";
		internal string mnuEditX3              = "EditX3";
		internal string mnuEditX4              = "EditX4";
		internal string mnuEditFavCreate       = "Favoritenordner hinzufügen";
		internal string mnuEditFavRename       = "Favoritenordner umbenennen";
		internal string mnuEditFavSort         = "Favoritenordner sortieren";
		internal string mnuEditFavDelete       = "Favoritenordner löschen";
		internal string mnuEditSearch          = "Suchen";
		internal string mnuEditDelete          = "Löschen";
		internal string mnuEditZoom            = "Zoom";
		internal string mnuShow                = "Ansicht";
		internal string mnuShowMenu            = "Menüleiste";
		internal string mnuShowToolbar         = "Werkzeugleisten";
		internal string mnuShowComponents      = "Fenster";
		internal string mnuShowMode            = "Anzeigemodus";
		internal string mnuShowDetails         = "Details";
		internal string mnuShowList            = "Liste";
		internal string mnuShowSymbols         = "Symbole";
		internal string mnuShowTiles           = "Kacheln";
		internal string mnuShowThumbnails      = "Miniaturansicht";
		internal string mnuShowThumbSize       = "Größe der Miniaturansicht";
		/// <summary>
		/// Thirteen thumbnail size captions, each a width-by-height text. To ReadMsgFile they are
		/// plain strings like any other: a message file can replace one with arbitrary text, and
		/// nothing here checks that a replacement keeps the "WxH" form. The suffixes 1 to 13 are
		/// part of both the field names and the keys.
		/// </summary>
		internal string mnuShowThumbSize_1     = "48x48";
		internal string mnuShowThumbSize_2     = "72x48";
		internal string mnuShowThumbSize_3     = "96x72";
		internal string mnuShowThumbSize_4     = "96x96";
		internal string mnuShowThumbSize_5     = "128x96";
		internal string mnuShowThumbSize_6     = "128x128";
		internal string mnuShowThumbSize_7     = "192x144";
		internal string mnuShowThumbSize_8     = "192x192";
		internal string mnuShowThumbSize_9     = "256x192";
		internal string mnuShowThumbSize_10    = "256x256";
		internal string mnuShowThumbSize_11    = "320x256";
		internal string mnuShowThumbSize_12    = "320x320";
		internal string mnuShowThumbSize_13    = "512x320";
		internal string mnuShowBgColor         = "Hintergrundfarbe";
		internal string mnuShowRefresh         = "Ansicht aktualisieren";
		internal string mnuShowReset           = "Fensterlayout zurücksetzen";
		internal string mnuHelp                = "Hilfe";
		internal string mnuHelpContent         = "Hilfe";
		/// <summary>
		/// Caption for the status strip, read as the last entry of the menu group in the shared
		/// block.
		/// </summary>
		internal string statusStripMain        = "Status";

		/// <summary>
		/// Context menu captions for a list view: copy, paste, remove favorites and select all. In
		/// ReadMsgFile they are read after the panel captions, although they are declared before
		/// them here. Declaration order and lookup order are independent, since each call names its
		/// key explicitly.
		/// </summary>
		internal string ctxMnuListView_CopyItem    = "Favoriten kopieren";
		internal string ctxMnuListView_PasteItem   = "Favoriten einfügen";
		internal string ctxMnuListView_RemoveItem  = "Favoriten entfernen";
		internal string ctxMnuListView_SelectAll   = "Alles auswählen";

		/// <summary>
		/// Captions of the dockable panels (selection, navigation, preview, options, properties,
		/// search, command, all files). They are read in the shared block, so every manager gets
		/// them. ctrlSearchPanel and mnuEditSearch carry the same default text but are separate
		/// keys.
		/// </summary>
		internal string ctrlSelectionPanel     = "Auswahl";
		internal string ctrlNavigationPanel    = "Navigation";
		internal string ctrlGraphicsPanel      = "Vorschau";
		internal string ctrlOptionsPanel       = "Optionen";
		internal string ctrlPropertyPanel      = "Eigenschaften";
		internal string ctrlSearchPanel        = "Suchen";
		internal string ctrlCommandPanel       = "Ausführen";
		internal string ctrlElementsPanel      = "Alle Dateien";

		/// <summary>
		/// Captions for three PZVLeg groups. Unlike the panel captions above, they are read only
		/// inside the "PZVLegMan" branch. For any other managerName these three fields keep their
		/// initializer text.
		/// </summary>
		internal string ctrlPZVLegGeneral = "Allgemein";
		internal string ctrlPZVLegBorder  = "Rahmen";
		internal string ctrlPZVLegText    = "Beschriftung";

		/// <summary>
		/// Button and search-form texts shared by all managers: OK, cancel, apply, close and help,
		/// plus the search folder buttons, the search pattern label and the three search
		/// checkboxes. All are read in one run of the shared block, ending with btnStartSearch and
		/// then ctrlSearchResults.
		/// </summary>
		internal string btnOk                  = "OK";
		internal string btnCancel              = "Abbrechen";
		internal string btnUse                 = "Anwenden";
		internal string btnMisc                = "Verteilen";
		internal string btnClose               = "Schließen";
		internal string btnHelp                = "Hilfe";
		internal string btnAddSearchFolder     = "Suchverzeichnis hinzufügen";
		internal string btnRemoveSearchFolder  = "Suchverzeichnis entfernen";
		internal string lvSearch               = "Suchverzeichnisse";
		internal string lblSearchPattern       = "Suche nach:";
		internal string chkSearchSubFolders    = "Unterordner durchsuchen";
		internal string chkSearchFileName      = "In Dateinamen suchen";
		internal string chkSearchDescription   = "In Beschreibung suchen";
		internal string btnStartSearch         = "Suche starten";

		internal string ctrlSearchResults      = "Suchergebnisse";
		/// <summary>
		/// Texts of the print options form: the selection group with its two radio buttons, the
		/// graphics group with its checkbox and background color label, and the data fields group.
		/// All are read in the shared block.
		/// </summary>
		internal string grpOptions             = "Druckauswahl";
		internal string rbShowAll              = "Alles";
		internal string rbShowSelection        = "Nur markierte Elemente";

		internal string grpGraphics            = "Grafiken";
		internal string chkShowImages          = "Grafiken anzeigen";
		internal string lblBgColor             = "Hintergrundfarbe:";

		internal string grpFields              = "Datenfelder";
		internal string chkShowPropNames       = "Feldnamen anzeigen";

		/// <summary>
		/// Page setup, preview and print button texts. They are read in the shared block directly
		/// after the print options group.
		/// </summary>
		internal string btnPageSetup           = "Seite einrichten...";
		internal string btnPagePreview         = "Seitenansicht";
		internal string btnPrint               = "Drucken";

		/// <summary>
		/// Texts for creating a favorites folder: a title, a prompt, a duplicate-name notice and a
		/// default folder name. Each is read in the shared block, in the declared order.
		/// </summary>
		internal string msgCreateFavorites     = "Favoritenordner hinzufügen";
		internal string msgNewFavoritesFolder  = "Geben Sie bitte den Namen für einen neuen Favoritenordner an oder wählen Sie aus der Liste der bereits vorhandenen aus:";
		internal string msgFavoritesFolderExist = "Favoritenordner existiert bereits.";
		internal string msgNewFavorites        = "Neue Favoriten";

		internal string msgRenameFavorites     = "Favoritenordner umbenennen";
		internal string msgRenameFavoritesFolder="Geben Sie bitte den neuen Namen für den Favoritenordner an:";
		internal string msgNoRenameFavorites   = "Dieser Ordner kann nicht umbenannt werden.";

		internal string msgSortFavorites       = "Favoritenordner sortieren";
		/// <summary>
		/// The default holds an embedded "\n" escape, so it is two lines when shown. A value from
		/// the message file replaces the whole string. Whether a line break in the file arrives as
		/// a real newline depends on GetValue in MsgBase.
		/// </summary>
		internal string msgSortFavoritesFolder = "Markieren Sie bitte die Favoritenordner, die sichbar sein sollen durch Doppelklick.\nBestimmen Sie ihre Reihenfolge durch Verschieben mittels gedrückter Maustaste.";


		/// <summary>
		/// Texts for deleting a favorites folder: title, confirmation question, and the notice
		/// shown when a folder cannot be deleted. They are read in the shared block after the
		/// rename and sort texts.
		/// </summary>
		internal string msgDeleteFavorites     = "Favoritenordner löschen";
		internal string msgDeleteFavoritesFolder= "Wollen Sie den gewählten Favoritenordner wirklich löschen?";
		internal string msgNoDeleteFavorites   = "Dieser Ordner kann nicht gelöscht werden.";
		
		/// <summary>
		/// A two-part message around a file name. The first part ends with an opening quote and the
		/// second starts with the closing one, so a name placed between them appears quoted. A
		/// translation in the message file has to keep that split, because each half is a separate
		/// key.
		/// </summary>
		internal string msgDeleteElement1      = "Soll die Datei '";
		internal string msgDeleteElement2      = "' wirklich gelöscht werden?";
		/// <summary>
		/// Another two-part message around an element name. The first part ends with a space and
		/// the second begins with one, so concatenation keeps the name set apart. Both halves are
		/// separate keys in the shared block.
		/// </summary>
		internal string msgPropertyDescChanged1 = "Die Eigenschaften des Elements ";
		internal string msgPropertyDescChanged2 = " wurde geändert.";
		internal string msgFolderDescChanged   = "Die Verzeichnisbeschreibung wurde geändert.";
		internal string msgDefaultLayerChanged = "Der Standardlayer wurde geändert.";
		internal string msgOptionsChanged      = "Die Optionen wurden geändert.";
		/// <summary>
		/// Save prompts for options and changes. msgSaveChanges is read in the shared block.
		/// msgSaveOptions appears in no lookup in ReadMsgFile, so it keeps its initializer text.
		/// </summary>
		internal string msgSaveOptions         = "Sollen die Optionen gespeichert werden?";
		internal string msgSaveChanges         = "Sollen die Änderungen gespeichert werden?";
		/// <summary>
		/// Product name text, read in the shared block after the change-notification messages.
		/// </summary>
		internal string msgProductName         = "WS LANDCAD";

		/// <summary>
		/// Title and prompts for invalid number input, one for decimal and one for integer values.
		/// They are read in the shared block and are available to every manager.
		/// </summary>
		internal string msgWrongNumber         = "Falsches Zahlenformat";
		internal string msgNumberDouble        = "Geben Sie bitte eine gültige Dezimalzahl ein.";
		internal string msgNumberInt           = "Geben Sie bitte eine gültige Ganzzahl ein.";

		/// <summary>
		/// Status and error texts for file deletion and the search run. msgSearchResult has no
		/// count in it, so any count shown with it has to be placed beside the text.
		/// </summary>
		internal string msgErrorDeleteFile     = "Fehler beim Löschen der Datei.";
		internal string msgSearchAbort         = "Suche abgebrochen.";
		internal string msgSearchFinish        = "Suche beendet.";
		internal string msgSearchResult        = "Suchergebnisse gefunden.";

		/// <summary>
		/// Section and property labels for the property grid. Each property has a name and a Desc
		/// text, and several pairs share the same default text. Of the four section labels, only
		/// propSectionGeneral has a lookup in ReadMsgFile. The name/description pairs from
		/// propFilename through propHyperLinkDesc are all read in the shared block.
		/// </summary>
		internal string propSectionGeneral      = "Objekteigenschaften";
		internal string propSectionLinks        = "Objektverweise";
		internal string propSectionFolder       = "Verzeichniseigenschaften";
		internal string propSectionLayer        = "Objektlayer";
		internal string propFilename            = "Dateiname";
		internal string propFilenameDesc        = "Vollständiger Dateiname mit Pfad";
		internal string propName                = "Name";
		internal string propNameDesc            = "Name";
		internal string propShortName           = "Kürzel";
		internal string propShortNameDesc       = "Kurzbezeichnung";
		internal string propDescription         = "Beschreibung";
		internal string propDescriptionDesc     = "Beschreibung";
		internal string propHyperLink1          = "Verweis1";
		internal string propHyperLink2          = "Verweis2";
		internal string propHyperLinkDesc       = "Link zu einer Webseite oder Dateiname";

		internal string propLayer               = "Layer";
		internal string propLayerDesc           = "Layername";
		/// <summary>
		/// Default text for the layer entry, wrapped in asterisks. It is read in the shared block
		/// like propLayer and propLayerDesc.
		/// </summary>
		internal string propLayerDefault        = "*aktueller Layer*";
		internal string propFolderDescription   = "Verzeichnisbeschreibung";
		internal string propFolderDescriptionDesc  = "Verzeichnisbeschreibung";
		internal string propDefaultLayer        = "StandardLayer";
		internal string propDefaultLayerDesc    = "Standard Layername";

		/// <summary>
		/// Command property labels. They are looked up only in the "CmdMan" branch, so with any
		/// other managerName they keep their defaults.
		/// </summary>
		internal string propCmdName             = "Befehl";
		internal string propCmdNameDesc         = "Befehlsaufruf";
		internal string propCmdFileName         = "Befehlsdatei";
		internal string propCmdFileNameDesc     = "Name der Datei, die den Befehl enthält";

		/// <summary>
		/// Line type property label and its description, read only in the "ShLineMan" branch
		/// together with the ShLine option texts.
		/// </summary>
		internal string propShLineLineType      = "LineType";
		internal string propShLineLineTypeDesc  = "Linentyp";

		/// <summary>
		/// House layer property labels. Name and Desc defaults are identical for each pair. The
		/// "HouseMan" branch reads all fourteen of them before the house option sections.
		/// </summary>
		internal string propHouseWallLayer       = "WallLayer";
		internal string propHouseWallLayerDesc   = "WallLayer";
		internal string propHouseBaseLayer       = "BaseLayer"; 
		internal string propHouseBaseLayerDesc   = "BaseLayer"; 
		internal string propHouseRoofLineLayer   = "RoofLineLayer"; 
		internal string propHouseRoofLineLayerDesc = "RoofLineLayer";  
		internal string propHouseRoofLayer      = "RoofLayer";
		internal string propHouseRoofLayerDesc  = "RoofLayer";
		internal string propHouseBorderLayer    = "BorderLayer";
		internal string propHouseBorderLayerDesc= "BorderLayer";
		internal string propHouseWindowLayer    = "WindowLayer";
		internal string propHouseWindowLayerDesc= "WindowLayer";
		internal string propHouseDistAreaLayer  = "DistAreaLayer";
		internal string propHouseDistAreaLayerDesc = "DistAreaLayer";

		/// <summary>
		/// Caption of the save-options toolbar item. It is read in the shared block just before the
		/// option section labels.
		/// </summary>
		internal string tbSaveOptions			  = "Optionen speichern";

		/// <summary>
		/// Option section captions. General, options and insert are read for every manager. Insert
		/// point, scale and rotate are read only for "DetailMan". optSectionLayer is read only for
		/// "HouseMan", and the key it uses there is spelled "optSectionlayer" with a lower-case l,
		/// so a message file entry must use that spelling to be picked up.
		/// </summary>
		internal string optSectionGeneral       = "Allgemein";
		internal string optSectionOptions       = "Optionen";

		internal string optSectionInsert        = "Einfügeoptionen";
		internal string optSectionLayer         = "Standardlayer";
		internal string optSectionInsPoint      = "Einfügepunkt";
		internal string optSectionScale         = "Skalierung";
		internal string optSectionRotate        = "Einfügewinkel";

		/// <summary>
		/// Section captions of the house options, including the default-layer caption, all read
		/// only in the "HouseMan" branch.
		/// </summary>
		internal string optSectionHouseWall     = "Wand";
		internal string optSectionHouseBaseLine = "Grundriss";
		internal string optSectionHouseRoofLine = "Dachgrundriss";
		internal string optSectionHouseRoof     = "Dach";
		internal string optSectionHouseBorder   = "Geschoss";
		internal string optSectionHouseWindow   = "Fenster";
		internal string optSectionHouseDistArea = "Abstand";
		internal string optSectionDefaultLayer  = "Layer für neue Gebäude (Defaultwerte)";

		/// <summary>
		/// Detail insert options: X/Y/Z scale, X/Y/Z insert point, angle, insert mode with its two
		/// choices, and several Use switches. Each has a name and a Desc text. The whole group is
		/// read only in the "DetailMan" branch.
		/// </summary>
		internal string optDetailScalX          = "ScalX";
		internal string optDetailScalXDesc      = "Skalierung in X-Richtung";
		internal string optDetailScalY          = "ScalY";
		internal string optDetailScalYDesc      = "Skalierung in Y-Richtung";
		internal string optDetailScalZ          = "ScalZ";
		internal string optDetailScalZDesc      = "Skalierung in Z-Richtung";

		internal string optDetailInsX           = "InsX";
		internal string optDetailInsXDesc       = "Einfügepunkt in X-Koordinate";
		internal string optDetailInsY           = "InsY";
		internal string optDetailInsYDesc       = "Einfügepunkt in Y-Koordinate";
		internal string optDetailInsZ           = "InsZ";
		internal string optDetailInsZDesc       = "Einfügepunkt in Z-Koordinate";
		internal string optDetailAngle          = "Angle";
		internal string optDetailAngleDesc      = "Einfügewinkel";
		internal string optDetailInsertAs       = "Einfügen Als";
		internal string optDetailInsertAsDesc   = "Als Block oder XRef einfügen?";
		internal string optDetailInsertAsBlock  = "Block";
		internal string optDetailInsertAsXRef   = "XRef";
		internal string optDetailUseInsertOptions    = "UseInsertOptions";
		internal string optDetailUseInsertOptionsDesc= "Einfügeoptionen verwenden?";
		internal string optDetailUseBKS         = "UseBKS";
		internal string optDetailUseBKSDesc     = "BKS verwenden?";
		internal string optDetailUseExplode     = "UseExplode";
		internal string optDetailUseExplodeDesc = "Explode verwenden?";
		internal string optDetailUseDynamicScale= "UseDynamicScale";
		internal string optDetailUseDynamicScaleDesc= "DynamicScale verwenden?";
		internal string optDetailUseUniqueScale = "UseUniqueScale";
		internal string optDetailUseUniqueScaleDesc = "UniqueScale verwenden?";

		/// <summary>
		/// Image-frame texts. The Detail-specific pair is read under "DetailMan". The shared
		/// optImageFrameOff and optImageFrameOn are read under both "DetailMan" and "PLineMan".
		/// Since managerName can equal only one of those texts, they are looked up at most once per
		/// ReadMsgFile call.
		/// </summary>
		internal string optDetailImageFrameOff  = "ImageFrameOff";
		internal string optDetailImageFrameOffDesc = "Bildrahmen aus?";
		internal string optImageFrameOff        = "Aus";
		internal string optImageFrameOn         = "An";

		/// <summary>
		/// Hatch options (use insert options, scale, rotate) with descriptions, read only in the
		/// "HatchMan" branch. Their defaults repeat text used by other groups, but the keys are
		/// distinct, so each group can be translated on its own.
		/// </summary>
		internal string optHatchUseInsertOptions    = "UseInsertOptions";
		internal string optHatchUseInsertOptionsDesc= "Einfügeoptionen verwenden?";
		internal string optHatchScale           = "Scale";
		internal string optHatchScaleDesc       = "Skalierung";
		internal string optHatchRotate          = "Rotate";
		internal string optHatchRotateDesc      = "Rotation";

		/// <summary>
		/// Polyline options (reactor switch, scale, image frame) with descriptions, read only in
		/// the "PLineMan" branch along with the shared image-frame on/off texts.
		/// </summary>
		internal string optPLineReactorOn       = "AssocReactorOn";
		internal string optPLineReactorOnDesc   = "Assoziativität ein/ausschalten";
		internal string optPLineScale           = "Scale";
		internal string optPLineScaleDesc       = "Skalierung";
		internal string optPLineImageFrameOff   = "ImageFrameOff";
		internal string optPLineImageFrameOffDesc= "Bildrahmen aus?";

		/// <summary>
		/// ShLine options with descriptions: polyline trace switch, keep original, pattern
		/// generation and scale. They are read only in the "ShLineMan" branch, after the ShLine
		/// line-type property.
		/// </summary>
		internal string optShLineUseWSLCPolyLineTrace    = "UseWSLCPolyLineTrace";
		internal string optShLineUseWSLCPolyLineTraceDesc= "LANDCAD Polylinienverfolgung verwenden?";
		internal string optShLineKeepOrig       = "KeepOrig";
		internal string optShLineKeepOrigDesc   = "Original erhalten?";
		internal string optShLinePLineGen       = "PLineGen";
		internal string optShLinePLineGenDesc   = "Durchgehendes Muster?";
		internal string optShLineScale          = "Scale";
		internal string optShLineScaleDesc      = "Skalierung";

		/// <summary>
		/// House geometry option labels for base line, roof line, border, window, distance area and
		/// roof raster/offset. Most pairs have identical name and Desc defaults. All are read only
		/// in the "HouseMan" branch, in the declared order.
		/// </summary>
		internal string optHouseBaseLine        = "BaseLine";
		internal string optHouseBaseLineDesc    = "BaseLine";
		internal string optHouseBaseLineExt     = "BaseLineExt";
		internal string optHouseBaseLineExtDesc = "BaseLineExt";

		internal string optHouseRoofLine        = "RoofLine";
		internal string optHouseRoofLineDesc    = "RoofLine";
		internal string optHouseRoofLineExt     = "RoofLineExt";
		internal string optHouseRoofLineExtDesc = "RoofLineExt";

		internal string optHouseBorder          = "Border";
		internal string optHouseBorderDesc      = "Border";
		internal string optHouseBorderExt       = "BorderExt";
		internal string optHouseBorderExtDesc   = "BorderExt";
		internal string optHouseBorderOffset    = "BorderOffset";
		internal string optHouseBorderOffsetDesc= "BorderOffset";

		internal string optHouseWindow          = "Window";
		internal string optHouseWindowDesc      = "Window";
		internal string optHouseWindowExt       = "WindowExt";
		internal string optHouseWindowExtDesc   = "WindowExt";
		internal string optHouseWindowOffset    = "WindowOffset";
		internal string optHouseWindowOffsetDesc= "WindowOffset";

		internal string optHouseDistanceArea    = "DistanceArea";
		internal string optHouseDistanceAreaDesc= "DistanceArea";
		internal string optHouseDistanceAreaExt = "DistanceAreaExt";
		internal string optHouseDistanceAreaExtDesc = "DistanceAreaExt";

		internal string optHouseRoofRaster      = "RoofRaster";
		internal string optHouseRoofRasterDesc  = "RoofRaster";
		internal string optHouseRoofOffset      = "RoofOffset";
		internal string optHouseRoofOffsetDesc  = "RoofOffset";

		/// <summary>
		/// House generation mode label, its description, and the texts of its two choices. They are
		/// read in the "HouseMan" branch right before the house layer options.
		/// </summary>
		internal string optHouseAcis            = "Generierung als";
		internal string optHouseAcisDesc        = "Acis";
		internal string optHouseAcisAcis        = "ACIS-Volumen";
		internal string optHouseAcisAreas       = "3D-Flächen";

		/// <summary>
		/// House layer option labels. They mirror the propHouse* layer fields with identical
		/// default text but use their own opt* keys, so the property and option views can be given
		/// different texts.
		/// </summary>
		internal string optHouseWallLayer       = "WallLayer";
		internal string optHouseWallLayerDesc   = "WallLayer";
		internal string optHouseBaseLayer       = "BaseLayer"; 
		internal string optHouseBaseLayerDesc   = "BaseLayer"; 
		internal string optHouseRoofLineLayer   = "RoofLineLayer"; 
		internal string optHouseRoofLineLayerDesc = "RoofLineLayer";  
		internal string optHouseRoofLayer       = "RoofLayer";
		internal string optHouseRoofLayerDesc   = "RoofLayer";
		internal string optHouseBorderLayer     = "BorderLayer";
		internal string optHouseBorderLayerDesc = "BorderLayer";
		internal string optHouseWindowLayer     = "WindowLayer";
		internal string optHouseWindowLayerDesc = "WindowLayer";
		internal string optHouseDistAreaLayer   = "DistAreaLayer";
		internal string optHouseDistAreaLayerDesc = "DistAreaLayer";

		/// <summary>
		/// Parking option section captions and their labelled parameters (type index, angle, width,
		/// length, distance, line width, trace lines, terminal area, cycle, autosave). They are
		/// read only in the "ParkMan" branch.
		/// </summary>
		internal string optSectionParkBase      = "Grundform";
		internal string optSectionParkSave      = "Speichern";
		internal string optParkTypeIndex			  = "TypeIndex";
		internal string optParkTypeIndexDesc		= "TypeIndex";
		internal string optParkAngleTransversal	  = "AngleTransversal";
		internal string optParkAngleTransversalDesc	= "AngleTransversal";
		internal string optParkWidth				  = "Width";
		internal string optParkWidthDesc			= "Width";
		internal string optParkLength				  = "Length";
		internal string optParkLengthDesc			= "Length";
		internal string optParkDistance			  = "Distance";
		internal string optParkDistanceDesc			= "Distance";
		internal string optParkLineWidth			  = "LineWidth";
		internal string optParkLineWidthDesc		= "LineWidth";
		internal string optParkFrontTraceLine		  = "FrontTraceLine";
		internal string optParkFrontTraceLineDesc	= "FrontTraceLine";
		internal string optParkBackTraceLine		  = "BackTraceLine";
		internal string optParkBackTraceLineDesc	= "BackTraceLine";
		internal string optParkTerminalArea		  = "TerminalArea";
		internal string optParkTerminalAreaDesc		= "TerminalArea";
		internal string optParkTerminalAreaAngle	  = "TerminalAreaAngle";
		internal string optParkTerminalAreaAngleDesc	= "TerminalAreaAngle";
		internal string optParkCycle				  = "Cycle";
		internal string optParkCycleDesc			= "Cycle";
		internal string optParkAutosave			  = "Autosave";
		internal string optParkAutosaveDesc			= "Autosave";
		/// <summary>
		/// Captions of four layout variants, numbered 1 to 4 in both field name and key. They are
		/// read as the last entries of the "ParkMan" branch.
		/// </summary>
		internal string optParkBase1				  = "Längsaufstellung";
		internal string optParkBase2				  = "Senkrechtaufstellung";
		internal string optParkBase3				  = "Schrägaufstellung";
		internal string optParkBase4				  = "Blockaufstellung";


		/// <summary>
		/// PZVLeg legend option texts, grouped as columns, symbol block, frame, chapters, legend
		/// text and text block. All are read only in the "PZVLegMan" branch. A group caption and
		/// its Use switch sometimes share the same default text while keeping separate keys.
		/// </summary>
		internal string pzvLegColumns				  = "Spalten";
		internal string pzvLegUseColumns			  = "Spalten";
		internal string pzvLegUseColumnsDesc		  = "Sollen Spalten verwendet werden?";
		internal string pzvLegColumnLength		  = "Spaltenlänge";
		internal string pzvLegColumnLengthDesc	  = "Spaltenlänge";
		internal string pzvLegColumnDistance		  = "Spaltenabstand";
		internal string pzvLegColumnDistanceDesc	  = "Spaltenabstand";
		internal string pzvLegBlockPicture		  = "Symbolerstellung";
		internal string pzvLegUseBlockPicture		  = "Symbolblock einfügen";
		internal string pzvLegUseBlockPictureDesc	  = "Symbolblock einfügen";
		internal string pzvLegPictureBlockScale	  = "Faktor";
		internal string pzvLegPictureBlockScaleDesc = "Faktor";
		internal string pzvLegPictureBlockHasText	  = "Symbol enthält Text";
		internal string pzvLegPictureBlockHasTextDesc= "Symbol enthält Text";
		internal string pzvLegPictureBlockLayer	  = "Layer";
		internal string pzvLegPictureBlockLayerDesc = "Layer";
		internal string pzvLegPictureBlockPath	  = "Verzeichnis";
		internal string pzvLegPictureBlockPathDesc  = "Verzeichnis";
		internal string pzvLegTextFile			  = "Legendendatei";
		internal string pzvLegTextFileDesc		  = "Legendendatei";
		internal string pzvLegLegendDescription	  = "Beschreibung";
		internal string pzvLegLegendDescriptionDesc = "Beschreibung";
		internal string pzvLegBox                   = "Rahmen";
		internal string pzvLegUseBox                = "Rahmen zeichnen";
		internal string pzvLegUseBoxDesc            = "Rahmen zeichnen";
		internal string pzvLegBoxHeight             = "Rahmenhöhe";
		internal string pzvLegBoxHeightDesc         = "Rahmenhöhe";
		internal string pzvLegBoxLength             = "Rahmenbreite";
		internal string pzvLegBoxLengthDesc         = "Rahmenbreite";
		internal string pzvLegBoxLayer              = "Layer";
		internal string pzvLegBoxLayerDesc          = "Layer";
		internal string pzvLegBoxTextDistance       = "Textabstand";
		internal string pzvLegBoxTextDistanceDesc   = "Textabstand";
		internal string pzvLegBoxItemDistance       = "Itemabstand";
		internal string pzvLegBoxItemDistanceDesc   = "Itemabstand";
		/// <summary>
		/// Two mirror-image distance labels, header-to-box and box-to-header, each with its own
		/// key. The names differ only in word order, so changing one needs care not to edit the
		/// other's lookup.
		/// </summary>
		internal string pzvLegHeaderBoxDistance     = "Abstand Hauptpunkt Symbol";
		internal string pzvLegHeaderBoxDistanceDesc = "Abstand Hauptpunkt Symbol";
		internal string pzvLegBoxHeaderDistance     = "Abstand Symbol Hauptpunkt";
		internal string pzvLegBoxHeaderDistanceDesc = "Abstand Symbol Hauptpunkt";
		internal string pzvLegChapters              = "Hauptpunkte";
		internal string pzvLegUseChapter            = "Hauptpunkte beschriften";
		internal string pzvLegUseChapterDesc        = "Hauptpunkte beschriften";
		internal string pzvLegChapterLeft           = "Bündig mit Symbol";
		internal string pzvLegChapterLeftDesc       = "Bündig mit Symbol";
		internal string pzvLegChapterNumbers        = "Hauptpunkte nummerieren";
		internal string pzvLegChapterNumbersDesc    = "Hauptpunkte nummerieren";
		internal string pzvLegChapterNumberDistance = "Abstand Hauptpunkt Nummer";
		internal string pzvLegChapterNumberDistanceDesc= "Abstand Hauptpunkt Nummer";
		internal string pzvLegChapterOnNewColumn    = "Spaltenwechsel vor Hauptpunkt";
		internal string pzvLegChapterOnNewColumnDesc= "Spaltenwechsel vor Hauptpunkt";
		internal string pzvLegChapterTextHeight     = "Texthöhe Hauptpunkte";
		internal string pzvLegChapterTextHeightDesc = "Texthöhe Hauptpunkte";
		internal string pzvLegChapterTextStyle      = "Textstil Hauptpunkte";
		internal string pzvLegChapterTextStyleDesc  = "Textstil Hauptpunkte";
		internal string pzvLegText                  = "Legendentext";
		internal string pzvLegTextNumberDistance    = "Abstand Gliederungsnummer Legendentext";
		internal string pzvLegTextNumberDistanceDesc= "Abstand Gliederungsnummer Legendentext";
		internal string pzvLegTextHeight            = "Texthöhe";
		internal string pzvLegTextHeightDesc        = "Texthöhe";
		internal string pzvLegTextStyle             = "Textstil";
		internal string pzvLegTextStyleDesc         = "Textstil";
		internal string pzvLegBlockText             = "Text als Block";
		internal string pzvLegUseBlockText          = "Text als Block";
		internal string pzvLegUseBlockTextDesc      = "Text als Block";
		internal string pzvLegTextBlockScale        = "Skalierung";
		internal string pzvLegTextBlockScaleDesc    = "Skalierung";
		internal string pzvLegTextBlockPath         = "Blockverzeichnis";
		internal string pzvLegTextBlockPathDesc     = "Blockverzeichnis";
		internal string pzvLegTextLayer             = "Textlayer";
		internal string pzvLegTextLayerDesc         = "Textlayer";



		//******************************************************************
		//  Constructor
		//******************************************************************
		public MsgMain(DlgMain dlgMain) {
			// Stores the owning dialog. ReadMsgFile reads dlgMain.managerName whenever msgFile is
			// set, so dlgMain must be non-null by the time a message file is read, or the first
			// manager check throws after the shared keys are already applied.
			this.dlgMain = dlgMain;
		}
		//******************************************************************
		//  Constructor
		//******************************************************************
		public MsgMain(DlgMain dlgMain, String msgFileName) {
			// The dialog is stored before the file name is handed on, so dlgMain is already set if
			// SetMsgFileName in MsgBase leads to a ReadMsgFile call during construction.
			this.dlgMain = dlgMain;
			// Passes the message file name to the base class. This constructor then differs from
			// the one-argument form only by that call.
			SetMsgFileName(msgFileName);
		}
		//******************************************************************
		//  Method - "ReadMsgFile()"
		//  Reads the messagefile.
		//******************************************************************
		internal override void ReadMsgFile() {
			// Without a message file nothing is read and no warning appears: every field keeps the
			// value it already holds, which is the initializer default unless something changed it
			// earlier.
			if (msgFile != null) {
				// showWarnings is copied once, so the whole run uses a single setting for the
				// per-call flag and the final message box.
				bool showW = showWarnings;
				// Running total of the values returned by each GetValue call. Every lookup adds to
				// it, and the final warning prints it as the number of messages not found.
				int ct = 0;

				// Pattern for every lookup below: section "UI_DlgMain", the key, the field by ref,
				// and a flag. The flag is true only while warnings are on and ct is still zero.
				// Example: with warnings on, if the first call adds 0 and the second adds 1, the
				// third and every later call get false. Only the first nonzero result can run with
				// the flag set.
				ct += msgFile.GetValue("UI_DlgMain", "trueVal", ref trueVal, 
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "falseVal", ref falseVal, 
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "dockTabClose", 
					ref dockTabClose, showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "dockTabActiveFiles", 
					ref dockTabActiveFiles, showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "dockTabNextWindow", 
					ref dockTabNextWindow, showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "dockTabPreviousWindow", 
					ref dockTabPreviousWindow, showW && ct==0);

				// Shared block continues. Each key string is written out by hand and equals its
				// field name, so adding a field means declaring it with a default and adding a
				// matching lookup line. A field without a lookup keeps its initializer.
				ct += msgFile.GetValue("UI_DlgMain", "expListName", ref expListName,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "expListPath", ref expListPath,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "expListType", ref expListType,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "expListSize", ref expListSize,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "expListModified", ref expListModified,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "expListCreated", ref expListCreated,
					showW && ct==0);

				// Menu lookups, all unconditional. Because ct only grows, once any earlier lookup
				// has added to it, each of these calls gets the flag false even if its own key is
				// missing.
				ct += msgFile.GetValue("UI_DlgMain", "mnuMain", ref mnuMain,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElement", ref mnuElement,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementUse", ref mnuElementUse,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementX1", ref mnuElementX1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementX2", ref mnuElementX2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementNew", ref mnuElementNew,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementOpen", ref mnuElementOpen,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementReport", ref mnuElementReport,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuElementExit", ref mnuElementExit,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEdit", ref mnuEdit,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditPreviewSlide", ref mnuEditPreviewSlide,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditPreviewBmp", ref mnuEditPreviewBmp,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditX1", ref mnuEditX1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditX2", ref mnuEditX2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditX3", ref mnuEditX3,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditX4", ref mnuEditX4,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditFavCreate", ref mnuEditFavCreate,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditFavRename", ref mnuEditFavRename,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditFavSort", ref mnuEditFavSort,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditFavDelete", ref mnuEditFavDelete,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditSearch", ref mnuEditSearch,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditDelete", ref mnuEditDelete,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuEditZoom", ref mnuEditZoom,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShow", ref mnuShow,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowMenu", ref mnuShowMenu,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowToolbar", ref mnuShowToolbar,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowComponents", ref mnuShowComponents,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowMode", ref mnuShowMode,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowDetails", ref mnuShowDetails,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowList", ref mnuShowList,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowSymbols", ref mnuShowSymbols,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowTiles", ref mnuShowTiles,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbnails", ref mnuShowThumbnails,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize", ref mnuShowThumbSize,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_1", ref mnuShowThumbSize_1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_2", ref mnuShowThumbSize_2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_3", ref mnuShowThumbSize_3,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_4", ref mnuShowThumbSize_4,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_5", ref mnuShowThumbSize_5,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_6", ref mnuShowThumbSize_6,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_7", ref mnuShowThumbSize_7,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_8", ref mnuShowThumbSize_8,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_9", ref mnuShowThumbSize_9,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_10", ref mnuShowThumbSize_10,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_11", ref mnuShowThumbSize_11,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_12", ref mnuShowThumbSize_12,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowThumbSize_13", ref mnuShowThumbSize_13,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowBgColor", ref mnuShowBgColor,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowRefresh", ref mnuShowRefresh,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuShowReset", ref mnuShowReset,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuHelp", ref mnuHelp,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "mnuHelpContent", ref mnuHelpContent,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "statusStripMain", ref statusStripMain,
					showW && ct==0);

				// Panel captions, then list-view context menu captions, are read for every manager
				// before any managerName check.
				ct += msgFile.GetValue("UI_DlgMain", "ctrlSelectionPanel", ref ctrlSelectionPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlNavigationPanel", ref ctrlNavigationPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlGraphicsPanel", ref ctrlGraphicsPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlOptionsPanel", ref ctrlOptionsPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlPropertyPanel", ref ctrlPropertyPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlSearchPanel", ref ctrlSearchPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlCommandPanel", ref ctrlCommandPanel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlElementsPanel", ref ctrlElementsPanel,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_CopyItem", ref ctxMnuListView_CopyItem,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_PasteItem", ref ctxMnuListView_PasteItem,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_RemoveItem", ref ctxMnuListView_RemoveItem,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctxMnuListView_SelectAll", ref ctxMnuListView_SelectAll,
					showW && ct==0);

				// Button and search-form texts. The order here matches the declarations, and
				// lookups are independent, so reordering these lines only changes which missing
				// key is the first one to get the flag true.
				ct += msgFile.GetValue("UI_DlgMain", "btnOk", ref btnOk,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnCancel", ref btnCancel,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnUse", ref btnUse,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnMisc", ref btnMisc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnClose", ref btnClose,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnHelp", ref btnHelp,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnAddSearchFolder", ref btnAddSearchFolder,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnRemoveSearchFolder", ref btnRemoveSearchFolder,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "lvSearch", ref lvSearch,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "lblSearchPattern", ref lblSearchPattern,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "chkSearchSubFolders", ref chkSearchSubFolders,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "chkSearchFileName", ref chkSearchFileName,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "chkSearchDescription", ref chkSearchDescription,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnStartSearch", ref btnStartSearch,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "ctrlSearchResults", ref ctrlSearchResults,
					showW && ct==0);

				// Print-option group, radio button and checkbox texts follow the search texts in
				// the shared block.
				ct += msgFile.GetValue("UI_DlgMain", "grpOptions", ref grpOptions,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "rbShowAll", ref rbShowAll,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "rbShowSelection", ref rbShowSelection,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "grpGraphics", ref grpGraphics,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "chkShowImages", ref chkShowImages,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "lblBgColor", ref lblBgColor,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "grpFields", ref grpFields,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "chkShowPropNames", ref chkShowPropNames,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "btnPageSetup", ref btnPageSetup,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnPagePreview", ref btnPagePreview,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "btnPrint", ref btnPrint,
					showW && ct==0);

				// Favorites create, rename, sort and delete texts, read unconditionally for every
				// manager.
				ct += msgFile.GetValue("UI_DlgMain", "msgCreateFavorites", ref msgCreateFavorites,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNewFavoritesFolder", ref msgNewFavoritesFolder,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgFavoritesFolderExist", ref msgFavoritesFolderExist,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNewFavorites", ref msgNewFavorites,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "msgRenameFavorites", ref msgRenameFavorites,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgRenameFavoritesFolder", ref msgRenameFavoritesFolder,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNoRenameFavorites", ref msgNoRenameFavorites,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "msgSortFavorites", ref msgSortFavorites,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgSortFavoritesFolder", ref msgSortFavoritesFolder,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "msgDeleteFavorites", ref msgDeleteFavorites,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgDeleteFavoritesFolder", ref msgDeleteFavoritesFolder,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNoDeleteFavorites", ref msgNoDeleteFavorites,
					showW && ct==0);
				
				// Split delete and change messages, then the remaining notices. msgSaveOptions is
				// skipped in this run, while msgSaveChanges is read.
				ct += msgFile.GetValue("UI_DlgMain", "msgDeleteElement1", ref msgDeleteElement1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgDeleteElement2", ref msgDeleteElement2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgPropertyDescChanged1", ref msgPropertyDescChanged1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgPropertyDescChanged2", ref msgPropertyDescChanged2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgFolderDescChanged", ref msgFolderDescChanged,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgDefaultLayerChanged", ref msgDefaultLayerChanged,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgOptionsChanged", ref msgOptionsChanged,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgSaveChanges", ref msgSaveChanges,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgProductName", ref msgProductName,
					showW && ct==0);

				// Number-format and search status messages. The general property section and its
				// name/description pairs follow in the same unconditional run.
				ct += msgFile.GetValue("UI_DlgMain", "msgWrongNumber", ref msgWrongNumber,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNumberDouble", ref msgNumberDouble,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgNumberInt", ref msgNumberInt,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgErrorDeleteFile", ref msgErrorDeleteFile,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgSearchAbort", ref msgSearchAbort,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgSearchFinish", ref msgSearchFinish,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "msgSearchResult", ref msgSearchResult,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propSectionGeneral", ref propSectionGeneral,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propFilename", ref propFilename,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propFilenameDesc", ref propFilenameDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propName", ref propName,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propNameDesc", ref propNameDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propShortName", ref propShortName,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propShortNameDesc", ref propShortNameDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propDescription", ref propDescription,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propDescriptionDesc", ref propDescriptionDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propHyperLink1", ref propHyperLink1,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propHyperLink2", ref propHyperLink2,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propHyperLinkDesc", ref propHyperLinkDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propLayer", ref propLayer,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propLayerDesc", ref propLayerDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propLayerDefault", ref propLayerDefault,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propFolderDescription", ref propFolderDescription,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propFolderDescriptionDesc", ref propFolderDescriptionDesc,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propDefaultLayer", ref propDefaultLayer,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "propDefaultLayerDesc", ref propDefaultLayerDesc,
					showW && ct==0);
				
				// Toolbar caption and the general, options and insert section captions close the
				// shared block. After this point every lookup depends on managerName.
				ct += msgFile.GetValue("UI_DlgMain", "tbSaveOptions", ref tbSaveOptions,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "optSectionGeneral", ref optSectionGeneral,
					showW && ct==0);
				ct += msgFile.GetValue("UI_DlgMain", "optSectionOptions", ref optSectionOptions,
					showW && ct==0);

				ct += msgFile.GetValue("UI_DlgMain", "optSectionInsert", ref optSectionInsert,
					showW && ct==0);

				// Detail-specific texts. managerName is compared with ==, which is an ordinal,
				// case-sensitive string equality, so "detailman" would not match. A null
				// managerName matches no branch and does not throw.
				if(dlgMain.managerName == "DetailMan") {
					ct += msgFile.GetValue("UI_DlgMain", "optSectionInsPoint", ref optSectionInsPoint,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionScale", ref optSectionScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionRotate", ref optSectionRotate,
						showW && ct==0);
				
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalX", ref optDetailScalX,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalXDesc", ref optDetailScalXDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalY", ref optDetailScalY,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalYDesc", ref optDetailScalYDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalZ", ref optDetailScalZ,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailScalZDesc", ref optDetailScalZDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsX", ref optDetailInsX,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsXDesc", ref optDetailInsXDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsY", ref optDetailInsY,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsYDesc", ref optDetailInsYDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsZ", ref optDetailInsZ,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsZDesc", ref optDetailInsZDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailAngle", ref optDetailAngle,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailAngleDesc", ref optDetailAngleDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsertAs", ref optDetailInsertAs,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsertAsDesc", ref optDetailInsertAsDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsertAsBlock", ref optDetailInsertAsBlock,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailInsertAsXRef", ref optDetailInsertAsXRef,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseInsertOptions", ref optDetailUseInsertOptions,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseInsertOptionsDesc", ref optDetailUseInsertOptionsDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseBKS", ref optDetailUseBKS,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseBKSDesc", ref optDetailUseBKSDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseExplode", ref optDetailUseExplode,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseExplodeDesc", ref optDetailUseExplodeDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseDynamicScale", ref optDetailUseDynamicScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseDynamicScaleDesc", ref optDetailUseDynamicScaleDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseUniqueScale", ref optDetailUseUniqueScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailUseUniqueScaleDesc", ref optDetailUseUniqueScaleDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailImageFrameOff", ref optDetailImageFrameOff,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optDetailImageFrameOffDesc", ref optDetailImageFrameOffDesc,
						showW && ct==0);
					// These two image-frame texts are read here and again in the "PLineMan"
					// branch. Only one branch can match in a single call, so neither key is
					// counted twice per run.
					ct += msgFile.GetValue("UI_DlgMain", "optImageFrameOff", ref optImageFrameOff,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optImageFrameOn", ref optImageFrameOn,
						showW && ct==0);
				}
				// Command texts are read only for "CmdMan". The branches are separate if
				// statements, not else-if, but their literals all differ, so at most one runs.
				if(dlgMain.managerName == "CmdMan") {
						ct += msgFile.GetValue("UI_DlgMain", "propCmdName", ref propCmdName,
							showW && ct==0);
						ct += msgFile.GetValue("UI_DlgMain", "propCmdNameDesc", ref propCmdNameDesc,
							showW && ct==0);
						ct += msgFile.GetValue("UI_DlgMain", "propCmdFileName", ref propCmdFileName,
							showW && ct==0);
						ct += msgFile.GetValue("UI_DlgMain", "propCmdFileNameDesc", ref propCmdFileNameDesc,
							showW && ct==0);
				}
				// Hatch option texts for "HatchMan".
				if(dlgMain.managerName == "HatchMan") {
					ct += msgFile.GetValue("UI_DlgMain", "optHatchUseInsertOptions", ref optHatchUseInsertOptions,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHatchUseInsertOptionsDesc", ref optHatchUseInsertOptionsDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHatchScale", ref optHatchScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHatchScaleDesc", ref optHatchScaleDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHatchRotate", ref optHatchRotate,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHatchRotateDesc", ref optHatchRotateDesc,
						showW && ct==0);
				}
				// Polyline option texts for "PLineMan", plus the shared image-frame on/off texts.
				if(dlgMain.managerName == "PLineMan") {
					ct += msgFile.GetValue("UI_DlgMain", "optPLineReactorOn", ref optPLineReactorOn,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optPLineReactorOnDesc", ref optPLineReactorOnDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optPLineScale", ref optPLineScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optPLineScaleDesc", ref optPLineScaleDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optPLineImageFrameOff", ref optPLineImageFrameOff,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optPLineImageFrameOffDesc", ref optPLineImageFrameOffDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optImageFrameOff", ref optImageFrameOff,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optImageFrameOn", ref optImageFrameOn,
						showW && ct==0);
				}
				// For "ShLineMan" the line-type property pair is read first, then the option
				// texts.
				if(dlgMain.managerName == "ShLineMan") {
						ct += msgFile.GetValue("UI_DlgMain", "propShLineLineType", ref propShLineLineType,
							showW && ct==0);
						ct += msgFile.GetValue("UI_DlgMain", "propShLineLineTypeDesc", ref propShLineLineTypeDesc,
							showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineUseWSLCPolyLineTrace", ref optShLineUseWSLCPolyLineTrace,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineUseWSLCPolyLineTraceDesc", ref optShLineUseWSLCPolyLineTraceDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineKeepOrig", ref optShLineKeepOrig,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineKeepOrigDesc", ref optShLineKeepOrigDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLinePLineGen", ref optShLinePLineGen,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLinePLineGenDesc", ref optShLinePLineGenDesc,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineScale", ref optShLineScale,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optShLineScaleDesc", ref optShLineScaleDesc,
						showW && ct==0);
				}
				// House branch: property layer labels, then section captions, geometry options,
				// generation mode and option layer labels, fifty-four lookups in total. Each still
				// passes showW && ct==0, so a missing key in an earlier block already turns off
				// the flag here.
				if(dlgMain.managerName == "HouseMan") {
					ct += msgFile.GetValue("UI_DlgMain", "propHouseWallLayer", ref propHouseWallLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseWallLayerDesc", ref propHouseWallLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseBaseLayer", ref propHouseBaseLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseBaseLayerDesc", ref propHouseBaseLayerDesc, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseRoofLineLayer", ref propHouseRoofLineLayer, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseRoofLineLayerDesc", ref propHouseRoofLineLayerDesc, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseRoofLayer", ref propHouseRoofLayer, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseRoofLayerDesc", ref propHouseRoofLayerDesc, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseBorderLayer", ref propHouseBorderLayer, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseBorderLayerDesc", ref propHouseBorderLayerDesc, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseWindowLayer", ref propHouseWindowLayer, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseWindowLayerDesc", ref propHouseWindowLayerDesc, showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseDistAreaLayer", ref propHouseDistAreaLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "propHouseDistAreaLayerDesc", ref propHouseDistAreaLayerDesc, showW && ct==0);

					// The key literal here is "optSectionlayer" while the field is
					// optSectionLayer, so the message file entry is found only under the
					// lower-case spelling.
					ct += msgFile.GetValue("UI_DlgMain", "optSectionlayer", ref optSectionLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseWall", ref optSectionHouseWall,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseBaseLine", ref optSectionHouseBaseLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseRoofLine", ref optSectionHouseRoofLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseRoof", ref optSectionHouseRoof,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseBorder", ref optSectionHouseBorder,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseWindow", ref optSectionHouseWindow,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionHouseDistArea", ref optSectionHouseDistArea,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionDefaultLayer", ref optSectionDefaultLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLine", ref optHouseBaseLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLineDesc", ref optHouseBaseLineDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLineExt", ref optHouseBaseLineExt,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLineExtDesc", ref optHouseBaseLineExtDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLine", ref optHouseRoofLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLineDesc", ref optHouseRoofLineDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLineExt", ref optHouseRoofLineExt,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLineExtDesc", ref optHouseRoofLineExtDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorder", ref optHouseBorder,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderDesc", ref optHouseBorderDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderExt", ref optHouseBorderExt,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderExtDesc", ref optHouseBorderExtDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderOffset", ref optHouseBorderOffset,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderOffsetDesc", ref optHouseBorderOffsetDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindow", ref optHouseWindow,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowDesc", ref optHouseWindowDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowExt", ref optHouseWindowExt,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowExtDesc", ref optHouseWindowExtDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowOffset", ref optHouseWindowOffset,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowOffsetDesc", ref optHouseWindowOffsetDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistanceArea", ref optHouseDistanceArea,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistanceAreaDesc", ref optHouseDistanceAreaDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistanceAreaExt", ref optHouseDistanceAreaExt,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistanceAreaExtDesc", ref optHouseDistanceAreaExtDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofRaster", ref optHouseRoofRaster,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofRasterDesc", ref optHouseRoofRasterDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofOffset", ref optHouseRoofOffset,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofOffsetDesc", ref optHouseRoofOffsetDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseAcis", ref optHouseAcis,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseAcisDesc", ref optHouseAcisDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseAcisAcis", ref optHouseAcisAcis,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseAcisAreas", ref optHouseAcisAreas,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWallLayer", ref optHouseWallLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWallLayerDesc", ref optHouseWallLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLayer", ref optHouseBaseLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBaseLayerDesc", ref optHouseBaseLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLineLayer", ref optHouseRoofLineLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLineLayerDesc", ref optHouseRoofLineLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLayer", ref optHouseRoofLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseRoofLayerDesc", ref optHouseRoofLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderLayer", ref optHouseBorderLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseBorderLayerDesc", ref optHouseBorderLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowLayer", ref optHouseWindowLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseWindowLayerDesc", ref optHouseWindowLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistAreaLayer", ref optHouseDistAreaLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optHouseDistAreaLayerDesc", ref optHouseDistAreaLayerDesc,showW && ct==0);
				}
				// Parking branch: two section captions, twelve name/description pairs and four
				// variant captions, thirty lookups for "ParkMan".
				if(dlgMain.managerName == "ParkMan") {
					ct += msgFile.GetValue("UI_DlgMain", "optSectionParkBase", ref optSectionParkBase,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optSectionParkSave", ref optSectionParkSave,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTypeIndex", ref optParkTypeIndex,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTypeIndexDesc", ref optParkTypeIndexDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkAngleTransversal", ref optParkAngleTransversal,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkAngleTransversalDesc", ref optParkAngleTransversalDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkWidth", ref optParkWidth,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkWidthDesc", ref optParkWidthDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkLength", ref optParkLength,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkLengthDesc", ref optParkLengthDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkDistance", ref optParkDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkDistanceDesc", ref optParkDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkLineWidth", ref optParkLineWidth,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkLineWidthDesc", ref optParkLineWidthDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkFrontTraceLine", ref optParkFrontTraceLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkFrontTraceLineDesc", ref optParkFrontTraceLineDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBackTraceLine", ref optParkBackTraceLine,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBackTraceLineDesc", ref optParkBackTraceLineDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTerminalArea", ref optParkTerminalArea,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTerminalAreaDesc", ref optParkTerminalAreaDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTerminalAreaAngle", ref optParkTerminalAreaAngle,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkTerminalAreaAngleDesc", ref optParkTerminalAreaAngleDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkCycle", ref optParkCycle,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkCycleDesc", ref optParkCycleDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkAutosave", ref optParkAutosave,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkAutosaveDesc", ref optParkAutosaveDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBase1", ref optParkBase1,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBase2", ref optParkBase2,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBase3", ref optParkBase3,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "optParkBase4", ref optParkBase4,showW && ct==0);
				}

				// Legend branch for "PZVLegMan": the three group captions first, then the column,
				// symbol, frame, chapter, text and text-block labels in declaration order.
				if(dlgMain.managerName == "PZVLegMan") {
					ct += msgFile.GetValue("UI_DlgMain", "ctrlPZVLegGeneral", ref ctrlPZVLegGeneral,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "ctrlPZVLegBorder", ref ctrlPZVLegBorder,
						showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "ctrlPZVLegText", ref ctrlPZVLegText,
						showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegColumns", ref pzvLegColumns,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseColumns", ref pzvLegUseColumns,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseColumnsDesc", ref pzvLegUseColumnsDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegColumnLength", ref pzvLegColumnLength,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegColumnLengthDesc", ref pzvLegColumnLengthDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegColumnDistance", ref pzvLegColumnDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegColumnDistanceDesc", ref pzvLegColumnDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBlockPicture", ref pzvLegBlockPicture,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBlockPicture", ref pzvLegUseBlockPicture,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBlockPictureDesc", ref pzvLegUseBlockPictureDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockScale", ref pzvLegPictureBlockScale,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockScaleDesc", ref pzvLegPictureBlockScaleDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockHasText", ref pzvLegPictureBlockHasText,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockHasTextDesc", ref pzvLegPictureBlockHasTextDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockLayer", ref pzvLegPictureBlockLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockLayerDesc", ref pzvLegPictureBlockLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockPath", ref pzvLegPictureBlockPath,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegPictureBlockPathDesc", ref pzvLegPictureBlockPathDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextFile", ref pzvLegTextFile,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextFileDesc", ref pzvLegTextFileDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegLegendDescription", ref pzvLegLegendDescription,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegLegendDescriptionDesc", ref pzvLegLegendDescriptionDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBox", ref pzvLegBox,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBox", ref pzvLegUseBox,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBoxDesc", ref pzvLegUseBoxDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxHeight", ref pzvLegBoxHeight,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxHeightDesc", ref pzvLegBoxHeightDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxLength", ref pzvLegBoxLength,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxLengthDesc", ref pzvLegBoxLengthDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxLayer", ref pzvLegBoxLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxLayerDesc", ref pzvLegBoxLayerDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxTextDistance", ref pzvLegBoxTextDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxTextDistanceDesc", ref pzvLegBoxTextDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxItemDistance", ref pzvLegBoxItemDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxItemDistanceDesc", ref pzvLegBoxItemDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegHeaderBoxDistance", ref pzvLegHeaderBoxDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegHeaderBoxDistanceDesc", ref pzvLegHeaderBoxDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxHeaderDistance", ref pzvLegBoxHeaderDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBoxHeaderDistanceDesc", ref pzvLegBoxHeaderDistanceDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapters", ref pzvLegChapters,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseChapter", ref pzvLegUseChapter,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseChapterDesc", ref pzvLegUseChapterDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterLeft", ref pzvLegChapterLeft,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterLeftDesc", ref pzvLegChapterLeftDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterNumbers", ref pzvLegChapterNumbers,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterNumbersDesc", ref pzvLegChapterNumbersDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterNumberDistance", ref pzvLegChapterNumberDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterNumberDistanceDesc", ref pzvLegChapterNumberDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterOnNewColumn", ref pzvLegChapterOnNewColumn,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterOnNewColumnDesc", ref pzvLegChapterOnNewColumnDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterTextHeight", ref pzvLegChapterTextHeight,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterTextHeightDesc", ref pzvLegChapterTextHeightDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterTextStyle", ref pzvLegChapterTextStyle,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegChapterTextStyleDesc", ref pzvLegChapterTextStyleDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegText", ref pzvLegText,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextNumberDistance", ref pzvLegTextNumberDistance,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextNumberDistanceDesc", ref pzvLegTextNumberDistanceDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextHeight", ref pzvLegTextHeight,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextHeightDesc", ref pzvLegTextHeightDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextStyle", ref pzvLegTextStyle,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextStyleDesc", ref pzvLegTextStyleDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegBlockText", ref pzvLegBlockText,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBlockText", ref pzvLegUseBlockText,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegUseBlockTextDesc", ref pzvLegUseBlockTextDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextBlockScale", ref pzvLegTextBlockScale,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextBlockScaleDesc", ref pzvLegTextBlockScaleDesc,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextBlockPath", ref pzvLegTextBlockPath,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextBlockPathDesc", ref pzvLegTextBlockPathDesc,showW && ct==0);

					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextLayer", ref pzvLegTextLayer,showW && ct==0);
					ct += msgFile.GetValue("UI_DlgMain", "pzvLegTextLayerDesc", ref pzvLegTextLayerDesc,showW && ct==0);
				}
				// One summary box at most. It is skipped when warnings are off or the total is
				// zero. Example: if the lookups return 1, 0 and 2 and all others 0, ct is 3 and
				// the box reads "3 main messages not found!". Only the keys of the matching branch
				// contribute, so the count depends on managerName.
				if(showW && ct > 0) 
					System.Windows.Forms.MessageBox.Show(ct.ToString()+" main messages not found!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Warning);

			}
		}
	}
}
