// SYBETO.ReportPrinting, this code base's own report library (TextStyle, LinearSections, SectionBox, SectionImage,
// SectionText and the line of ReportBuilder.AddHorizontalLine), which was missing from it.
// Written from its caller RptMain.cs (in SYBETO.UI.Manager and SYBETO.UI.Pzv): only the members it uses. Sizes and margins are in inches.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYBETO.ReportPrinting
{
    public class TextStyle
    {
        public static TextStyle Normal;
        public static TextStyle Heading1;
        private readonly string family;
        private readonly float size;

        static TextStyle()
        {
            ResetStyles();
        }

        private TextStyle(string family, float size)
        {
            this.family = family;
            this.size = size;
            this.Brush = Brushes.Black;
        }

        /// <summary>A style starting as a copy of another.</summary>
        public TextStyle(TextStyle other)
        {
            family = other.family;
            size = other.size;
            Bold = other.Bold;
            Underline = other.Underline;
            Brush = other.Brush;
        }

        public bool Bold { get; set; }
        public bool Underline { get; set; }
        public Brush Brush { get; set; }

        /// <summary>Puts the shared styles back to their defaults.</summary>
        public static void ResetStyles()
        {
            Normal = new TextStyle("Arial", 10f);
            Heading1 = new TextStyle("Arial", 16f) { Bold = true };
        }

        internal Font CreateFont()
        {
            return new Font(family, size, (Bold ? FontStyle.Bold : 0) | (Underline ? FontStyle.Underline : 0), GraphicsUnit.Point);
        }
    }

    public abstract class ReportSection
    {
        public float MarginTop { get; set; }
        public float MarginLeft { get; set; }
        public bool KeepTogether { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }

        /// <summary>Size of the content (margins not included) in the given width.</summary>
        internal abstract SizeF Measure(Graphics g, float width);

        /// <summary>Draws the content into r (the width it was measured in, its measured height).</summary>
        internal abstract void Draw(Graphics g, RectangleF r);

        /// <summary>Units an inch of the page drawn on (ReportDocument scales each page to them).</summary>
        internal const float Dpi = 96f;

        // Inches to the units of the page drawn on.
        internal static RectangleF Pixels(RectangleF r)
        {
            return new RectangleF(r.X * Dpi, r.Y * Dpi, r.Width * Dpi, r.Height * Dpi);
        }

        internal static float TextWidth(Graphics g, string text, Font font)
        {
            return g.MeasureString(text, font).Width / Dpi;
        }

        // Left edge of an item of this width in r, by the alignment.
        internal float AlignX(RectangleF r, float itemWidth)
        {
            if (HorizontalAlignment == HorizontalAlignment.Center)
                return r.X + (r.Width - itemWidth) / 2f;
            if (HorizontalAlignment == HorizontalAlignment.Right)
                return r.Right - itemWidth;
            return r.X;
        }
    }

    public abstract class SectionContainer : ReportSection
    {
        internal readonly List<ReportSection> Sections = new List<ReportSection>();

        public void AddSection(ReportSection section)
        {
            Sections.Add(section);
        }

        // The children's rectangles (margins applied) relative to the container, and the container's size.
        internal abstract List<RectangleF> Arrange(Graphics g, float width, out SizeF size);

        internal override SizeF Measure(Graphics g, float width)
        {
            SizeF size;
            Arrange(g, width, out size);
            return size;
        }

        internal override void Draw(Graphics g, RectangleF r)
        {
            SizeF size;
            List<RectangleF> rects = Arrange(g, r.Width, out size);
            float x = AlignX(r, size.Width);
            for (int i = 0; i < rects.Count; i++)
                Sections[i].Draw(g, new RectangleF(x + rects[i].X, r.Y + rects[i].Y, rects[i].Width, rects[i].Height));
        }

        // Children one below the other, each in the full width.
        internal List<RectangleF> Stack(Graphics g, float width, out SizeF size)
        {
            List<RectangleF> rects = new List<RectangleF>();
            float y = 0f, w = 0f;
            foreach (ReportSection s in Sections)
            {
                SizeF c = s.Measure(g, width - s.MarginLeft);
                y += s.MarginTop;
                rects.Add(new RectangleF(s.MarginLeft, y, width - s.MarginLeft, c.Height));
                y += c.Height;
                w = Math.Max(w, s.MarginLeft + c.Width);
            }
            size = new SizeF(w, y);
            return rects;
        }
    }

    public class LinearSections : SectionContainer
    {
        internal readonly Direction Direction;

        public LinearSections(Direction direction)
        {
            Direction = direction;
        }

        internal override List<RectangleF> Arrange(Graphics g, float width, out SizeF size)
        {
            if (Direction == Direction.Vertical)
                return Stack(g, width, out size);
            // Side by side: each part takes its own width, the last one the rest of the row.
            List<RectangleF> rects = new List<RectangleF>();
            float x = 0f, h = 0f;
            for (int i = 0; i < Sections.Count; i++)
            {
                ReportSection s = Sections[i];
                x += s.MarginLeft;
                SizeF c = s.Measure(g, width - x);
                float w = i == Sections.Count - 1 ? Math.Max(c.Width, width - x) : c.Width;
                rects.Add(new RectangleF(x, s.MarginTop, w, c.Height));
                x += w;
                h = Math.Max(h, s.MarginTop + c.Height);
            }
            size = new SizeF(x, h);
            return rects;
        }
    }

    /// <summary>A box of a set size (0: as wide as its place, as high as its content) holding sections.</summary>
    public class SectionBox : SectionContainer
    {
        public float Width { get; set; }
        public float Height { get; set; }

        internal override List<RectangleF> Arrange(Graphics g, float width, out SizeF size)
        {
            float w = Width > 0 ? Width : width;
            List<RectangleF> rects = Stack(g, w, out size);
            size = new SizeF(w, Height > 0 ? Height : size.Height);
            // Content keeps within the box.
            for (int i = 0; i < rects.Count; i++)
                rects[i] = RectangleF.Intersect(rects[i], new RectangleF(0, 0, size.Width, size.Height));
            return rects;
        }
    }

    public class SectionImage : ReportSection
    {
        private readonly Image image;

        public SectionImage(Image image)
        {
            this.image = image;
        }

        // The image at its resolution (96 dpi where it has none), made smaller to fit the width.
        internal override SizeF Measure(Graphics g, float width)
        {
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            SizeF s = new SizeF(image.Width / dpiX, image.Height / dpiY);
            return s.Width > width && width > 0 ? new SizeF(width, s.Height * width / s.Width) : s;
        }

        internal override void Draw(Graphics g, RectangleF r)
        {
            SizeF s = Measure(g, r.Width);
            float scale = Math.Min(1f, r.Height / s.Height);
            s = new SizeF(s.Width * scale, s.Height * scale);
            g.DrawImage(image, Pixels(new RectangleF(AlignX(r, s.Width), r.Y, s.Width, s.Height)));
        }
    }

    public class SectionText : ReportSection
    {
        private readonly string text;
        private readonly TextStyle style;

        public SectionText(string text, TextStyle style)
        {
            this.text = text ?? "";
            this.style = style;
        }

        internal float LineHeight(Graphics g)
        {
            using (Font font = style.CreateFont())
                return font.GetHeight(g.DpiY) / g.DpiY;
        }

        /// <summary>The text broken into lines at its line ends and between words to fit the width.</summary>
        internal List<string> GetLines(Graphics g, float width)
        {
            List<string> lines = new List<string>();
            using (Font font = style.CreateFont())
            {
                string[] paragraphs = text.TrimEnd('\n').Replace("\r", "").Split('\n');
                foreach (string paragraph in paragraphs)
                {
                    string line = "";
                    foreach (string word in paragraph.Split(' '))
                    {
                        string longer = line.Length == 0 ? word : line + " " + word;
                        if (line.Length > 0 && TextWidth(g, longer, font) > width)
                        {
                            lines.Add(line);
                            line = word;
                        }
                        else
                            line = longer;
                    }
                    lines.Add(line);
                }
            }
            return lines;
        }

        internal override SizeF Measure(Graphics g, float width)
        {
            float w = 0f;
            List<string> lines = GetLines(g, width);
            using (Font font = style.CreateFont())
                foreach (string line in lines)
                    w = Math.Max(w, TextWidth(g, line, font));
            return new SizeF(Math.Min(w, width), lines.Count * LineHeight(g));
        }

        internal override void Draw(Graphics g, RectangleF r)
        {
            float lineHeight = LineHeight(g);
            foreach (string line in GetLines(g, r.Width))
            {
                DrawLine(g, line, new RectangleF(r.X, r.Y, r.Width, lineHeight));
                r.Y += lineHeight;
            }
        }

        internal void DrawLine(Graphics g, string line, RectangleF r)
        {
            using (Font font = style.CreateFont())
                g.DrawString(line, font, style.Brush, AlignX(r, TextWidth(g, line, font)) * Dpi, r.Y * Dpi);
        }
    }

    /// <summary>The horizontal rule of ReportBuilder.AddHorizontalLine: a thin line across the width.</summary>
    internal class SectionLine : ReportSection
    {
        internal override SizeF Measure(Graphics g, float width)
        {
            return new SizeF(width, 0.1f);
        }

        internal override void Draw(Graphics g, RectangleF r)
        {
            RectangleF p = Pixels(r);
            using (Pen pen = new Pen(Color.Black, Dpi / 72f))
                g.DrawLine(pen, p.X, p.Y + p.Height / 2f, p.Right, p.Y + p.Height / 2f);
        }
    }
}
