/*
 * Shows the heats of one discipline of FormMain.compet in one of seven grids, with one row per
 * performance, and turns each cell edit into changes on that Performance. Each grid's CellEndEdit
 * handler finds the performance from the row tag and parses the typed time, lengths, distance,
 * observation or comment. It then recomputes the realised and retained performance, the penalty
 * and the points through the updatePerfFormat methods, refreshes the row and runs a record check.
 * Observations go through manageObservation, which may open frmPenaliteSelection and then
 * re-scores by a type code (1 Statique, 2 Dynamique, 3 sans palmes, 4 16x25, 5 100m Apnée, 6
 * Dynamique Bi, 7 16x50). When a realised performance falls short of its announcement, the scoring
 * methods re-enter the row's handler on its observation column with penaliteAuto set, so
 * currentRowIndex must hold the edited row during a handler and return to -1 after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalreVel.Classes;
using GalreVel.Helpers;
using GalreVel.Properties;

namespace GalreVel
{
    public partial class frmSaisies : Form
    {
        /// <summary>
        /// The row being edited while a handler runs, -1 otherwise. The automatic penalty raises
        /// the observation edit of that row.
        /// </summary>
        private int currentRowIndex = -1;

        /// <summary>
        /// Set while the penalty for a performance under its announcement is applied.
        /// </summary>
        private bool penaliteAuto = false;

        /// <summary>
        /// The discipline of this screen, as the heats name it (eprName).
        /// </summary>
        private readonly string epreuve;

        /// <summary>
        /// epreuve must equal the eprName of the heats to show, since both getGrid and the Load
        /// handler compare against it; any name the switch does not list is treated as the 100m
        /// Apnée grid.
        /// </summary>
        public frmSaisies(string epreuve)
        {
            InitializeComponent();
            this.epreuve = epreuve;
        }

        /// <summary>
        /// Maps the discipline name to its grid by exact string, so "16x25", "Dynamique Bi" and the
        /// others must be spelled as the heats spell them; every unlisted name, "100m Apnée"
        /// included, falls to dataGridView100mApnee.
        /// </summary>
        private DataGridView getGrid()
        {
            switch (epreuve)
            {
                case "Statique": return dataGridViewResultatsStatique;
                case "Dynamique": return dataGridViewResultatsDynamique;
                case "Dynamique Bi": return dataGridViewResultatsDynamiqueBi;
                case "Dynamique sans palmes": return dataGridViewResultatsDynSansPalmes;
                case "16x25": return dataGridView16x25;
                case "16x50": return dataGridView16x50;
                default: return dataGridView100mApnee;
            }
        }

        private void frmSaisies_Load(object sender, EventArgs e)
        {
            // The heading is the label that Services.Classement.getLibelle gives for the
            // discipline name.
            lblEpreuve.Text = Services.Classement.getLibelle(epreuve);
            DataGridView grid = getGrid();
            // Only this discipline's grid stays visible among the grids in panel1; the hidden ones
            // receive no rows.
            foreach (DataGridView g in panel1.Controls.OfType<DataGridView>())
                g.Visible = g == grid;
            // The five observation choices go into the grid's first combo column.
            // manageObservation branches on these exact strings, so renaming a choice here needs
            // the same change there.
            grid.Columns.OfType<DataGridViewComboBoxColumn>().First().Items.AddRange("Avertissement", "Absence signalée", "Faute de règlement", "Disqualification", "Pénalité");

            // One row per performance, in heat and lane order, tagged "<épreuve>_<série>_<ligne>".
            foreach (Serie s in FormMain.compet.series.Where(s => s.eprName == epreuve).OrderBy(s => s.numSerie))
            {
                // Lanes are added in ascending order within each heat, and heats in ascending
                // order, so the grid reads heat by heat.
                foreach (Performance p in s.listPerformances.OrderBy(p => p.ligne))
                {
                    Competiteur c = p.comp;
                    // A performance counts as already entered once its penalty text is set, which
                    // the scoring methods do for an active performance; before that the result
                    // cells stay blank.
                    bool saisie = p.penalite != null;
                    int row;
                    switch (epreuve)
                    {
                        case "Statique":
                            // Statique rows hold heat, lane, sex, last name, first name, the
                            // announced time as mm:ss, then the two judge times in columns 6 and
                            // 7. A judge time whose time of day is zero has never been entered and
                            // shows blank.
                            row = grid.Rows.Add(s.numSerie, p.ligne, c.Sexe, c.Nom, c.Prenom, c.tempsStatique.ToString("mm:ss"),
                                p.tpsJuge1.TimeOfDay.Ticks > 0 ? p.tpsJuge1.ToString("mm:ss:ff") : "", p.tpsJuge2.TimeOfDay.Ticks > 0 ? p.tpsJuge2.ToString("mm:ss:ff") : "");
                            break;
                        case "Dynamique":
                        case "Dynamique Bi":
                        case "Dynamique sans palmes":
                            // The announced distance is a whole number taken from the competitor
                            // field that matches the discipline.
                            int annonce = epreuve == "Dynamique" ? c.tempsDyn : epreuve == "Dynamique Bi" ? c.tempsDynBi : c.tempsDNF;
                            // Columns 6 and 7 receive the complete lengths and the distance read,
                            // which are the columns saisieDistance parses back.
                            row = grid.Rows.Add(s.numSerie, p.ligne, c.Sexe, c.Nom, c.Prenom, annonce, saisie ? (object)p.nbLongueur : "", saisie ? (object)p.distLue : "");
                            break;
                        default:
                            // 16x25 and 16x50 use their own announced times, and any other name
                            // uses the 100m Apnée one; the final time goes in column 6.
                            DateTime annonceTps = epreuve == "16x25" ? c.temps16x25 : epreuve == "16x50" ? c.temps16x50 : c.temps100Ap;
                            row = grid.Rows.Add(s.numSerie, p.ligne, c.Sexe, c.Nom, c.Prenom, annonceTps.ToString("mm:ss"), saisie ? p.tpsFinale.ToString("mm:ss:ff") : "");
                            break;
                    }
                    // The tag is how every handler finds the performance again: split on '_', part
                    // 1 is the heat number and part 2 the lane. Heat 3, lane 5 of 16x25 gives
                    // "16x25_3_5". The discipline names contain no '_', so the split always yields
                    // three parts.
                    grid.Rows[row].Tag = epreuve + "_" + s.numSerie + "_" + p.ligne;
                    // Fills the observation, comment and computed columns that the Add call above
                    // leaves empty.
                    showPerf(grid, row, p);
                }
            }
        }

        /// <summary>
        /// Shows what is entered and computed of a performance in its row: observation, comment,
        /// number of penalties, realised performance, penalty, retained performance and points.
        /// </summary>
        private void showPerf(DataGridView grid, int row, Performance p)
        {
            // The Statique grid is recognised by reference, not by its column count.
            bool statique = grid == dataGridViewResultatsStatique;
            // Sprint grids are taken to have at most 13 columns and distance grids more. This
            // count decides both the column map and whether distances or times are written.
            bool distance = !statique && grid.ColumnCount > 13;
            // Each array gives, in the order of values below, the column for observation, comment,
            // penalty count, realised, penalty, retained and points; -1 leaves a value out. For
            // Statique the count is left out, and sprints have no points column. Distance grids
            // put the realised distance in column 9, ahead of the observation in column 10.
            int[] columns = statique ? new[] { 8, 9, -1, 11, 12, 13, 14 } : distance ? new[] { 10, 11, 12, 9, 13, 14, 15 } : new[] { 7, 8, 9, 10, 11, 12, -1 };
            bool saisie = p.penalite != null;
            // Until a penalty text exists, the penalty count, the realised and retained values and
            // the points are blank. Times are written as mm:ss:ff, distances as numbers.
            object[] values =
            {
                p.observation != null ? p.observation.texte : "",
                p.commentaire ?? "",
                saisie ? (object)p.nbPen : "",
                !saisie ? "" : distance ? (object)p.distanceRealise : p.tpsFinale.ToString("mm:ss:ff"),
                p.penalite ?? "",
                !saisie ? "" : distance ? (object)p.distanceRetenue : p.tpsRetenu.ToString("mm:ss:ff"),
                saisie ? (object)p.points : "",
            };
            // Writes each value to its mapped cell and skips the -1 entries.
            for (int i = 0; i < columns.Length; i++)
            {
                if (columns[i] >= 0)
                    grid.Rows[row].Cells[columns[i]].Value = values[i];
            }
        }

        #region perf mgmt

        /// <summary>
        /// Handles edits of the 16x50 grid: column 6 is the final time, 7 the observation and 8 the
        /// comment, after which cells 7–12 are rewritten from the performance.
        /// appliquerPenaliteAuto also calls this handler directly with column 7 while penaliteAuto
        /// is set.
        /// </summary>
        private void dataGridView16x50_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance
            string key = "";
            // Part 1 of the tag is the heat number and part 2 the lane, as written by the Load
            // handler.
            string[] tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');

            // First throws when no heat or lane matches the tag, so the tags must stay in step
            // with the heats.
            Performance perf = FormMain.compet.series
                        .Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50")
                        .First()
                        .listPerformances
                        .Where(p => p.ligne == int.Parse(tag[2])).First();

            // Kept for the whole handler so that re-scoring can re-enter this handler on the same
            // row for the automatic penalty.
            currentRowIndex = e.RowIndex;

            switch (e.ColumnIndex)
            {
                // Case temps résultat
                case 6:
                    {
                        // Convert.ToString turns an empty cell into "", which then fails isTemps
                        // and gets the format message.
                        string value = Convert.ToString(dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        string[] timings = value.Split(':');
                        if (isTemps(timings))
                        {
                            DateTime now = DateTime.Now;
                            // Reads the same tag again for the write below, which reaches the same
                            // performance as perf.
                            tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');
                            // The date is today and the hour is 0, so only minutes 0–59, seconds
                            // 0–59 and hundredths 0–99 are accepted. A larger value gets the format
                            // message below, as the DateTime constructor would throw.
                            DateTime start = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().tpsFinale = start;
                            // A new time drops earlier observations and penalties first, so the
                            // re-scoring starts from an empty penalty list.
                            removeObservation(perf);
                            // Re-scoring may raise the automatic penalty, which runs this handler
                            // again on column 7 before this call returns.
                            updatePerfFormatSprint(perf, "16x50");
                        }
                        else
                        {
                            // A rejected value is reported, then the cell is cleared; the
                            // performance keeps its previous time.
                            MessageBox.Show("Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                            dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                    break;
                // Case observation
                case 7:
                    // An empty cell outside the automatic path clears the observation. With
                    // penaliteAuto, the typed value is replaced by "Pénalité".
                    if (dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null || penaliteAuto)
                    {
                        key = "";
                        if (dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            key = dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        if (penaliteAuto)
                        {
                            key = "Pénalité";
                        }
                        // Type 7 tells manageObservation to re-score as 16x50 and sets which
                        // options it drops.
                        manageObservation(perf, key, 7);
                    }
                    else
                    {
                        manageObservation(perf, null, 7);
                    }
                    break;
                // Case Commentaire
                case 8:
                    {
                        // An emptied comment cell is stored as an empty string, never null.
                        tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');
                        if (dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = "";
                        }
                    }
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                // The refresh sits in a try with an empty catch, so a failing refresh still lets
                // the record check and the row reset run.
                if (perf.observation != null)
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[7].Value = perf.observation.texte;
                }
                else
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[7].Value = "";
                }

                if (perf.commentaire != null)
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[8].Value = perf.commentaire;
                }
                else
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[8].Value = "";
                }

                // Penalty count, then the final time as mm:ss:ff in column 10.
                dataGridView16x50.Rows[e.RowIndex].Cells[9].Value = perf.nbPen;
                dataGridView16x50.Rows[e.RowIndex].Cells[10].Value = perf.tpsFinale.ToString("mm:ss:ff");
                if (perf.penalite != null)
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[11].Value = perf.penalite;
                }
                else
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[11].Value = "0 m";
                }
                // The retained time, which includes the added penalty seconds.
                dataGridView16x50.Rows[e.RowIndex].Cells[12].Value = perf.tpsRetenu.ToString("mm:ss:ff");
            }
            catch
            {

            }
            // The record check runs after every edit of this grid, whatever column changed.
            Record.Check16XRecord(perf, FormMain.TrialTypes.SixteenXFifty);
            // Back to -1 so a later re-scoring outside a handler cannot raise the automatic
            // penalty.
            currentRowIndex = -1;
        }

        /// <summary>
        /// Handles edits of the 100m Apnée grid with the same columns as 16x50: 6 final time, 7
        /// observation, 8 comment. It is re-entered on column 7 for the automatic penalty.
        /// </summary>
        private void dataGridView100mApnee_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance
            string[] tag = dataGridView100mApnee.Rows[e.RowIndex].Tag.ToString().Split('_');
            // The heat lookup uses the name "100m Apnée", which getGrid and updatePerfFormatSprint
            // also treat as the default.
            Performance perf = FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First();
            // Holds the edited row for appliquerPenaliteAuto until the end of the handler.
            currentRowIndex = e.RowIndex;

            switch (e.ColumnIndex)
            {
                // Case temps résultat
                case 6:
                    {
                        // An empty cell becomes "", which isTemps rejects.
                        string value = Convert.ToString(dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        string[] timings = value.Split(':');
                        // isTemps limits minutes and seconds to 0–59 and hundredths to 0–99, so
                        // the DateTime below cannot throw on those parts.
                        if (isTemps(timings))
                        {
                            DateTime now = DateTime.Now;
                            tag = dataGridView100mApnee.Rows[e.RowIndex].Tag.ToString().Split('_');
                            // A typed "1:05:30" gives 1 minute, 5 seconds and 300 ms on today's
                            // date at hour 0, shown back as 01:05:30.
                            DateTime start = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().tpsFinale = start;
                            // A new time clears earlier observations and penalties before scoring.
                            removeObservation(perf);
                            // Scores as 100m Apnée and may re-enter this handler on column 7 for
                            // the automatic penalty.
                            updatePerfFormatSprint(perf, "100m Apnée");
                        }
                        else
                        {
                            MessageBox.Show("Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                            dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                    break;
                // Case observation
                case 7:
                    // With penaliteAuto, the cell value is ignored and the key becomes "Pénalité".
                    if (dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null || penaliteAuto)
                    {
                        string key = "";
                        if (dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                            key = dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                        if (penaliteAuto)
                            key = "Pénalité";

                        // Type 5 sets the 100m Apnée re-scoring and keeps every option in the
                        // dialogs.
                        manageObservation(perf, key, 5);
                    }
                    else
                    {
                        // An empty observation cell removes the observation and reactivates the
                        // performance.
                        manageObservation(perf, null, 5);
                    }
                    break;
                // Case Commentaire
                case 8:
                    {
                        // An emptied comment cell is stored as "".
                        tag = dataGridView100mApnee.Rows[e.RowIndex].Tag.ToString().Split('_');
                        if (dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = "";
                        }
                    }
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                // Rewrites cells 7–12 from the performance; any exception here is swallowed.
                if (perf.observation != null)
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[7].Value = perf.observation.texte;
                }
                else
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[7].Value = "";
                }
                if (perf.commentaire != null)
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[8].Value = perf.commentaire;
                }
                else
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[8].Value = "";
                }
                // Penalty count and final time.
                dataGridView100mApnee.Rows[e.RowIndex].Cells[9].Value = perf.nbPen;
                dataGridView100mApnee.Rows[e.RowIndex].Cells[10].Value = perf.tpsFinale.ToString("mm:ss:ff");

                if (perf.penalite != null)
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[11].Value = perf.penalite;
                }
                else
                {
                    dataGridView100mApnee.Rows[e.RowIndex].Cells[11].Value = "0 m";
                }

                // The retained time includes the penalty seconds.
                dataGridView100mApnee.Rows[e.RowIndex].Cells[12].Value = perf.tpsRetenu.ToString("mm:ss:ff");
            }
            catch
            {
            }
            // Here the row is reset before the record check, unlike in the 16x50 handler.
            currentRowIndex = -1;
            // The 100m record check runs after every edit, whatever column changed.
            Record.check100mRecord(perf);
        }

        /// <summary>
        /// Handles edits of the Statique grid: judge times in columns 6 and 7, observation in 8,
        /// comment in 9. The row is then refreshed through showPerf. The handler is re-entered on
        /// column 8 for the automatic penalty.
        /// </summary>
        private void dataGridViewResultatsStatique_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance
            string[] tag = dataGridViewResultatsStatique.Rows[e.RowIndex].Tag.ToString().Split('_');
            // Finds the Statique performance for the heat and lane in the tag; First throws if
            // none matches.
            Performance perf = FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "Statique").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First();
            // Held until the end so appliquerPenaliteAuto can target this row.
            currentRowIndex = e.RowIndex;
            DataGridViewCell cell = dataGridViewResultatsStatique.Rows[e.RowIndex].Cells[e.ColumnIndex];

            switch (e.ColumnIndex)
            {
                // Case temps juge 1 et temps juge 2, "mm:ss:cc" comme en 16x50
                case 6:
                case 7:
                    {
                        // A null cell becomes "", which fails isTemps.
                        string value = cell.Value != null ? cell.Value.ToString() : "";
                        string[] timings = value.Split(':');
                        if (isTemps(timings))
                        {
                            DateTime now = DateTime.Now;
                            // Same "mm:ss:cc" parsing as the sprints: "3:00:50" gives 3 minutes, 0
                            // seconds and 500 ms on today's date.
                            DateTime temps = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            // Only the edited judge's time changes; the other keeps its value, and
                            // updatePerfFormatStatique averages whichever of the two are non-zero.
                            if (e.ColumnIndex == 6)
                                perf.tpsJuge1 = temps;
                            else
                                perf.tpsJuge2 = temps;
                            // Clears earlier observations and penalties before scoring the new
                            // time.
                            removeObservation(perf);
                            // May re-enter this handler on column 8 when the mean time is under
                            // the announcement.
                            updatePerfFormatStatique(perf);
                        }
                        else
                        {
                            MessageBox.Show("Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                            cell.Value = "";
                        }
                    }
                    break;
                // Case observation
                case 8:
                    // The conditional reads cell.Value only outside the automatic path, so an
                    // empty cell with penaliteAuto still yields "Pénalité". Type 1 is Statique.
                    if (cell.Value != null || penaliteAuto)
                        manageObservation(perf, penaliteAuto ? "Pénalité" : cell.Value.ToString(), 1);
                    else
                        manageObservation(perf, null, 1);
                    break;
                // Case Commentaire
                case 9:
                    // An emptied comment is stored as "".
                    perf.commentaire = cell.Value != null ? cell.Value.ToString() : "";
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                // showPerf writes observation, comment, realised, penalty, retained and points
                // from the performance.
                showPerf(dataGridViewResultatsStatique, e.RowIndex, perf);
            }
            catch
            {
            }
            // The Statique record check runs after every edit.
            Record.checkStatiqueRecord(perf);
            currentRowIndex = -1;
        }

        private void dataGridViewResultatsDynamique_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Type 2 and orgaDyn: inside the shared methods, the type code picks the announcement,
            // the pool length, the handler to re-enter and the record check.
            saisieDistance(dataGridViewResultatsDynamique, e, "Dynamique", 2, FormMain.compet.organisation.orgaDyn);
        }

        private void dataGridViewResultatsDynamiqueBi_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Type 6 and orgaDynBi select the Dynamique Bi announcement, pool and record check.
            saisieDistance(dataGridViewResultatsDynamiqueBi, e, "Dynamique Bi", 6, FormMain.compet.organisation.orgaDynBi);
        }

        private void dataGridViewResultatsDynSansPalmes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Type 3 and orgaSansPalmes select the sans palmes announcement, pool and record
            // check.
            saisieDistance(dataGridViewResultatsDynSansPalmes, e, "Dynamique sans palmes", 3, FormMain.compet.organisation.orgaSansPalmes);
        }

        /// <summary>
        /// The three distance grids share their columns: complete lengths (6), distance read after
        /// the last length (7), observation (10) and comment (11).
        /// </summary>
        private void saisieDistance(DataGridView grid, DataGridViewCellEventArgs e, string eprName, int type, OrganisationMode orga)
        {
            // Récupération de l'indice de la série et de la performance
            string[] tag = grid.Rows[e.RowIndex].Tag.ToString().Split('_');
            // The heat is matched by eprName, so the name passed in must equal the heats' name for
            // this grid.
            Performance perf = FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == eprName).First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First();
            // Held until the end so that scoring can re-enter the grid handler for this row.
            currentRowIndex = e.RowIndex;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // A null cell becomes "", so every column case below works on a string.
            string value = cell.Value != null ? cell.Value.ToString() : "";

            switch (e.ColumnIndex)
            {
                // Case nombre de longueurs complètes
                case 6:
                    int nbLongueur;
                    // Only whole numbers of 0 or more are accepted; "abc" or "-1" clears the cell
                    // and shows the message, and the performance keeps its previous count.
                    if (int.TryParse(value, out nbLongueur) && nbLongueur >= 0)
                    {
                        perf.nbLongueur = nbLongueur;
                        removeObservation(perf);
                        // Re-scores with the new length count and may raise the automatic penalty.
                        updatePerfFormatDistance(perf, type);
                    }
                    else
                    {
                        CancelInput(cell, "Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                    }
                    break;
                // Case distance lue après la dernière longueur, décimales avec une virgule ou un point
                case 7:
                    // Both ',' and '.' are replaced by the culture's decimal separator before
                    // parsing. Under either a comma or a dot culture, "12.5" and "12,5" both read
                    // as 12.5.
                    string separateur = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    value = value.Replace(",", separateur).Replace(".", separateur);
                    float distLue;
                    if (!float.TryParse(value, out distLue))
                    {
                        CancelInput(cell, Messages.InputFloatMessageHelper);
                    }
                    else if (!CompareReadDistanceToPoolLength(value, orga))
                    {
                        CancelInput(cell, Messages.ReadValueNotCompatibleWithPoolLength);
                    }
                    else
                    {
                        // Stores the read distance, then clears earlier sanctions before scoring.
                        perf.distLue = distLue;
                        removeObservation(perf);
                        updatePerfFormatDistance(perf, type);
                    }
                    break;
                // Case observation
                case 10:
                    // An empty cell reaches the null path and removes the observation, unless
                    // penaliteAuto forces "Pénalité".
                    if (cell.Value != null || penaliteAuto)
                        manageObservation(perf, penaliteAuto ? "Pénalité" : value, type);
                    else
                        manageObservation(perf, null, type);
                    break;
                // Case Commentaire
                case 11:
                    // The comment is the cell text, or "" when the cell is empty.
                    perf.commentaire = value;
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                // Rewrites observation, comment, penalty count, realised, penalty, retained and
                // points; any exception is swallowed.
                showPerf(grid, e.RowIndex, perf);
            }
            catch
            {
            }
            // The record check follows the type code; a code outside 2, 3 and 6 checks nothing.
            switch (type)
            {
                case 2:
                    Record.checkDynRecord(perf);
                    break;
                case 3:
                    Record.checkDNFRecord(perf);
                    break;
                case 6:
                    Record.checkDynBiRecord(perf);
                    break;
            }
            // Resets the row so later scoring outside a handler cannot raise the automatic
            // penalty.
            currentRowIndex = -1;
        }

        /// <summary>
        /// Handles edits of the 16x25 grid: 6 final time, 7 observation, 8 comment, with the row
        /// refreshed through showPerf. It is re-entered on column 7 for the automatic penalty.
        /// </summary>
        private void dataGridView16x25_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance, comme en 16x50
            string[] tag = dataGridView16x25.Rows[e.RowIndex].Tag.ToString().Split('_');
            // Finds the 16x25 performance for the heat and lane in the tag; First throws if none
            // matches.
            Performance perf = FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x25").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First();
            // Held for appliquerPenaliteAuto until the handler ends.
            currentRowIndex = e.RowIndex;
            DataGridViewCell cell = dataGridView16x25.Rows[e.RowIndex].Cells[e.ColumnIndex];

            switch (e.ColumnIndex)
            {
                // Case temps résultat
                case 6:
                    {
                        // A null cell becomes "", which isTemps rejects.
                        string value = cell.Value != null ? cell.Value.ToString() : "";
                        string[] timings = value.Split(':');
                        if (isTemps(timings))
                        {
                            DateTime now = DateTime.Now;
                            // Hour 0 with the typed minutes, seconds and hundredths times 10 as
                            // milliseconds, on today's date.
                            perf.tpsFinale = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            // A new time clears earlier sanctions before scoring.
                            removeObservation(perf);
                            updatePerfFormatSprint(perf, "16x25");
                        }
                        else
                        {
                            MessageBox.Show("Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                            cell.Value = "";
                        }
                    }
                    break;
                // Case observation
                case 7:
                    // Type 4 re-scores as 16x25; with penaliteAuto the key is "Pénalité" whatever
                    // the cell holds.
                    if (cell.Value != null || penaliteAuto)
                        manageObservation(perf, penaliteAuto ? "Pénalité" : cell.Value.ToString(), 4);
                    else
                        manageObservation(perf, null, 4);
                    break;
                // Case Commentaire
                case 8:
                    // An emptied comment is stored as "".
                    perf.commentaire = cell.Value != null ? cell.Value.ToString() : "";
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                showPerf(dataGridView16x25, e.RowIndex, perf);
            }
            catch
            {
            }
            // The 16x25 record check runs after every edit.
            Record.Check16XRecord(perf, FormMain.TrialTypes.SixteenXTwentyFive);
            currentRowIndex = -1;
        }

        /// <summary>
        /// Replaces the combined record when combineScore beats it and the user answers yes. The
        /// record used is the first whose Epreuve contains "combin" in any letter case; if there is
        /// none, nothing happens.
        /// </summary>
        public static void checkCombineRecord(Competiteur comp, float combineScore)
        {
            Record record = FormMain.records.Where(r => r.Epreuve.ToLower().Contains("combin")).FirstOrDefault();
            if (record != null)
            {
                // Score is stored as text and parsed with the current culture. An equal score does
                // not count as a new record.
                if (float.Parse(record.Score) < combineScore)
                {
                    if (MessageBox.Show("Un nouveau record à été détecté, souhaitez vous le prendre en compte ?", "Nouveau record", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The old record is removed before the new one is added, so the list keeps
                        // one combined record.
                        FormMain.records.Remove(record);
                        // The new record is named "Combiné" and built with the sans palmes
                        // organisation mode.
                        Record newRecord = new Record(comp, FormMain.compet.organisation.orgaSansPalmes, "Combiné", combineScore);
                        FormMain.records.Add(newRecord);
                    }
                }
            }
        }

        #endregion perf mgmt

        #region methods

        /// <summary>
        /// True for a time typed "mm:ss:cc": three whole numbers, minutes and seconds under 60 and
        /// hundredths under 100, so the DateTime built from them cannot throw.
        /// </summary>
        private static bool isTemps(string[] timings)
        {
            // CheckIntegers runs first, so the int.Parse calls after it only see whole numbers,
            // and && stops at the first failing test. "12:60:00" fails on the seconds and "1:2" on
            // the part count.
            return timings.Length == 3 && IntegerHelper.CheckIntegers(timings) && int.Parse(timings[0]) < 60 && int.Parse(timings[1]) < 60 && int.Parse(timings[2]) < 100;
        }

        /// <summary>
        /// Suppression des pénalités, des observations d'une performance
        /// </summary>
        /// <param name="_p"></param>
        private void removeObservation(Performance _p)
        {
            // The observation becomes one with empty texts rather than null, so
            // updatePerfCommentaire then yields an empty comment. isActive and the penalty text
            // are not touched here; the scoring methods rewrite the penalty text for an active
            // performance.
            _p.observation = new Observation("", "", null);
            _p.valueToRemove = 0;
            _p.fauxDepart = 0;
            _p.commentaire = "";
            _p.listPenalite.Clear();
            _p.nbPen = 0;
        }

        // renvoi le temps à zero pour soustraire pour les calculs de temps
        private DateTime getTempsZero()
        {
            DateTime temp = DateTime.Now;
            temp = temp.AddMilliseconds(-temp.Millisecond);
            temp = temp.AddSeconds(-temp.Second);
            temp = temp.AddMinutes(-temp.Minute);
            temp = temp.AddHours(-temp.Hour);
            return temp;
        }

        /// <summary>
        /// Derives the comment from the observation and overwrites any typed comment. With
        /// penalties, it is their names joined by ", ", so "Mur départ" and "de départ" give "Mur
        /// départ, de départ". Otherwise it is the observation's name. With no observation or an
        /// empty text, the comment is "".
        /// </summary>
        private void updatePerfCommentaire(Performance _perf)
        {
            if (_perf.observation != null && _perf.observation.texte != "")
            {
                if (_perf.listPenalite.Count > 0)
                {
                    _perf.commentaire = string.Join(", ", _perf.listPenalite.Keys);
                }
                else
                {
                    _perf.commentaire = _perf.observation.name;
                }
            }
            else
            {
                _perf.commentaire = "";
            }
        }

        /// <summary>
        /// Sums the penalty values, rounds to a whole number and stores the result as a negative
        /// amount. Penalties of 2 and 3.4 sum to 5.4, round to 5 and are stored as -5. Math.Round
        /// without a mode rounds halves to even, so 2.5 gives 2. With an empty list valueToRemove
        /// keeps its value, which updatePenalites sets to 0 first.
        /// </summary>
        private void setPenalite(Performance p)
        {
            if (p.listPenalite.Count > 0)
            {
                p.valueToRemove = 0;
                foreach (KeyValuePair<string, float> pair in p.listPenalite)
                {
                    p.valueToRemove += pair.Value;
                }
            }

            p.valueToRemove = (float)Math.Round(p.valueToRemove, 0);
            // Only a positive total is negated, so the stored amount is never above 0.
            if (p.valueToRemove > 0)
                p.valueToRemove = p.valueToRemove * -1;
        }

        /// <summary>
        /// Number of penalties and their total (setPenalite); without penalties nothing is taken
        /// off.
        /// </summary>
        private void updatePenalites(Performance _perf)
        {
            // The count is the number of entries in listPenalite, which is keyed by penalty name.
            _perf.nbPen = _perf.listPenalite.Count;
            if (_perf.nbPen == 0)
                _perf.valueToRemove = 0;
            setPenalite(_perf);
        }

        /// <summary>
        /// A realised performance under its announcement gets the automatic penalty for the
        /// shortfall: the observation cell of the row being edited is edited again as "Pénalité"
        /// with penaliteAuto, as the grids' handlers do. Once only, for an active performance.
        /// </summary>
        private void appliquerPenaliteAuto(Performance _perf, bool sousAnnonce, Action<object, DataGridViewCellEventArgs> cellEndEdit, int colonneObservation)
        {
            // Four tests must all pass: the result is short of the announcement, the performance
            // is active, a handler row is set, and the list does not yet hold the announcement
            // penalty. currentRowIndex is -1 outside the handlers, so nothing fires during Load.
            // The ContainsKey test ends the re-entry once the penalty is in the list.
            if (sousAnnonce && _perf.isActive && currentRowIndex >= 0 && !_perf.listPenalite.ContainsKey(frmPenaliteSelection.PerfAnnonceeNonRespectee))
            {
                // manageObservation clears this flag after its re-scoring.
                penaliteAuto = true;
                // Runs the grid's handler at once on the observation column of the same row. That
                // handler resets currentRowIndex to -1 when it returns.
                cellEndEdit(this, new DataGridViewCellEventArgs(colonneObservation, currentRowIndex));
            }
        }

        /// <summary>
        /// Statique: the realised time is the mean of the judges' times entered; the penalties
        /// are taken off in seconds; 0.4 point per second of the retained time.
        /// </summary>
        private void updatePerfFormatStatique(Performance _perf)
        {
            // Judge times whose time of day is zero are unset and left out. One judge gives that
            // time; two give their mean, so 03:00:00 and 03:00:50 average to 03:00:25.
            List<DateTime> temps = new List<DateTime> { _perf.tpsJuge1, _perf.tpsJuge2 }.Where(t => t.TimeOfDay.Ticks > 0).ToList();
            // With no judge time, tpsFinale is today at midnight.
            _perf.tpsFinale = DateTime.Today.AddTicks(temps.Count > 0 ? (long)temps.Average(t => t.TimeOfDay.Ticks) : 0);
            updatePenalites(_perf);
            // valueToRemove is 0 or negative, so adding it as seconds shortens the time: 03:00:25
            // with -5 gives 02:55:25.
            TimeSpan retenu = _perf.tpsFinale.TimeOfDay + TimeSpan.FromSeconds(_perf.valueToRemove);
            // The retained time never goes below zero, and an inactive performance retains zero.
            if (retenu < TimeSpan.Zero || !_perf.isActive)
                retenu = TimeSpan.Zero;
            _perf.tpsRetenu = _perf.tpsFinale.Date + retenu;
            // The penalty text is the signed amount, such as "-5 s" or "0 s"; an inactive
            // performance keeps its previous text.
            if (_perf.isActive)
                _perf.penalite = _perf.valueToRemove + " s";
            // 02:55:25 is 175.25 seconds, which gives 70.1 points, rounded to 3 decimals.
            _perf.points = (float)Math.Round(0.4 * retenu.TotalSeconds, 3);
            // Short when the mean is under the competitor's announced tempsStatique. An unset
            // result never triggers, and column 8 is the Statique observation.
            appliquerPenaliteAuto(_perf, temps.Count > 0 && _perf.tpsFinale.TimeOfDay < _perf.comp.tempsStatique.TimeOfDay, dataGridViewResultatsStatique_CellEndEdit, 8);
        }

        /// <summary>
        /// Type 2 entry point, used by manageObservation.
        /// </summary>
        private void updatePerfFormatDyn(Performance _perf)
        {
            updatePerfFormatDistance(_perf, 2);
        }

        /// <summary>
        /// Type 6 entry point, used by manageObservation.
        /// </summary>
        private void updatePerfFormatDynBi(Performance _perf)
        {
            updatePerfFormatDistance(_perf, 6);
        }

        /// <summary>
        /// Type 3 entry point, used by manageObservation.
        /// </summary>
        private void updatePerfFormatDNF(Performance _perf)
        {
            updatePerfFormatDistance(_perf, 3);
        }

        /// <summary>
        /// Distances (type 2 Dynamique, 3 sans palmes, 6 Dynamique Bi): complete lengths times the
        /// pool length plus the distance read; the penalties are taken off in metres; 1 point per
        /// metre retained.
        /// </summary>
        private void updatePerfFormatDistance(Performance _perf, int type)
        {
            Organisation orga = FormMain.compet.organisation;
            // Any type other than 2 or 6 uses the sans palmes pool and announcement.
            OrganisationMode mode = type == 2 ? orga.orgaDyn : type == 6 ? orga.orgaDynBi : orga.orgaSansPalmes;
            int annonce = type == 2 ? _perf.comp.tempsDyn : type == 6 ? _perf.comp.tempsDynBi : _perf.comp.tempsDNF;
            // longueurBassin is text converted by Tools.convertToFloat. 3 lengths in a 25 m pool
            // plus 12.5 read gives 87.5, rounded to 2 decimals.
            _perf.distanceRealise = (float)Math.Round(_perf.nbLongueur * Tools.convertToFloat(mode.longueurBassin) + _perf.distLue, 2);
            updatePenalites(_perf);
            // With -5 taken off, 87.5 retains 82.5. The result never goes below 0, and an inactive
            // performance retains 0.
            _perf.distanceRetenue = _perf.isActive ? (float)Math.Round(Math.Max(0, _perf.distanceRealise + _perf.valueToRemove), 2) : 0;
            if (_perf.isActive)
                _perf.penalite = _perf.valueToRemove + " m";
            // Distances score one point per retained metre, so 82.5 m gives 82.5 points.
            _perf.points = _perf.distanceRetenue;
            // C# needs the cast so the conditional's method groups share a delegate type. The
            // handler picked is the grid of the same type.
            Action<object, DataGridViewCellEventArgs> cellEndEdit = type == 2 ? dataGridViewResultatsDynamique_CellEndEdit : type == 6 ? (Action<object, DataGridViewCellEventArgs>)dataGridViewResultatsDynamiqueBi_CellEndEdit : dataGridViewResultatsDynSansPalmes_CellEndEdit;
            // A zero distance, with nothing entered, never triggers. 87.5 against an announcement
            // of 100 does. Column 10 is the observation in the distance grids.
            appliquerPenaliteAuto(_perf, _perf.distanceRealise > 0 && _perf.distanceRealise < annonce, cellEndEdit, 10);
        }

        /// <summary>
        /// Sprints (16x25, 16x50, 100m Apnée): the time entered; the penalties are added in
        /// seconds ("+N s"); no points.
        /// </summary>
        private void updatePerfFormatSprint(Performance _perf, string epreuve)
        {
            updatePenalites(_perf);
            // Subtracting a negative adds time: 01:05:30 with -3 gives 01:08:30. An inactive
            // performance gets DateTime's default, shown as 00:00:00.
            _perf.tpsRetenu = _perf.isActive ? _perf.tpsFinale.AddSeconds(-_perf.valueToRemove) : new DateTime();
            if (_perf.isActive)
                _perf.penalite = "+" + Math.Abs(_perf.valueToRemove) + " s";
            _perf.points = 0;
            Competiteur c = _perf.comp;
            // 16x25 and 16x50 use their own announced time, and any other name uses the 100m one.
            DateTime annonce = epreuve == "16x25" ? c.temps16x25 : epreuve == "16x50" ? c.temps16x50 : c.temps100Ap;
            Action<object, DataGridViewCellEventArgs> cellEndEdit = epreuve == "16x25" ? dataGridView16x25_CellEndEdit : epreuve == "16x50" ? (Action<object, DataGridViewCellEventArgs>)dataGridView16x50_CellEndEdit : dataGridView100mApnee_CellEndEdit;
            // For sprints, over the announcement means slower. A final time at midnight is unset
            // and never triggers. Column 7 is the sprint grids' observation.
            appliquerPenaliteAuto(_perf, _perf.tpsFinale.TimeOfDay.Ticks > 0 && _perf.tpsFinale.TimeOfDay > annonce.TimeOfDay, cellEndEdit, 7);
        }

        /// <summary>
        /// Applies an observation choice from the grid to a performance, then rebuilds the comment
        /// and re-scores by the type code. null removes the observation. A string outside the five
        /// choices changes nothing before the rebuild and re-scoring.
        /// </summary>
        private void manageObservation(Performance _perf, string value, int type)
        {
            // The dialog is built for every value and disposed after the branches, even when it is
            // never shown.
            frmPenaliteSelection frm = new frmPenaliteSelection(this, _perf, value, type);
            if (value == "Avertissement")
            {
                // A warning carries no penalty: the list is cleared, the penalty text is "0 s" and
                // the performance is made active again.
                _perf.observation = new Observation("Avertissement", "Avertissement", null);
                _perf.commentaire = "";
                _perf.penalite = "0 s";
                _perf.listPenalite.Clear();
                reactivePerf(_perf, type);
            }
            else if (value == "Absence signalée")
            {
                // A reported absence is handled like a warning: no penalty and the performance is
                // reactivated.
                _perf.observation = new Observation("Absence signalée", "Absence signalée", null);
                _perf.commentaire = "";
                _perf.penalite = "0 s";
                _perf.listPenalite.Clear();
                reactivePerf(_perf, type);
            }
            /* Si le plongeur est disqualifié, sélection du type de sanction */
            else if (value == "Faute de règlement" || value == "Disqualification")
            {
                // Faults and disqualifications use the single-choice combo, titled after the
                // chosen value.
                frm.Text = value + "...";
                frm.labelCustomBox.Text = "Sélectionner le type de " + value;
                // The options come from the listDesignationObservation entry keyed by the chosen
                // value.
                foreach (string curKeyValue in FormMain.listDesignationObservation.Where(c => c.Key == value).FirstOrDefault().Value)
                {
                    frm.comboBox.Items.Add(curKeyValue);
                }

                /* Check si on est en pénalité ou en faute de règlement / disqualification */
                if (value == "Pénalité")
                {
                    switch (type)
                    {
                        case 7:
                            break;
                        case 1:
                            frm.comboBox.Items.Remove("de départ ou de virage");
                            frm.comboBox.Items.Remove("de départ");
                            frm.comboBox.Items.Remove("non respect fin de longueur");
                            break;
                        case 2:
                        case 3:
                        case 6:
                            frm.comboBox.Items.Remove("de départ");
                            frm.comboBox.Items.Remove("non respect fin de longueur");
                            break;
                    }

                }

                // For a rule fault, options that don't apply are dropped by type: Dynamique loses
                // two, Statique, sans palmes and Dynamique Bi lose one, and 16x50, 16x25 and 100m
                // keep all.
                if (value == "Faute de règlement")
                {
                    switch (type)
                    {
                        case 7:
                            break;
                        case 2:
                            frm.comboBox.Items.Remove("non respect fin de longueur");
                            frm.comboBox.Items.Remove("Ondulation");
                            break;
                        case 1:
                        case 3:
                        case 6:
                            frm.comboBox.Items.Remove("non respect fin de longueur");
                            break;
                    }

                }

                // When the performance already carries this same observation, its earlier choice
                // is shown preselected.
                if (_perf.observation != null)
                {
                    if (_perf.observation.texte == value)
                    {
                        frm.comboBox.SelectedText = _perf.observation.name;
                        frm.comboBox.Text = _perf.observation.name;
                    }
                }
                if (penaliteAuto)
                {
                    frm.comboBox.SelectedText = frmPenaliteSelection.PerfAnnonceeNonRespectee;
                    frm.comboBox.Text = frmPenaliteSelection.PerfAnnonceeNonRespectee;
                    frm.penaliteAuto = true;
                    frm.button1_Click(new object(), new EventArgs());
                }
                else
                {
                    // Modal: the dialog decides what is stored on the performance before the
                    // re-scoring below.
                    frm.ShowDialog();
                }
            }
            /* Si le plongeur est pénalisé calcul de ses pénalités */
            else if (value == "Pénalité")
            {
                // Penalties use a checked list, so several can be chosen at once; the combo is
                // hidden and the form grows by 65 pixels to fit the list.
                frm.Text = value + "...";
                frm.labelCustomBox.Text = "Sélectionner le type de " + value;
                frm.checkedListBox1.Visible = true;
                frm.Height += 65;
                frm.comboBox.Visible = false;
                frm.checkedListBox1.Items.Clear();
                // An option starts checked only when the current observation is already "Pénalité"
                // and the list holds that name; otherwise it starts unchecked.
                foreach (string curKeyValue in FormMain.listDesignationObservation.Where(c => c.Key == value).FirstOrDefault().Value)
                {
                    // "non respect perf annoncée" is offered only for the automatic penalty.
                    if (curKeyValue != frmPenaliteSelection.PerfAnnonceeNonRespectee || penaliteAuto)
                    {
                        frm.checkedListBox1.Items.Add(curKeyValue);

                        if (_perf.observation != null)
                        {
                            if (_perf.observation.texte == value)
                            {
                                if (_perf.listPenalite.ContainsKey(curKeyValue))
                                {
                                    frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf(curKeyValue), true);
                                }
                                else
                                {
                                    frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf(curKeyValue), false);
                                }
                            }
                            else
                            {
                                frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf(curKeyValue), false);
                            }
                        }
                        else
                            frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf(curKeyValue), false);
                    }
                }
                // Statique (type 1) drops five options and the distance types (2, 3, 6) two, while
                // 16x50, 16x25 and 100m keep all. Removing an item that is not in the list does
                // nothing.
                switch (type)
                {
                    case 7:
                        break;
                    case 1:
                        frm.checkedListBox1.Items.Remove("de départ ou de virage");
                        frm.checkedListBox1.Items.Remove("de départ");
                        frm.checkedListBox1.Items.Remove("non respect fin de longueur");
                        frm.checkedListBox1.Items.Remove("Changement total de ligne d'eau");
                        frm.checkedListBox1.Items.Remove("Mur départ");
                        break;
                    case 2:
                    case 3:
                    case 6:
                        frm.checkedListBox1.Items.Remove("de départ");
                        frm.checkedListBox1.Items.Remove("non respect fin de longueur");
                        break;
                }
                // On the automatic path, the announcement penalty is checked and the dialog's
                // confirm handler runs without the dialog being shown.
                if (penaliteAuto)
                {
                    frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf(frmPenaliteSelection.PerfAnnonceeNonRespectee), true);
                    frm.penaliteAuto = true;
                    frm.button1_Click(new object(), new EventArgs());
                }
                else
                {
                    frm.ShowDialog();
                }
            }
            /* Pas de choix, on va juste retirer les observations */
            else if (value == null)
            {
                // Clearing the observation also clears penalties and reactivates the performance
                // and its competitor.
                removeObservation(_perf);
                reactivePerf(_perf, type);
            }
            // Disposed on every path, including when the dialog was never shown.
            frm.Dispose();

            // On met à jour le commentaire de la performance
            updatePerfCommentaire(_perf);

            // Re-scoring by type code; each call may re-enter a grid handler for the automatic
            // penalty while currentRowIndex is set.
            switch (type)
            {
                case 1:
                    updatePerfFormatStatique(_perf);
                    break;
                case 2:
                    updatePerfFormatDyn(_perf);
                    break;
                case 3:
                    updatePerfFormatDNF(_perf);
                    break;
                case 4:
                    updatePerfFormatSprint(_perf, "16x25");
                    break;
                case 5:
                    updatePerfFormatSprint(_perf, "100m Apnée");
                    break;
                case 6:
                    updatePerfFormatDynBi(_perf);
                    break;
                case 7:
                    updatePerfFormatSprint(_perf, "16x50");
                    break;
            }
            // Cleared only after the re-scoring, so an automatic penalty raised during it still
            // sees the flag. Every path through this method ends here.
            penaliteAuto = false;
        }

        /// <summary>
        /// Makes the performance active again and lifts the competitor's disqualification for the
        /// discipline of the type code, calling disqualifierComp with false on that discipline's
        /// ordreChrono. The competitor is found by Id in compet.competiteurs. If it is absent or
        /// the type is unknown, only isActive changes.
        /// </summary>
        private void reactivePerf(Performance _perf, int type)
        {
            _perf.isActive = true;
            Competiteur comp = FormMain.compet.competiteurs.FirstOrDefault(c => c.Id == _perf.comp.Id);
            if (comp != null)
            {
                switch (type)
                {
                    case 1:
                        comp.isDisqualifiedStatique = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orgaStatique.ordreChrono, _perf.comp, false);
                        break;
                    case 2:
                        comp.isDisqualifiedDyn = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orgaDyn.ordreChrono, _perf.comp, false);
                        break;
                    case 3:
                        comp.isDisqualifiedDNF = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orgaSansPalmes.ordreChrono, _perf.comp, false);
                        break;
                    case 4:
                        comp.isDisqualified16x25 = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orga16x25.ordreChrono, _perf.comp, false);
                        break;
                    case 5:
                        comp.isDisqualified100m = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orga100m.ordreChrono, _perf.comp, false);
                        break;
                    case 6:
                        comp.isDisqualifiedDynBi = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orgaDynBi.ordreChrono, _perf.comp, false);
                        break;
                    case 7:
                        comp.isDisqualified16x50 = false;
                        frmPenaliteSelection.disqualifierComp(FormMain.compet.organisation.orga16x50.ordreChrono, _perf.comp, false);
                        break;
                }
            }
        }
        #endregion  methods

        /// <summary>
        /// Shows the observation help as a modal dialog.
        /// </summary>
        private void pictObsHelp_Click(object sender, EventArgs e)
        {
            frmSaisieHelp frm = new frmSaisieHelp();
            frm.ShowDialog();
        }

        /// <summary>
        /// True when 0 ≤ read ≤ pool length, with the read value parsed in the current culture as
        /// saisieDistance prepares it. With a pool of "25", a read of 12.5 passes and 30 fails.
        /// </summary>
        private bool CompareReadDistanceToPoolLength(string readDistance, OrganisationMode organisationMode)
        {
            return !(0 > float.Parse(readDistance)) && !(float.Parse(readDistance) > int.Parse(organisationMode.longueurBassin));
        }
        /// <summary>
        /// Clears the cell first, then shows the message, so the grid shows the empty cell behind
        /// the message box.
        /// </summary>
        private void CancelInput(DataGridViewCell dataGridViewCell,string message)
        {
            dataGridViewCell.Value = "";
            MessageBox.Show(message);
        }

        #region controls
        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridViewResultatsStatique;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEpreuve;
        private System.Windows.Forms.DataGridView dataGridViewResultatsDynamique;
        private System.Windows.Forms.DataGridView dataGridViewResultatsDynamiqueBi;
        private System.Windows.Forms.DataGridView dataGridViewResultatsDynSansPalmes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView16x50;
        private System.Windows.Forms.DataGridView dataGridView16x25;
        private System.Windows.Forms.DataGridView dataGridView100mApnee;
        private System.Windows.Forms.PictureBox pictObsHelp;
        private System.Windows.Forms.DataGridViewTextBoxColumn serieStatique;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligneStatique;
        private System.Windows.Forms.DataGridViewTextBoxColumn genre;
        private System.Windows.Forms.DataGridViewTextBoxColumn nom;
        private System.Windows.Forms.DataGridViewTextBoxColumn prenom;
        private System.Windows.Forms.DataGridViewTextBoxColumn perf_annonce;
        private System.Windows.Forms.DataGridViewTextBoxColumn perf_juge_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn perf_juge_2;
        private System.Windows.Forms.DataGridViewComboBoxColumn observation;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentaire;
        private System.Windows.Forms.DataGridViewTextBoxColumn faux_depart;
        private System.Windows.Forms.DataGridViewTextBoxColumn perf_realisee;
        private System.Windows.Forms.DataGridViewTextBoxColumn penalite;
        private System.Windows.Forms.DataGridViewTextBoxColumn perf_retenue;
        private System.Windows.Forms.DataGridViewTextBoxColumn points;
        private System.Windows.Forms.DataGridViewTextBoxColumn serieDyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligneDyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn nb_longueur_compl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dist_lue_plus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dist_approx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn bi_palmes;
        private System.Windows.Forms.DataGridViewTextBoxColumn serieDynBi;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligneDynBi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn100;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn200;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn300;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn400;
        private System.Windows.Forms.DataGridViewTextBoxColumn nb_longueur_compl_bi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dist_lue_plus_bi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dist_approx_bi;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn900;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn100;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn700;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn800;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1000;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1100;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1200;
        private System.Windows.Forms.DataGridViewTextBoxColumn serieDNF;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligneDNF;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie16x25;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligne16x25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn28;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn34;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie16x50;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligne16x50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn44;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn45;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn46;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn47;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn48;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn49;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn50;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn51;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn52;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn53;
        private System.Windows.Forms.DataGridViewTextBoxColumn serie;
        private System.Windows.Forms.DataGridViewTextBoxColumn ligne;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn38;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn39;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn40;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn41;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn42;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn43;
        #endregion controls

        /// <summary>
        /// Releases the designer components only when called with disposing true, then lets the
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
