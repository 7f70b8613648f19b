// Stand-in for PDF Clown's org.pdfclown.documents.contents.fonts and .composition (PDF Clown is not
// served): text in the standard Type 1 fonts, laid out in a block and written into a page's
// content through PDFsharp. Text is measured with the matching system font.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using PdfSharp.Pdf;
using org.pdfclown.documents;

namespace org.pdfclown.documents.contents.fonts
{
    public abstract class Font
    {
        internal string BaseFont { get; set; }

        internal string SystemFamily { get; set; }

        internal FontStyle SystemStyle { get; set; }

        internal PdfDictionary Dictionary { get; set; }

        private readonly Dictionary<string, float> _widths = new Dictionary<string, float>();
        private static readonly Graphics Measurer = Graphics.FromImage(new Bitmap(1, 1));
        private static readonly StringFormat MeasureFormat = new StringFormat(StringFormat.GenericTypographic)
        {
            FormatFlags = StringFormatFlags.MeasureTrailingSpaces
        };

        /// <summary>
        /// The width of the text at a size of 1.
        /// </summary>
        internal float GetWidth(string text)
        {
            float width;
            if (_widths.TryGetValue(text, out width)) return width;
            // The widths come from GDI+ system fonts, not from the Type 1 fonts' own metrics as in
            // PDF Clown. Wrapping points and alignment offsets can therefore differ a little from
            // what PDF Clown would produce for the same text.
            using (var systemFont = new System.Drawing.Font(SystemFamily, 1000, SystemStyle, GraphicsUnit.Pixel))
            {
                width = Measurer.MeasureString(text, systemFont, PointF.Empty, MeasureFormat).Width / 1000;
            }
            _widths[text] = width;
            return width;
        }
    }

    public class StandardType1Font : Font
    {
        public enum FamilyEnum
        {
            Courier, Helvetica, Times, Symbol, ZapfDingbats
        }

        public StandardType1Font(Document document, FamilyEnum family, bool bold, bool italic)
        {
            string style = bold ? (italic ? "BoldItalic" : "Bold") : (italic ? "Italic" : string.Empty);
            switch (family)
            {
                case FamilyEnum.Courier:
                    BaseFont = "Courier" + (style.Length > 0 ? "-" + style.Replace("Italic", "Oblique") : string.Empty);
                    SystemFamily = "Courier New";
                    break;
                case FamilyEnum.Helvetica:
                    BaseFont = "Helvetica" + (style.Length > 0 ? "-" + style.Replace("Italic", "Oblique") : string.Empty);
                    SystemFamily = "Arial";
                    break;
                case FamilyEnum.Times:
                    BaseFont = "Times-" + (style.Length > 0 ? style : "Roman");
                    SystemFamily = "Times New Roman";
                    break;
                default:
                    BaseFont = family.ToString();
                    SystemFamily = family == FamilyEnum.Symbol ? "Symbol" : "Wingdings";
                    break;
            }
            SystemStyle = (bold ? FontStyle.Bold : FontStyle.Regular) | (italic ? FontStyle.Italic : FontStyle.Regular);
            Dictionary = new PdfDictionary(document.PdfDocument);
            Dictionary.Elements.SetName("/Type", "/Font");
            Dictionary.Elements.SetName("/Subtype", "/Type1");
            Dictionary.Elements.SetName("/BaseFont", "/" + BaseFont);
            if (family != FamilyEnum.Symbol && family != FamilyEnum.ZapfDingbats) Dictionary.Elements.SetName("/Encoding", "/WinAnsiEncoding");
            document.PdfDocument.Internals.AddObject(Dictionary);
        }
    }
}

namespace org.pdfclown.documents.contents.composition
{
    using org.pdfclown.documents.contents.fonts;

    public enum XAlignmentEnum
    {
        Left, Center, Right, Justify
    }

    public enum YAlignmentEnum
    {
        Top, Middle, Bottom
    }

    /// <summary>
    /// Writes text at page positions measured from the top left; Flush adds what was written to
    /// the page's content, after its own content.
    /// </summary>
    public class PrimitiveComposer
    {
        private static readonly Encoding WinAnsi = Encoding.GetEncoding(1252);
        private readonly Page _page;
        private readonly StringBuilder _content = new StringBuilder();

        public PrimitiveComposer(Page page)
        {
            _page = page;
        }

        internal Font Font { get; private set; }

        internal double FontSize { get; private set; }

        public void SetFont(Font font, double size)
        {
            Font = font;
            FontSize = size;
        }

        internal void ShowText(string text, Font font, double size, double left, double top)
        {
            var resources = _page.PdfPage.Elements.GetDictionary("/Resources");
            if (resources == null)
            {
                resources = new PdfDictionary(_page.Document.PdfDocument);
                _page.PdfPage.Elements["/Resources"] = resources;
            }
            var fonts = resources.Elements.GetDictionary("/Font");
            if (fonts == null)
            {
                fonts = new PdfDictionary(_page.Document.PdfDocument);
                resources.Elements["/Font"] = fonts;
            }
            string name = "/PC" + font.BaseFont.Replace("-", string.Empty);
            fonts.Elements.SetReference(name, font.Dictionary);
            double pageTop = _page.PdfPage.MediaBox.Y2;
            _content.AppendFormat(CultureInfo.InvariantCulture, "BT {0} {1:0.##} Tf {2:0.##} {3:0.##} Td (", name, size, left, pageTop - top);
            foreach (byte b in WinAnsi.GetBytes(text))
            {
                if (b == '(' || b == ')' || b == '\\') _content.Append('\\').Append((char)b);
                else if (b < 32 || b > 126) _content.Append('\\').Append(Convert.ToString(b, 8).PadLeft(3, '0'));
                else _content.Append((char)b);
            }
            _content.Append(") Tj ET\n");
        }

