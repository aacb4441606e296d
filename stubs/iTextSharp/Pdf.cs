// Stand-in for the iTextSharp 5 namespace iTextSharp.text.pdf (iTextSharp 5 is not served): only the
// types and members GalreVel calls, each handing the work on to iTextSharp.LGPLv2.Core ("lgpl").
extern alias lgpl;
using System.Collections;
using System.IO;
using L = lgpl::iTextSharp.text;
using LP = lgpl::iTextSharp.text.pdf;

namespace iTextSharp.text.pdf
{
    public class BaseFont
    {
        public const string TIMES_ROMAN = LP.BaseFont.TIMES_ROMAN;
        public const string HELVETICA = LP.BaseFont.HELVETICA;
        public const string CP1252 = LP.BaseFont.CP1252;
        public const bool EMBEDDED = LP.BaseFont.EMBEDDED;

        internal readonly LP.BaseFont font;
        private BaseFont(LP.BaseFont font) { this.font = font; }

        public static BaseFont CreateFont(string name, string encoding, bool embedded) => new BaseFont(LP.BaseFont.CreateFont(name, encoding, embedded));
        public float GetWidthPoint(string text, float fontSize) => font.GetWidthPoint(text, fontSize);
    }

    public class PdfPCell : Element
    {
        internal readonly LP.PdfPCell cell;
        public PdfPCell() { cell = new LP.PdfPCell(); }
        public PdfPCell(Phrase phrase) { cell = new LP.PdfPCell(phrase.phrase); }
        /// <summary>
        /// This one-argument constructor fits the image to the cell when the image's
        /// ScaleToFitLineWhenOverflow is set; iTextSharp 5's PdfPCell(Image) never fits and needs
        /// its two-argument form for that.
        /// </summary>
        public PdfPCell(Image image) { cell = new LP.PdfPCell(image.image, image.ScaleToFitLineWhenOverflow); }

        public int HorizontalAlignment { get => cell.HorizontalAlignment; set => cell.HorizontalAlignment = value; }
        public int VerticalAlignment { get => cell.VerticalAlignment; set => cell.VerticalAlignment = value; }
        public BaseColor BackgroundColor { set => cell.BackgroundColor = value.color; }
        public float FixedHeight { get => cell.FixedHeight; set => cell.FixedHeight = value; }
        public int Colspan { get => cell.Colspan; set => cell.Colspan = value; }
        public int Border { get => cell.Border; set => cell.Border = value; }
    }

    public class PdfPTable
    {
        internal readonly LP.PdfPTable table;
        public PdfPTable(int numColumns) { table = new LP.PdfPTable(numColumns); }

        public float TotalWidth { get => table.TotalWidth; set => table.TotalWidth = value; }
        public bool LockedWidth { get => table.LockedWidth; set => table.LockedWidth = value; }
        public float WidthPercentage { get => table.WidthPercentage; set => table.WidthPercentage = value; }
        public float SpacingBefore { get => table.SpacingBefore; set => table.SpacingBefore = value; }
        public float SpacingAfter { get => table.SpacingAfter; set => table.SpacingAfter = value; }
        /// <summary>The top padding of the table's default cell.</summary>
        public float PaddingTop { get => table.DefaultCell.PaddingTop; set => table.DefaultCell.PaddingTop = value; }
        /// <summary>The completed rows.</summary>
        public ICollection Rows => table.Rows;

        public void SetWidths(float[] relativeWidths) => table.SetWidths(relativeWidths);
        public void AddCell(PdfPCell cell) => table.AddCell(cell.cell);
        public float WriteSelectedRows(int rowStart, int rowEnd, float xPos, float yPos, PdfContentByte canvas) => table.WriteSelectedRows(rowStart, rowEnd, xPos, yPos, canvas.content);
    }

    public class PdfContentByte
    {
        internal readonly LP.PdfContentByte content;
        internal PdfContentByte(LP.PdfContentByte content) { this.content = content; }

        public PdfTemplate CreateTemplate(float width, float height) => new PdfTemplate(content.CreateTemplate(width, height));
        public void AddTemplate(PdfTemplate template, float x, float y) => content.AddTemplate(template.template, x, y);
        public void MoveTo(float x, float y) => content.MoveTo(x, y);
        public void LineTo(float x, float y) => content.LineTo(x, y);
        public void Stroke() => content.Stroke();
        public void BeginText() => content.BeginText();
        public void EndText() => content.EndText();
        public void SetFontAndSize(BaseFont bf, float size) => content.SetFontAndSize(bf.font, size);
        public void SetTextMatrix(float x, float y) => content.SetTextMatrix(x, y);
        public void ShowText(string text) => content.ShowText(text);
    }

    public class PdfTemplate : PdfContentByte
    {
        internal readonly LP.PdfTemplate template;
        internal PdfTemplate(LP.PdfTemplate template) : base(template) { this.template = template; }
    }

    public class PdfWriter
    {
        internal readonly LP.PdfWriter writer;
        private readonly Document document;
        private PdfWriter(LP.PdfWriter writer, Document document) { this.writer = writer; this.document = document; }

        /// <summary>As in iTextSharp 5, closing the document closes the stream.</summary>
        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.stream = os;
            return new PdfWriter(LP.PdfWriter.GetInstance(document.document, os), document);
        }

        public int PageNumber => writer.PageNumber;
        /// <summary>
        /// Each read wraps the content anew, so two reads are never the same object, unlike
        /// iTextSharp 5, which returns one content byte per writer.
        /// </summary>
        public PdfContentByte DirectContent => new PdfContentByte(writer.DirectContent);
        /// <summary>The page events get this writer and its document.</summary>
        public PdfPageEventHelper PageEvent { set => writer.PageEvent = new Events(value, this); }

        private class Events : LP.PdfPageEventHelper
        {
            private readonly PdfPageEventHelper handler;
            private readonly PdfWriter owner;
            public Events(PdfPageEventHelper handler, PdfWriter owner) { this.handler = handler; this.owner = owner; }

            public override void OnOpenDocument(LP.PdfWriter writer, L.Document document) => handler.OnOpenDocument(owner, owner.document);
            public override void OnEndPage(LP.PdfWriter writer, L.Document document) => handler.OnEndPage(owner, owner.document);
            public override void OnCloseDocument(LP.PdfWriter writer, L.Document document) => handler.OnCloseDocument(owner, owner.document);
        }
    }

    /// <summary>
    /// Only these three events exist here and reach a handler; iTextSharp 5's helper also has
    /// OnStartPage, OnParagraph, OnChapter and others, which a subclass cannot override in this
    /// stub.
    /// </summary>
    public class PdfPageEventHelper
    {
        public virtual void OnOpenDocument(PdfWriter writer, Document document) { }
        public virtual void OnEndPage(PdfWriter writer, Document document) { }
        public virtual void OnCloseDocument(PdfWriter writer, Document document) { }
    }
}
