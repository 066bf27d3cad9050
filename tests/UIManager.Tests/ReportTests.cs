/*
 * Prints a Hatch manager report over two patterns, each with a preview in one solid colour, into a
 * single 300 dpi page through ReportPages, then finds each thumbnail by its colour and the
 * description text and heading by dark pixels around it, checking their positions against what the
 * report would measure.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CadHost;
using SYBETO.UI.Manager;
using Xunit;

namespace UIManager.Tests
{
    public class ReportTests
    {
        /// <summary>The bounds of the pixels of the area in this colour, or of the dark ones (ink) without one.</summary>
        static Rectangle Find(Bitmap page, Rectangle area, Color? color = null)
        {
            // The starting values stand for nothing found: right stays -1 and the result is
            // Rectangle.Empty.
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                {
                    Color c = page.GetPixel(x, y);
                    // Without a colour a pixel counts when its brightness is under 0.5; with one,
                    // only an exact ARGB match counts.
                    if (color == null ? c.GetBrightness() < 0.5f : c.ToArgb() == color.Value.ToArgb())
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y);
                        right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
                }
            // The +1 makes right and bottom exclusive: ink at x 10 to 12 gives a width of 3.
            return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        /// <summary>
        /// Element > Report in the Hatch manager over a folder of two patterns, the report printing each
        /// one's description beside its thumbnail: on the printed page the heading stands above the
        /// elements, and each description fills the line the report measured for it, 0.1 inch right of
        /// its thumbnail.
        /// </summary>
        [Fact]
        public void ReportPrintsEachElementsTextBesideItsThumbnailUnderTheHeading()
        {
            string lib = Path.Combine(Path.GetTempPath(), "uimanager-report-" + Guid.NewGuid().ToString("N"));
            var elements = new[] { Tuple.Create("Kies", "Kiesbett grob", Color.Red), Tuple.Create("Ziegel", "Ziegelmauer schraeg", Color.Blue) };
            Directory.CreateDirectory(lib);
            foreach (var element in elements)
            {
                // The first line, "*name, description", carries the description the report prints.
                File.WriteAllText(Path.Combine(lib, element.Item1 + ".pat"), "*" + element.Item1 + ", " + element.Item2 + "\r\n0, 0,0, 0,0.125\r\n");
                using (Bitmap preview = new Bitmap(96, 96))
                using (Graphics g = Graphics.FromImage(preview))
                {
                    // One solid colour for each preview lets Find pick out its thumbnail on the
                    // page.
                    g.Clear(element.Item3);
                    preview.Save(Path.Combine(lib, element.Item1 + ".png"));
                }
            }
            DlgMain dlg = ManagerHost.Create("Hatch");
            Form form = new Form { ClientSize = new Size(1000, 700) };
            dlg.Dock = DockStyle.Fill;
            form.Controls.Add(dlg);
            form.Show();
            // Connecting to the library loads its two elements; both callbacks do nothing.
            ManagerHost.Connect(dlg, lib, s => { }, () => { });

            FrmReport report = new FrmReport(dlg);
            for (int i = 0; i < report.chkListBox.Items.Count; i++)
                report.chkListBox.SetItemChecked(i, (string)report.chkListBox.Items[i] == dlg.msg.propDescription);
            report.chkShowPropNames.Checked = false;
            // Assert.Single requires the report to fit on one page.
            Bitmap page = Assert.Single(ReportPages.Print(report.ctrlReportPrint.Document));
            form.Hide();
            Directory.Delete(lib, true);

            Rectangle whole = new Rectangle(0, 0, page.Width, page.Height);
            int firstTop = int.MaxValue;
            using (Font font = new Font("Arial", 10f))
            using (Bitmap screen = new Bitmap(1, 1))
            using (Graphics measure = Graphics.FromImage(screen))
                foreach (var element in elements)
                {
                    Rectangle thumbnail = Find(page, whole, element.Item3);
                    Assert.False(thumbnail.IsEmpty, element.Item1 + " is not printed");
                    firstTop = Math.Min(firstTop, thumbnail.Top);
                    // The width is measured in screen pixels and scaled to 300 dpi: 96 pixels at
                    // 96 dpi become 300.
                    int width = (int)(measure.MeasureString(element.Item2, font).Width / measure.DpiX * 300);
                    // 30 pixels at 300 dpi is 0.1 inch, the gap the report leaves right of the
                    // thumbnail.
                    Rectangle line = new Rectangle(thumbnail.Right + 30, thumbnail.Top, width, (int)font.GetHeight(300));
                    Rectangle text = Find(page, Rectangle.Inflate(line, 15, 0));
                    Assert.InRange(text.Left, line.Left - 15, line.Left + 15);
                    // The ink may end short of the measured width, since the measured string
                    // includes padding; up to a sixth is allowed.
                    Assert.InRange(text.Right, line.Right - width / 6, line.Right + 15);
                }
            // The heading is searched only above the first thumbnail, leaving 60 pixels (0.2 inch)
            // as a gap.
            Rectangle heading = Find(page, new Rectangle(0, 0, page.Width, firstTop - 60));
            // ReportPages sets a 1-inch top margin, which is 300 pixels at 300 dpi, so the heading
            // starts there.
            Assert.InRange(heading.Top, 300, 330);
            Assert.InRange(heading.Height, 30, 90);
        }
    }
}
