/*
 * Handles the trial checkboxes and a few organisation inputs on the organisation form. Each trial
 * handler first asks IsTrialNotActivable whether the trial's place, date, first-heat time and, for
 * most trials, pool length are filled in. If they are not, it unchecks the box and shows a
 * message. Otherwise it copies the checked state into that trial's OrganisationMode in the shared
 * FormMain.compet. It then has the MDI parent FormMain enable or disable the matching menu items,
 * and turns that trial's settings controls on or off. The lap-count and date handlers write
 * straight into FormMain.compet, and lap-count changes also have the parent refresh its 16x
 * labels.
 */
using GalreVel.Classes;
using System;
using System.Windows.Forms;

namespace GalreVel
{
    public partial class frmOrganisation : Form
    {
        #region Event handler

        private void DynamicTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // IsTrialNotActivable is evaluated on every change, including unchecking, but its
            // result only blocks the change when the box has just been checked. Unchecking a trial
            // therefore always goes through to deactivation.
            if (IsTrialNotActivable(FormMain.TrialTypes.Dynamic, lieuDyn, dateDyn, heureSerieDyn, lgBassinDyn) && dynamicTrialCheckBox.Checked)
            {
                // Setting Checked to false raises CheckedChanged again before the message appears.
                // In that nested call Checked is false, so the guard fails and the normal path
                // runs: isTrialActivated becomes false, the menu items and settings fields are
                // disabled, and then this outer call returns.
                dynamicTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve, la longueur du bassin et l'heure du premier passage");
                return;
            }
            // The order is model flag, then parent menu items, then local fields. All three use
            // the same Checked value, so they stay in step whether the box was checked or
            // unchecked.
            ActivateTrial(dynamicTrialCheckBox, FormMain.compet.organisation.orgaDyn);
            UpdateEnableTrial(dynamicTrialCheckBox.Checked, FormMain.TrialTypes.Dynamic);
            UpdateCompetitionOrganisationFieldsAvailability(dynamicTrialCheckBox.Checked, FormMain.TrialTypes.Dynamic);
        }

