using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Linq;

namespace GalreVel.Services
{
    /// <summary>
    /// Combined ranking over the activated team disciplines (Statique, Dynamique, Dynamique sans
    /// palmes), women then men, by the sum of the points; its best score is offered as a new
    /// combined record.
    /// </summary>
    class Combine : Printable
    {
        private static readonly string[] epreuvesEquipe = { "Statique", "Dynamique", "Dynamique sans palmes" };

        private string combineName;

        public Combine(string combineName)
        {
            this.combineName = combineName;
        }

        /// <summary>
        /// The athletes with a performance in every activated team discipline, each with the sum of
        /// the points first, then the points of each of those disciplines in their order.
        /// </summary>
        public Dictionary<Competiteur, List<float>> getCombineResultats()
        {
            List<string> epreuves = FormMain.compet.GetActivatedTrialsList(false).Where(e => epreuvesEquipe.Contains(e)).ToList();
            Dictionary<Competiteur, List<float>> resultats = new Dictionary<Competiteur, List<float>>();
            foreach (Competiteur comp in FormMain.compet.competiteurs)
            {
                List<float> points = new List<float>();
                foreach (string eprName in epreuves)
                {
                    Performance perf = FormMain.compet.series.Where(s => s.eprName == eprName).SelectMany(s => s.listPerformances).FirstOrDefault(p => p.comp.Id == comp.Id);
                    if (perf != null)
                    {
                        points.Add(perf.points);
                    }
                }
                if (points.Count > 0 && points.Count == FormMain.compet.GetNumberOfActivatedTrials(true))
                {
                    points.Insert(0, points.Sum());
                    resultats.Add(comp, points);
                }
            }
            return resultats;
        }

        protected override void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true)
        {
            Paragraph title = new Paragraph("CLASSEMENT COMBINE " + combineName.ToUpper() + getSautLigne(1) + FormMain.compet.name, Fonts._titleFont);
            title.Alignment = Element.ALIGN_CENTER;
            doc.Add(title);

            List<string> epreuves = FormMain.compet.GetActivatedTrialsList(false).Where(e => epreuvesEquipe.Contains(e)).ToList();
            Dictionary<Competiteur, List<float>> resultats = getCombineResultats();
            foreach (string sexe in new[] { "F", "H" })
            {
                List<KeyValuePair<Competiteur, List<float>>> classement = resultats.Where(r => r.Key.Sexe == sexe).OrderByDescending(r => r.Value[0]).ToList();
                if (classement.Count == 0)
                {
                    continue;
                }
                doc.Add(new Paragraph(getSautLigne(1) + (sexe == "F" ? "Femmes" : "Hommes"), Fonts._subTitleFont));

                PdfPTable table = new PdfPTable(4 + epreuves.Count);
                table.TotalWidth = tableWidthPaysage;
                table.LockedWidth = true;
                table.SpacingBefore = 5;
                foreach (string entete in new[] { "Place", "Compétiteur", "Club" }.Concat(epreuves).Concat(new[] { "Total" }))
                {
                    Classement.addCell(table, entete, Fonts._boldTextFontValidation, BaseColor.LIGHT_GRAY);
                }
                // Equal scores share a place; the next place skips them.
                int place = 0;
                for (int i = 0; i < classement.Count; i++)
                {
                    if (i == 0 || classement[i].Value[0] != classement[i - 1].Value[0])
                    {
                        place = i + 1;
                    }
                    Competiteur comp = classement[i].Key;
                    Classement.addCell(table, place.ToString(), Fonts._texteRiseFontValidation, BaseColor.WHITE);
                    Classement.addCell(table, comp.Nom + " " + comp.Prenom, Fonts._texteRiseFontValidation, BaseColor.WHITE);
                    Classement.addCell(table, comp.Club.Name, Fonts._texteRiseFontValidation, BaseColor.WHITE);
                    foreach (float points in classement[i].Value.Skip(1).Concat(classement[i].Value.Take(1)))
                    {
                        Classement.addCell(table, points.ToString(), Fonts._texteRiseFontValidation, BaseColor.WHITE);
                    }
                }
                doc.Add(table);
                frmSaisies.checkCombineRecord(classement[0].Key, classement[0].Value[0]);
            }
        }
    }
}
