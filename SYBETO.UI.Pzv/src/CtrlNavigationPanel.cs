using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SYBETO.UI.Controls.ExplorerControls;


namespace SYBETO.UI.Pzv
{
    public partial class CtrlNavigationPanel : System.Windows.Forms.UserControl
    {
        // Referenz auf den Hauptdialog
        private DlgMain dlgMain;

        #region Konstruktoren
        /// <summary>
        /// This constructor leaves dlgMain null, so CreateContextMenus and UpdateContextMenuText
        /// must not be called on an instance built this way.
        /// </summary>
        public CtrlNavigationPanel()
        {
            InitializeComponent();
        }

        public CtrlNavigationPanel(DlgMain dlgMain)
        {
            // Referenz auf DlgMain hinterlegen
            this.dlgMain = dlgMain;

            // dlgMain must be assigned before InitializeComponent, because InitializeComponent
            // passes it to the ExpDbTree constructor.
            InitializeComponent();

            // Imageliste (Gefahrenstufenicons) dem Explorertreeview bekannt machen
            expTreeView.tvEx.ImageList = imageListTreeView;
        }
        #endregion


        /// <summary>
        /// Methode, die zur Laufzeit die Kontextmenüs für den Knoten erzeugt.
        /// Die Aufgabe wurde anders als bei anderen Kontextmenüs auf die Ebene der View
        /// verlegt, weil hier erreicht werden soll, daß ein einziges Menü zu verschiedenen
        /// Zwecken wiederverwendet wird. Das ist nur möglich, wenn beide Bestandteile, d.h.
        /// Controller und View, die Informationen darüber haben, ob ein Einfügen
        /// vorher (Knoten wurde markiert), nachher oder als Kind (Rechtsclick ohne Selektion) 
        /// erfolgen soll. Würde man das allein ins Steuerelement packen, wäre das nicht 
        /// so einfach zu handeln.
        /// </summary>
        public void CreateContextMenus()
        {
            #region Kontextmenü für Knoteneinfügen (Before/After/Child)

            // Kontextmenü zum Knoteneinfügen (Before/After/Child)
            ctxMnuInsNode.AutoClose = true;
            ctxMnuInsNode_Before = new ClonableToolStripMenuItem();
            ctxMnuInsNode_Before.Name = "ctxMnuInsNode_Before";
            // The click handlers sit on expTreeView, which decides where the new node goes. The
            // panel only builds the items.
            ctxMnuInsNode_Before.Click += new System.EventHandler(expTreeView.ctxMnuInsNode_Before_Click);

            ctxMnuInsNode_After = new ClonableToolStripMenuItem();
            ctxMnuInsNode_After.Name = "ctxMnuInsNode_After";
            ctxMnuInsNode_After.Click += new System.EventHandler(expTreeView.ctxMnuInsNode_After_Click);

            ctxMnuInsNode_Child = new ClonableToolStripMenuItem();
            ctxMnuInsNode_Child.Name = "ctxMnuInsNode_Child";
            ctxMnuInsNode_Child.Click += new System.EventHandler(expTreeView.ctxMnuInsNode_Child_Click);

            // The item order sets the display order Before, After, Child.
            ctxMnuInsNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                ctxMnuInsNode_Before,
                ctxMnuInsNode_After,
                ctxMnuInsNode_Child});

            // Kontextmenü zum Hinzufügen von Knoten des ExplorerTreeView bekanntmachen
            expTreeView.ctxMnuInsNode = ctxMnuInsNode;
            #endregion

            #region Kontextmenü für die TreeView (allgemein)

            // Kontextmenü zur TreeView erstellen; die Einträge werden
            // samt Untermenü aus dem Hauptmenü geklont
            ctxMnuTreeView_FileOpen = dlgMain.mnuFileOpen.Clone();
            // Each clone must stay paired with the same main menu item in UpdateContextMenuText,
            // or it would show the text of another entry.
            ctxMnuTreeView_FileSaveAs = dlgMain.mnuFileSaveAs.Clone();
            ctxMnuTreeView_Separator1 = new System.Windows.Forms.ToolStripSeparator();

            ctxMnuTreeView_FileNewHierarchy = dlgMain.mnuFileNewHierarchy.Clone();
            ctxMnuTreeView_FileDeleteHierarchy = dlgMain.mnuFileDeleteHierarchy.Clone();
            ctxMnuTreeView_FileSortHierarchy = dlgMain.mnuFileSortHierarchy.Clone();
            ctxMnuTreeView_FileEditTitle = dlgMain.mnuFileEditTitle.Clone();
            ctxMnuTreeView_Separator2 = new System.Windows.Forms.ToolStripSeparator();

