/*
 * Prints the competitors' sign-off sheet: one landscape table with a row per competitor holding a
 * declaration text, the value entered for each activated event and an empty signature cell.
 * generateSubContent sizes the columns from the number of activated events. It then adds two
 * header rows (event labels, then units) and one row per competitor sorted by last and then first
 * name, and ends the page. The header and row methods each test the same seven isTrialActivated
 * flags in the same order, so their cells fall under the matching columns.
 */
using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Linq;

namespace GalreVel.Services
{
    class ValidationCompetiteurs : Validation
    {
        /// <summary>
        /// The name given here becomes part of the title that Validation prints.
        /// </summary>
        public ValidationCompetiteurs(string validationName)
        {
            this.validationName = validationName;
        }
        protected override void generateSubContent(Document doc)
        {
            // The table gets 2 plus this many columns, while the header and row methods add one
            // cell for each activated flag; the two counts must agree, or cells shift into the
            // wrong columns and rows.
            int nbTrialActivated = FormMain.compet.GetNumberOfActivatedTrials(false);

            

            PdfPTable table = new PdfPTable(2 + nbTrialActivated);
            table.TotalWidth = tableWidthPaysage;
            // SetWidths takes relative widths, so only the ratio matters: 6 units for the
            // declaration, 1 per event and 3 for the signature. E.g. with three events active, the
            // declaration gets 6/12 of the width, each event 1/12 and the signature 3/12.
            float widthMultiple = table.TotalWidth / 15;
            table.LockedWidth = true;
            table.SpacingBefore = 10;
            table.SpacingAfter = 0;

            float[] widths = new float[] { 6*widthMultiple };
            for (int i = 0; i < nbTrialActivated; i++)
            {
                // Widths are appended in the same order the cells are added: declaration first,
                // then one per event, then the signature.
                widths = widths.Concat(new float[] { widthMultiple }).ToArray();
            }
            widths = widths.Concat(new float[] { 3 * widthMultiple}).ToArray();
            table.SetWidths(widths);

            // Both header rows go in before any competitor, so competitor rows start at row index
            // 2, which the shading in printCompetitor relies on.
            printFirstValidationHeader(table);
            printValidationHeader(table);

            // Competitors are sorted by Nom, then by Prenom for equal last names.
            foreach (Competiteur comp in FormMain.compet.competiteurs.OrderBy(comp => comp.Nom).ThenBy(comp => comp.Prenom))
            {
                printCompetitor(table, comp);
            }

            // The whole table is added at once, then a page break closes the sheet.
            doc.Add(table);
            doc.NewPage();
        }

