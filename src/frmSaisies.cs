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
        #region perf mgmt

        private void dataGridView16x50_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance
            string key = "";
            // The row Tag is split on '_': the second field is the series number and the third is
            // the line (lane) of the performance within that series.
            string[] tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');

            // First() throws InvalidOperationException if no 16x50 series or line matches the Tag,
            // so every row must carry a Tag built from an existing series and line.
            Performance perf = FormMain.compet.series
                        .Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50")
                        .First()
                        .listPerformances
                        .Where(p => p.ligne == int.Parse(tag[2])).First();

            currentRowIndex = e.RowIndex;

            switch (e.ColumnIndex)
            {
                // Case temps résultat
                case 6:
                    {
                        // A time is entered as "mm:ss:cc". For example, "01:23:45" becomes 1 min,
                        // 23 s and 450 ms, because the third field is in hundredths and is
                        // multiplied by 10.
                        string value = dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        string[] timings = value.Split(':');
                        if (timings.Length == 3 && IntegerHelper.CheckIntegers(timings))
                        {
                            DateTime now = DateTime.Now;
                            tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');
                            // The date is today and the hour is 0, so only minutes 0–59, seconds
                            // 0–59 and hundredths 0–99 are accepted. Any other value makes the
                            // DateTime constructor throw ArgumentOutOfRangeException.
                            DateTime start = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            // This lookup uses the same keys as the one above, so it writes to the
                            // same performance as perf.
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().tpsFinale = start;
                            // A new time clears the previous observation, penalties and comment
                            // before the performance is recalculated. If the order were reversed,
                            // stale penalties would be counted against the new time.
                            removeObservation(perf);
                            updatePerfFormatSprint(perf, "16x50");
                        }
                        else
                        {
                            // The cell is cleared after the message so that the invalid text does
                            // not stay displayed.
                            MessageBox.Show("Merci de vérifier le format de votre saisie ! Valeur saisie : " + value);
                            dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        }
                    }
                    break;
                // Case observation
                case 7:
                    // An automatic penalty takes over the typed value, so manageObservation is
                    // always called with "Pénalité" in that case, even when the cell is empty.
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
                        // Type 7 selects the 16x50 rules in manageObservation and reactivePerf.
                        manageObservation(perf, key, 7);
                    }
                    else
                    {
                        // An empty cell removes the observation and reactivates the performance.
                        manageObservation(perf, null, 7);
                    }
                    break;
                // Case Commentaire
                case 8:
                    {
                        tag = dataGridView16x50.Rows[e.RowIndex].Tag.ToString().Split('_');
                        if (dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = dataGridView16x50.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }
                        else
                        {
                            // A cleared comment cell is stored as an empty string, not null.
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "16x50").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().commentaire = "";
                        }
                    }
                    break;
            }
            // On met à jour les colonnes de la datagridview
            try
            {
                // This refreshes the displayed cells from the performance after any edit.
                // removeObservation leaves an empty Observation, not null, so column 7 then shows
                // an empty text.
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

                dataGridView16x50.Rows[e.RowIndex].Cells[9].Value = perf.nbPen;
                // Column 10 is the entered time and column 12 is the retained time, both shown in
                // the same "mm:ss:ff" form used for input.
                dataGridView16x50.Rows[e.RowIndex].Cells[10].Value = perf.tpsFinale.ToString("mm:ss:ff");
                if (perf.penalite != null)
                {
                    dataGridView16x50.Rows[e.RowIndex].Cells[11].Value = perf.penalite;
                }
                else
                {
                    // A performance with no penalty text is shown as "0 m".
                    dataGridView16x50.Rows[e.RowIndex].Cells[11].Value = "0 m";
                }
                dataGridView16x50.Rows[e.RowIndex].Cells[12].Value = perf.tpsRetenu.ToString("mm:ss:ff");
            }
            catch
            {

            }
            // The record check runs even if refreshing the cells threw, because that exception is
            // ignored.
            Record.Check16XRecord(perf, FormMain.TrialTypes.SixteenXFifty);
            currentRowIndex = -1;
        }

        private void dataGridView100mApnee_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Récupération de l'indice de la série et de la performance
            string[] tag = dataGridView100mApnee.Rows[e.RowIndex].Tag.ToString().Split('_');
            // This has the same Tag layout and lookup rules as the 16x50 grid, but for the "100m
            // Apnée" series.
            Performance perf = FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First();
            currentRowIndex = e.RowIndex;

            switch (e.ColumnIndex)
            {
                // Case temps résultat
                case 6:
                    {
                        string value = dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        string[] timings = value.Split(':');
                        if (timings.Length == 3 && IntegerHelper.CheckIntegers(timings))
                        {
                            DateTime now = DateTime.Now;
                            tag = dataGridView100mApnee.Rows[e.RowIndex].Tag.ToString().Split('_');
                            DateTime start = new DateTime(now.Year, now.Month, now.Day, 0, int.Parse(timings[0]), int.Parse(timings[1]), int.Parse(timings[2]) * 10);
                            FormMain.compet.series.Where(s => s.numSerie == int.Parse(tag[1]) && s.eprName == "100m Apnée").First().listPerformances.Where(p => p.ligne == int.Parse(tag[2])).First().tpsFinale = start;
                            removeObservation(perf);
                            updatePerfFormatSprint(perf, "100 Apnée");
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
                    if (dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null || penaliteAuto)
                    {
                        string key = "";
                        if (dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                            key = dataGridView100mApnee.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                        if (penaliteAuto)
                            key = "Pénalité";

                        // Type 5 selects the 100m Apnée rules in manageObservation and
                        // reactivePerf.
                        manageObservation(perf, key, 5);
                    }
                    else
                    {
                        manageObservation(perf, null, 5);
                    }
                    break;
                // Case Commentaire
                case 8:
                    {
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

                dataGridView100mApnee.Rows[e.RowIndex].Cells[12].Value = perf.tpsRetenu.ToString("mm:ss:ff");
            }
            catch
            {
            }
            currentRowIndex = -1;
            Record.check100mRecord(perf);
        }

        public static void checkCombineRecord(Competiteur comp, float conbineScore)
        {
            // Only the first record whose event name contains "combin", ignoring case, is
            // compared. If there is no such record, nothing happens.
            Record record = FormMain.records.Where(r => r.Epreuve.ToLower().Contains("combin")).FirstOrDefault();
            if (record != null)
            {
                // The stored score is parsed with the current culture. Only a strictly higher
                // score is offered as a new record, so a tie keeps the existing holder.
                if (float.Parse(record.Score) < conbineScore)
                {
                    if (MessageBox.Show("Un nouveau record à été détecté, souhaitez vous le prendre en compte ?", "Nouveau record", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // The old record is removed before the new one is added, so only one
                        // combined record remains.
                        FormMain.records.Remove(record);
                        Record newRecord = new Record(comp, FormMain.compet.organisation.orgaSansPalmes, "Combiné", conbineScore);
                        FormMain.records.Add(newRecord);
                    }
                }
            }
        }

        #endregion perf mgmt

        #region methods
        /// <summary>
        /// Suppression des pénalités, des observations d'une performance
        /// </summary>
        /// <param name="_p"></param>
        private void removeObservation(Performance _p)
        {
            // The observation is reset to an empty Observation rather than null.
            // updatePerfCommentaire treats an empty texte as no observation.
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
            // The result is today's date at midnight. Ticks finer than a millisecond from
            // DateTime.Now are not subtracted, so up to just under 1 ms can remain.
            temp = temp.AddMilliseconds(-temp.Millisecond);
            temp = temp.AddSeconds(-temp.Second);
            temp = temp.AddMinutes(-temp.Minute);
            temp = temp.AddHours(-temp.Hour);
            return temp;
        }

        private void updatePerfCommentaire(Performance _perf)
        {
            // With penalties, the comment is their names joined by ", ", for example "A, B".
            // Without penalties, it is the observation name. With no observation, or an empty one,
            // it is cleared.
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

        private void setPenalite(Performance p)
        {
            // With no penalties, the existing valueToRemove is kept but is still rounded and
            // negated below.
            if (p.listPenalite.Count > 0)
            {
                p.valueToRemove = 0;
                foreach (KeyValuePair<string, float> pair in p.listPenalite)
                {
                    p.valueToRemove += pair.Value;
                }
            }

            // Penalties 1.4 and 2.3 sum to 3.7, which rounds to 4 and is stored as -4. Math.Round
            // uses banker's rounding by default, so 2.5 gives 2.
            p.valueToRemove = (float)Math.Round(p.valueToRemove, 0);
            if (p.valueToRemove > 0)
                p.valueToRemove = p.valueToRemove * -1;
        }

        private void manageObservation(Performance _perf, string value, int type)
        {
            // The selection form is built for every call but shown only for fault,
            // disqualification and penalty.
            frmPenaliteSelection frm = new frmPenaliteSelection(this, _perf, value, type);
            string s = value;
            if (s == "Avertissement")
            {
                // A warning carries no time penalty. It clears any listed penalties and lifts a
                // disqualification for this event.
                _perf.observation = new Observation("Avertissement", "Avertissement", null);
                _perf.commentaire = "";
                _perf.penalite = "0 s";
                _perf.listPenalite.Clear();
                reactivePerf(_perf, type);
            }
            else if (s == "Absence signalée")
            {
                // A reported absence is handled like a warning: no penalty, and the competitor is
                // reactivated.
                _perf.observation = new Observation("Absence signalée", "Absence signalée", null);
                _perf.commentaire = "";
                _perf.penalite = "0 s";
                _perf.listPenalite.Clear();
                reactivePerf(_perf, type);
            }
            /* Si le plongeur est disqualifié, sélection du type de sanction */
            else if (s == "Faute de règlement" || s == "Disqualification")
            {
                frm.Text = value + "...";
                frm.labelCustomBox.Text = "Sélectionner le type de " + value;
                // listDesignationObservation must hold an entry for value. Otherwise
                // FirstOrDefault returns a pair with a null list and the foreach throws.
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
                            // Items that do not apply to the event type are removed from the
                            // choice list. For example, start and end-of-length faults do not
                            // apply to type 1.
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

                // The current observation is preselected only when it is of the same kind as the
                // one being edited.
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
                    frm.comboBox.SelectedText = "non respect perf annoncée";
                    frm.comboBox.Text = "non respect perf annoncée";
                    frm.penaliteAuto = true;
                    // In automatic mode the dialog is not shown. The choice is set and the confirm
                    // handler is called directly.
                    frm.button1_Click(new object(), new EventArgs());
                }
                else
                {
                    frm.ShowDialog();
                }
            }
            /* Si le plongeur est pénalisé calcul de ses pénalités */
            else if (value == "Pénalité")
            {
                frm.Text = value + "...";
                frm.labelCustomBox.Text = "Sélectionner le type de " + value;
                frm.checkedListBox1.Visible = true;
                // The form is enlarged to fit the checked list, which replaces the combo box for
                // multiple penalties.
                frm.Height += 65;
                frm.comboBox.Visible = false;
                frm.checkedListBox1.Items.Clear();
                foreach (string curKeyValue in FormMain.listDesignationObservation.Where(c => c.Key == value).FirstOrDefault().Value)
                {
                    // "non respect perf annoncée" is never offered here for manual selection.
                    if (curKeyValue != "non respect perf annoncée")
                    {
                        frm.checkedListBox1.Items.Add(curKeyValue);

                        if (_perf.observation != null)
                        {
                            if (_perf.observation.texte == value)
                            {
                                // Boxes are ticked only for penalties already recorded on an
                                // existing penalty observation. Every other box starts unticked.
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
                // Items are removed after their ticked state is set. Removing an item also drops
                // its ticked state.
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
                if (penaliteAuto)
                {
                    frm.checkedListBox1.SetItemChecked(frm.checkedListBox1.Items.IndexOf("non respect perf annoncée"), true);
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
                // A null value clears all observations and penalties and reinstates the
                // competitor.
                removeObservation(_perf);
                reactivePerf(_perf, type);
            }

            // On met à jour le commentaire de la performance
            updatePerfCommentaire(_perf);

            // Whatever branch ran, including an unrecognised value, the performance is
            // recalculated with the format of its event type.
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
            // The automatic penalty applies to one edit only, so the flag is reset here.
            penaliteAuto = false;
        }

        private void reactivePerf(Performance _perf, int type)
        {
            _perf.isActive = true;
            // If the competitor is not found in the competition list, only isActive is changed and
            // no disqualification flag is cleared.
            Competiteur comp = FormMain.compet.competiteurs.FirstOrDefault(c => c.Id == _perf.comp.Id);
            if (comp != null)
            {
                switch (type)
                {
                    case 1:
                        comp.isDisqualifiedStatique = false;
                        // Each type clears its own disqualification flag and re-runs
                        // disqualifierComp with false on that event's chronological order, so the
                        // competitor is put back into it.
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

        private void pictObsHelp_Click(object sender, EventArgs e)
        {
            frmSaisieHelp frm = new frmSaisieHelp();
            frm.ShowDialog();
        }

        private bool CompareReadDistanceToPoolLength(string readDistance, OrganisationMode organisationMode)
        {
            // The distance is valid from 0 up to the pool length, both ends included. Both values
            // are parsed with the current culture, and non-numeric text throws.
            return !(0 > float.Parse(readDistance)) && !(float.Parse(readDistance) > int.Parse(organisationMode.longueurBassin));
        }
        private void CancelInput(DataGridViewCell dataGridViewCell,string message)
        {
            // The cell is emptied before the message box so that the rejected value is not kept
            // while the message is shown.
            dataGridViewCell.Value = "";
            MessageBox.Show(message);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