        private void DynamicBiFinTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicBiFin, lieuDynBi, dateDynBi, heureSerieDynBi, lgBassinDynBi) && dynamicBiFinTrialCheckBox.Checked)
            {
                dynamicBiFinTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve, la longueur du bassin et l'heure du premier passage");
                return;
            }
            ActivateTrial(dynamicBiFinTrialCheckBox, FormMain.compet.organisation.orgaDynBi);
            UpdateEnableTrial(dynamicBiFinTrialCheckBox.Checked, FormMain.TrialTypes.DynamicBiFin);
            UpdateCompetitionOrganisationFieldsAvailability(dynamicBiFinTrialCheckBox.Checked, FormMain.TrialTypes.DynamicBiFin);
        }

        private void DynamicNoFinTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicNoFin, lieuSPalmes, dateSPalmes, heureSerieSPalmes, lgBassinSPalmes) && dynamicNoFinTrialCheckBox.Checked)
            {
                dynamicNoFinTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve, la longueur du bassin et l'heure du premier passage");
                return;
            }
            ActivateTrial(dynamicNoFinTrialCheckBox, FormMain.compet.organisation.orgaSansPalmes);
            UpdateEnableTrial(dynamicNoFinTrialCheckBox.Checked, FormMain.TrialTypes.DynamicNoFin);
            UpdateCompetitionOrganisationFieldsAvailability(dynamicNoFinTrialCheckBox.Checked, FormMain.TrialTypes.DynamicNoFin);
        }

        private void SixteenXTwentyFiveTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The 16x trials pass null instead of a pool-length control, and the message leaves
            // the pool length out. Their lgBassin control is instead among the fields switched by
            // UpdateCompetitionOrganisationFieldsAvailability.
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXTwentyFive, lieu16x25, date16x25, heureSerie16x25, null) && sixteenXTwentyFiveTrialCheckBox.Checked)
            {
                sixteenXTwentyFiveTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve et l'heure du premier passage");
                return;
            }
            ActivateTrial(sixteenXTwentyFiveTrialCheckBox, FormMain.compet.organisation.orga16x25);
            UpdateEnableTrial(sixteenXTwentyFiveTrialCheckBox.Checked, FormMain.TrialTypes.SixteenXTwentyFive);
            UpdateCompetitionOrganisationFieldsAvailability(sixteenXTwentyFiveTrialCheckBox.Checked, FormMain.TrialTypes.SixteenXTwentyFive);
        }

        private void SixteenXFiftyTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXFifty, lieu16x50, date16x50, heureSerie16x50, null) && sixteenXFiftyTrialCheckBox.Checked)
            {
                sixteenXFiftyTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve et l'heure du premier passage");
                return;
            }
            ActivateTrial(sixteenXFiftyTrialCheckBox, FormMain.compet.organisation.orga16x50);
            UpdateEnableTrial(sixteenXFiftyTrialCheckBox.Checked, FormMain.TrialTypes.SixteenXFifty);
            UpdateCompetitionOrganisationFieldsAvailability(sixteenXFiftyTrialCheckBox.Checked, FormMain.TrialTypes.SixteenXFifty);
        }

        private void OneHundredFreeDivingTrialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (IsTrialNotActivable(FormMain.TrialTypes.OneHundredFreeDiving, lieu100m, date100m, heureSerie100m, lgBassin100m) && oneHundredFreeDivingTrialCheckBox.Checked)
            {
                oneHundredFreeDivingTrialCheckBox.Checked = false;
                MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve, la longueur du bassin et l'heure du premier passage");
                return;
            }
            ActivateTrial(oneHundredFreeDivingTrialCheckBox, FormMain.compet.organisation.orga100m);
            UpdateEnableTrial(oneHundredFreeDivingTrialCheckBox.Checked, FormMain.TrialTypes.OneHundredFreeDiving);
            UpdateCompetitionOrganisationFieldsAvailability(oneHundredFreeDivingTrialCheckBox.Checked, FormMain.TrialTypes.OneHundredFreeDiving);
        }

        /// <summary>
        /// Stores the checkbox state as is, so the same call both activates and deactivates a
        /// trial.
        /// </summary>
        private void ActivateTrial(CheckBox checkBox, OrganisationMode organisationMode)
        {
            organisationMode.isTrialActivated = checkBox.Checked;
        }

        /// <summary>
        /// The cast requires this form to be shown as an MDI child of FormMain. With no parent,
        /// MdiParent is null and the method call throws.
        /// </summary>
        private void UpdateEnableTrial(bool isCheckBoxChecked, FormMain.TrialTypes trialType)
        {
            ((FormMain)MdiParent).UpdateEnabledTrialToolStripMenuItems(isCheckBoxChecked, trialType);
        }

        /// <summary>
        /// Enables or disables the per-trial settings controls. The Static case is reachable from
        /// other callers, since no Static checkbox handler appears here. Any trial type not listed
        /// leaves every control unchanged.
        /// </summary>
        private void UpdateCompetitionOrganisationFieldsAvailability(bool value, FormMain.TrialTypes trialType)
        {
            switch (trialType)
            {
                case FormMain.TrialTypes.Static:
                    nbLignesStat.Enabled = value;
                    numPersoStat.Enabled = value;
                    btnNumPersoStatique.Enabled = value;
                    lgBassinStat.Enabled = value;
                    ordreEprStat.Enabled = value;
                    tempsEntreStat.Enabled = value;
                    appelStat.Enabled = value;
                    echauffementStat.Enabled = value;
                    break;
                // The Dynamic, DynamicBiFin, DynamicNoFin and OneHundredFreeDiving cases do not
                // touch the pool-length box. That box stays editable while the trial is inactive,
                // so it can be filled in before the activation check requires it.
                case FormMain.TrialTypes.Dynamic:
                    nbLignesDyn.Enabled = value;
                    numPersoDyn.Enabled = value;
                    btnNumPersoDyn.Enabled = value;
                    ordreEprDyn.Enabled = value;
                    tempsEntreDyn.Enabled = value;
                    appelDyn.Enabled = value;
                    echauffementDyn.Enabled = value;
                    break;
                case FormMain.TrialTypes.DynamicBiFin:
                    nbLignesDynBi.Enabled = value;
                    numPersoDynBi.Enabled = value;
                    btnNumPersoDynBi.Enabled = value;
                    ordreEprDynBi.Enabled = value;
                    tempsEntreDynBi.Enabled = value;
                    appelDynBi.Enabled = value;
                    echauffementDynBi.Enabled = value;
                    break;
                case FormMain.TrialTypes.DynamicNoFin:
                    nbLignesSPalmes.Enabled = value;
                    numPersoSPalmes.Enabled = value;
                    btnNumPersoDNF.Enabled = value;
                    ordreEprSPalmes.Enabled = value;
                    tempsEntreSPalmes.Enabled = value;
                    appelSPalmes.Enabled = value;
                    echauffementSPalmes.Enabled = value;
                    break;
                // The 16x cases also switch the lap-count numeric box and combo box, which both
                // feed nbLongueursEndurance.
                case FormMain.TrialTypes.SixteenXTwentyFive:
                    nbLignes16x25.Enabled = value;
                    numPerso16x25.Enabled = value;
                    btnNumPerso16x25.Enabled = value;
                    lgBassin16x25.Enabled = value;
                    ordreEpr16x25.Enabled = value;
                    tempsEntre16x25.Enabled = value;
                    appel16x25.Enabled = value;
                    echauffement16x25.Enabled = value;
                    nbLongueur16x25.Enabled= value;
                    cmbNbLongueurx25.Enabled= value;
                    break;
                case FormMain.TrialTypes.SixteenXFifty:
                    nbLignes16x50.Enabled = value;
                    numPerso16x50.Enabled = value;
                    btnNumPerso16x50.Enabled = value;
                    lgBassin16x50.Enabled = value;
                    ordreEpr16x50.Enabled = value;
                    tempsEntre16x50.Enabled = value;
                    appel16x50.Enabled = value;
                    echauffement16x50.Enabled = value;
                    nbLongueur16x50.Enabled = value;
                    cmbNbLongueurx50.Enabled = value;
                    break;
                case FormMain.TrialTypes.OneHundredFreeDiving:
                    nbLignes100mApnee.Enabled = value;
                    numPerso100m.Enabled = value;
                    btnNumPerso100m.Enabled = value;
                    ordreEpr100m.Enabled = value;
                    tempsEntre100m.Enabled = value;
                    appel100m.Enabled = value;
                    echauffement100m.Enabled = value;
                    break;
            }
        }

        /// <summary>
        /// The numeric box and the combo box for 16x25 both write nbLongueursEndurance, so the one
        /// changed last decides the stored count.
        /// </summary>
        private void nbLongueur16x25_ValueChanged(object sender, EventArgs e)
        {
            // The decimal Value is cast to int, which truncates toward zero: 3.7 would be stored
            // as 3.
            FormMain.compet.organisation.orga16x25.nbLongueursEndurance = (int)nbLongueur16x25.Value;
            ((FormMain)MdiParent).Update16xLabels();
        }

        private void nbLongueur16x50_ValueChanged(object sender, EventArgs e)
        {
            FormMain.compet.organisation.orga16x50.nbLongueursEndurance = (int)nbLongueur16x50.Value;
            ((FormMain)MdiParent).Update16xLabels();
        }

        /// <summary>
        /// The combo's text is parsed, so "12" stores 12. int.Parse throws FormatException if the
        /// text is empty or not a whole number.
        /// </summary>
        private void cmbNbLongueurx25_SelectedValueChanged(object sender, EventArgs e)
        {
            // Update16xLabels runs only after the new count is stored, so the parent reads the
            // updated value.
            FormMain.compet.organisation.orga16x25.nbLongueursEndurance = int.Parse(cmbNbLongueurx25.Text);
            ((FormMain)MdiParent).Update16xLabels();
        }
        /// <summary>
        /// Same as the 16x25 combo, but it writes orga16x50. It shares nbLongueursEndurance with
        /// nbLongueur16x50, and the later change wins.
        /// </summary>
        private void cmbNbLongueurx50_SelectedValueChanged(object sender, EventArgs e)
        {
            FormMain.compet.organisation.orga16x50.nbLongueursEndurance = int.Parse(cmbNbLongueurx50.Text);
            ((FormMain)MdiParent).Update16xLabels();
        }

        private void dtCompet_ValueChanged(object sender, EventArgs e)
        {
            // The picker's full DateTime value, time part included, is copied into the competition
            // on every change, with no further checks.
            FormMain.compet.date = dtCompet.Value;
        }
        #endregion

        /// <summary>
        /// When disposing is true, the designer's component container is released first, and then
        /// the base Form disposes its own resources. With disposing false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components holds the designer-created components, and disposing the container
                // disposes each component it holds.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