        public void Flush()
        {
            if (_content.Length == 0) return;
            _page.PdfPage.Contents.PrependContent().CreateStream(Encoding.ASCII.GetBytes("q\n"));
            _page.PdfPage.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes("Q\n" + _content));
            _content.Clear();
        }
    }

    /// <summary>
    /// Lays text out in rows inside a frame (measured from the page's top left), wrapping words at
    /// its width. A break ends the row; a break with an offset also leaves its height as space
    /// and indents the next row by its width; a plain break on an empty row leaves a blank line.
    /// End writes the rows, aligned in the frame; rows past its bottom are left out.
    /// </summary>
    public class BlockComposer
    {
        private const double LINE_SPACING = 1.2;
        private const double ASCENT = 0.9;

        private class Chunk
        {
            public string Text;
            public Font Font;
            public double Size;
            public double Width;
        }

        private class Row
        {
            public readonly List<Chunk> Chunks = new List<Chunk>();
            public double Indent;
            public double SpaceBefore;
            public double Height;

            public double Width
            {
                get { return Chunks.Sum(val => val.Width); }
            }
        }

        private readonly List<Row> _rows = new List<Row>();
        private RectangleF _frame;
        private XAlignmentEnum _xAlignment;
        private YAlignmentEnum _yAlignment;
        private Row _row;

        public BlockComposer(PrimitiveComposer baseComposer)
        {
            BaseComposer = baseComposer;
        }

        public PrimitiveComposer BaseComposer { get; private set; }

        public void Begin(RectangleF frame, XAlignmentEnum xAlignment, YAlignmentEnum yAlignment)
        {
            _frame = frame;
            _xAlignment = xAlignment;
            _yAlignment = yAlignment;
            _rows.Clear();
            _row = new Row();
        }

        public void ShowText(string text)
        {
            var font = BaseComposer.Font;
            double size = BaseComposer.FontSize;
            foreach (var word in System.Text.RegularExpressions.Regex.Split(text, @"(?<=\s)"))
            {
                string piece = _row.Chunks.Count == 0 ? word.TrimStart() : word;
                if (piece.Length == 0) continue;
                double width = font.GetWidth(piece) * size;
                if (_row.Chunks.Count > 0 && _row.Indent + _row.Width + font.GetWidth(piece.TrimEnd()) * size > _frame.Width)
                {
                    double indent = _row.Indent;
                    EndRow();
                    _row.Indent = indent;
                    piece = piece.TrimStart();
                    width = font.GetWidth(piece) * size;
                }
                _row.Chunks.Add(new Chunk { Text = piece, Font = font, Size = size, Width = width });
                _row.Height = Math.Max(_row.Height, size * LINE_SPACING);
            }
        }

        public void ShowBreak()
        {
            if (_row.Chunks.Count == 0) _row.Height = BaseComposer.FontSize * LINE_SPACING;
            EndRow();
        }

        public void ShowBreak(SizeF offset)
        {
            EndRow();
            _row.SpaceBefore += offset.Height;
            _row.Indent = offset.Width;
        }

        public void End()
        {
            EndRow();
            double total = _rows.Sum(val => val.SpaceBefore + val.Height);
            double top = _frame.Top;
            if (_yAlignment == YAlignmentEnum.Middle) top += (_frame.Height - total) / 2;
            else if (_yAlignment == YAlignmentEnum.Bottom) top = _frame.Bottom - total;
            foreach (var row in _rows)
            {
                top += row.SpaceBefore;
                if (top + row.Height > _frame.Bottom) break;
                if (row.Chunks.Count == 0)
                {
                    top += row.Height;
                    continue;
                }
                double left = _frame.Left + row.Indent;
                double room = _frame.Width - row.Indent - row.Width;
                // Justify gets no stretching here, because only Center and Right move a row, so a
                // justified row is set flush left. PDF Clown spreads the words of justified rows
                // across the frame width.
                if (_xAlignment == XAlignmentEnum.Center) left += room / 2;
                else if (_xAlignment == XAlignmentEnum.Right) left += room;
                double maxSize = row.Chunks.Max(val => val.Size);
                // Runs of one font and size go out as one string, spaced by the font itself.
                for (int i = 0; i < row.Chunks.Count; )
                {
                    var first = row.Chunks[i];
                    var run = row.Chunks.Skip(i).TakeWhile(val => val.Font == first.Font && val.Size == first.Size).ToList();
                    BaseComposer.ShowText(string.Concat(run.Select(val => val.Text)), first.Font, first.Size, left, top + maxSize * ASCENT);
                    left += run.Sum(val => val.Width);
                    i += run.Count;
                }
                top += row.Height;
            }
            _rows.Clear();
        }

        /// <summary>
        /// Keeps the row when it holds text or a blank line; either way a new row starts.
        /// </summary>
        private void EndRow()
        {
            if (_row.Chunks.Count > 0 || _row.Height > 0)
            {
                _rows.Add(_row);
                _row = new Row();
            }
            else
            {
                _row = new Row { SpaceBefore = _row.SpaceBefore };
            }
        }
    }
}