            ctxMnuTreeView_FileNewParagraph = dlgMain.mnuFileNewParagraph.Clone();
            ctxMnuTreeView_FileEditParagraph = dlgMain.mnuFileEditParagraph.Clone();
            ctxMnuTreeView_FileDeleteParagraph = dlgMain.mnuFileDeleteParagraph.Clone();

            ctxMnuTreeView.SuspendLayout();
            // The order here is the order on screen. The separators split file, hierarchy and
            // paragraph commands.
            ctxMnuTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.ctxMnuTreeView_FileOpen,
                this.ctxMnuTreeView_FileSaveAs,
                this.ctxMnuTreeView_Separator1,

                this.ctxMnuTreeView_FileNewHierarchy,
                this.ctxMnuTreeView_FileDeleteHierarchy,
                this.ctxMnuTreeView_FileSortHierarchy,
                this.ctxMnuTreeView_FileEditTitle,
                this.ctxMnuTreeView_Separator2,

                this.ctxMnuTreeView_FileNewParagraph,
                this.ctxMnuTreeView_FileEditParagraph,
                this.ctxMnuTreeView_FileDeleteParagraph});

            // Sprachabhängige Menütexte in den Menüeinträgen
            // aktualisieren/ installieren
            UpdateContextMenuText();

            // Kontextmenü des TreeView zuordnen
            expTreeView.ContextMenuStrip = ctxMnuTreeView;
            // The strip's layout was suspended while items were added, so they are laid out once
            // instead of per item.
            this.ctxMnuTreeView.ResumeLayout(false);
            #endregion

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Kontextmenütext bzw. Ikonzuordnung auf aktuellen Stand bringen
        /// </summary>
        internal void UpdateContextMenuText()
        {
            // Must only run after CreateContextMenus, since every item used here is created there.
            // Call it again after a language change so the clones take over the current texts of
            // their main menu items.
            ctxMnuTreeView_FileOpen.UpdateText(dlgMain.mnuFileOpen);
            ctxMnuTreeView_FileSaveAs.UpdateText(dlgMain.mnuFileSaveAs);
            ctxMnuTreeView_FileNewHierarchy.UpdateText(dlgMain.mnuFileNewHierarchy);
            ctxMnuTreeView_FileDeleteHierarchy.UpdateText(dlgMain.mnuFileDeleteHierarchy);
            ctxMnuTreeView_FileSortHierarchy.UpdateText(dlgMain.mnuFileSortHierarchy);
            ctxMnuTreeView_FileNewParagraph.UpdateText(dlgMain.mnuFileNewParagraph);
            ctxMnuTreeView_FileEditParagraph.UpdateText(dlgMain.mnuFileEditParagraph);
            ctxMnuTreeView_FileDeleteParagraph.UpdateText(dlgMain.mnuFileDeleteParagraph);
            ctxMnuTreeView_FileEditTitle.UpdateText(dlgMain.mnuFileEditTitle);

            // The insert items have no main menu counterpart, so their texts come straight from
            // the message table of dlgMain.
            ctxMnuInsNode_Before.Text = this.dlgMain.msg.ctxMnuInsNode_Before;
            ctxMnuInsNode_After.Text = this.dlgMain.msg.ctxMnuInsNode_After;
            ctxMnuInsNode_Child.Text = this.dlgMain.msg.ctxMnuInsNode_Child;
        }


        #region Kontextmenüs

        #region Kontextmenü zum TreeView

        // Kontextmenü zum TreeView anbieten
        public ClonableToolStripMenuItem ctxMnuTreeView_FileOpen;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileSaveAs;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuTreeView_Separator1;

        public ClonableToolStripMenuItem ctxMnuTreeView_FileNewHierarchy;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileDeleteHierarchy;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileSortHierarchy;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileEditTitle;
        internal System.Windows.Forms.ToolStripSeparator ctxMnuTreeView_Separator2;

        public ClonableToolStripMenuItem ctxMnuTreeView_FileNewParagraph;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileEditParagraph;
        public ClonableToolStripMenuItem ctxMnuTreeView_FileDeleteParagraph;

        #endregion


        #region Kontextmenü zum Knoteneinfügen

        // Kontextmenü zum Einfügen eines Knotens des TreeView
        public ClonableToolStripMenuItem ctxMnuInsNode_Before;
        public ClonableToolStripMenuItem ctxMnuInsNode_After;
        public ClonableToolStripMenuItem ctxMnuInsNode_Child;

        #endregion

        #endregion

    }
}
