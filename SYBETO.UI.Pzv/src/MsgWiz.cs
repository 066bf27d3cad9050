/*
 * Holds the texts for a wizard dialog's buttons, page titles, labels, message boxes and a short
 * table of object-type names. Each field starts with a built-in German value that stays in use
 * until the message file replaces it. An instance keeps the dialog passed to its constructor, and
 * the second constructor also hands a message file name to the base class. ReadMsgFile overrides
 * the base class: it looks up every text in the "UI_Wizard" section of msgFile, using the field's
 * own name as the key, and writes each result back through a ref argument. It adds up the return
 * values and shows one warning box if the total is above zero.
 */
using System.Windows.Forms;
using SYBETO.UI.Pzv.Wizards;
using SYBETO.UI.Manager;

namespace SYBETO.UI.Pzv
{
	/// <summary>
	/// Message strings for the display of the forms
	/// </summary>
	public class MsgWiz : MsgBase
	{
		/// <summary>
		/// DlgWiz
		/// </summary>
		private DlgWiz	dlgWiz;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dlgWiz"></param>
		public MsgWiz(DlgWiz dlgWiz)
		{
			// Only the dialog is stored here. No message file name is set, so the fields keep
			// their initializers unless the base class supplies msgFile some other way.
			this.dlgWiz = dlgWiz;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dlgWiz"></param>
		public MsgWiz(DlgWiz dlgWiz, string msgFileName)
		{
			// Field initializers have already run by the time this body executes, so every text
			// holds its German default before the message file name is handed over.
			this.dlgWiz = dlgWiz;
			// SetMsgFileName belongs to the base class. Whatever reading it triggers finds the
			// defaults in place and overwrites them through ReadMsgFile.
			SetMsgFileName(msgFileName);
		}

		/// <summary>
		/// string for the dlgWiz to display
		/// </summary>
		internal string btnWizHelp					= "&Hilfe";
		/// <summary>
		/// When one of these strings becomes a WinForms control's Text, the '&amp;' marks the
		/// letter after it as the Alt access key. A replacement from the message file needs its own
		/// '&amp;' to keep that key. btnWizCancel has none.
		/// </summary>
		internal string btnWizBack					= "< &Zurück";
		internal string btnWizNext					= "&Weiter >";
		internal string btnWizCancel				= "Abbrechen";
		internal string btnWizFinish				= "&Fertigstellen";
		internal string btnWizOK					= "OK";

		/// <summary>
		/// The field names follow the wizard's pages in order: start, select, name, graphics,
		/// balance, test, preview and finish. ReadMsgFile reads them in the same order.
		/// </summary>
		internal string lblWizPageStartTitle		= "Willkommen zum Planzeichenassistenten"; 
		/// <summary>
		/// The two literals are joined into one constant. The trailing space in the first part is
		/// what separates the words, so keep it when splitting or editing.
		/// </summary>
		internal string lblWizPageStartDescription	= "Dieser Assistent hilft Ihnen bei der Erzeugung individueller Planzeichen, " +
													  "wobei alle wesentlichen Planzeichen-Typen berücksichtigt sind.";
		internal string lblWizPageStartNext			= "Klicken Sie auf 'Weiter' um fortzufahren.";
		
		/// <summary>
		/// The four type labels below are the choices on the selection page. Each one is loaded by
		/// its own key, so they can be translated separately.
		/// </summary>
		internal string lblWizPageSelectTitle		= "Planzeichen - Typ";
		internal string	lblWizPageSelectSubtitle	= "Auswahl des grundsätzlichen Planzeichentyps";
		internal string lblWizPageBlock				= "Blocksymbol";
		internal string	lblWizPageLine				= "Linie";
		internal string lblWizPageLineHatch			= "Linienmuster";
		internal string	lblWizPageHatch				= "Schraffur";

		/// <summary>
		/// lblWizPageNameNameDesc and lblWizPageNameName label two separate inputs. msgMissingName
		/// asks for both of them.
		/// </summary>
		internal string lblWizPageNameTitle			= "Planzeichen - Namen"; 
		internal string lblWizPageNameSubtitle		= "Festlegung des Namens"; 
		internal string lblWizPageNameNameDesc		= "Bezeichnung:"; 
		internal string lblWizPageNameName			= "Name: (wird als Dianame verwendet)"; 

		internal string lblWizPageGraphicsTitle		= "Grafikdaten";
		internal string	lblWizPageGraphicsSubtitle	= "Festlegung der Grafikdaten";

		/// <summary>
		/// The block, line and hatch label groups below each serve the graphics page for the
		/// matching element type.
		/// </summary>
		internal string lblWizPageBlockLayer		= "Blocklayer:";
		internal string btnWizPageBlockLayer		= "Aufruf der zentralen Layersteuerung...";
		internal string lblWizPageBlockSymbol		= "Blocksymbol:";
		internal string btnWizPageBlockSymbol		= "Aufruf der Schnittstelle zum Detailmanager...";
		internal string lblWizPageBlockScale		= "Skalierung:";
		internal string lblWizPageBlockScaleHint	= "Gilt für Maßstab 1:1000";

		/// <summary>
		/// Label texts that end in ':' sit in front of input fields. Texts without a colon, such as
		/// Temporär and Unsichtbar, read as option captions.
		/// </summary>
		internal string lblWizPageLineCount			= "Linienanzahl:";
		internal string lblWizPageLineBase			= "Bezugslinie:";
		internal string lblWizPageLineLayer			= "Layer:";
		internal string lblWizPageLineType			= "Linientyp:";
		internal string lblWizPageLineWidth			= "Breite:";
		internal string lblWizPageLineTemp			= "Temporär";
		internal string lblWizPageLineDist			= "Abstand:";
		internal string lblWizPageLineUnvisible		= "Unsichtbar";

		internal string lblWizPageHatchCount		= "Musteranzahl:";
		internal string lblWizPageInsBlock			= "Symbol einfügen";
		internal string lblWizPageBorderLayer		= "Umgrenzungslayer";
		internal string lblWizPageHatchLayer		= "Musterlayer";
		internal string lblWizPageHatchType			= "Muster";

		/// <summary>
		/// These are the balance page captions. The three NoBalance texts are separate variants for
		/// an object type that is not assigned, for blocks and for lines.
		/// </summary>
		internal string lblWizPageBalanceTitle		= "Bilanzdaten";
		internal string	lblWizPageBalanceSubtitle	= "Festlegung der Bilanzdaten";
		internal string lblWizPageBalanceClass		= "Bilanzklasse:";
		internal string lblWizPageObjectType		= "Objekttyp:";
		internal string chkWizPageIsland			= "Inselabzug";
		internal string chkWizPageOverlay			= "Überlagerung";
		internal string lblWizPageObjectKey			= "PZ-Schlüssel:";
		internal string lblWizPageLegend			= "Legendentext:";
		internal string lblWizPageNoBalance			= "Der Objekttyp ist nicht zugeordnet";
		internal string lblWizPageNoBalanceBlock	= "Blocksymbole werden nicht bilanziert";
		internal string lblWizPageNoBalanceLine		= "Linien werden nicht bilanziert";

		internal string lblWizPageTestTitle			= "Element testen";
		internal string	lblWizPageTestSubtitle		= "Fügen Sie bitte testweise das neue Element in die Zeichnung ein. ";
		/// <summary>
		/// Four literals are joined here, and each part except the last ends in a space so the
		/// words don't run together. The text names the button 'Anwenden', while
		/// btnWizPageTestTestElements holds a different caption. Both are read separately, so
		/// changing one leaves the other as it is.
		/// </summary>
		internal string lblWizPageTestTestElements	= "Sie haben nun alle Festlegungen für das Planzeichen getroffen. " +
													  "Durch Betätigung der Schaltfläche 'Anwenden' können Sie das Planzeichen in der " +
													  "Zeichnung testen, um Ihr Design zu überprüfen. Der Test dient auch als Grundlage für die " +
													  "Erstellung eines Dias. ";
		internal string btnWizPageTestTestElements  = "Element anwenden";
	
		internal string lblWizPagePreviewTitle		= "Vorschau erzeugen";
		internal string	lblWizPagePreviewSubtitle	= "Wählen Sie bitte das gewünschte Format für die Vorschau.";
		internal string lblWizPagePreviewGroup		= "Vorschau festlegen";
		internal string lblWizPagePreviewSlide		= "Dia erstellen";
		internal string lblWizPagePreviewBmp		= "Rasterbild erstellen";
		internal string btnWizPagePreview			= "Vorschau erzeugen";

		internal string lblWizPageFinishTitle		= "Element fertigstellen";
		/// <summary>
		/// As above, each joined part relies on its trailing space. The tab names quoted inside
		/// these hints are plain text and are not looked up anywhere in this class.
		/// </summary>
		internal string lblWizPageFinishHint1		= "Bitte beachten Sie, dass dieser Assistent nicht alle grafischen Möglichkeiten ausschöpft. " +
													  "Die von Ihnen festgelegten Grafik-Eigenschaften finden sie mit den jeweiligen Schlüsselworten " +
													  "im Reiter 'Grafik'. Sie können das Planzeichen bei Bedarf mit weiteren Schlüsselwörtern versehen.";
		internal string lblWizPageFinishHint2		= "Der Bereich der Sachdaten wird mit diesem Assistenten nicht abgedeckt. Bitte aktivieren Sie den Reiter 'Sachdaten', " +
													  "um dem Planzeichen bei Bedarf entsprechende Daten zuzuordnen.";
		internal string chkWizPageFinishRemoveTemp	= "Temporäre Elemente entfernen";

		// message box
		internal	string	msgProductName			= "WS LANDCAD";
		/// <summary>
		/// These are message box texts. msgProductName is also read from the file, so it is just as
		/// replaceable as the others.
		/// </summary>
		internal	string	msgMissingName			= "Geben Sie bitte die Bezeichnung und den Namen für das neue Planzeichen an.";
		internal	string	msgFileExist			= "Der gewählte Dateipfad existiert bereits. Bitte wählen Sie einen anderen Namen.";
		internal	string	msgWrongNumber			= "Falsches Zahlenformat";
		internal	string	msgNumberDouble			= "Geben Sie bitte eine gültige Dezimalzahl ein.";

		//Hilfstabellen
		internal	string	objectType_0			= "nicht festgelegt";
		/// <summary>
		/// The suffixes 0 to 4 are part of the keys themselves ("objectType_0" up to
		/// "objectType_4"). Adding a type takes a new field and a new GetValue line with the
		/// matching key.
		/// </summary>
		internal	string	objectType_1			= "Fläche";
		internal	string	objectType_2			= "Linie";
		internal	string	objectType_3			= "Symbol";
		internal	string	objectType_4			= "Böschungsschraffur";
		
		/// <summary>
		/// reads in message file and sets corresponding members
		/// </summary>
		internal override void ReadMsgFile()
		{
			// When no message file is present, the method returns without doing anything, and
			// every field keeps its initializer.
			if (msgFile != null)
			{
				// This is a constant true, so the condition passed to each call depends only on
				// rslt, and the closing check reduces to rslt>0.
				bool	a_assert		= true;					// generally set in assert mode
				// This collects the sum of every GetValue return value, and the warning box
				// reports that sum as its count. Example: if three lookups each return 1 and all
				// the others return 0, rslt ends at 3 and the box reads "3 wizard messages not
				// found!".
				int		rslt	=0;
						// Each call passes section, key, the field by ref, and a flag that stays
						// true only while rslt is still 0. Example: if the first two calls return
						// 0 and the third returns 1, every call from the fourth on gets false.
						// This makes the call order matter, because only the calls before the
						// first nonzero return get true.
						rslt += msgFile.GetValue("UI_Wizard", "btnWizHelp",					ref btnWizHelp						,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizBack",					ref btnWizBack						,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizNext",					ref btnWizNext						,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizCancel",				ref btnWizCancel					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizFinish",				ref btnWizFinish					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizOK",					ref btnWizOK						,a_assert && rslt==0);

						// To add a text, add a field and a line here with the same section and a
						// key equal to the field name. A key that doesn't match goes to a
						// different entry than the field's name suggests.
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageStartTitle",		ref lblWizPageStartTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageStartDescription",	ref lblWizPageStartDescription		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageStartNext",		ref lblWizPageStartNext				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageSelectTitle",		ref lblWizPageSelectTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageSelectSubtitle",	ref lblWizPageSelectSubtitle		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBlock",			ref lblWizPageBlock					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLine", 			ref lblWizPageLine					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineHatch",		ref lblWizPageLineHatch				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageHatch",			ref lblWizPageHatch					,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNameTitle",		ref lblWizPageNameTitle				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNameSubtitle",		ref lblWizPageNameSubtitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNameNameDesc",		ref lblWizPageNameNameDesc			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNameName",			ref lblWizPageNameName				,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageGraphicsTitle",	ref lblWizPageGraphicsTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageGraphicsSubtitle",	ref lblWizPageGraphicsSubtitle		,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBlockLayer",		ref lblWizPageBlockLayer			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizPageBlockLayer",		ref btnWizPageBlockLayer			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBlockSymbol",		ref lblWizPageBlockSymbol			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizPageBlockSymbol",		ref btnWizPageBlockSymbol			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBlockScale",		ref lblWizPageBlockScale			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBlockScaleHint",	ref lblWizPageBlockScaleHint		,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineCount",		ref lblWizPageLineCount				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineBase",			ref lblWizPageLineBase				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineLayer",		ref lblWizPageLineLayer				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineType",			ref lblWizPageLineType				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineWidth",		ref lblWizPageLineWidth				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineTemp",			ref lblWizPageLineTemp				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineDist",			ref lblWizPageLineDist				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLineUnvisible",	ref lblWizPageLineUnvisible			,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageHatchCount",		ref lblWizPageHatchCount			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageInsBlock",			ref lblWizPageInsBlock				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBorderLayer",		ref lblWizPageBorderLayer			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageHatchLayer",		ref lblWizPageHatchLayer			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageHatchType",		ref lblWizPageHatchType				,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBalanceTitle",		ref lblWizPageBalanceTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBalanceSubtitle",	ref lblWizPageBalanceSubtitle		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageBalanceClass",		ref lblWizPageBalanceClass			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageObjectType",		ref lblWizPageObjectType			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "chkWizPageIsland",			ref chkWizPageIsland				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "chkWizPageOverlay",			ref chkWizPageOverlay				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageObjectKey",		ref lblWizPageObjectKey				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageLegend",			ref lblWizPageLegend				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNoBalance",		ref lblWizPageNoBalance				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNoBalanceBlock",	ref lblWizPageNoBalanceBlock		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageNoBalanceLine",	ref lblWizPageNoBalanceLine			,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageTestTitle",		ref lblWizPageTestTitle				,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageTestSubtitle",		ref lblWizPageTestSubtitle			,a_assert && rslt==0);
						// This key belongs to a text made of several joined literals. The value
						// from the message file replaces the whole joined string.
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageTestTestElements", ref lblWizPageTestTestElements		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizPageTestTestElements",	ref btnWizPageTestTestElements		,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewTitle",		ref lblWizPagePreviewTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewSubtitle",	ref lblWizPagePreviewSubtitle		,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewGroup",		ref lblWizPagePreviewGroup			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewSlide",		ref lblWizPagePreviewSlide			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPagePreviewBmp",		ref lblWizPagePreviewBmp			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "btnWizPagePreview",			ref btnWizPagePreview				,a_assert && rslt==0);

						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageFinishTitle",		ref lblWizPageFinishTitle			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageFinishHint1",		ref lblWizPageFinishHint1			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "lblWizPageFinishHint2",		ref lblWizPageFinishHint2			,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "chkWizPageFinishRemoveTemp",	ref chkWizPageFinishRemoveTemp		,a_assert && rslt==0);


						// The message box keys share the "UI_Wizard" section with the labels, so
						// every key must be unique within that section.
						rslt += msgFile.GetValue("UI_Wizard", "msgProductName",				ref	msgProductName					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "msgMissingName",				ref	msgMissingName					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "msgFileExist",				ref	msgFileExist					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "msgWrongNumber",				ref	msgWrongNumber					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "msgNumberDouble",			ref	msgNumberDouble					,a_assert && rslt==0);
									
						// These lines load the object-type table. The last of them is the end of
						// the sequence, so rslt holds its final sum right after it.
						rslt += msgFile.GetValue("UI_Wizard", "objectType_0",				ref	objectType_0					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "objectType_1",				ref	objectType_1					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "objectType_2",				ref	objectType_2					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "objectType_3",				ref	objectType_3					,a_assert && rslt==0);
						rslt += msgFile.GetValue("UI_Wizard", "objectType_4",				ref	objectType_4					,a_assert && rslt==0);
	
				// A single box is shown no matter how many lookups contributed, and only when the
				// sum is positive. A total of zero shows nothing.
				if (a_assert && rslt>0)
				{
					// The caption "Warning" and the text suffix are fixed in code, so they are not
					// replaced by the message file the way the fields are.
					MessageBox.Show(rslt.ToString()+" wizard messages not found!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
	}
}
