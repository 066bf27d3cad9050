/*
 * Holds the German texts for a multi-page wizard dialog and can replace them with values from a
 * message file, all under the section UI_Wizard. Each field starts with a built-in default.
 * ReadMsgFile, an override of MsgBase, passes the fields by ref to msgFile.GetValue and adds up
 * the returned counts. Common page texts are requested for every wizard. Page-specific groups are
 * requested only when the owning DlgWiz's wizardName matches one fixed string. If the total ends
 * above zero, a warning box reports it.
 */
using System.Windows.Forms;
using SYBETO.UI.Manager.Wizards;
using SYBETO.IO.IniFile;

// #################################################################################
// #################################################################################
//                         W I Z A R D   M E S S A G E S
// #################################################################################
// #################################################################################

namespace SYBETO.UI.Manager
{
  //*******************************************************
  //               W i z a r d   M e s s a g e s
  //*******************************************************

  public class MsgWiz : MsgBase
  {

    // Define wizard dialog
    private DlgWiz dlgWiz;

    // ----------- Wizard message strings -----------

    // Buttons
    internal string btnWizHelp = "&Hilfe";
    /// <summary>
    /// In Windows Forms an ampersand marks the next letter as the Alt mnemonic, so this caption
    /// shows an underlined Z. Help, Next and Finish work the same way; Cancel and OK carry no
    /// mnemonic.
    /// </summary>
    internal string btnWizBack = "< &Zurück";
    internal string btnWizNext = "&Weiter >";
    internal string btnWizCancel = "Abbrechen";
    internal string btnWizFinish = "&Fertigstellen";
    internal string btnWizOK = "OK";
    // Start Page
    internal string lblWizPageStartTitle = "Neues Element anlegen";
    /// <summary>
    /// ReadMsgFile requests the start-page texts for every wizard, whatever wizardName holds, under
    /// keys named exactly like these fields.
    /// </summary>
    internal string lblWizPageStartDescription = "Dieser Assistent unterstützt Sie beim Anlegen eines neuen Elements.";
    internal string lblWizPageStartNext = "Klicken Sie auf 'Weiter' um fortzufahren.";
    // Folder Page
    internal string lblWizPageFolderTitle = "Verzeichnis auswählen";
    /// <summary>
    /// The folder and name pages are requested for every wizard. Their two description labels share
    /// the default 'Beschreibung' but use separate keys, so a message file can word them
    /// differently.
    /// </summary>
    internal string lblWizPageFolderSubtitle = "Wählen Sie bitte das Verzeichnis des neuen Elements aus und geben Sie eine kurze Beschreibung ein.";
    internal string lblWizPageFolderFolder = "Verzeichnis";
    internal string lblWizPageFolderFolderDesc = "Beschreibung";
    // Name Page
    internal string lblWizPageNameTitle = "Namen festlegen";
    internal string lblWizPageNameSubtitle = "Legen Sie bitte den Namen des neuen Elements und eine kurze Beschreibung fest.";
    internal string lblWizPageNameName = "Name";
    internal string lblWizPageNameNameDesc = "Beschreibung";
    // Layer Page
    internal string lblWizPageLayerTitle = "Layer auswählen";
    /// <summary>
    /// The layer-page texts in this block are requested for every wizard. ReadMsgFile requests the
    /// select-layer button before the two label fields, which is not the order they are declared
    /// in.
    /// </summary>
    internal string lblWizPageLayerSubtitle = "Wählen Sie bitte den Layer für das neue Elements aus.";
    internal string lblWizPageLayerSelectedLayer = "Layer:";
    internal string txtWizPageLayerDefaultLayer = "*aktueller Layer*";
    internal string btnWizPageLayerSelectLayer = "Layer auswählen";
    // Layer Page specific for HouseWiz
    internal string lblWizPageHouseLayerWall = "Wand:";
    /// <summary>
    /// These seven labels are requested only when wizardName is exactly 'HouseWiz'. For any other
    /// wizard they keep these initializers.
    /// </summary>
    internal string lblWizPageHouseLayerBaseLine = "Grundriss:";
    internal string lblWizPageHouseLayerRoofLine = "Dachgrundriss:";
    internal string lblWizPageHouseLayerRoof = "Dach:";
    internal string lblWizPageHouseLayerBorder = "Geschoss:";
    internal string lblWizPageHouseLayerWindow = "Fenster:";
    internal string lblWizPageHouseLayerDistArea = "Abstand:";
    // Select Page
    internal string lblWizPageSelectTitle = "Zeichnungselemente wählen";
    /// <summary>
    /// The generic select-page texts are requested for every wizard, even for wizards that also
    /// load their own select-page group below.
    /// </summary>
    internal string lblWizPageSelectSubtitle = "Wählen Sie bitte die Zeichnungselemente für das neue Element aus.";
    internal string lblWizPageSelectSelectedElements = "Gewählte Elemente:";
    internal string btnWizPageSelectSelectElements = "Zeichnungselemente wählen";
    internal string btnWizPageSelectResetElements = "Zurücksetzen";
    // Select Page sepcific for HatchWiz
    internal string lblWizPageSelectHatchSegm = "Segmentierung";
    /// <summary>
    /// These three labels, together with msgWrongNumber and msgNumberDouble further down, are read
    /// only when wizardName equals 'HatchWiz'.
    /// </summary>
    internal string lblWizPageSelectHatchSegmAngle = "Winkel";
    internal string lblWizPageSelectHatchSegmDist = "Distanz";
    // Select Page sepcific for CmdWiz
    internal string lblWizPageSelectCmdTitle = "Befehl auswählen";
    /// <summary>
    /// These five texts are requested only for the wizard named 'CmdWiz'. Otherwise the built-in
    /// German wording is what the page shows.
    /// </summary>
    internal string lblWizPageSelectCmdSubtitle = "Wählen Sie bitte die Befehlsdatei und einen darin enthaltenen Befehl aus.";
    internal string lblWizPageSelectCmdFileName = "Externe ARX, Lisp- oder Skriptdatei";
    internal string lblWizPageSelectCmdName = "Enthaltener Befehl";
    internal string btnWizPageSelectCmdExtract = "Befehle ermitteln";
    // Select baseline
    internal string lblWizPagePLineTitle = "Bezugslinie wählen";
    /// <summary>
    /// The baseline texts are loaded only under the name 'PLineWiz'. The match is on that whole
    /// string, not on the field prefix.
    /// </summary>
    internal string lblWizPagePLineSubtitle = "Bitte geben Sie die Bezugslinie an, an der sich das neue Muster orientieren soll.";
    internal string lblWizPagePLineSelectedLine = "Bezugslinie gewählt";
    internal string btnWizPagePLineSelectLine = "Bezugslinie wählen";
    internal string btnWizPagePLineResetLine = "Zurücksetzen";
    // Select line start element
    internal string lblWizPageShLineStartTitle = "Anfangselement wählen";
    /// <summary>
    /// The start-element and next-element texts, plus the three show-line labels below, form the
    /// eleven keys requested only when wizardName is 'ShLineWiz'.
    /// </summary>
    internal string lblWizPageShLineStartSubtitle = "Wählen Sie bitte ein waagerechtes Linienstück als Anfangselement der Liniendefinition";
    internal string btnWizPageShLineStartElements = "Anfangslinie wählen";
    internal string btnWizPageShLineStartReset = "Zurücksetzen";
    // Select line next elements
    internal string lblWizPageShLineNextTitle = "Folgeelemente wählen";
    internal string lblWizPageShLineNextSubtitle = "Wählen Sie bitte die weiteren Linienelemente von links nach rechts aus. Schließen Sie die Liniendefinition wieder mit einer waagerechten Linie ab.";
    internal string btnWizPageShLineNextElements = "Weitere Elemente";
    internal string btnWizPageShLineNextReset = "Zurücksetzen";
    // show line strings
    internal string lblWizPageShLineElements = "Elemente:";
    internal string lblWizPageShLineRemainingLine = "Verbleibende Zeilenlänge:";
    internal string lblWizPageShLineRemainingPointSpec = "Restliche Stich- und Punktespezifikation:";
    // Select Page for PLLegend
    internal string lblWizPageSelectPLLegTitle = "Felder auswählen";
    /// <summary>
    /// The select, rearrange, frame and properties texts for this group are loaded only for
    /// 'PLLegWiz'. That is nineteen keys in all, read in the same order as declared here.
    /// </summary>
    internal string lblWizPageSelectPLLegSubtitle = "Wählen Sie bitte die Datenfelder aus, welche für den Reportstil verwendet werden sollen.";
    internal string lblWizPageSelectPLLegFields = "Vorhanden Felder";
    internal string btnWizPageSelectPLLegFields = "Verfügbare Felder nachladen";
    // Rearrange Page
    internal string lblWizPageRearrangePLLegTitle = "Felder anordnen";
    internal string lblWizPageRearrangePLLegSubtitle = "Ordnen Sie die Datenfelder so an, wie sie im Reportstil verwendet werden sollen.";
    internal string mnuWizPageRearrangeProperties = "Feldeigenschaften";
    // Define frames
    internal string lblWizPageFramePLLegTitle = "Generelle Eigenschaften";
    internal string lblWizPageFramePLLegSymbol = "Symbolrahmen";
    internal string lblWizPageFramePLLegHatch = "Schraffurrahmen";
    internal string lblWizPageFramePLLegHeight = "Höhe:";
    internal string lblWizPageFramePLLegWidth = "Breite:";
    internal string btnWizPageFramePLLegPick = "Zeigen";
    // Define properties of PLLegend fields
    internal string gbWizPagePropertiesPLLegPosition = "Position";
    /// <summary>
    /// These three alignment captions belong to the properties-page block of the 'PLLegWiz' group
    /// and are read only with it.
    /// </summary>
    internal string rbWizPagePropertiesPLLegLeft = "Linksbündig";
    internal string rbWizPagePropertiesPLLegRight = "Rechtsbündig";
    internal string rbWizPagePropertiesPLLegCenter = "Zentriert";
    internal string lblWizPagePropertiesPLLegAfterText = "Nachstellen:";
    internal string lblWizPagePropertiesPLLegPreText = "Voranstellen:";
    // Define parkstate bases
    internal string cbWizPageParkBase1 = "Längsaufstellung";
    /// <summary>
    /// The four base captions are requested only when wizardName is 'ParkWiz'. Each is read under a
    /// key equal to its field name.
    /// </summary>
    internal string cbWizPageParkBase2 = "Senkrechtaufstellung";
    internal string cbWizPageParkBase3 = "Schrägaufstellung";
    internal string cbWizPageParkBase4 = "Blockaufstellung";
    // Test Page
    internal string lblWizPageTestTitle = "Element testen";
    /// <summary>
    /// The test-page texts are requested for every wizard, after any page-specific group has
    /// already been read.
    /// </summary>
    internal string lblWizPageTestSubtitle = "Fügen Sie bitte testweise das neue Element in die Zeichnung ein. ";
    internal string lblWizPageTestTestElements = "Sie haben nun alle Festlegungen für das Element getroffen. Durch Betätigung der Schaltfläche 'Element anwenden' können Sie das Element in der Zeichnung testen, um Ihr Design zu überprüfen. Der Test dient auch als Grundlage für die Erstellung eines Dias. ";
    internal string btnWizPageTestTestElements = "Element anwenden";
    // Preview Page
    internal string lblWizPagePreviewTitle = "Vorschau erzeugen";
    /// <summary>
    /// Both preview-format captions and the preview button text are requested for every wizard.
    /// </summary>
    internal string lblWizPagePreviewSubtitle = "Wählen Sie bitte das gewünschte Format für die Vorschau.";
    internal string lblWizPagePreviewGroup = "Vorschau festlegen";
    internal string lblWizPagePreviewSlide = "Dia erstellen";
    internal string lblWizPagePreviewBmp = "Rasterbild erstellen";
    internal string btnWizPagePreview = "Vorschau erzeugen";
    // Finish Page
    internal string lblWizPageFinishTitle = "Element fertigstellen";
    /// <summary>
    /// The finish-page texts and the product name that follows are requested for every wizard.
    /// </summary>
    internal string chkWizPageFinishRemoveTemp = "Temporäre Elemente entfernen";
    // Product message
    internal string msgProductName = "WS LANDCAD";
    // Message boxes
    internal string msgMissingFolder = "Geben Sie bitte einen Verzeichnisnamen ein.";
    /// <summary>
    /// The folder, name, file-exists and missing-elements messages are requested for every wizard.
    /// </summary>
    internal string msgMissingName = "Geben Sie bitte einen Namen für das neue Element an.";
    internal string msgFileExist = "Der gewählte Dateipfad existiert bereits. Bitte wählen Sie einen anderen Namen.";
    internal string msgMissingElements = "Wählen Sie bitte die Zeichnungselemente für das neue Element aus.";
    /// <summary>
    /// These two number-format messages are requested only in the 'HatchWiz' group. Every other
    /// wizard sees these defaults.
    /// </summary>
    internal string msgWrongNumber = "Falsches Zahlenformat";
    internal string msgNumberDouble = "Geben Sie bitte eine gültige Dezimalzahl ein.";

