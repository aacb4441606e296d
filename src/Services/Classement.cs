using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Linq;

namespace GalreVel.Services
{
    /// <summary>
    /// Full results ranking of a discipline: per category and sex, each athlete's place, retained
    /// performance, penalty and points. A discipline with no heats prints its title alone.
    /// </summary>
    class Classement : Printable
    {
        protected override void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true)
        {
            Paragraph title = new Paragraph("CLASSEMENT " + getLibelle(eprName).ToUpper() + getSautLigne(1) + FormMain.compet.name, Fonts._titleFont);
            title.Alignment = Element.ALIGN_CENTER;
            doc.Add(title);

            List<Performance> performances = FormMain.compet.series.Where(s => s.eprName == eprName).SelectMany(s => s.listPerformances).ToList();
            // Categories youngest first, women before men, as in the CMAS export.
            foreach (Categorie cat in FormMain.compet.categories.Distinct().OrderBy(c => c.AgeMin))
            {
                foreach (string sexe in new[] { "F", "H" })
                {
                    List<Performance> groupe = performances.Where(p => p.comp.Sexe == sexe && p.comp.getCategorie(-1, false) == cat.Name).ToList();
                    if (groupe.Count > 0)
                    {
                        doc.Add(new Paragraph(getSautLigne(1) + cat.Name + (sexe == "F" ? " - Femmes" : " - Hommes"), Fonts._subTitleFont));
                        doc.Add(printClassement(eprName, groupe));
                    }
                }
            }
            doc.NewPage();
        }

        private PdfPTable printClassement(string eprName, List<Performance> groupe)
        {
            PdfPTable table = new PdfPTable(6);
            table.TotalWidth = tableWidthPaysage;
            table.LockedWidth = true;
            table.SpacingBefore = 5;
            float widthMultiple = table.TotalWidth / 14;
            table.SetWidths(new float[] { widthMultiple, 4 * widthMultiple, 3 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple });

            foreach (string entete in new[] { "Place", "Compétiteur", "Club", "Performance", "Pénalité", "Points" })
            {
                addCell(table, entete, Fonts._boldTextFontValidation, BaseColor.LIGHT_GRAY);
            }
            foreach (KeyValuePair<Performance, string> ligne in classer(eprName, groupe))
            {
                Performance p = ligne.Key;
                addCell(table, ligne.Value, Fonts._texteRiseFontValidation, BaseColor.WHITE);
                addCell(table, p.comp.Nom + " " + p.comp.Prenom, Fonts._texteRiseFontValidation, BaseColor.WHITE);
                addCell(table, p.comp.Club.Name, Fonts._texteRiseFontValidation, BaseColor.WHITE);
                addCell(table, getPerformance(eprName, p), Fonts._texteRiseFontValidation, BaseColor.WHITE);
                addCell(table, p.penalite ?? "", Fonts._texteRiseFontValidation, BaseColor.WHITE);
                addCell(table, p.points.ToString(), Fonts._texteRiseFontValidation, BaseColor.WHITE);
            }
            return table;
        }

        internal static void addCell(PdfPTable table, string texte, Font font, BaseColor couleur)
        {
            PdfPCell cell = new PdfPCell(new Phrase(texte, font));
            cell.BackgroundColor = couleur;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);
        }

        /// <summary>
        /// Ranks as CmasCsv does: local athletes before foreign ones, active before inactive, active
        /// ones without a time after the timed ones, then the best retained performance first
        /// (longest static, fastest speed, longest distance). Equal points (speed: equal times)
        /// share a place and the next place skips them. The place is "/" for an inactive or
        /// disqualified athlete, or one without result.
        /// </summary>
        public static List<KeyValuePair<Performance, string>> classer(string eprName, List<Performance> performances)
        {
            bool distance = eprName.StartsWith("Dynamique");
            bool vitesse = eprName != "Statique" && !distance;
            IOrderedEnumerable<Performance> tri = performances.OrderBy(p => p.comp.ForeignCompetitor).ThenByDescending(p => p.isActive)
                .ThenBy(p => !distance && p.isActive && p.tpsRetenu.TimeOfDay.Ticks < 1000000);
            tri = distance ? tri.ThenByDescending(p => p.distanceRetenue) : vitesse ? tri.ThenBy(p => p.tpsRetenu.TimeOfDay) : tri.ThenByDescending(p => p.tpsRetenu.TimeOfDay);

            List<KeyValuePair<Performance, string>> classement = new List<KeyValuePair<Performance, string>>();
            int place = 0;
            float resultat = -1;
            foreach (Performance p in tri)
            {
                float r = vitesse ? p.tpsRetenu.TimeOfDay.Ticks : p.points;
                if (r != resultat)
                {
                    place = classement.Count + 1;
                    resultat = r;
                }
                classement.Add(new KeyValuePair<Performance, string>(p, p.isActive && p.penalite != "DQ" && (p.tpsRetenu.Ticks > 0 || p.distanceRetenue > 0) ? place.ToString() : "/"));
            }
            return classement;
        }

        /// <summary>
        /// The retained performance: a distance in metres, otherwise a time "mm:ss:ff"; "DQ" when
        /// inactive.
        /// </summary>
        internal static string getPerformance(string eprName, Performance p)
        {
            if (!p.isActive)
                return "DQ";
            return eprName.StartsWith("Dynamique") ? p.distanceRetenue.ToString("0.00") + " m" : p.tpsRetenu.ToString("mm:ss:ff");
        }

        /// <summary>
        /// The discipline's name, the 16x ones with the configured lap count, e.g. "8x25".
        /// </summary>
        internal static string getLibelle(string eprName)
        {
            switch (eprName)
            {
                case "16x25":
                    return FormMain.compet.organisation.orga16x25.nbLongueursEndurance + "x25";
                case "16x50":
                    return FormMain.compet.organisation.orga16x50.nbLongueursEndurance + "x50";
                default:
                    return eprName;
            }
        }
    }
}
