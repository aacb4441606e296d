/*
 * Keeps the organisation settings of the open competition, held in the static FormMain.compet and
 * its organisation object, in step with this form's controls. Change handlers copy each edited
 * control into the matching discipline object (orgaStatique, orgaDyn, orgaDynBi, orgaSansPalmes,
 * orga16x25, orga16x50 or orga100m) or into organisation itself. LoadOrganisation works the other
 * way when the form loads, with the loading flag raised so that the place and date check boxes do
 * not open their prompts. Leaving the name, organiser or e-mail box stores those values, renames
 * the competition folder to match the name and saves through the parent FormMain. The time boxes
 * and the static trial box clear a trial check box when IsTrialNotActivable finds its place, date,
 * time or pool length missing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using log4net;
using System.Resources;
using System.Text.RegularExpressions;

namespace GalreVel
{
    public partial class frmOrganisation : Form
    {
        // Début : Gestion des Statiques
            private void tempsEntreStat_ValueChanged(object sender, EventArgs e)
            {
                // The cast truncates the control's decimal Value toward zero, so 2.7 would be
                // stored as 2. The value goes straight into the shared competition object with no
                // range check of its own; the control's Minimum and Maximum are the only limits.
                FormMain.compet.organisation.orgaStatique.tempEntreSeries = (int)tempsEntreStat.Value;
            }

            private void appelStat_ValueChanged(object sender, EventArgs e)
            {
                // Same pattern as the line above: the control's value, cast to int, replaces
                // orgaStatique.appel.
                FormMain.compet.organisation.orgaStatique.appel = (int)appelStat.Value;
            }

            private void echauffementStat_ValueChanged(object sender, EventArgs e)
            {
                // The warm-up setting for the static discipline, stored as an int, as above.
                FormMain.compet.organisation.orgaStatique.echauffement = (int)echauffementStat.Value;
            }
        // Fin : Gestion des statiques

        // Début : Gestion des Dynamiques
            private void tempsEntreDyn_ValueChanged(object sender, EventArgs e)
            {
                // The dynamic discipline keeps its own tempEntreSeries in orgaDyn, separate from
                // the static one.
                FormMain.compet.organisation.orgaDyn.tempEntreSeries = (int)tempsEntreDyn.Value;
            }

            private void appelDyn_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaDyn.appel = (int)appelDyn.Value;
            }

            private void echauffementDyn_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaDyn.echauffement = (int)echauffementDyn.Value;
            }
        // Fin : Gestion des Dynamiques

        // Début : Gestion des Dynamiques Distinctes BI
            private void chkSerieDynDistinctMonoBi_CheckedChanged(object sender, EventArgs e)
            {
                // This flag is stored on organisation itself, not on orgaDynBi like the settings
                // below it.
                FormMain.compet.organisation.isSerieDynDistinctMonoBi = chkSerieDynDistinctMonoBi.Checked;
            }

            private void nbLignesDynBi_ValueChanged(object sender, EventArgs e)
            {
                // The line count stored here is also what btnNumPersoDynBi_Click passes to the
                // lines dialog, read from the same control.
                FormMain.compet.organisation.orgaDynBi.nbLignes = (int)nbLignesDynBi.Value;
            }

            private void numPersoDynBi_TextChanged(object sender, EventArgs e)
            {
                // Stores the custom numbering text exactly as typed. Assigning numPersoDynBi.Text
                // from the lines dialog changes this text too, so the dialog's result ends up in
                // orgaDynBi.numPerso the same way.
                FormMain.compet.organisation.orgaDynBi.numPerso = numPersoDynBi.Text;
            }

            private void ordreEprDynBi_ValueChanged(object sender, EventArgs e)
            {
                // ordreChrono is an int taken from the control, truncated like the other numeric
                // settings.
                FormMain.compet.organisation.orgaDynBi.ordreChrono = (int)ordreEprDynBi.Value;
            }

            private void heureSerieDynBi_TextChanged(object sender, EventArgs e)
            {
                // The time is stored first, even when incomplete, and only then checked. If place,
                // date, time or pool length no longer qualify, dynamicBiFinTrialCheckBox is
                // cleared. Setting Checked to false raises that box's CheckedChanged only when it
                // was checked, so an already clear box is left as it is.
                FormMain.compet.organisation.orgaDynBi.passageSerie = heureSerieDynBi.Text;
                // Example: with the hour part of the time erased, the text holds two blanks before
                // the colon, the Contains test in IsTrialNotActivable returns true, and the box is
                // cleared.
                if ( IsTrialNotActivable(FormMain.TrialTypes.DynamicBiFin, lieuDynBi, dateDynBi, heureSerieDynBi, lgBassinDynBi) )
                    dynamicBiFinTrialCheckBox.Checked=false;
            }

            private void tempsEntreDynBi_ValueChanged(object sender, EventArgs e)
            {
                // Stored in orgaDynBi, so the dynamic bi settings stay apart from orgaDyn.
                FormMain.compet.organisation.orgaDynBi.tempEntreSeries = (int)tempsEntreDynBi.Value;
            }

            private void appelDynBi_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaDynBi.appel = (int)appelDynBi.Value;
            }

            private void echauffementDynBi_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaDynBi.echauffement = (int)echauffementDynBi.Value;
            }
        // Fin : Gestion des Dynamiques Distinctes BI

        // Début : Gestion des DNF
            private void tempsEntreSPalmes_ValueChanged(object sender, EventArgs e)
            {
                // The SansPalmes group fills orgaSansPalmes, which has the same three timing
                // fields as the other disciplines.
                FormMain.compet.organisation.orgaSansPalmes.tempEntreSeries = (int)tempsEntreSPalmes.Value;
            }

            private void appelSPalmes_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaSansPalmes.appel = (int)appelSPalmes.Value;
            }

            private void echauffementSPalmes_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orgaSansPalmes.echauffement = (int)echauffementSPalmes.Value;
            }
        // Fin : Gestion des DNF

        // Début : Gestion des 16x25
            private void tempsEntre16x25_ValueChanged(object sender, EventArgs e)
            {
                // The 16x25 timing settings go to orga16x25; its loaded values come from
                // LoadOrganisation.
                FormMain.compet.organisation.orga16x25.tempEntreSeries = (int)tempsEntre16x25.Value;
            }

            private void appel16x25_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga16x25.appel = (int)appel16x25.Value;
            }

            private void echauffement16x25_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga16x25.echauffement = (int)echauffement16x25.Value;
            }
        // Fin : Gestion des 16x25

        // Début : Gestion des 16x50
            private void tempsEntre16x50_ValueChanged(object sender, EventArgs e)
            {
                // Same three timing fields, here for orga16x50.
                FormMain.compet.organisation.orga16x50.tempEntreSeries = (int)tempsEntre16x50.Value;
            }

            private void appel16x50_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga16x50.appel = (int)appel16x50.Value;
            }

            private void echauffement16x50_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga16x50.echauffement = (int)echauffement16x50.Value;
            }
        // Fin : Gestion des 16x50

        // Début : Gestion des 100 m Apnée
            private void nbLignes100mApnee_ValueChanged(object sender, EventArgs e)
            {
                // The 100 m line count is read back by btnNumPerso100m_Click when it opens the
                // lines dialog.
                FormMain.compet.organisation.orga100m.nbLignes = (int)nbLignes100mApnee.Value;
            }

            private void numPerso100m_ValueChanged(object sender, EventArgs e)
            {

            }

            private void ordreEpr100m_ValueChanged(object sender, EventArgs e)
            {
                // As for the other disciplines, the order value is truncated to int before it is
                // stored.
                FormMain.compet.organisation.orga100m.ordreChrono = (int)ordreEpr100m.Value;
            }

            private void heureSerie100m_TextChanged(object sender, EventArgs e)
            {
                // Same store-then-check as heureSerieDynBi_TextChanged, but for orga100m and
                // oneHundredFreeDivingTrialCheckBox, with lgBassin100m as the pool length that
                // must be filled in.
                FormMain.compet.organisation.orga100m.passageSerie = heureSerie100m.Text;
                if ( IsTrialNotActivable(FormMain.TrialTypes.OneHundredFreeDiving, lieu100m, date100m, heureSerie100m, lgBassin100m) )
                    oneHundredFreeDivingTrialCheckBox.Checked=false;
            }

            private void tempsEntre100m_ValueChanged(object sender, EventArgs e)
            {
                // Stored as an int in orga100m.
                FormMain.compet.organisation.orga100m.tempEntreSeries = (int)tempsEntre100m.Value;
            }

            private void appel100m_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga100m.appel = (int)appel100m.Value;
            }

            private void echauffement100m_ValueChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.orga100m.echauffement = (int)echauffement100m.Value;
            }
        // Fin : Gestion des 100 m Apnée

        // Début : Gestion des N° personnalisés Statiques
            private void numPersoStat_TextChanged(object sender, EventArgs e)
            {
                // Receives typed text and also the result of btnNumPersoStatique_Click, because
                // that method assigns numPersoStat.Text.
                FormMain.compet.organisation.orgaStatique.numPerso = numPersoStat.Text;
            }
        // Fin : Gestion des N° personnalisés Statiques

        // Début : Gestion des N° personnalisés Dynamiques
            private void numPersoDyn_TextChanged(object sender, EventArgs e)
            {
                // Copies the dynamic custom numbering into orgaDyn.numPerso, including text set by
                // btnNumPersoDyn_Click.
                FormMain.compet.organisation.orgaDyn.numPerso = numPersoDyn.Text;
            }
        // Fin : Gestion des N° personnalisés Dynamiques

        // Début : Gestion des N° personnalisés DNF
            private void numPersoSPalmes_TextChanged(object sender, EventArgs e)
            {
                // Copies the SansPalmes custom numbering into orgaSansPalmes.numPerso, including
                // text set by btnNumPersoDNF_Click.
                FormMain.compet.organisation.orgaSansPalmes.numPerso = numPersoSPalmes.Text;
            }
        // Fin : Gestion des N° personnalisés DNF

        // Début : Gestion des N° personnalisés 16x25
            private void numPerso16x25_TextChanged(object sender, EventArgs e)
            {
                // Copies the 16x25 custom numbering into orga16x25.numPerso.
                FormMain.compet.organisation.orga16x25.numPerso = numPerso16x25.Text;
            }
        // Fin : Gestion des N° personnalisés 16x25

        // Début : Gestion des N° personnalisés 16x50
            private void numPerso16x50_TextChanged(object sender, EventArgs e)
            {
                // Copies the 16x50 custom numbering into orga16x50.numPerso.
                FormMain.compet.organisation.orga16x50.numPerso = numPerso16x50.Text;
            }
        // Fin : Gestion des N° personnalisés 16x50

            private void numPerso100m_TextChanged(object sender, EventArgs e)
            {
                // This TextChanged handler, not numPerso100m_ValueChanged, is the one that writes
                // orga100m.numPerso.
                FormMain.compet.organisation.orga100m.numPerso = numPerso100m.Text;
            }

            private void equipeForme_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The combo's Text is stored, not its index, so the saved value is the label
                // shown.
                FormMain.compet.organisation.equipeForme = equipeForme.Text;
            }

            private void critereSelect_SelectedIndexChanged(object sender, EventArgs e)
            {
                // As above, the shown label of critereSelect becomes critereSelectif.
                FormMain.compet.organisation.critereSelectif = critereSelect.Text;
            }

            private void niveauCompetCmb_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The first five entries (indexes 0 to 4) are refused unless they already equal
                // the stored level. This lets a competition that was saved with one of them still
                // load. The ?? "" makes an empty box match a null stored level: SelectedIndex -1
                // is below 5, but "" equals "", so it passes.
                if (niveauCompetCmb.SelectedIndex < 5 && niveauCompetCmb.Text != (FormMain.compet.organisation.niveau ?? ""))
                {
                    MessageBox.Show("Vous ne pouvez pas choisir ce niveau de compétition. Il est conservé pour permettre l'ouverture des anciennes compétition uniquement.", "Niveau interdit", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Putting the stored level back can change the selection and run this handler
                    // again. The text then equals the stored level, so the second pass gets
                    // through the check and only stores the same value again.
                    niveauCompetCmb.Text = FormMain.compet.organisation.niveau;
                    return;
                }

                // The level is stored only after the check. MdiParent must be a FormMain here,
                // otherwise the cast or the call throws.
                FormMain.compet.organisation.niveau = niveauCompetCmb.Text;
                ((FormMain)this.MdiParent).ActivateCompetMenu();

            }

            private void comiteCmb_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The first committee combo's text goes to comite.
                FormMain.compet.organisation.comite = comiteCmb.Text;
            }

            private void comiteCmb2_SelectedIndexChanged(object sender, EventArgs e)
            {
                // The second committee combo has its own field, comite2.
                FormMain.compet.organisation.comite2 = comiteCmb2.Text;
            }

            private void chkChampRegional_CheckedChanged(object sender, EventArgs e)
            {
                // Check box states are stored as plain booleans on organisation.
                FormMain.compet.organisation.chmptRegional = chkChampRegional.Checked;
            }

            private void chkChampDepartemental_CheckedChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.chmptDepartemental = chkChampDepartemental.Checked;
            }


            private void appelCheck_CheckedChanged(object sender, EventArgs e)
            {
                // appelDansEchauffement follows the check box directly, with no effect on the
                // per-discipline appel values.
                FormMain.compet.organisation.appelDansEchauffement = appelCheck.Checked;
            }

            private void bordsBassinCheck_CheckedChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.bordDuBassin = bordsBassinCheck.Checked;
            }

            private void seriesHommeFemmeCheck_CheckedChanged(object sender, EventArgs e)
            {
                FormMain.compet.organisation.serieHommeFemme = seriesHommeFemmeCheck.Checked;
            }

            private void frmOrganisation_Load(object sender, System.EventArgs e)
            {
                // loading stays true for the whole load, so the two identical place and date
                // handlers store their flags without opening prompts when their Checked values are
                // set.
                loading = true;
                LoadOrganisation();
                // This reset always runs, because LoadOrganisation catches its own exceptions and
                // returns normally.
                loading = false;
            }

            private void LoadOrganisation()
            {
                // A single try covers every step. The first exception ends loading at that point,
                // the controls after it keep what they showed before, and the empty catch reports
                // nothing.
                try
                {
                    titreCompetitionTxtBox.Text = FormMain.compet.name;
                    // A competition with no date set, DateTime.MinValue, shows today's date.
                    dtCompet.Value = FormMain.compet.date == DateTime.MinValue ? DateTime.Today : FormMain.compet.date;
                    organizerNameTxtBox.Text = FormMain.compet.OrganizerName;
                    organizerMailTxtBox.Text = FormMain.compet.OrganizerMail;
                    // When this text selects an item, niveauCompetCmb_SelectedIndexChanged runs.
                    // The text equals the stored level, so an old level among the first five
                    // entries loads without the error box.
                    niveauCompetCmb.Text = FormMain.compet.organisation.niveau;
                    comiteCmb.Text = FormMain.compet.organisation.comite;
                    comiteCmb2.Text = FormMain.compet.organisation.comite2;
                    chkChampDepartemental.Checked = FormMain.compet.organisation.chmptDepartemental;
                    chkChampRegional.Checked = FormMain.compet.organisation.chmptRegional;
                    appelCheck.Checked = FormMain.compet.organisation.appelDansEchauffement;
                    bordsBassinCheck.Checked = FormMain.compet.organisation.bordDuBassin;
                    seriesHommeFemmeCheck.Checked = FormMain.compet.organisation.serieHommeFemme;
                    chkSerieDynDistinctMonoBi.Checked = FormMain.compet.organisation.isSerieDynDistinctMonoBi;

                    //STATIQUE
                    nbLignesStat.Value = FormMain.compet.organisation.orgaStatique.nbLignes;
                    numPersoStat.Text = FormMain.compet.organisation.orgaStatique.numPerso;
                    // A stored pool length of "OUI" is shown as "25"; any other value, including
                    // empty, is shown as stored.
                    lgBassinStat.Text = FormMain.compet.organisation.orgaStatique.longueurBassin == "OUI" ? "25" : FormMain.compet.organisation.orgaStatique.longueurBassin;
                    ordreEprStat.Value = FormMain.compet.organisation.orgaStatique.ordreChrono;
                    // Place and date fall back to the competition-wide values when the discipline
                    // has none. The date fallback uses the current culture's short date pattern
                    // "d".
                    lieuStat.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaStatique.lieu)) ? FormMain.compet.organisation.orgaStatique.lieu : FormMain.compet.place;
                    dateStat.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaStatique.date)) ? FormMain.compet.organisation.orgaStatique.date : FormMain.compet.date.ToString("d");
                    // An empty time shows as "00:00". Otherwise it is left-padded with zeros to
                    // five characters, the width of hh:mm, so "9:30" becomes "09:30".
                    heureSerieStat.Text = (FormMain.compet.organisation.orgaStatique.passageSerie == "") ? "00:00" : FormMain.compet.organisation.orgaStatique.passageSerie.PadLeft(5, '0');
                    // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored number
                    // outside the control's Minimum and Maximum, which would end the load here.
                    tempsEntreStat.Value = FormMain.compet.organisation.orgaStatique.tempEntreSeries;
                    appelStat.Value = FormMain.compet.organisation.orgaStatique.appel;
                    echauffementStat.Value = FormMain.compet.organisation.orgaStatique.echauffement;

                    //DYNAMIQUE
                    nbLignesDyn.Value = FormMain.compet.organisation.orgaDyn.nbLignes;
                    numPersoDyn.Text = FormMain.compet.organisation.orgaDyn.numPerso;
                    // Same pool-length mapping as the static discipline: "OUI" is shown as "25".
                    lgBassinDyn.Text = FormMain.compet.organisation.orgaDyn.longueurBassin == "OUI" ? "25" : FormMain.compet.organisation.orgaDyn.longueurBassin;
                    ordreEprDyn.Value = FormMain.compet.organisation.orgaDyn.ordreChrono;
                    lieuDyn.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaDyn.lieu)) ? FormMain.compet.organisation.orgaDyn.lieu : FormMain.compet.place;
                    dateDyn.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaDyn.date)) ? FormMain.compet.organisation.orgaDyn.date : FormMain.compet.date.ToString("d");
                    // Same zero padding as the static time, here for orgaDyn.
                    heureSerieDyn.Text = (FormMain.compet.organisation.orgaDyn.passageSerie == "") ? "00:00" : FormMain.compet.organisation.orgaDyn.passageSerie.PadLeft(5, '0');
                    tempsEntreDyn.Value = FormMain.compet.organisation.orgaDyn.tempEntreSeries;
                    appelDyn.Value = FormMain.compet.organisation.orgaDyn.appel;
                    echauffementDyn.Value = FormMain.compet.organisation.orgaDyn.echauffement;

                //DYNAMIQUE BI-PALMES
                    nbLignesDynBi.Value = FormMain.compet.organisation.orgaDynBi.nbLignes;
                    numPersoDynBi.Text = FormMain.compet.organisation.orgaDynBi.numPerso;
                    lgBassinDynBi.Text = FormMain.compet.organisation.orgaDynBi.longueurBassin == "OUI" ? "25" : FormMain.compet.organisation.orgaDynBi.longueurBassin;
                    ordreEprDynBi.Value = FormMain.compet.organisation.orgaDynBi.ordreChrono;
                    lieuDynBi.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaDynBi.lieu)) ? FormMain.compet.organisation.orgaDynBi.lieu : FormMain.compet.place;
                    dateDynBi.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaDynBi.date)) ? FormMain.compet.organisation.orgaDynBi.date : FormMain.compet.date.ToString("d");
                    // Setting this text runs heureSerieDynBi_TextChanged, which may clear
                    // dynamicBiFinTrialCheckBox. LoadTrialCheckboxesState runs later and sets that
                    // box from the model again, so the trial states must stay after the time
                    // boxes.
                    heureSerieDynBi.Text = (FormMain.compet.organisation.orgaDynBi.passageSerie == "") ? "00:00" : FormMain.compet.organisation.orgaDynBi.passageSerie.PadLeft(5, '0');
                    tempsEntreDynBi.Value = FormMain.compet.organisation.orgaDynBi.tempEntreSeries;
                    appelDynBi.Value = FormMain.compet.organisation.orgaDynBi.appel;
                    echauffementDynBi.Value = FormMain.compet.organisation.orgaDynBi.echauffement;


                    //SANS PALMES
                    nbLignesSPalmes.Value = FormMain.compet.organisation.orgaSansPalmes.nbLignes;
                    numPersoSPalmes.Text = FormMain.compet.organisation.orgaSansPalmes.numPerso;
                    // The SansPalmes pool length goes through the same "OUI" to "25" mapping.
                    lgBassinSPalmes.Text = FormMain.compet.organisation.orgaSansPalmes.longueurBassin == "OUI" ? "25" : FormMain.compet.organisation.orgaSansPalmes.longueurBassin;
                    ordreEprSPalmes.Value = FormMain.compet.organisation.orgaSansPalmes.ordreChrono;
                    lieuSPalmes.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaSansPalmes.lieu)) ? FormMain.compet.organisation.orgaSansPalmes.lieu : FormMain.compet.place;
                    dateSPalmes.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orgaSansPalmes.date)) ? FormMain.compet.organisation.orgaSansPalmes.date : FormMain.compet.date.ToString("d");
                    heureSerieSPalmes.Text = (FormMain.compet.organisation.orgaSansPalmes.passageSerie == "") ? "00:00" : FormMain.compet.organisation.orgaSansPalmes.passageSerie.PadLeft(5, '0');
                    tempsEntreSPalmes.Value = FormMain.compet.organisation.orgaSansPalmes.tempEntreSeries;
                    appelSPalmes.Value = FormMain.compet.organisation.orgaSansPalmes.appel;
                    echauffementSPalmes.Value = FormMain.compet.organisation.orgaSansPalmes.echauffement;

                    //16 x 25 m
                    nbLignes16x25.Value = FormMain.compet.organisation.orga16x25.nbLignes;
                    numPerso16x25.Text = FormMain.compet.organisation.orga16x25.numPerso;
                    lgBassin16x25.Text = (String.IsNullOrEmpty(lgBassin16x25.Text)) ? "25" : lgBassin16x25.Text;
                    ordreEpr16x25.Value = FormMain.compet.organisation.orga16x25.ordreChrono;
                    lieu16x25.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga16x25.lieu)) ? FormMain.compet.organisation.orga16x25.lieu : FormMain.compet.place;
                    date16x25.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga16x25.date)) ? FormMain.compet.organisation.orga16x25.date : FormMain.compet.date.ToString("d");
                    heureSerie16x25.Text = (FormMain.compet.organisation.orga16x25.passageSerie == "") ? "0000" : FormMain.compet.organisation.orga16x25.passageSerie.PadLeft(5, '0');
                    tempsEntre16x25.Value = FormMain.compet.organisation.orga16x25.tempEntreSeries;
                    appel16x25.Value = FormMain.compet.organisation.orga16x25.appel;
                    echauffement16x25.Value = FormMain.compet.organisation.orga16x25.echauffement;
                    // The endurance length count fills a NumericUpDown and also, below, the text
                    // of a combo.
                    nbLongueur16x25.Value = FormMain.compet.organisation.orga16x25.nbLongueursEndurance;

                    // The combo text takes one of three values: 4 and 8 show as themselves, and
                    // any other stored count, such as 0 or 16, shows as "16".
                    switch (FormMain.compet.organisation.orga16x25.nbLongueursEndurance)
                    {
                        case 4:
                            cmbNbLongueurx25.Text = "4";
                            break;
                        case 8:
                            cmbNbLongueurx25.Text = "8";
                            break; 
                        default:
                            cmbNbLongueurx25.Text = "16";
                            break;
                    }


                    //16 x 50 m
                    nbLignes16x50.Value = FormMain.compet.organisation.orga16x50.nbLignes;
                    numPerso16x50.Text = FormMain.compet.organisation.orga16x50.numPerso;
                    lgBassin16x50.Text = (String.IsNullOrEmpty(lgBassin16x50.Text)) ? "50" : lgBassin16x50.Text;
                    ordreEpr16x50.Value = FormMain.compet.organisation.orga16x50.ordreChrono;
                    lieu16x50.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga16x50.lieu)) ? FormMain.compet.organisation.orga16x50.lieu : FormMain.compet.place;
                    date16x50.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga16x50.date)) ? FormMain.compet.organisation.orga16x50.date : FormMain.compet.date.ToString("d");
                    heureSerie16x50.Text = (FormMain.compet.organisation.orga16x50.passageSerie == "") ? "0000" : FormMain.compet.organisation.orga16x50.passageSerie.PadLeft(5, '0');
                    tempsEntre16x50.Value = FormMain.compet.organisation.orga16x50.tempEntreSeries;
                    appel16x50.Value = FormMain.compet.organisation.orga16x50.appel;
                    echauffement16x50.Value = FormMain.compet.organisation.orga16x50.echauffement;
                    nbLongueur16x50.Value = FormMain.compet.organisation.orga16x50.nbLongueursEndurance;

                    // Same three-way mapping for the 50 m endurance count.
                    switch (FormMain.compet.organisation.orga16x50.nbLongueursEndurance)
                    {
                        case 4:
                            cmbNbLongueurx50.Text = "4";
                            break;
                        case 8:
                            cmbNbLongueurx50.Text = "8";
                            break;
                        default:
                            cmbNbLongueurx50.Text = "16";
                            break;
                    }

                    //100 m APNEE

                    nbLignes100mApnee.Value = FormMain.compet.organisation.orga100m.nbLignes;
                    numPerso100m.Text = FormMain.compet.organisation.orga100m.numPerso;
                    ordreEpr100m.Value = FormMain.compet.organisation.orga100m.ordreChrono;
                    lieu100m.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga100m.lieu)) ? FormMain.compet.organisation.orga100m.lieu : FormMain.compet.place;
                    date100m.Text = (!String.IsNullOrEmpty(FormMain.compet.organisation.orga100m.date)) ? FormMain.compet.organisation.orga100m.date : FormMain.compet.date.ToString("d");
                    // This runs heureSerie100m_TextChanged before lgBassin100m is filled in below,
                    // so that check sees the pool length box's earlier text. Any trial box it
                    // clears is set again by LoadTrialCheckboxesState.
                    heureSerie100m.Text = (FormMain.compet.organisation.orga100m.passageSerie == "") ? "0000" : FormMain.compet.organisation.orga100m.passageSerie.PadLeft(5, '0');
                    tempsEntre100m.Value = FormMain.compet.organisation.orga100m.tempEntreSeries;
                    appel100m.Value = FormMain.compet.organisation.orga100m.appel;
                    echauffement100m.Value = FormMain.compet.organisation.orga100m.echauffement;
                    lgBassin100m.Text = FormMain.compet.organisation.orga100m.longueurBassin == "OUI" ? "25" : FormMain.compet.organisation.orga100m.longueurBassin;


                    // These are set while loading is still true, so their handlers store the flags
                    // without showing the prompt.
                    identicalPlaceCheckBox.Checked = FormMain.compet.organisation.samePlace;
                    identicalDateCheckBox.Checked = FormMain.compet.organisation.sameDate;
                    critereSelect.Text = FormMain.compet.organisation.critereSelectif;
                    equipeForme.Text = FormMain.compet.organisation.equipeForme;

                    // Trial states are applied after every place, date, time and pool length box
                    // is filled. Any clearing done by the time handlers above is then replaced by
                    // the stored states.
                    LoadTrialCheckboxesState();
                    // The logo is loaded last, so a missing or unreadable file only loses the
                    // logo; the exception is absorbed by the catch.
                    logoPicture.BackgroundImage = Image.FromFile(FormMain.compet.organisation.logoPath);


                }
                catch
                {
                    //Aucun fichier d'organisation à ouvrir.
                }
            }

//Charge les états actifs / inactifs 

        private void LoadTrialCheckboxesState()
        {
            // Each box takes its discipline's stored isTrialActivated. Setting Checked raises
            // CheckedChanged when the value changes, so StaticTrialCheckBox_CheckedChanged checks
            // the static trial again and can clear it if its place, date or time is empty.
            staticTrialCheckBox.Checked = FormMain.compet.organisation.orgaStatique.isTrialActivated;
            dynamicTrialCheckBox.Checked = FormMain.compet.organisation.orgaDyn.isTrialActivated;
            dynamicBiFinTrialCheckBox.Checked = FormMain.compet.organisation.orgaDynBi.isTrialActivated;
            dynamicNoFinTrialCheckBox.Checked = FormMain.compet.organisation.orgaSansPalmes.isTrialActivated;
            sixteenXTwentyFiveTrialCheckBox.Checked = FormMain.compet.organisation.orga16x25.isTrialActivated;
            sixteenXFiftyTrialCheckBox.Checked = FormMain.compet.organisation.orga16x50.isTrialActivated;
            oneHundredFreeDivingTrialCheckBox.Checked = FormMain.compet.organisation.orga100m.isTrialActivated;
        }

        private void frmOrganisation_Leave(object sender, EventArgs e)
        {

        }

        //recuperation du logo
        private void importLogo_Click(object sender, EventArgs e)
        {
            // The filter has four entries and the dialog lists one type at a time, starting with
            // the first. A .jpg logo therefore only appears after the third entry is chosen.
            openFileDialogLogo.Filter = "JPEG Files (*.jpeg)|*.jpeg|PNG Files (*.png)|*.png|JPG Files (*.jpg)|*.jpg|GIF Files (*.gif)|*.gif";
            if (openFileDialogLogo.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The old image is kept aside until the new one has loaded. A failed load
                    // skips the next two lines, so the current logo and logoPath stay as they
                    // were.
                    Image previousLogo = logoPicture.BackgroundImage;
                    logoPicture.BackgroundImage = Image.FromFile(openFileDialogLogo.FileName);
                    // Only the path is stored; LoadOrganisation reloads the image from it the next
                    // time the form loads.
                    FormMain.compet.organisation.logoPath = openFileDialogLogo.FileName;
                    // The replaced logo is released, with the lock on its file.
                    if (previousLogo != null)
                        previousLogo.Dispose();
                }
                catch
                {
                }
            }
        }

        private void titreCompetitionTxtBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void organizerNameTxtBox_Leave(object sender, EventArgs e)
        {
            // The work is done on Leave, not on every keystroke: each call may rename the folder
            // and always goes on to save unless the e-mail is refused.
            UpdateOrganisationInformation();
        }

        private void organizerMailTxtBox_Leave(object sender, EventArgs e)
        {
            UpdateOrganisationInformation();
        }

        private void titreCompetitionTxtBox_Leave(object sender, EventArgs e)
        {
            UpdateOrganisationInformation();
        }

        /// <summary>
        /// Called when the name, the organiser or the e-mail box loses focus. The competition
        /// folder is tied to the name, so once the e-mail is accepted the old folder is renamed,
        /// with everything in it, to the current name.
        /// </summary>
        private void UpdateOrganisationInformation()
        {
            FormMain.compet.name = titreCompetitionTxtBox.Text;
            // Name and organiser are stored before the e-mail check, so they are kept even when
            // the e-mail is refused and the method returns early.
            FormMain.compet.OrganizerName = organizerNameTxtBox.Text;

            //Vérification de l'adresse mail
            if (!Regex.IsMatch(organizerMailTxtBox.Text, @"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,})|(([0-9]{1,3}\.){3}[0-9]{1,3}))\z"))
            {
                MessageBox.Show("Adresse mail invalide");
                // The box goes back to the last accepted address, and nothing is renamed or saved.
                organizerMailTxtBox.Text = FormMain.compet.OrganizerMail;
                return;
            }
            else
                FormMain.compet.OrganizerMail = organizerMailTxtBox.Text;

            // The rename runs only when a current folder name is known, that folder exists and no
            // folder has the new name yet. With an unchanged name the target is the source, which
            // exists, so nothing moves. Example: repCompet "Open_CNApnee" and name "Coupe" move
            // the folder to Coupe_CNApnee, and the file Open_CNApnee.cnapnee inside it becomes
            // Coupe_CNApnee.cnapnee.
            try
            {
                //Renomme le dossier de la compétition sous le nouveau nom
                if (Tools.repCompet != "" && Directory.Exists(Tools.repFiles + "\\" + Tools.repCompet) && !Directory.Exists(Tools.repFiles + "\\" + FormMain.compet.name + "_CNApnee"))
                {
                    // Moves the folder with everything in it, and gives its competition file the
                    // new name. Errors, such as a file still open, are ignored: the rest of the
                    // method still runs.
                    Directory.Move(Tools.repFiles + "\\" + Tools.repCompet, Tools.repFiles + "\\" + FormMain.compet.name + "_CNApnee");
                    // The file is found inside the folder that has already moved, under its old
                    // name, so this line must follow Directory.Move.
                    File.Move(Tools.repFiles + "\\" + FormMain.compet.name + "_CNApnee\\" + Tools.repCompet + ".cnapnee", Tools.repFiles + "\\" + FormMain.compet.name + "_CNApnee\\" + FormMain.compet.name + "_CNApnee.cnapnee");
                }
            }
            catch
            {

            }

            // This part runs whether or not the rename succeeded: the parent refreshes its status
            // and menu and the competition is marked open.
            try
            {
                ((FormMain)this.MdiParent).setStatutLabel();
                ((FormMain)this.MdiParent).competIsOpened = true;
                ((FormMain)this.MdiParent).ActivateCompetMenu();

                // repCompet now names the folder for the current name, even if the rename above
                // was skipped or failed. CreateDirectory makes that folder when it is missing.
                Tools.repCompet = FormMain.compet.name + "_CNApnee";
                if (!Directory.Exists(Tools.repFiles + "\\" + Tools.repCompet))
                {
                    Directory.CreateDirectory(Tools.repFiles + "\\" + Tools.repCompet);
                }

                // CreateDirectory does nothing when the folder already exists, so Temp is created
                // once and then kept. The save that follows runs with the parent's
                // displayMessageBox set to false.
                Directory.CreateDirectory(Tools.repFiles + "\\" + Tools.repCompet + "\\Temp");

                ((FormMain)this.MdiParent).displayMessageBox = false;
                ((FormMain)this.MdiParent).menuSauvegarder_Click(null, null);
                ((FormMain)this.MdiParent).displayMessageBox = true;
            }
            catch
            {
                // Reached on any failure in the refresh, the folder creation or the save.
                MessageBox.Show("Une erreur s'est produite, merci de réessayer");
            }
        }


        private void IdenticalPlaceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored in either state. The prompt opens only when the user checks the
            // box, not while LoadOrganisation runs.
            FormMain.compet.organisation.samePlace = identicalPlaceCheckBox.Checked;
            if (identicalPlaceCheckBox.Checked && !loading)
            {
                // The modal CustomMessageBox is given this form and a label that asks for the
                // place of the whole competition.
                CustomMessageBox formSens = new CustomMessageBox(this);
                formSens.Text = "Lieu...";
                formSens.labelCustomBox.Text = "Entrez le lieu où se déroule l'intégralité de la compétition.";
                formSens.ShowDialog();
            }
        }

        private void IdenticalDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the place check box: the flag is always stored, and the prompt is
            // only shown outside loading.
            FormMain.compet.organisation.sameDate = identicalDateCheckBox.Checked;
            if (identicalDateCheckBox.Checked && !loading)
            {
                CustomMessageBox formSens = new CustomMessageBox(this);
                formSens.Text = "Date...";
                // Environment.NewLine splits the label into three lines, the last one showing a
                // sample date.
                formSens.labelCustomBox.Text = "Entrez une date au format définit selon les paramètres régionaux de votre système." + Environment.NewLine + "p.ex. pour votre configuration" + Environment.NewLine + "30/01/2013";
                formSens.ShowDialog();
            }
        }

        private void btnNumPersoStatique_Click(object sender, EventArgs e)
        {
            // The lines dialog gets the line count and the current custom numbering to edit. The
            // count goes from the decimal Value through its string form, for example 6 to "6" to
            // 6.
            frmLines formLines = new frmLines(int.Parse(nbLignesStat.Value.ToString()), numPersoStat.Text);
            try
            {
                formLines.ShowDialog();
                // An empty result keeps the current numbering. A non-empty one replaces
                // numPersoStat.Text, which numPersoStat_TextChanged then copies to
                // orgaStatique.numPerso.
                if(formLines.numPerso != "")
                {
                    numPersoStat.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPersoDyn_Click(object sender, EventArgs e)
        {
            // Same flow as btnNumPersoStatique_Click, using the dynamic line count and numbering.
            frmLines formLines = new frmLines(int.Parse(nbLignesDyn.Value.ToString()), numPersoDyn.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPersoDyn.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPersoDynBi_Click(object sender, EventArgs e)
        {
            // The dynamic bi version uses nbLignesDynBi, the count that nbLignesDynBi_ValueChanged
            // also stores.
            frmLines formLines = new frmLines(int.Parse(nbLignesDynBi.Value.ToString()), numPersoDynBi.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPersoDynBi.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPersoDNF_Click(object sender, EventArgs e)
        {
            // The SansPalmes version: the result reaches orgaSansPalmes through
            // numPersoSPalmes_TextChanged.
            frmLines formLines = new frmLines(int.Parse(nbLignesSPalmes.Value.ToString()), numPersoSPalmes.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPersoSPalmes.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPerso16x25_Click(object sender, EventArgs e)
        {
            // The 16x25 version: the result reaches orga16x25 through numPerso16x25_TextChanged.
            frmLines formLines = new frmLines(int.Parse(nbLignes16x25.Value.ToString()), numPerso16x25.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPerso16x25.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPerso16x50_Click(object sender, EventArgs e)
        {
            // The 16x50 version: the result reaches orga16x50 through numPerso16x50_TextChanged.
            frmLines formLines = new frmLines(int.Parse(nbLignes16x50.Value.ToString()), numPerso16x50.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPerso16x50.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }

        private void btnNumPerso100m_Click(object sender, EventArgs e)
        {
            // The 100 m version: the result reaches orga100m through numPerso100m_TextChanged.
            frmLines formLines = new frmLines(int.Parse(nbLignes100mApnee.Value.ToString()), numPerso100m.Text);
            try
            {
                formLines.ShowDialog();
                if (formLines.numPerso != "")
                {
                    numPerso100m.Text = formLines.numPerso;
                }
            }
            catch
            {

            }
        }


        // *** Gestion des Actives/désactivations des essais libres *****

        // Vérrouiller l'activation du bouton si le lieu, la date,l'heure ou la longeueur de bssin sont vides ou incorrect
        private bool IsTrialNotActivable(FormMain.TrialTypes trialType, TextBox placeBox,TextBox dateTextBox, MaskedTextBox timeTextBox, ComboBox poolLengthBox=null )
            {
                // Returns true when the trial cannot be switched on. Static, 16x25 and 16x50 need
                // a place, a date and a time with its hour filled in. Every other type also needs
                // a pool length, and the null-conditional makes an omitted poolLengthBox count as
                // empty, so for those types such a call always returns true.
                switch (trialType)
                {
                    // little trick, as STATIC & 16X25 trial are control with same rules
                    case FormMain.TrialTypes.Static:
                    case FormMain.TrialTypes.SixteenXTwentyFive:
                    case FormMain.TrialTypes.SixteenXFifty://same rule for 16x50
                        // The "  :" test catches a time whose two characters before a colon are
                        // blanks, which is how an unfilled hour reads in a masked hh:mm box. "
                        // :30" is refused, while "09:30" passes.
                        return (String.IsNullOrEmpty(placeBox.Text) || String.IsNullOrEmpty(dateTextBox.Text) || String.IsNullOrEmpty(timeTextBox.Text) || timeTextBox.Text.Contains("  :"));
                    default :
                        return (String.IsNullOrEmpty(poolLengthBox?.Text) ||String.IsNullOrEmpty(placeBox.Text) || String.IsNullOrEmpty(dateTextBox.Text) || String.IsNullOrEmpty(timeTextBox.Text) || timeTextBox.Text.Contains("  :"));
                }
            }

        // ********************* Statics *********************
            private void StaticTrialCheckBox_CheckedChanged(object sender, EventArgs e)
            {
                // The check only blocks checking the box; unchecking skips it because of the
                // Checked test. Static passes no pool length box, and its rule does not read one.
                if (IsTrialNotActivable(FormMain.TrialTypes.Static, lieuStat, dateStat, heureSerieStat) && staticTrialCheckBox.Checked)
                {
                    // Clearing the box runs this handler again with Checked false. That inner call
                    // goes through ActivateTrial and the two updates for the cleared state before
                    // the message below appears, and then the outer call returns.
                    staticTrialCheckBox.Checked = false;
                    MessageBox.Show("Merci de renseigner la ville, la date de l'épreuve et l'heure du premier passage");
                    return;
                }
                // ActivateTrial gets the box and orgaStatique; the two calls after it pass the new
                // checked state on for the static type.
                ActivateTrial(staticTrialCheckBox, FormMain.compet.organisation.orgaStatique);
                UpdateEnableTrial(staticTrialCheckBox.Checked, FormMain.TrialTypes.Static);//met a jour le menu des are libre
                UpdateCompetitionOrganisationFieldsAvailability(staticTrialCheckBox.Checked, FormMain.TrialTypes.Static);
            }

         

    }

}
