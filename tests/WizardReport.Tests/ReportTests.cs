using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using SYBETO.ReportPrinting;
using Xunit;

public class ReportTests
{
    // The report RptMain builds: a heading, a rule, then one row per element (a 1-inch box with its image, then text).
    private class Maker : IReportMaker
    {
        public void MakeDocument(ReportDocument doc)
        {
            TextStyle.ResetStyles();
            ReportBuilder b = new ReportBuilder(doc);
            b.StartLinearLayout(Direction.Vertical);
            b.AddText("Elements", TextStyle.Heading1);
            b.AddHorizontalLine();
            for (int i = 0; i < 12; i++)
            {
                LinearSections row = new LinearSections(Direction.Horizontal);
                b.StartContainer(row);
                row.KeepTogether = true;
                row.MarginTop = 0.1f;
                SectionBox box = new SectionBox { Width = doc.GetScale(), Height = doc.GetScale() };
                Bitmap red = new Bitmap(96, 96);
                red.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                box.AddSection(new SectionImage(red));
                row.AddSection(box);
                row.AddSection(new SectionText("Name: element " + i + "\nSize: 1 KB\n", TextStyle.Normal) { MarginLeft = 0.1f });
                b.FinishContainer();
            }
            b.FinishLinearLayout();
        }
    }

    // Prints into 100-dpi letter pages with 1-inch margins, as PrintDocument.Print does with a printer.
    private class Doc : ReportDocument
    {
        public List<Bitmap> PrintToBitmaps()
        {
            List<Bitmap> pages = new List<Bitmap>();
            OnBeginPrint(new PrintEventArgs());
            bool more = true;
            while (more && pages.Count < 10)
            {
                Bitmap page = new Bitmap(850, 1100);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    OnPrintPage(e);
                    more = e.HasMorePages;
                }
                pages.Add(page);
            }
            return pages;
        }
    }

    private static bool IsRed(Color c) { return c.R > 200 && c.G < 60 && c.B < 60; }

    // Top pixel rows of the red images down column x.
    private static List<int> ImageTops(Bitmap page, int x)
    {
        List<int> tops = new List<int>();
        for (int y = 0; y < page.Height; y++)
            if (IsRed(page.GetPixel(x, y)) && (y == 0 || !IsRed(page.GetPixel(x, y - 1))))
                tops.Add(y);
        return tops;
    }

    private static bool HasInk(Bitmap page, Rectangle r)
    {
        for (int x = r.Left; x < r.Right; x++)
            for (int y = r.Top; y < r.Bottom; y++)
                if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                    return true;
        return false;
    }

    [Fact]
    public void RowsOfImageAndTextAreKeptWholeAcrossPages()
    {
        Doc doc = new Doc();
        doc.ReportMaker = new Maker();
        List<Bitmap> pages = doc.PrintToBitmaps();

        // 9 inches of page: the heading and 7 rows of 1.1 inch, then the other 5 rows on page 2.
        Assert.Equal(2, pages.Count);
        List<int> tops1 = ImageTops(pages[0], 150), tops2 = ImageTops(pages[1], 150);
        Assert.Equal(7, tops1.Count);
        Assert.Equal(5, tops2.Count);
        // Page 1: the heading above the first image; page 2 starts at the top margin without the row's gap.
        Assert.True(HasInk(pages[0], new Rectangle(100, 100, 300, tops1[0] - 115)));
        Assert.InRange(tops1[0], 125, 160);
        Assert.InRange(tops2[0], 100, 101);
        Assert.InRange(tops2[1] - tops2[0], 109, 111);
        // The image is one inch wide at the left margin, its text starts 0.1 inch right of it.
        Assert.False(IsRed(pages[1].GetPixel(98, tops2[0] + 50)));
        Assert.True(IsRed(pages[1].GetPixel(198, tops2[0] + 50)));
        Assert.False(HasInk(pages[1], new Rectangle(201, tops2[0], 8, 30)));
        Assert.True(HasInk(pages[1], new Rectangle(210, tops2[0], 200, 30)));
    }
}
