/*
 * Checks the results-entry screens of the Saisies menu by editing grid cells as a user would, then
 * reading the shown cells and the Performance objects behind them. StartWithHeats activates every
 * discipline and computes the heats. Open picks the newest entry screen and its visible grid, Row
 * finds an athlete's row, and Edit sets a cell and raises the end-of-edit handler so the screen
 * recalculates. Dialogs raised by an edit are answered by MessageBoxes from the base test, or by
 * PenaltyDialogs, which must exist before the edit that opens them. Cell indexes differ between
 * the time, distance and sprint screens.
 */
using GalreVel.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GalreVel.Tests
{
    /// <summary>
    /// Answers the penalty selection dialogs shown during an action: ticks the given designations
    /// (a penalty) or picks the first (a fault or a disqualification), then clicks Valider.
    /// </summary>
    public sealed class PenaltyDialogs : IDisposable
    {
        /// <summary>
        /// Ticks every 50 ms while a modal dialog pumps messages and keeps running until disposed,
        /// so it answers each penalty dialog raised inside its using block.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };

        public PenaltyDialogs(params string[] designations)
        {
            timer.Tick += (s, e) =>
            {
                foreach (frmPenaliteSelection form in Application.OpenForms.OfType<frmPenaliteSelection>().Where(f => f.Modal).ToList())
                {
                    // A visible check list means several designations can be ticked. IndexOf gives
                    // -1 for a designation missing from the list, and SetItemChecked then throws.
                    if (form.checkedListBox1.Visible)
                        foreach (string designation in designations)
                            form.checkedListBox1.SetItemChecked(form.checkedListBox1.Items.IndexOf(designation), true);
                    else
                        form.comboBox.Text = designations[0];
                    ((Button)form.AcceptButton).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Stopped before disposal, so no tick runs after the using block ends.
            timer.Stop();
            timer.Dispose();
        }
    }

    public class SaisiesTests : CompetitionTest
    {
        /// <summary>
        /// Series names as stored in eprName; the 16x25 menu item is labelled by its lap count
        /// instead.
        /// </summary>
        private static readonly string[] Epreuves = { "Statique", "Dynamique", "Dynamique Bi", "Dynamique sans palmes", "16x25", "16x50", "100m Apnée" };
        /// <summary>
        /// Set by each Open to the shown screen's visible grid; Row, Edit and Cells all read it.
        /// </summary>
        private DataGridView grid;

        /// <summary>
        /// Every discipline set and its heats computed; Julie and Paul also announce a Dynamique
        /// Bi and a 100m.
        /// </summary>
        private void StartWithHeats()
        {
            StartCompetition();
            Organisation orga = FormMain.compet.organisation;
            foreach (OrganisationMode mode in new[] { orga.orgaDynBi, orga.orgaSansPalmes, orga.orga16x25, orga.orga16x50, orga.orga100m })
            {
                mode.date = "13/12/2026";
                mode.passageSerie = "09:00";
                // 16x25 gets a 25 m pool and the others a 50 m pool; Dynamique keeps its own 25 m
                // pool, as the distance asserts show.
                mode.longueurBassin = mode == orga.orga16x25 ? "25" : "50";
                mode.isTrialActivated = true;
            }
            // The athletes with licences A-001 and A-002 also announce 120 in Dynamique Bi and
            // 1:30 in the 100m, so those disciplines get heats.
            foreach (Competiteur c in FormMain.compet.competiteurs.Where(c => c.Licence == "A-001" || c.Licence == "A-002"))
            {
                c.tempsDynBi = 120;
                c.temps100Ap = new DateTime(1, 1, 1, 0, 1, 30);
            }
            main.ActivateCompetMenu();
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Calculer toutes les séries");
        }

        private frmSaisies Open(string item)
        {
            Menus.Click(main, "Saisies", item);
            // Last picks the newest entry screen while earlier ones are still open.
            frmSaisies frm = main.MdiChildren.OfType<frmSaisies>().Last();
            // Several grids sit in panel1, and only the one for this discipline is visible.
            grid = frm.Controls.Find("panel1", false)[0].Controls.OfType<DataGridView>().Single(g => g.Visible);
            return frm;
        }

        private int Row(string licence) =>
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[3].Value == FormMain.compet.competiteurs.Single(c => c.Licence == licence).Nom).Index;

        /// <summary>
        /// Types a value in a cell and ends its edit as the grid does.
        /// </summary>
        private void Edit(int row, int column, object value)
        {
            grid.Rows[row].Cells[column].Value = value;
            // OnCellEndEdit is protected; raising it runs the screen's parsing and recalculation
            // without an editing control.
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// FormattedValue is what the grid shows, and a null becomes an empty string.
        /// </summary>
        private string[] Cells(int row, params int[] columns) => columns.Select(c => Convert.ToString(grid.Rows[row].Cells[c].FormattedValue)).ToArray();

        private Performance Perf(string epreuve, string licence) =>
            FormMain.compet.series.Where(s => s.eprName == epreuve).SelectMany(s => s.listPerformances).Single(p => p.comp.Licence == licence);

        [Fact]
        public void EachDisciplineOpensItsHeatsInTheMainWindow()
        {
            StartWithHeats();
            // Set before the menus are refreshed, so the 16x25 item reads 8x25.
            FormMain.compet.organisation.orga16x25.nbLongueursEndurance = 8;
            main.ActivateCompetMenu();
            foreach (string epreuve in Epreuves)
            {
                string libelle = epreuve == "16x25" ? "8x25" : epreuve;
                frmSaisies frm = Open(libelle);
                Assert.Same(main, frm.MdiParent);
                Assert.Equal(libelle, frm.Controls.Find("lblEpreuve", false)[0].Text);
                List<Serie> series = FormMain.compet.series.Where(s => s.eprName == epreuve).ToList();
                Assert.NotEmpty(series);
                Assert.Equal(series.Sum(s => s.listPerformances.Count), grid.Rows.Count);
                Serie first = series.OrderBy(s => s.numSerie).First();
                // Each row's Tag joins discipline, heat number and lane; the first row is the
                // first heat's lowest lane.
                Assert.Equal(epreuve + "_" + first.numSerie + "_" + first.listPerformances.Min(p => p.ligne), grid.Rows[0].Tag);
                Assert.Equal(new[] { "Avertissement", "Absence signalée", "Faute de règlement", "Disqualification", "Pénalité" }, grid.Columns.OfType<DataGridViewComboBoxColumn>().Single().Items.Cast<string>());
            }
            // The help picture opens the observation help table.
            int helpRows = 0;
            // The timer closes the help form from inside its modal loop and keeps its row count.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (frmSaisieHelp help in Application.OpenForms.OfType<frmSaisieHelp>().Where(f => f.Modal).ToList())
                    {
                        helpRows = help.Controls.OfType<DataGridView>().Single().Rows.Count;
                        help.Close();
                    }
                };
                timer.Start();
                Control picture = main.MdiChildren.Last().Controls.Find("pictObsHelp", false)[0];
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picture, new object[] { EventArgs.Empty });
            }
            Assert.Equal(23, helpRows);

            // Turning a discipline off and refreshing the menus disables its entry item.
            FormMain.compet.organisation.orgaDynBi.isTrialActivated = false;
            main.ActivateCompetMenu();
            Assert.False(Menus.Find(main, "Saisies", "Dynamique Bi").Enabled);
        }

        [Fact]
        public void StatiqueTimesAreAveragedPenalisedAndKeptAfterReopening()
        {
            StartWithHeats();
            Open("Statique");
            int julie = Row("A-001"), paul = Row("A-002");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // Two timings of one athlete: 04:40:10 and 04:40:30 average to 04:40:20, and 280.2
                // s × 0.4 gives 112,08 points.
                Edit(julie, 6, "04:40:10");
                Edit(julie, 7, "04:40:30");
                // A malformed entry shows the format message and empties the cell.
                Edit(paul, 6, "1:2");
                Assert.Contains("Merci de vérifier le format de votre saisie ! Valeur saisie : 1:2", boxes.Texts.Single());
            }
            Assert.Equal(new[] { "04:40:20", "0 s", "04:40:20", "112,08" }, Cells(julie, 11, 12, 13, 14));
            Assert.Equal("", grid.Rows[paul].Cells[6].Value);

            // Under the announced 05:10 by 49.63 s: the automatic penalty takes off 50 s.
            Edit(paul, 6, "04:20:37");
            // Points follow the retained time: 03:30:37 is 210.37 s, and × 0.4 gives 84,148.
            Assert.Equal(new[] { "Pénalité", "non respect perf annoncée", "04:20:37", "-50 s", "03:30:37", "84,148" }, Cells(paul, 8, 9, 11, 12, 13, 14));
            Edit(julie, 9, "Bonne sortie");

            // Saved without a confirmation box, then reopened. The reopen closes the entry screen,
            // so it is opened again to read the reloaded values.
            main.displayMessageBox = false;
            main.menuSauvegarder_Click(null, null);
            main.ouvrirCompetition(System.IO.Path.Combine(folder, "Open_CNApnee", "Open_CNApnee.cnapnee"));
            Assert.Empty(main.MdiChildren);
            Open("Statique");
            Assert.Equal(new[] { "04:40:10", "04:40:30", "", "Bonne sortie", "04:40:20", "0 s", "04:40:20", "112,08" }, Cells(julie, 6, 7, 8, 9, 11, 12, 13, 14));
            Assert.Equal(new[] { "04:20:37", "Pénalité", "-50 s", "03:30:37" }, Cells(paul, 6, 8, 12, 13));
        }

        [Fact]
        public void DistancesAreReadAgainstThePoolAndPenalised()
        {
            StartWithHeats();
            Open("Dynamique");
            int julie = Row("A-001"), paul = Row("A-002");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // Whole lengths plus a remainder: 6 lengths of the 25 m pool plus 12.5 m is 162.5
                // m, and a dot or a comma both parse.
                Edit(julie, 6, "6");
                Edit(julie, 7, "12.5");
                // 26 is more than one 25 m length, and a word is not a number. Each shows its own
                // message and leaves the cell empty.
                Edit(paul, 7, "26");
                Edit(paul, 7, "vingt");
                Assert.Equal(2, boxes.Texts.Count);
                Assert.Contains(Messages.ReadValueNotCompatibleWithPoolLength, boxes.Texts[0]);
                Assert.Contains(Messages.InputFloatMessageHelper, boxes.Texts[1]);
            }
            Assert.Equal("", grid.Rows[paul].Cells[7].Value);
            Assert.Equal(new[] { "162,5", "0", "0 m", "162,5", "162,5" }, Cells(julie, 9, 12, 13, 14, 15));

            // Two designations of 5 m each; then under the announced 175 m by 37.5 m: the automatic
            // penalty joins them and the 47.5 m are rounded once (to even) to 48 m.
            using (new PenaltyDialogs("Mur départ", "Changement total de ligne d'eau"))
                Edit(julie, 10, "Pénalité");
            Assert.Equal(new[] { "Changement total de ligne d'eau, Mur départ", "2", "-10 m", "152,5", "152,5" }, Cells(julie, 11, 12, 13, 14, 15));
            // 5 lengths plus 12.5 m is 137.5 m, 37.5 m short of the 175 m announced; the automatic
            // 38 m penalty leaves 99.5.
            Edit(paul, 6, "5");
            Edit(paul, 7, "12,5");
            Assert.Equal(new[] { "Pénalité", "137,5", "1", "-38 m", "99,5" }, Cells(paul, 10, 9, 12, 13, 14));
            using (new PenaltyDialogs("Mur départ", "de départ ou de virage"))
                Edit(paul, 10, "Pénalité");
            Assert.Equal(new[] { "3", "-48 m", "89,5" }, Cells(paul, 12, 13, 14));
            // The penalty list keeps the unrounded shortfall, and only the total is rounded.
            Assert.Equal(37.5f, Perf("Dynamique", "A-002").listPenalite[frmPenaliteSelection.PerfAnnonceeNonRespectee]);

            // A warning clears the penalties but Paul stays under his announcement; emptying
            // Julie's observation gives her full distance back.
            Edit(paul, 10, "Avertissement");
            Assert.Equal(new[] { "Pénalité", "1", "-38 m" }, Cells(paul, 10, 12, 13));
            Edit(julie, 10, null);
            Assert.Equal(new[] { "", "", "0", "0 m", "162,5" }, Cells(julie, 10, 11, 12, 13, 14));
        }

        [Fact]
        public void ADisqualificationTakesTheAthleteOutOfTheLaterHeats()
        {
            StartWithHeats();
            Open("Dynamique");
            int julie = Row("A-001");
            // 7 lengths of 25 m equals the 175 m announced, so no automatic penalty is added; once
            // cleared, the athlete shows 0 m and 175.
            Edit(julie, 6, "7");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            using (new PenaltyDialogs("Syncope"))
            {
                Edit(julie, 10, "Disqualification");
                Assert.Contains("MARTIN Julie est disqualifié(e) des épreuves suivantes : Dynamique Bi, Dynamique sans palmes, 16x25, 16x50, 100m Apnée", boxes.Texts.Single());
            }
            Performance perf = Perf("Dynamique", "A-001");
            Assert.False(perf.isActive);
            Assert.Equal(new[] { "Disqualification", "Syncope", "DQ", "0", "0" }, Cells(julie, 10, 11, 13, 14, 15));
            // Recomputing the sans-palmes heats leaves the disqualified athlete out.
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Dynamique sans palmes");
            Assert.DoesNotContain(FormMain.compet.series.Where(s => s.eprName == "Dynamique sans palmes").SelectMany(s => s.listPerformances), p => p.comp.Licence == "A-001");

            // Cleared: active again, back in the later disciplines.
            Edit(julie, 10, null);
            Assert.True(perf.isActive);
            Assert.False(FormMain.compet.competiteurs.Single(c => c.Licence == "A-001").isDisqualifiedDNF);
            Assert.Equal(new[] { "0 m", "175" }, Cells(julie, 13, 14));
        }

        [Fact]
        public void SprintPenaltiesAreAddedInSeconds()
        {
            StartWithHeats();
            Open("16x25");
            int julie = Row("A-001"), paul = Row("A-002");
            // At or under the announced time no penalty is added, so the cell shows +0 s.
            Edit(paul, 6, "04:30:00");
            Assert.Equal(new[] { "", "0", "04:30:00", "+0 s", "04:30:00" }, Cells(paul, 7, 9, 10, 11, 12));

            // Over the announced 05:00 by 10.5 s, rounded to even: 10 s added.
            Edit(julie, 6, "05:10:50");
            Assert.Equal(new[] { "Pénalité", "non respect perf annoncée", "1", "05:10:50", "+10 s", "05:20:50" }, Cells(julie, 7, 8, 9, 10, 11, 12));
            // The start designation adds 5 s: 04:30:00 becomes 04:35:00.
            using (new PenaltyDialogs("de départ"))
                Edit(paul, 7, "Pénalité");
            Assert.Equal(new[] { "+5 s", "04:35:00" }, Cells(paul, 11, 12));

            // A cleared time, or one of 60 seconds or more, gets the format message.
            Open("16x50");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Edit(Row("A-001"), 6, null);
                Edit(Row("A-001"), 6, "04:75:00");
                Assert.Equal(2, boxes.Texts.Count(t => t.Contains("Merci de vérifier le format de votre saisie")));
            }
        }

        [Fact]
        public void ABetterPerformanceIsOfferedAsTheNewRecord()
        {
            // Records to beat: Statique 96 points for a woman, and Dynamique mono 200 and bi 100
            // for men.
            WriteFile("records.xml", @"<records>
  <Record><Epreuve>Statique</Epreuve><Nageur>X</Nageur><License>R-1</License><Sexe>F</Sexe><Date>01/06/2024</Date><Lieu>Paris</Lieu><Competition>Open</Competition><Temps>4:00:000</Temps><Score>96</Score></Record>
  <Record><Epreuve>Dynamique (mono)</Epreuve><Nageur>Y</Nageur><License>R-2</License><Sexe>M</Sexe><Date>01/06/2024</Date><Lieu>Lyon</Lieu><Competition>Open</Competition><Temps>0:00:000</Temps><Score>200</Score></Record>
  <Record><Epreuve>Dynamique (bi)</Epreuve><Nageur>Z</Nageur><License>R-3</License><Sexe>M</Sexe><Date>01/06/2024</Date><Lieu>Lyon</Lieu><Competition>Open</Competition><Temps>0:00:000</Temps><Score>100</Score></Record>
</records>");
            StartWithHeats();
            Open("Statique");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // Paul is a man, Léa is under the record, Julie is penalised: no record yet.
                Edit(Row("A-002"), 6, "05:20:00");
                Edit(Row("A-003"), 6, "03:50:00");
                Edit(Row("A-001"), 6, "04:00:00");
                Assert.Empty(boxes.Texts);
                // 04:40:00 is 280 s, or 112 points, above the record's 96, so one offer appears
                // and Yes stores it.
                Edit(Row("A-001"), 6, "04:40:00");
                Assert.Contains("Un nouveau record à été détecté", boxes.Texts.Single());
            }
            Assert.True(Perf("Statique", "A-001").isRecord);
            GalreVel.Classes.Record record = FormMain.records.Single(r => r.Epreuve == "Statique");
            Assert.Equal("MARTIN Julie", record.Nageur);
            Assert.Equal(new TimeSpan(0, 4, 40), record.Temps.TimeOfDay);

            Open("Dynamique");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
            {
                // 8 lengths of 25 m plus 5 m is 205 m, beating 200; answering No leaves the
                // performance unmarked.
                Edit(Row("A-002"), 6, "8");
                Edit(Row("A-002"), 7, "5");
                Assert.Single(boxes.Texts);
            }
            Assert.False(Perf("Dynamique", "A-002").isRecord);

            // Paul's new bi-fin record stays a man's bi-fin record, so a better one is offered again.
            Open("Dynamique Bi");
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                // The bi pool is 50 m: 3 lengths is 150 m, over 100, and then 4 lengths, 200 m,
                // beats the new 150, so there are two offers.
                Edit(Row("A-002"), 6, "3");
                Edit(Row("A-002"), 6, "4");
                Assert.Equal(2, boxes.Texts.Count);
            }
            Assert.Equal("200", FormMain.records.Single(r => r.Epreuve == "Dynamique (bi)").Score);
        }
    }
}
