// Stand-in for the iTextSharp 5 namespace iTextSharp.text (iTextSharp 5 is not served): only the
// types and members GalreVel calls, each handing the work on to iTextSharp.LGPLv2.Core ("lgpl").
extern alias lgpl;
using System.IO;
using L = lgpl::iTextSharp.text;

namespace iTextSharp.text
{
    /// <summary>Alignment values; the base of the elements that iTextSharp 5 lets name them.</summary>
    public class Element
    {
        public const int ALIGN_LEFT = L.Element.ALIGN_LEFT;
        public const int ALIGN_CENTER = L.Element.ALIGN_CENTER;
        public const int ALIGN_RIGHT = L.Element.ALIGN_RIGHT;
        public const int ALIGN_JUSTIFIED = L.Element.ALIGN_JUSTIFIED;
        public const int ALIGN_MIDDLE = L.Element.ALIGN_MIDDLE;
    }

    public class BaseColor
    {
        internal readonly L.BaseColor color;
        private BaseColor(L.BaseColor color) { this.color = color; }
        public BaseColor(int red, int green, int blue) : this(new L.BaseColor(red, green, blue)) { }

        public static readonly BaseColor BLACK = new BaseColor(L.BaseColor.Black);
        public static readonly BaseColor WHITE = new BaseColor(L.BaseColor.White);
        public static readonly BaseColor RED = new BaseColor(L.BaseColor.Red);
        public static readonly BaseColor GREEN = new BaseColor(L.BaseColor.Green);
        public static readonly BaseColor BLUE = new BaseColor(L.BaseColor.Blue);
        public static readonly BaseColor YELLOW = new BaseColor(L.BaseColor.Yellow);
        public static readonly BaseColor LIGHT_GRAY = new BaseColor(L.BaseColor.LightGray);
    }

    public class Font
    {
        /// <summary>
        /// Only HELVETICA is defined, unlike iTextSharp 5, whose FontFamily also names COURIER,
        /// TIMES_ROMAN, SYMBOL, ZAPFDINGBATS and UNDEFINED.
        /// </summary>
        public enum FontFamily { HELVETICA = L.Font.HELVETICA }

        public const int NORMAL = L.Font.NORMAL;
        public const int BOLD = L.Font.BOLD;
        public const int ITALIC = L.Font.ITALIC;

        internal readonly L.Font font;
        public Font(pdf.BaseFont bf, float size, int style, BaseColor color) { font = new L.Font(bf.font, size, style, color.color); }
        public Font(FontFamily family, float size, int style, BaseColor color) { font = new L.Font((int)family, size, style, color.color); }
    }

    public class Chunk
    {
        internal readonly L.Chunk chunk;
        public Chunk(string content) { chunk = new L.Chunk(content); }
        public Chunk(string content, Font font) { chunk = new L.Chunk(content, font.font); }

        public override string ToString() => chunk.Content;
    }

    public class Phrase
    {
        internal readonly L.Phrase phrase;
        protected Phrase(L.Phrase phrase) { this.phrase = phrase; }
        public Phrase() : this(new L.Phrase()) { }
        public Phrase(string text, Font font) : this(new L.Phrase(text, font.font)) { }

        public bool Add(Chunk chunk) => phrase.Add(chunk.chunk);
    }

    public class Paragraph : Phrase
    {
        public Paragraph(string text, Font font) : base(new L.Paragraph(text, font.font)) { }

        public int Alignment { get => ((L.Paragraph)phrase).Alignment; set => ((L.Paragraph)phrase).Alignment = value; }
    }

    public class Rectangle
    {
        internal readonly L.Rectangle rectangle;
        internal Rectangle(L.Rectangle rectangle) { this.rectangle = rectangle; }

        public float Width => rectangle.Width;
        public float Height => rectangle.Height;
        public float GetBottom(float margin) => rectangle.GetBottom(margin);
        public float GetRight(float margin) => rectangle.GetRight(margin);
        public Rectangle Rotate() => new Rectangle(rectangle.Rotate());
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(L.PageSize.A4);
    }

    public class Image : Element
    {
        public const int RIGHT_ALIGN = L.Image.RIGHT_ALIGN;
        public const int MIDDLE_ALIGN = L.Image.MIDDLE_ALIGN;
        public const int TEXTWRAP = L.Image.TEXTWRAP;

        internal readonly L.Image image;
        private Image(L.Image image) { this.image = image; }

        public static Image GetInstance(Stream stream) => new Image(L.Image.GetInstance(stream));
        public static Image GetInstance(string filename) => new Image(L.Image.GetInstance(filename));

        public int Alignment { get => image.Alignment; set => image.Alignment = value; }
        public float SpacingBefore { get => image.SpacingBefore; set => image.SpacingBefore = value; }
        /// <summary>Scales the image down to its place when it is larger: a cell holding it fits it.</summary>
        public bool ScaleToFitLineWhenOverflow { get; set; }
        public void ScalePercent(float percent) => image.ScalePercent(percent);
    }

    public class Document
    {
        internal readonly L.Document document;
        internal Stream stream;
        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            document = new L.Document(pageSize.rectangle, marginLeft, marginRight, marginTop, marginBottom);
        }

        /// <summary>
        /// Each read gives a new wrapper, unlike iTextSharp 5, which returns the document's own
        /// page size rectangle.
        /// </summary>
        public Rectangle PageSize => new Rectangle(document.PageSize);
        public int PageNumber => document.PageNumber;

        public void Open() => document.Open();
        public void Close()
        {
            document.Close();
            stream?.Close();
        }
        public bool NewPage() => document.NewPage();
        /// <summary>
        /// Only paragraphs and tables can be added, where iTextSharp 5's Add takes any IElement,
        /// such as a Phrase, Chunk or Image.
        /// </summary>
        public bool Add(Paragraph paragraph) => document.Add(paragraph.phrase);
        public bool Add(pdf.PdfPTable table) => document.Add(table.table);
        public bool AddTitle(string title) => document.AddTitle(title);
        public bool AddSubject(string subject) => document.AddSubject(subject);
        public bool AddKeywords(string keywords) => document.AddKeywords(keywords);
        public bool AddCreator(string creator) => document.AddCreator(creator);
        public bool AddAuthor(string author) => document.AddAuthor(author);
    }
}
