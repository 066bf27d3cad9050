/*
 * Dialog with a single description box for a new symbol. Unlike the hierarchy and paragraph
 * dialogs it has no closing check, so OK is accepted with an empty description.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYBETO.UI.Pzv
{
    /// <summary>
    /// Description of a new plan symbol.
    /// </summary>
    public class FrmSymbolNew : FrmDialogBase
    {
        private Label lblDescription;
        internal TextBox txtDescription;

        public FrmSymbolNew(DlgMain dlgMain)
            : base(dlgMain)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblDescription.Location = new Point(12, 15);
            this.lblDescription.Size = new Size(90, 20);
            this.lblDescription.Text = dlgMain.msg.lblSymbolDesc;
            this.txtDescription = new TextBox();
            this.txtDescription.Location = new Point(105, 12);
            this.txtDescription.Size = new Size(267, 20);
            this.Controls.AddRange(new Control[] { lblDescription, txtDescription });
            AddOkCancel(new Size(384, 85), dlgMain.msg.msgNewSymbol);
        }
    }
}
