/*
 * Abstract base for validation sheets: prints a centred title made of "VALIDATION", the subclass's
 * validationName and the competition name, then has the subclass add the body through
 * generateSubContent.
 */
using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace GalreVel.Services
{
    abstract class Validation : Printable
    {
        protected string validationName { get; set; }
        protected override void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true)
        {
            Paragraph title = new Paragraph("VALIDATION " + validationName + getSautLigne(1) + FormMain.compet.name, Fonts._titleFont);
            title.Alignment = Element.ALIGN_CENTER;
            doc.Add(title);

            generateSubContent(doc);
        }
        protected abstract void generateSubContent(Document doc);
    }
}
