using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Linq;

namespace GalreVel.Services
{
    /// <summary>
    /// Official report of the competition: its name, place, organiser and start, the athletes'
    /// figures, the birthdays, the judges, then per activated discipline the records set and the
    /// disqualified athletes.
    /// </summary>
    class ProcesVerbal : Printable
    {
        protected override void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true)
        {
            Competition compet = FormMain.compet;
            Paragraph title = new Paragraph("PROCES VERBAL" + getSautLigne(1) + compet.name, Fonts._titleFont);
            title.Alignment = Element.ALIGN_CENTER;
            doc.Add(title);

            PdfPTable table = new PdfPTable(2);
            table.TotalWidth = tableWidthPortrait;
            table.LockedWidth = true;
            table.SpacingBefore = 10;
            table.SetWidths(new float[] { table.TotalWidth / 3, 2 * table.TotalWidth / 3 });

            addLigne(table, "Compétition", compet.name);
            addLigne(table, "Lieu", compet.place);
            addLigne(table, "Organisateur", compet.OrganizerName);
            addLigne(table, "Date de début", compet.getDateStart());
            addLigne(table, "Compétiteurs", compet.getNbNageurs().ToString());
            addLigne(table, "Hommes", compet.getNbHommes().ToString());
            addLigne(table, "Femmes", compet.getNbFemmes().ToString());
            addLigne(table, "Clubs", compet.getNbClubs().ToString());
            addLigne(table, "Plus jeune", compet.getYoungest());
            addLigne(table, "Plus âgé", compet.getOldest());
            addLigne(table, "Anniversaires", string.Join(", ", compet.getBirthday()));
            addLigne(table, "Juges", string.Join("\n", compet.juges.Select(j => j.Nom + " " + j.Prenom + " (" + j.Qualite + ")")));

            addTitre(table, "Records");
            foreach (string epreuve in compet.GetActivatedTrialsList(false))
            {
                addLigne(table, Classement.getLibelle(epreuve), string.Join("\n", getPerformances(epreuve).Where(p => p.isRecord).Select(p => p.comp.Nom + " " + p.comp.Prenom + " : " + Classement.getPerformance(epreuve, p))));
            }
            addTitre(table, "Disqualifications");
            foreach (string epreuve in compet.GetActivatedTrialsList(false))
            {
                addLigne(table, Classement.getLibelle(epreuve), string.Join("\n", getPerformances(epreuve).Where(p => !p.isActive).Select(p => p.comp.Nom + " " + p.comp.Prenom + (p.observation != null ? " : " + p.observation.name : ""))));
            }
            doc.Add(table);
        }

        private IEnumerable<Performance> getPerformances(string eprName)
        {
            return FormMain.compet.series.Where(s => s.eprName == eprName).SelectMany(s => s.listPerformances);
        }

        private void addLigne(PdfPTable table, string libelle, string valeur)
        {
            PdfPCell cell = new PdfPCell(new Phrase(libelle, Fonts._boldTextFontValidation));
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            table.AddCell(cell);
            table.AddCell(new PdfPCell(new Phrase(valeur ?? "", Fonts._texteRiseFontValidation)));
        }

        private void addTitre(PdfPTable table, string titre)
        {
            PdfPCell cell = new PdfPCell(new Phrase(titre, Fonts._subTitleFont));
            cell.Colspan = 2;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);
        }
    }
}
