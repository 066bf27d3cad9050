// PrintControl of SYBETO.ReportPrinting, this code base's own report library, which was missing from it.
// Written from its caller FrmReport.cs (in SYBETO.UI.Manager and SYBETO.UI.Pzv): Document, HideOnPrint, SetButtonText, btnHelp. A row of buttons:
// page setup, preview, print (OK), cancel and help (help is left to the caller).
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SYBETO.ReportPrinting
{
    public class PrintControl : UserControl
    {
        public Button btnHelp;

        public PrintControl()
        {
            string[] names = { "btnPageSetup", "btnPreview", "btnOK", "btnCancel", "btnHelp" };
            string[] texts = { "Page Setup...", "Preview...", "Print", "Cancel", "Help" };
            EventHandler[] clicks = { PageSetup_Click, Preview_Click, Print_Click, Cancel_Click, null };
            for (int i = 0; i < names.Length; i++)
            {
                Button b = new Button();
                b.Name = names[i];
                b.Text = texts[i];
                b.Bounds = new Rectangle(2 + i * 93, 8, 88, 23);
                if (clicks[i] != null)
                    b.Click += clicks[i];
                this.Controls.Add(b);
                btnHelp = b;
            }
            this.Size = new Size(470, 40);
        }

        public PrintDocument Document { get; set; }

        /// <summary>Hide the form holding the control while the report prints.</summary>
        public bool HideOnPrint { get; set; }

        /// <summary>Sets the text of the button of this name (btnPageSetup, btnPreview, btnOK, btnCancel, btnHelp).</summary>
        public void SetButtonText(string name, string text)
        {
            Control[] found = this.Controls.Find(name, false);
            if (found.Length > 0)
                found[0].Text = text;
        }

        private void PageSetup_Click(object sender, EventArgs e)
        {
            using (PageSetupDialog dlg = new PageSetupDialog())
            {
                dlg.Document = Document;
                dlg.ShowDialog(this);
            }
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            // Mono's preview leaves its print controller (into images) on the document: Print needs the document's own.
            PrintController controller = Document.PrintController;
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = Document;
                dlg.ShowDialog(this);
            }
            Document.PrintController = controller;
        }

        private void Print_Click(object sender, EventArgs e)
        {
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = Document;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            Form form = this.FindForm();
            if (HideOnPrint && form != null)
                form.Hide();
            Document.Print();
            Close(form, DialogResult.OK);
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close(this.FindForm(), DialogResult.Cancel);
        }

        private static void Close(Form form, DialogResult result)
        {
            if (form == null)
                return;
            form.DialogResult = result;
            form.Close();
        }
    }
}