        /// <summary>
        /// First header row: the competition date, one label per activated event in fixed order,
        /// then the signature heading.
        /// </summary>
        private void printFirstValidationHeader(PdfPTable table)
        {
            // The date prints with spaced slashes, e.g. "05 / 03 / 2023".
            PdfPCell cell = new PdfPCell(new Phrase("Date : " + FormMain.compet.date.ToString("dd / MM / yyyy"),Fonts._texteRiseFontValidation));
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            table.AddCell(cell);

            if (FormMain.compet.organisation.orgaStatique.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("Statique", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDyn.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("Dynamique", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDynBi.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("Dynamique Bi", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaSansPalmes.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("Sans palmes", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x25.isTrialActivated)
            {
                // Endurance labels come from the configured length count, e.g. 16 lengths gives
                // "16x25".
                cell = new PdfPCell(new Phrase(FormMain.compet.organisation.orga16x25.nbLongueursEndurance.ToString() + "x25", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x50.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(FormMain.compet.organisation.orga16x50.nbLongueursEndurance.ToString() + "x50", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga100m.isTrialActivated)
            {
                // The 100m event is labelled by its two lengths, "2x50", regardless of the
                // pool-length setting.
                cell = new PdfPCell(new Phrase("2x50", Fonts._texteRiseFontValidation));
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase("Signature compétiteur", Fonts._texteRiseFontValidation));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);
        }

        /// <summary>
        /// Second header row with the unit each event is recorded in: "min : sec" for static, the
        /// two endurance events and 100m, and "m" for the three dynamic distances; the first and
        /// last cells carry no label.
        /// </summary>
        private void printValidationHeader(PdfPTable table)
        {
            PdfPCell cell = new PdfPCell(new Phrase(" ", Fonts._redBoldRiseTextFont));
         cell.HorizontalAlignment = Element.ALIGN_JUSTIFIED;
            table.AddCell(cell);

            if (FormMain.compet.organisation.orgaStatique.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("min : sec", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDyn.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("m", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDynBi.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("m", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaSansPalmes.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("m", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x25.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("min : sec", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x50.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("min : sec", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga100m.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase("min : sec", Fonts._texteRiseFont));
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            cell = new PdfPCell(new Phrase("", Fonts._texteRiseFont));
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);
        }


        /// <summary>
        /// Adds one competitor row: a declaration cell of fixed height 70 with the name and licence
        /// in bold, the competitor's value for each activated event, then an empty cell to sign in.
        /// </summary>
        private void printCompetitor(PdfPTable table, Competiteur c)
        {
            // The declaration is built from chunks so that only the name and licence number switch
            // to the bold font.
            Phrase phrase = new Phrase();
            phrase.Add(new Chunk("Je soussigné : ", Fonts._texteRiseFontValidation));
            phrase.Add(new Chunk(c.Nom + " " + c.Prenom, Fonts._boldTextFontValidation));
            phrase.Add(new Chunk(", N° de licence fédérale :", Fonts._texteRiseFontValidation));
            phrase.Add(new Chunk(c.Licence, Fonts._boldTextFontValidation));
            phrase.Add(new Chunk(", compétiteur à la compétition d’apnée de ce jour, certifie avoir présenté un certificat médical valide permettant ma participation, être aussi  à jour ", Fonts._texteRiseFontValidation));
            phrase.Add(new Chunk("de ma cotisation fédérale comprenant l’assurance L1 ou équivalent au minimum et pris connaissance du règlement et renonce à tous mes droits à l’image.", Fonts._texteRiseFontValidation));

            PdfPCell cell = new PdfPCell(phrase);
            cell.FixedHeight = 70;
            // Shading alternates by competitor: Rows.Count counts only completed rows, so it stays
            // the same for every cell of the row being built. After the two header rows the first
            // competitor sees 2 and is grey, the second sees 3 and is white.
            if (table.Rows.Count % 2 == 0)
            {
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;

            }
            else
            {
                cell.BackgroundColor = BaseColor.WHITE;
            }
            cell.HorizontalAlignment=Element.ALIGN_JUSTIFIED;
            table.AddCell(cell);

            if (FormMain.compet.organisation.orgaStatique.isTrialActivated)
            {
                // Time events are shown as minutes and seconds ("mm:ss"); the dynamic events below
                // show the raw value followed by " m".
                cell = new PdfPCell(new Phrase(c.tempsStatique.ToString("mm:ss"),Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDyn.isTrialActivated)
            {
                // Each dynamic column reads its own field: tempsDyn, tempsDynBi or tempsDNF for
                // the no-fins event.
                cell = new PdfPCell(new Phrase(c.tempsDyn.ToString() + " m",Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaDynBi.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(c.tempsDynBi.ToString() + " m",Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orgaSansPalmes.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(c.tempsDNF.ToString() + " m", Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x25.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(c.temps16x25.ToString("mm:ss"),Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga16x50.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(c.temps16x50.ToString("mm:ss"),Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            if (FormMain.compet.organisation.orga100m.isTrialActivated)
            {
                cell = new PdfPCell(new Phrase(c.temps100Ap.ToString("mm:ss"),Fonts._texteRiseFontValidation));
                if (table.Rows.Count % 2 == 0)
                {
                    cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                }
                else
                {
                    cell.BackgroundColor = BaseColor.WHITE;
                }
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);
            }
            // Blank signature cell, shaded like the rest of the row; adding it completes the row,
            // which then moves Rows.Count on for the next competitor.
            cell = new PdfPCell(new Phrase("", Fonts._texteRiseFontValidation));
            if (table.Rows.Count % 2 == 0)
            {
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            }
            else
            {
                cell.BackgroundColor = BaseColor.WHITE;
            }
            cell.Colspan = 1;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);
        }
    }
}
