/*
 * Builds the speaker's announcement sheet for one event as a PDF section: a centred title, then
 * timed countdown rows for each series. generateContent asks generateListSpeaker to group the
 * event's series from FormMain.compet under a time three minutes before their start. It then walks
 * those groups in time order and hands each one to printSpeaker. printSpeaker makes one ten-column
 * table per series and fills it through printDepartSerieAvantNm, or through
 * printDepartSerieAvantNmDyn, which adds one row per performance, for any event whose name
 * contains "dynamique".
 */
using GalreVel.Classes;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalreVel.Services
{
    class Speaker: Printable
    {

        protected override void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true)
        {
            FormMain.log.Debug("Speaker - generateContent : Starting with type " + eprName);

            // Only an event named exactly "dynamique", in any case, gets the " MONO" suffix,
            // whereas the dynamic test in printSpeaker matches any name containing that word.
            Paragraph title = new Paragraph("SPEAKER " + eprTitle.ToUpper()+ (eprName.ToLower() == "dynamique" ? " MONO" : "") +getSautLigne(1) + FormMain.compet.name, Fonts._titleFont);
            title.Alignment = Element.ALIGN_CENTER;
            doc.Add(title);

            // The "100m Apnée" event prints its series only when the 100m pool length is "50";
            // with any other length the page holds only the title and no page break follows. Every
            // other event always prints.
            if (eprName != "100m Apnée" || (eprName == "100m Apnée" && FormMain.compet.organisation.orga100m.longueurBassin == "50"))
            {
                // The dictionary keeps no order, so the groups are sorted by their time key here
                // to print chronologically.
                foreach (var pair in generateListSpeaker(eprName).OrderBy(t => t.Key))
                {
                    printSpeaker(pair, eprName, doc);
                }
                doc.NewPage();
            }
            FormMain.log.Debug("Speaker - generateContent : Finishing with type " + eprName);
        }


        /// <summary>
        /// Prints every series that shares one announcement time; each series gets a fresh
        /// ten-column table, so one series' rows never run into the next.
        /// </summary>
        private void printSpeaker(KeyValuePair<DateTime, List<KeyValuePair<float, Serie>>> pair, string typeSerie, Document doc)
        {
            FormMain.log.Debug("Speaker - printSpeaker : Starting with type " + typeSerie);

            // Lower-casing plus a substring test sends "Dynamique", "Dynamique Bi" and "Dynamique
            // sans palmes" alike to the per-performance layout.
            bool isDyn = (typeSerie.ToLower().IndexOf("dynamique") > -1);
            Paragraph saut = new Paragraph(getSautLigne(1).ToString(), Fonts._texteRiseFont);
            foreach (KeyValuePair<float, Serie> kpSerie in pair.Value)
            {
                FormMain.log.Debug("Speaker - printSpeaker : Starting new line for serie " + kpSerie.Value.numSerie.ToString());
                PdfPTable innerTable = new PdfPTable(10);
                innerTable.TotalWidth = tableWidthPaysage;
                innerTable.LockedWidth = true;
                innerTable.SpacingBefore = 0;
                innerTable.SpacingAfter = 0;

                // Both width arrays add up to 22 units (2+4+2+1+1+4+2+2+2+2), so the ten columns
                // exactly fill the locked landscape width; the dynamic layout only swaps the
                // second and third widths.
                float widthMultiple = innerTable.TotalWidth / 22;
                float[] widths = new float[] { 2 * widthMultiple, 4 * widthMultiple, 2 * widthMultiple, widthMultiple, widthMultiple, 4 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple };
                if (isDyn)
                {
                    widths = new float[] { 2 * widthMultiple, 2 * widthMultiple, 4 * widthMultiple, widthMultiple, widthMultiple, 4 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple, 2 * widthMultiple };
                }
                innerTable.SetWidths(widths);
                
                FormMain.log.Debug("Speaker - printSpeaker : key of pair " + kpSerie.Key.ToString());
                string[] pairValues = kpSerie.Key.ToString().Split(',');

                if (pairValues.Count() == 1)
                {
                    pairValues = pairValues[0].Split('.');
                }
                if (pairValues.Count() == 0)
                {
                    FormMain.log.Debug("Speaker - printSpeaker : value of pair empty, stopping");
                }

                FormMain.log.Debug("Speaker - printSpeaker : value of pair = " + String.Join(",", pairValues));
                
                // A one-line spacer goes before each series table.
                doc.Add(saut);
                if (isDyn)
                {
                    doc.Add(printDepartSerieAvantNmDyn(pair.Key, kpSerie, innerTable));
                }
                else
                {
                    doc.Add(printDepartSerieAvantNm(pair.Key, kpSerie, innerTable));
                }
            }
            FormMain.log.Debug("Speaker - printSpeaker : Finishing with type " + typeSerie);

        }

        /// <summary>
        /// Groups the event's series by start time minus three minutes, e.g. a series starting at
        /// 10:15 lands under 10:12. Series are visited in numSerie order, so series sharing a time
        /// stay in number order within their list. The first series at a time gets the float 5.2f
        /// and every later one at that time 5.3f.
        /// </summary>
        private Dictionary<DateTime, List<KeyValuePair<float, Serie>>> generateListSpeaker(string typeSerie)
        {
            Dictionary<DateTime, List<KeyValuePair<float, Serie>>> listSpeaker = new Dictionary<DateTime, List<KeyValuePair<float, Serie>>>();
            foreach (Serie s in FormMain.compet.series.Where(s => s.eprName == typeSerie).OrderBy(s => s.numSerie))
            {
                List<KeyValuePair<float, Serie>> listSerie;
                if (listSpeaker.ContainsKey(s.heureDepartSerie.AddMinutes(-3)))
                {
                    listSpeaker.TryGetValue(s.heureDepartSerie.AddMinutes(-3), out listSerie);
                    listSerie.Add(new KeyValuePair<float, Serie>(5.3f, s));
                }
                else
                {
                    listSerie = new List<KeyValuePair<float, Serie>>();
                    listSerie.Add(new KeyValuePair<float, Serie>(5.2f, s));
                    listSpeaker.Add(s.heureDepartSerie.AddMinutes(-3), listSerie);
                }
            }
            return listSpeaker;
        }

        /// <summary>
        /// Adds a single row: the group time in HH:mm on grey, then a white cell spanning nine
        /// columns with the series number and the spoken countdown, which starts at 3'00 just as
        /// the group time sits three minutes before the start.
        /// </summary>
        private PdfPTable printDepartSerieAvantNm(DateTime date, KeyValuePair<float, Serie> pair, PdfPTable table)
        {
            FormMain.log.Debug("Speaker - printDepartSerieAvantNm : Starting");
            PdfPCell cell = new PdfPCell(new Phrase(date.ToString("HH:mm"), Fonts._texteRiseFontSpeaker));
            cell.BackgroundColor = BaseColor.LIGHT_GRAY;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            table.AddCell(cell);

            cell = new PdfPCell(new Phrase("Départ de la série " + pair.Value.numSerie.ToString() + " dans : " +
                        " 3'00 // 2’00 // 1’30’’ // 1’00 // 30’’ // 20’’ // 10’’ // 5’’ // 4’’ // 3’’ // 2’’ // 1’’ // Top départ // 10’’ // 20’’ // 25’’ // 26’’ // 27’’ // 28’’ // 29’’ // 30’’",Fonts._texteRiseFontSpeaker));
            cell.BackgroundColor = BaseColor.WHITE;
            cell.VerticalAlignment = Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            cell.Colspan = 9;
            table.AddCell(cell);
            FormMain.log.Debug("Speaker - printDepartSerieAvantNm : Finishing");
            return table;
        }

        /// <summary>
        /// Adds one row per performance instead of one per series, ordered by the performance's
        /// serie and then by the competitor's value for this event (tempsDyn, tempsDynBi or
        /// tempsDNF). An event name outside the three cases leaves the list empty, so the table
        /// comes back with no rows added.
        /// </summary>
        private PdfPTable printDepartSerieAvantNmDyn(DateTime date, KeyValuePair<float, Serie> pair, PdfPTable table)
        {
            FormMain.log.Debug("Speaker - printDepartSerieAvantNm : Starting");
            int ligne = 0;
            int numRow = 1;
            int tempEntreSeries = 3;

            List<Performance> listPerf = new List<Performance>();

            switch(pair.Value.eprName)
            {
                case "Dynamique":
                    tempEntreSeries = FormMain.compet.organisation.orgaDyn.tempEntreSeries;
                    listPerf = pair.Value.listPerformances.OrderBy(sl => sl.serie).ThenBy(sl => sl.comp.tempsDyn).ToList();
                    break;
                case "Dynamique Bi":
                    tempEntreSeries = FormMain.compet.organisation.orgaDynBi.tempEntreSeries;
                    listPerf = pair.Value.listPerformances.OrderBy(sl => sl.serie).ThenBy(sl => sl.comp.tempsDynBi).ToList();
                    break;
                case "Dynamique sans palmes":
                    tempEntreSeries = FormMain.compet.organisation.orgaSansPalmes.tempEntreSeries;
                    listPerf = pair.Value.listPerformances.OrderBy(sl => sl.serie).ThenBy(sl => sl.comp.tempsDNF).ToList();
                    break;
            }

            foreach (var perf in listPerf)
            { 
                // Row time is the group time plus tempEntreSeries minutes for each completed pass
                // (ligne).
                PdfPCell cell = new PdfPCell(new Phrase(date.AddMinutes(tempEntreSeries * ligne).ToString("HH:mm"), Fonts._texteRiseFontSpeaker));
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Série " + pair.Value.numSerie.ToString(), Fonts._texteRiseFontSpeaker));
                cell.BackgroundColor = BaseColor.LIGHT_GRAY;
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_CENTER;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase("Départ de la ligne " + perf.ligne.ToString() + " dans : " +
                            " 2’00 // 1’30’’ // 1’00 // 30’’ // 20’’ // 10’’ // 5’’ // 4’’ // 3’’ // 2’’ // 1’’ // Top départ // 10’’ // 20’’ // 25’’ // 26’’ // 27’’ // 28’’ // 29’’ // 30’’", Fonts._texteRiseFontSpeaker));
                cell.BackgroundColor = BaseColor.WHITE;
                cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                cell.Colspan = 9;
                table.AddCell(cell);

                // numRow counts the performances in the current pass; once it exceeds
                // NbParPassageDyn the next performance starts a new pass. E.g. with 2 per pass, 3
                // minutes apart and a 10:12 group time, the first two rows show 10:12 and the next
                // two 10:15.
                numRow++;
                if (FormMain.compet.NbParPassageDyn < numRow)
                {
                    numRow = 1;
                    ligne++;
                }
            }
            FormMain.log.Debug("Speaker - printDepartSerieAvantNm : Finishing");
            return table;
        }
    }
}
