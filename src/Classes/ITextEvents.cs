/*
 * Draws the running page decoration of a PDF built with iTextSharp. As a page event helper, it
 * prepares a Helvetica font and a footer template when the document opens. At the end of every
 * page it stamps a two-logo header, two horizontal rules and a "Page N sur" label. When the
 * document closes it fills the template with the final page count, so every page shows the total
 * even though it is only known at the end.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.IO;
using System.Windows.Forms;

namespace GalreVel.Classes
{
    public class ITextEvents : PdfPageEventHelper
    {
        #region Variable
        private PdfContentByte cb;
        /// <summary>
        /// footerTemplate is placed on every page but written only in OnCloseDocument, which is how
        /// each footer can show the total page count.
        /// </summary>
        private PdfTemplate headerTemplate, footerTemplate;
        private BaseFont bf = null;
        private DateTime PrintTime = DateTime.Now;
        #endregion

        #region Properties
        private string _header;
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        #endregion

        #region Constructor
        public ITextEvents()
        {
        }
        #endregion

        #region Events
        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            try
            {
                PrintTime = DateTime.Now;
                bf = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);
                cb = writer.DirectContent;
                headerTemplate = cb.CreateTemplate(100, 100);
                footerTemplate = cb.CreateTemplate(50, 50);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called after each page's content, so everything here is drawn over the page on the
        /// writer's direct content.
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            base.OnEndPage(writer, document);

            Font fontH = new Font(Font.FontFamily.HELVETICA, 12, Font.NORMAL, BaseColor.BLACK);
            Font fontF = new Font(Font.FontFamily.HELVETICA, 10, Font.NORMAL, BaseColor.BLACK);

            // The federation logo is read from the Resources folder beside the executable on every
            // page, and its file closed; if the file is missing, the exception stops page output.
            Image BRADELORLogo;
            using (FileStream logoFile = File.OpenRead(Application.StartupPath + "\\Resources\\logo_bradelor.jpg"))
                BRADELORLogo = Image.GetInstance(logoFile);
            Image OrganisateurLogo = null;
            // Any exception while loading the organiser logo is ignored, leaving its table cell
            // empty.
            try
            {
                OrganisateurLogo = Image.GetInstance(FormMain.compet.organisation.logoPath);
                OrganisateurLogo.Alignment = Image.ALIGN_CENTER;
            }
            catch
            { }
            if (OrganisateurLogo != null)
            {
                OrganisateurLogo.ScaleToFitLineWhenOverflow = true;
                OrganisateurLogo.SpacingBefore = 20;
            }
            BRADELORLogo.ScalePercent(80);
            BRADELORLogo.Alignment = Image.TEXTWRAP | Image.RIGHT_ALIGN | Image.MIDDLE_ALIGN;
            BRADELORLogo.ScaleToFitLineWhenOverflow = true;
            BRADELORLogo.SpacingBefore = 20;
            PdfPTable table = new PdfPTable(2);
            table.PaddingTop = 25;
            table.SpacingBefore = 25;
            PdfPCell BRADELORLogo_Cell = new PdfPCell(BRADELORLogo);
            PdfPCell OrganisateurLogo_Cell = new PdfPCell();
            if (OrganisateurLogo != null)
            {
                OrganisateurLogo_Cell = new PdfPCell(OrganisateurLogo);
            }
            BRADELORLogo_Cell.FixedHeight = 50f;
            OrganisateurLogo_Cell.FixedHeight = 50f;
            BRADELORLogo_Cell.HorizontalAlignment = Element.ALIGN_LEFT;
            OrganisateurLogo_Cell.HorizontalAlignment = Element.ALIGN_RIGHT;
            BRADELORLogo_Cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            OrganisateurLogo_Cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            BRADELORLogo_Cell.Border = 0;
            OrganisateurLogo_Cell.Border = 0;
            table.AddCell(BRADELORLogo_Cell);
            table.AddCell(OrganisateurLogo_Cell);
            // With LockedWidth set below, TotalWidth decides the size and WidthPercentage has no
            // effect; a 595-point wide page gives 515 points.
            table.TotalWidth = document.PageSize.Width - 80f;
            table.WidthPercentage = 70;
            table.SpacingAfter = 10;
            table.SpacingBefore = 10;
            // Columns take 40 % and 60 % of the total width: 206 and 309 points for 515.
            float[] widths = new float[] { table.TotalWidth * 40 / 100, table.TotalWidth * 60 / 100 };
            table.SetWidths(widths);
            table.LockedWidth = true;
            // Rows 0 to -1 means all rows; the table's top-left corner goes at x 40 and the very
            // top of the page.
            table.WriteSelectedRows(0, -1, 40,
                document.PageSize.Height, writer.DirectContent);

            // Header rule 68 points below the top edge, inset 40 points from each side.
            cb.MoveTo(40, document.PageSize.Height - 68);
            cb.LineTo(document.PageSize.Width - 40, document.PageSize.Height - 68);
            cb.Stroke();

            // Footer rule 50 points above the bottom edge.
            cb.MoveTo(40, document.PageSize.GetBottom(50));
            cb.LineTo(document.PageSize.Width - 40, document.PageSize.GetBottom(50));
            cb.Stroke();

            string text = "Page " + writer.PageNumber.ToString() + " sur ";

            //Footer right
            cb.BeginText();
            cb.SetFontAndSize(bf, 10);
            cb.SetTextMatrix(document.PageSize.GetRight(120), document.PageSize.GetBottom(30));
            cb.ShowText(text);
            cb.EndText();
            // Measures the label in the same font and size so the template lands right after "sur
            // ". On page 3 the label is "Page 3 sur ", and the total follows at x = width − 120 +
            // len.
            float len = bf.GetWidthPoint(text, 10);
            cb.AddTemplate(footerTemplate, document.PageSize.GetRight(120) + len, document.PageSize.GetBottom(30));
        }

        /// <summary>
        /// At close, writer.PageNumber is one past the last page, so after 3 pages it reads 4 and 3
        /// is written.
        /// </summary>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);

            headerTemplate.BeginText();
            headerTemplate.SetFontAndSize(bf, 10);
            headerTemplate.SetTextMatrix(0, 0);
            headerTemplate.ShowText((writer.PageNumber - 1).ToString());
            headerTemplate.EndText();

            // Footer
            footerTemplate.BeginText();
            footerTemplate.SetFontAndSize(bf, 10);
            footerTemplate.SetTextMatrix(0, 0);
            footerTemplate.ShowText((writer.PageNumber - 1).ToString());
            footerTemplate.EndText();
        }

        #endregion

    }
}