    //----------------------------------------------------------------------

    public MsgWiz(DlgWiz dlgWiz)
    {
      // ReadMsgFile dereferences dlgWiz, so a null dialog makes it throw once a message file is
      // present.
      this.dlgWiz = dlgWiz;
    } 

    public MsgWiz(DlgWiz dlgWiz, string msgFileName)
    {
      this.dlgWiz = dlgWiz;
      // The dialog is assigned before this call. ReadMsgFile reads dlgWiz.wizardName, so the order
      // matters if setting the file name leads to a read.
      this.SetMsgFileName(msgFileName);
    } 

    //----------------------------------------------------------------------

    internal override void ReadMsgFile()
    {
      // With no message file the method does nothing. Every string keeps its initializer and no
      // warning appears.
      if (msgFile != null)
      {
        // This flag is never changed, so the check at the end reduces to missing being above zero.
        bool valueRequired = true;  // all strings are necessary
        // Holds the sum of the ints returned by every GetValue call. It starts at 0 and is only
        // ever increased by those results.
        int missing = 0;  // count the missing messages

        // Buttons for all waizards
        missing += msgFile.GetValue("UI_Wizard", "btnWizHelp", ref this.btnWizHelp, valueRequired && (missing == 0));
        // Each call passes the field by ref, so GetValue can overwrite it, and adds the int result
        // to missing. The last argument is true only while missing is still 0. After the first
        // nonzero result every later call gets false, so how later keys count depends on how
        // GetValue treats that flag.
        missing += msgFile.GetValue("UI_Wizard", "btnWizBack", ref this.btnWizBack, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizNext", ref this.btnWizNext, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizCancel", ref this.btnWizCancel, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizFinish", ref this.btnWizFinish, valueRequired && (missing == 0));
        // Start page for all wizards
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageStartTitle", ref this.lblWizPageStartTitle, valueRequired && (missing == 0));
        // The start-page keys follow the five button keys. Each call still checks missing, so an
        // absent button key already switches these calls to false.
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageStartDescription", ref this.lblWizPageStartDescription, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageStartNext", ref this.lblWizPageStartNext, valueRequired && (missing == 0));
        // Folder selection for all wizards
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageFolderTitle", ref this.lblWizPageFolderTitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageFolderSubtitle", ref this.lblWizPageFolderSubtitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageFolderFolder", ref this.lblWizPageFolderFolder, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageFolderFolderDesc", ref this.lblWizPageFolderFolderDesc, valueRequired && (missing == 0));
        // Name selection for all wizards
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageNameTitle", ref this.lblWizPageNameTitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageNameSubtitle", ref this.lblWizPageNameSubtitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageNameName", ref this.lblWizPageNameName, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageNameNameDesc", ref this.lblWizPageNameNameDesc, valueRequired && (missing == 0));
        // Layer selection page for all wizards
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageLayerTitle", ref this.lblWizPageLayerTitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageLayerSubtitle", ref this.lblWizPageLayerSubtitle, valueRequired && (missing == 0));
        // The order of calls decides which one still receives true. Moving a line changes which
        // key is requested while missing is still 0.
        missing += msgFile.GetValue("UI_Wizard", "btnWizPageLayerSelectLayer", ref this.btnWizPageLayerSelectLayer, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageLayerSelectedLayer", ref this.lblWizPageLayerSelectedLayer, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "txtWizPageLayerDefaultLayer", ref this.txtWizPageLayerDefaultLayer, valueRequired && (missing == 0));
        // Select objects page for all wizards
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectTitle", ref this.lblWizPageSelectTitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectSubtitle", ref this.lblWizPageSelectSubtitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectSelectedElements", ref this.lblWizPageSelectSelectedElements, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizPageSelectSelectElements", ref this.btnWizPageSelectSelectElements, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizPageSelectResetElements", ref this.btnWizPageSelectResetElements, valueRequired && (missing == 0));
        // Select command page
        if (dlgWiz.wizardName == "CmdWiz")
        {
          // String == is an ordinal, case-sensitive match, so 'cmdwiz' would skip this group.
          // Since all the compared names differ, at most one of the following groups runs per
          // read.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectCmdTitle", ref this.lblWizPageSelectCmdTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectCmdSubtitle", ref this.lblWizPageSelectCmdSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectCmdFileName", ref this.lblWizPageSelectCmdFileName, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectCmdName", ref this.lblWizPageSelectCmdName, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageSelectCmdExtract", ref this.btnWizPageSelectCmdExtract, valueRequired && (missing == 0));
        }
        // Select frame strings for hatch wizard
        if (dlgWiz.wizardName == "HatchWiz")
        {
          // The hatch group also loads the two number-format message boxes. Only this wizard
          // replaces their defaults.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectHatchSegm", ref this.lblWizPageSelectHatchSegm, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectHatchSegmAngle", ref this.lblWizPageSelectHatchSegmAngle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectHatchSegmDist", ref this.lblWizPageSelectHatchSegmDist, valueRequired && (missing == 0));
          // message boxes
          missing += msgFile.GetValue("UI_Wizard", "msgWrongNumber", ref this.msgWrongNumber, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "msgNumberDouble", ref this.msgNumberDouble, valueRequired && (missing == 0));
        }
        // Select frame strings for PLinieWiz
        if (dlgWiz.wizardName == "PLineWiz")
        {
          // Runs only for 'PLineWiz' and requests the five baseline texts in declaration order.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPagePLineTitle", ref this.lblWizPagePLineTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPagePLineSubtitle", ref this.lblWizPagePLineSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPagePLineSelectedLine", ref this.lblWizPagePLineSelectedLine, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPagePLineSelectLine", ref this.btnWizPagePLineSelectLine, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPagePLineResetLine", ref this.btnWizPagePLineResetLine, valueRequired && (missing == 0));
        }
        // Select frame strings for ShLineWiz
        if (dlgWiz.wizardName == "ShLineWiz")
        {
          // All eleven ShLineWiz keys sit in one block. The three show-line labels are read last,
          // after both reset buttons.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineStartTitle", ref this.lblWizPageShLineStartTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineStartSubtitle", ref this.lblWizPageShLineStartSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageShLineStartElements", ref this.btnWizPageShLineStartElements, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageShLineStartReset", ref this.btnWizPageShLineStartReset, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineNextTitle", ref this.lblWizPageShLineNextTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineNextSubtitle", ref this.lblWizPageShLineNextSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageShLineNextElements", ref this.btnWizPageShLineNextElements, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageShLineNextReset", ref this.btnWizPageShLineNextReset, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineRemainingLine", ref this.lblWizPageShLineRemainingLine, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineRemainingPointSpec", ref this.lblWizPageShLineRemainingPointSpec, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageShLineElements", ref this.lblWizPageShLineElements, valueRequired && (missing == 0));
        }
        // Select layer strings for House Wizard
        if (dlgWiz.wizardName == "HouseWiz")
        {
          // These seven layer labels replace the defaults only when the dialog is the house
          // wizard.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerWall", ref this.lblWizPageHouseLayerWall, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerBaseLine", ref this.lblWizPageHouseLayerBaseLine, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerRoofLine", ref this.lblWizPageHouseLayerRoofLine, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerRoof", ref this.lblWizPageHouseLayerRoof, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerBorder", ref this.lblWizPageHouseLayerBorder, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerWindow", ref this.lblWizPageHouseLayerWindow, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageHouseLayerDistArea", ref this.lblWizPageHouseLayerDistArea, valueRequired && (missing == 0));
        }
        // Select Page for PLLegend
        if (dlgWiz.wizardName == "PLLegWiz")
        {
          // This is the largest group: four select-page keys, then three rearrange-page keys, six
          // frame-page keys and six properties-page keys.
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectPLLegTitle", ref this.lblWizPageSelectPLLegTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectPLLegSubtitle", ref this.lblWizPageSelectPLLegSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageSelectPLLegFields", ref this.lblWizPageSelectPLLegFields, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageSelectPLLegFields", ref this.btnWizPageSelectPLLegFields, valueRequired && (missing == 0));
          // Rearrange Page
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageRearrangePLLegTitle", ref this.lblWizPageRearrangePLLegTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageRearrangePLLegSubtitle", ref this.lblWizPageRearrangePLLegSubtitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "mnuWizPageRearrangeProperties", ref this.mnuWizPageRearrangeProperties, valueRequired && (missing == 0));
          // Frame Page
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageFramePLLegTitle", ref this.lblWizPageFramePLLegTitle, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageFramePLLegSymbol", ref this.lblWizPageFramePLLegSymbol, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageFramePLLegHatch", ref this.lblWizPageFramePLLegHatch, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageFramePLLegHeight", ref this.lblWizPageFramePLLegHeight, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPageFramePLLegWidth", ref this.lblWizPageFramePLLegWidth, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "btnWizPageFramePLLegPick", ref this.btnWizPageFramePLLegPick, valueRequired && (missing == 0));
          // Properties Page
          missing += msgFile.GetValue("UI_Wizard", "gbWizPagePropertiesPLLegPosition", ref this.gbWizPagePropertiesPLLegPosition, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "rbWizPagePropertiesPLLegLeft", ref this.rbWizPagePropertiesPLLegLeft, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "rbWizPagePropertiesPLLegRight", ref this.rbWizPagePropertiesPLLegRight, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "rbWizPagePropertiesPLLegCenter", ref this.rbWizPagePropertiesPLLegCenter, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPagePropertiesPLLegAfterText", ref this.lblWizPagePropertiesPLLegAfterText, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "lblWizPagePropertiesPLLegPreText", ref this.lblWizPagePropertiesPLLegPreText, valueRequired && (missing == 0));
        }
        // Parkstate bases
        if (dlgWiz.wizardName == "ParkWiz")
        {
          // The four park base captions are read in numeric order 1 to 4.
          missing += msgFile.GetValue("UI_Wizard", "cbWizPageParkBase1", ref this.cbWizPageParkBase1, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "cbWizPageParkBase2", ref this.cbWizPageParkBase2, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "cbWizPageParkBase3", ref this.cbWizPageParkBase3, valueRequired && (missing == 0));
          missing += msgFile.GetValue("UI_Wizard", "cbWizPageParkBase4", ref this.cbWizPageParkBase4, valueRequired && (missing == 0));
        }
        // Test Page
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageTestTitle", ref this.lblWizPageTestTitle, valueRequired && (missing == 0));
        // From here on the keys are requested for every wizard again, so missing may already be
        // above zero from a page-specific group.
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageTestSubtitle", ref this.lblWizPageTestSubtitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageTestTestElements", ref this.lblWizPageTestTestElements, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizPageTestTestElements", ref this.btnWizPageTestTestElements, valueRequired && (missing == 0));
        // Preview Page
        missing += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewTitle", ref this.lblWizPagePreviewTitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewSubtitle", ref this.lblWizPagePreviewSubtitle, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewGroup", ref this.lblWizPagePreviewGroup, valueRequired && (missing == 0));
        // The slide and raster-image captions are read between the group label and the preview
        // button, just as they are declared.
        missing += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewSlide", ref this.lblWizPagePreviewSlide, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewBmp", ref this.lblWizPagePreviewBmp, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "btnWizPagePreview", ref this.btnWizPagePreview, valueRequired && (missing == 0));
        // Finish Page
        missing += msgFile.GetValue("UI_Wizard", "lblWizPageFinishTitle", ref this.lblWizPageFinishTitle, valueRequired && (missing == 0));
        // The finish-page keys are followed by the product name and then the four general message
        // boxes.
        missing += msgFile.GetValue("UI_Wizard", "chkWizPageFinishRemoveTemp", ref this.chkWizPageFinishRemoveTemp, valueRequired && (missing == 0));
        // Product message
        missing += msgFile.GetValue("UI_Wizard", "msgProductName", ref this.msgProductName, valueRequired && (missing == 0));
        // Message boxes
        missing += msgFile.GetValue("UI_Wizard", "msgMissingFolder", ref this.msgMissingFolder, valueRequired && (missing == 0));
        // These message-box keys are the last requests, so their final argument is true only if
        // nothing requested earlier pushed missing above zero.
        missing += msgFile.GetValue("UI_Wizard", "msgMissingName", ref this.msgMissingName, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "msgFileExist", ref this.msgFileExist, valueRequired && (missing == 0));
        missing += msgFile.GetValue("UI_Wizard", "msgMissingElements", ref this.msgMissingElements, valueRequired && (missing == 0));

        // For example, a final missing of 3 produces the text '3 wizard messages not found!'.
        if (valueRequired && (missing > 0))
        {
          // The warning text and caption are fixed English literals, not taken from the message
          // file.
          MessageBox.Show(missing.ToString() + " wizard messages not found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }
    }
  }
}
