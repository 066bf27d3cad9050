// SYBETO.ReportPrinting, this code base's own report library (ReportDocument, IReportMaker, ReportBuilder), which was
// missing from it. Written from its callers in SYBETO.UI.Manager and SYBETO.UI.Pzv (FrmReport.cs, RptMain.cs): only the members they use.
// At print time the report maker builds the sections; they are laid out in inches inside the first page's margins
// and broken into pages (a section marked KeepTogether, or a horizontal row, moves whole to the next page;
// other text breaks between lines; other vertical layouts break between their parts).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace SYBETO.ReportPrinting
{
    public enum Direction { Vertical, Horizontal }

    public enum HorizontalAlignment { Left, Center, Right }

    public interface IReportMaker
    {
        void MakeDocument(ReportDocument reportDocument);
    }

    public class ReportDocument : PrintDocument
    {
        internal ReportSection Body;
        private List<List<Block>> pages;
        private int pageNr;

        public IReportMaker ReportMaker { get; set; }

        /// <summary>Report units (inches) per inch of the printed page.</summary>
        public float GetScale()
        {
            return 1f;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            Body = null;
            if (ReportMaker != null)
                ReportMaker.MakeDocument(this);
            pages = null;
            pageNr = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            // Mono draws text at the given point in device units, sized for 96 of them an inch, whatever the page
            // unit; the device unit is a preview image's pixel and a printer page's point. So the page unit is the
            // device's and the page is scaled to ReportSection.Dpi units an inch, in which text, images and lines agree.
            bool preview = PrintController.IsPreview;
            g.PageUnit = preview ? GraphicsUnit.Pixel : GraphicsUnit.Point;
            g.ScaleTransform((preview ? g.DpiX : 72f) / ReportSection.Dpi, (preview ? g.DpiY : 72f) / ReportSection.Dpi);
            RectangleF area = new RectangleF(e.MarginBounds.Left / 100f, e.MarginBounds.Top / 100f, e.MarginBounds.Width / 100f, e.MarginBounds.Height / 100f);
            if (pages == null)
            {
                // Laid out once, in the margins of the first page.
                List<Block> blocks = new List<Block>();
                if (Body != null)
                    Flow(Body, 0f, area.Width, g, blocks);
                pages = Paginate(blocks, area.Height);
            }
            if (pageNr < pages.Count)
                foreach (Block b in pages[pageNr])
                    if (b.Draw != null)
                        b.Draw(g, new RectangleF(area.X + b.X, area.Y + b.Y, b.Width, b.Height));
            pageNr++;
            e.HasMorePages = pageNr < pages.Count;
        }

        // A piece of the report that is not broken across pages.
        internal class Block
        {
            public float X, Y, Width, Height;
            public Action<Graphics, RectangleF> Draw;
        }

        private static void Flow(ReportSection s, float x, float width, Graphics g, List<Block> blocks)
        {
            if (s.MarginTop > 0)
                blocks.Add(new Block { Height = s.MarginTop });
            x += s.MarginLeft;
            width -= s.MarginLeft;
            LinearSections linear = s as LinearSections;
            SectionText text = s as SectionText;
            if (linear != null && linear.Direction == Direction.Vertical && !linear.KeepTogether)
            {
                foreach (ReportSection child in linear.Sections)
                    Flow(child, x, width, g, blocks);
            }
            else if (text != null && !text.KeepTogether)
            {
                float lineHeight = text.LineHeight(g);
                foreach (string line in text.GetLines(g, width))
                {
                    blocks.Add(new Block { X = x, Width = width, Height = lineHeight, Draw = (gr, r) => text.DrawLine(gr, line, r) });
                }
            }
            else
            {
                blocks.Add(new Block { X = x, Width = width, Height = s.Measure(g, width).Height, Draw = s.Draw });
            }
        }

        private static List<List<Block>> Paginate(List<Block> blocks, float pageHeight)
        {
            List<List<Block>> result = new List<List<Block>>();
            List<Block> current = new List<Block>();
            float y = 0f;
            foreach (Block b in blocks)
            {
                // A block that does not fit starts a new page, unless the page is still empty.
                if (y + b.Height > pageHeight + 0.001f && current.Count > 0)
                {
                    result.Add(current);
                    current = new List<Block>();
                    y = 0f;
                }
                if (b.Draw == null && current.Count == 0)
                    continue; // no top margin at the head of a page
                b.Y = y;
                current.Add(b);
                y += b.Height;
            }
            if (current.Count > 0 || result.Count == 0)
                result.Add(current);
            return result;
        }
    }

    public class ReportBuilder
    {
        private readonly ReportDocument document;
        private readonly Stack<SectionContainer> open = new Stack<SectionContainer>();

        public ReportBuilder(ReportDocument document)
        {
            this.document = document;
        }

        public void StartLinearLayout(Direction direction)
        {
            StartContainer(new LinearSections(direction));
        }

        public void FinishLinearLayout()
        {
            open.Pop();
        }

        /// <summary>Adds the container to the open one (or makes it the report's body) and opens it.</summary>
        public void StartContainer(SectionContainer container)
        {
            if (open.Count == 0)
                document.Body = container;
            else
                open.Peek().AddSection(container);
            open.Push(container);
        }

        public void FinishContainer()
        {
            open.Pop();
        }

        public SectionText AddText(string text, TextStyle style)
        {
            SectionText section = new SectionText(text, style);
            open.Peek().AddSection(section);
            return section;
        }

        public void AddHorizontalLine()
        {
            open.Peek().AddSection(new SectionLine());
        }
    }
}
