/*
 * Edits the organisation settings of each trial (static, dynamic, bi-fin dynamic, no-fin dynamic,
 * 16x25, 16x50, 100 m) and writes every change straight into the shared static
 * FormMain.compet.organisation, which has one sub-object per trial. The form keeps no copy of its
 * own, so a value is live in the competition as soon as its control changes. Each handler maps one
 * control to one field: lane count, pool length, chronological order, place, date or first-series
 * time. Most place, date, time and pool-length handlers then call IsTrialNotActivable with that
 * trial's controls and clear the trial's checkbox when it returns true. When the identical-place
 * or identical-date box is checked, editing any trial's place or date copies the text into the
 * other six trials' boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalreVel {
    public partial class frmOrganisation : Form {
        /// <summary>
        /// Designer container. setTooltip passes it to every ToolTip it creates, so tooltips may
        /// only be set up after InitializeComponent has run.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public NumericUpDown nbLongueur16x50;
        public NumericUpDown nbLongueur16x25;
        public Label mandatoriesFieldsCaptionLabel;
        public Label poolLengthAsteriskLabel;
        public Label cityAsteriskLabel;
        public Label dateAsteriskLabel;
        public Label timeFirstRoundAsteriskLabel;
        public Label asteriskCaptionLabel;
        /// <summary>
        /// Enable checkboxes, one per trial. In this code they are only ever cleared, never set,
        /// and only when IsTrialNotActivable returns true for their trial.
        /// </summary>
        private CheckBox staticTrialCheckBox;
        private CheckBox dynamicTrialCheckBox;
        private CheckBox dynamicBiFinTrialCheckBox;
        private CheckBox dynamicNoFinTrialCheckBox;
        private CheckBox sixteenXTwentyFiveTrialCheckBox;
        private CheckBox oneHundredFreeDivingTrialCheckBox;
        public Label label1;
        public NumericUpDown nbLignesStat;
        public Label label2;
        public OpenFileDialog openFileDialogLogo;
        public Label lblEchauffement;
        public Label lblAppel;
        public Label lblTpsEntreSeries;
        public Label lblHeure1ereSerie;
        public Label lblDate;
        public Label lblLieu;
        public Label lblOrdreEpr;
        public Label lblLongueurBassin;
        public Label lblNumPerso;
        public Label lblNbLignes;
        public Label lblSeriesHF;
        public Label lblBordsBassin;
        public Label lblTpsEchauffement;
        public Label label17;
        public ComboBox lgBassinStat;
        public ComboBox comiteCmb;
        public ComboBox niveauCompetCmb;
        public GroupBox groupBoxClassementEquipe;
        public Label lblEquipeFormeePar;
        public Label lblCritereSelectif;
        public NumericUpDown ordreEprStat;
        public ComboBox equipeForme;
        public ComboBox critereSelect;
        public NumericUpDown tempsEntreStat;
        public NumericUpDown appelStat;
        public NumericUpDown echauffementStat;
        public Label label3;
        public Label label4;
        public NumericUpDown echauffementDyn;
        public NumericUpDown appelDyn;
        public NumericUpDown tempsEntreDyn;
        public NumericUpDown ordreEprDyn;
        public ComboBox lgBassinDyn;
        public NumericUpDown nbLignesDyn;
        public Label label5;
        public NumericUpDown echauffementSPalmes;
        public NumericUpDown appelSPalmes;
        public NumericUpDown tempsEntreSPalmes;
        public NumericUpDown ordreEprSPalmes;
        public ComboBox lgBassinSPalmes;
        public NumericUpDown nbLignesSPalmes;
        public Label label6;
        public NumericUpDown echauffement16x25;
        public NumericUpDown appel16x25;
        public NumericUpDown tempsEntre16x25;
        public NumericUpDown ordreEpr16x25;
        public ComboBox lgBassin16x25;
        public NumericUpDown nbLignes16x25;
        public CheckBox appelCheck;
        public CheckBox bordsBassinCheck;
        public CheckBox seriesHommeFemmeCheck;
        public Button importLogo;
        public PictureBox logoPicture;
        public PictureBox picNbLignes;
        public PictureBox picNumPerso;
        public PictureBox picLongueurBassin;
        public PictureBox picOrdreEpr;
        public PictureBox picHeurePassage;
        public PictureBox picTempsSeries;
        public PictureBox picAppel;
        public PictureBox picEchauffement;
        /// <summary>
        /// Read inside every place TextChanged handler. While it is checked, editing one trial's
        /// place copies the text into the six other place boxes. identicalDateCheckBox does the
        /// same for the date boxes.
        /// </summary>
        public CheckBox identicalPlaceCheckBox;
        public CheckBox identicalDateCheckBox;
        public TextBox titreCompetitionTxtBox;
        public PictureBox picTpsEchauffement;
        public Label label7;
        public NumericUpDown echauffement100m;
        public NumericUpDown appel100m;
        public NumericUpDown tempsEntre100m;
        public NumericUpDown ordreEpr100m;
        public ComboBox lgBassin100m;
        public NumericUpDown nbLignes100mApnee;
        public TextBox numPersoStat;
        public TextBox numPersoDyn;
        public TextBox numPersoSPalmes;
        public TextBox numPerso16x25;
        public TextBox numPerso100m;
        public CheckBox chkSerieDynDistinctMonoBi;
        public Label label8;
        public ComboBox comiteCmb2;
        public TextBox numPersoDynBi;
        public Label label9;
        public NumericUpDown appelDynBi;
        public NumericUpDown tempsEntreDynBi;
        public NumericUpDown ordreEprDynBi;
        public ComboBox lgBassinDynBi;
        public NumericUpDown nbLignesDynBi;
        public NumericUpDown echauffementDynBi;
        /// <summary>
        /// First-series time for each trial. The handlers store the Text property as is, so what
        /// ends up in passageSerie depends on the mask and the TextMaskFormat set in the designer.
        /// </summary>
        public MaskedTextBox heureSerieStat;
        public TextBox heureSerieStat_old;
        public MaskedTextBox heureSerie100m;
        public TextBox heureSerieDynBi_old;
        public TextBox heureSerie100m_old;
        public TextBox heureSerie16x_old;
        public TextBox heureSerieSPalmes_old;
        public TextBox heureSerieDyn_old;
        public MaskedTextBox heureSerie16x25;
        public MaskedTextBox heureSerieSPalmes;
        public MaskedTextBox heureSerieDynBi;
        public MaskedTextBox heureSerieDyn;
        public CheckBox chkChampDepartemental;
        public Label label11;
        public CheckBox chkChampRegional;
        public Label label10;
        public Button btnNumPersoStatique;
        public Button btnNumPersoDyn;
        public Button btnNumPersoDynBi;
        public Button btnNumPersoDNF;
        public Button btnNumPerso16x25;
        public Button btnNumPerso100m;
        public TextBox organizerMailTxtBox;
        public Label organizerMailLabel;
        public TextBox organizerNameTxtBox;
        public Label organizerNameLabel;
        /// <summary>
        /// Place and date are plain TextBoxes, so any text, including an empty string, is stored
        /// exactly as typed, with no parsing or format check in this form.
        /// </summary>
        public TextBox lieuDynBi;
        public TextBox dateDynBi;
        public TextBox lieu100m;
        public TextBox date100m;
        public TextBox lieu16x25;
        public TextBox date16x25;
        public TextBox lieuSPalmes;
        public TextBox dateSPalmes;
        public TextBox lieuDyn;
        public TextBox dateDyn;
        public TextBox dateStat;
        public TextBox lieuStat;
        /// <summary>
        /// Enable checkbox for the 16x50 trial. Like the others, it is cleared by the 16x50 place,
        /// date and time handlers when IsTrialNotActivable returns true.
        /// </summary>
        private CheckBox sixteenXFiftyTrialCheckBox;
        public Button btnNumPerso16x50;
        public MaskedTextBox heureSerie16x50;
        public TextBox numPerso16x50;
        public Label label12;
        public NumericUpDown echauffement16x50;
        public NumericUpDown appel16x50;
        public NumericUpDown tempsEntre16x50;
        public TextBox date16x50;
        public TextBox lieu16x50;
        public NumericUpDown ordreEpr16x50;
        public ComboBox lgBassin16x50;
        public NumericUpDown nbLignes16x50;
        private ComboBox cmbNbLongueurx25;
        private ComboBox cmbNbLongueurx50;
        private DateTimePicker dtCompet;
        public Label label13;
        private bool loading = true;
        public frmOrganisation() {
            // Must run first, because every later line reads designer fields (components, the pic*
            // PictureBoxes, comiteCmb, comiteCmb2). Calling them before this would reach
            // unassigned fields.
            this.InitializeComponent();
            // Each help text is attached to a PictureBox and shows when the pointer hovers over
            // it. Parts are joined with Environment.NewLine, so paragraph breaks follow the
            // platform newline.
            setTooltip(picTpsEchauffement, "Le temps officiel dans le règlement FFESSM est de 30' pour chacune des disciplines, c'est à dire 30' d'échauffement jusqu'au top officiel." +
                Environment.NewLine + Environment.NewLine + "Si vous entrez 00:30 dans la case \"Echauffement\" et choisissez ici \"Oui\", ceci intégrera également l'appel." + Environment.NewLine + Environment.NewLine +
                "S'il est décidé de donner aux compétiteurs exactement 30' d'échauffement puis par ex. 3' avant l'appel et le top officiel, veuillez choisir \"Non\"");

            setTooltip(picNbLignes, "Indique le nombre de ligne simultanées dans la zone de la compétition pour chacune des disciplines.");

            setTooltip(picNumPerso, "La numérotation personalisée est optionelle et permet d'utiliser la numérotation existante des lignes de la piscine, afin d'éviter p.ex. des confusions ou permet d'éviter de renuméroter les lignes." +
                Environment.NewLine + Environment.NewLine + "Le modèle doit décrire le même nombre de lignes indiqué plus haut." + Environment.NewLine + "Chaque n° de ligne doit être séparé soit par une \", \"." +
                Environment.NewLine + Environment.NewLine + "Exemple:" + Environment.NewLine +
                "Une compétition se déroule dans un bassin disposant de 8 lignes, 4 seront utilisées pour les épreuves, 2 pour l'échauffement (celles du centre), et 2 pour le canal vidéo (les 2 lignes se trouvant entre la zone compet et échauffement)." +
                Environment.NewLine + "Dans ce cas le modèle sera alors; 1,2,7,8" + Environment.NewLine +
                "On laissera cette cellule vide si on désire une numérotation standard et automatique du type 1,2,3,4,5,etc..");

            setTooltip(picLongueurBassin, "Longueur du bassin en mètres." + Environment.NewLine + "Ce champ est important pour le calcul automatique des perfomances." + Environment.NewLine + "Ne mentionnez qu'un nombre sans unité." +
                Environment.NewLine + "Dans de cas rares, il se peut que le bassion ne soit nu 25m ni 50m, mais p.ex 35m." +
                Environment.NewLine + "Dans ce cas tapez la valeur dans la cellule.");

            setTooltip(picOrdreEpr, "Ordre chronologique des épreuves:" + Environment.NewLine + "Cette fonctionnalité permet de gérer d'éventuelles disqualifications. Un athlète se voyant disqualifié n'apparaîtra plus sur les séries suivantes lorsque celle-ci seront mises à jour." +
                Environment.NewLine + "En général les compétitions se déroulent en débutant par l'épreuve de statique, puis celle de dynamique et finalement celle de dynamique sans palmes." +
                " Mais parfois cet ordre n'est pas le même." + Environment.NewLine + "Indiquer l'ordre chronologique de chaque épreuve en plaçant 1,2,3 ou 4" + Environment.NewLine +
                "Attention, pour un bon fonctionnement il faut impérativement compléter le tableau");

            setTooltip(picHeurePassage, "Heure de passage de la 1ère série" + Environment.NewLine + "Entrez l'heure au format suivant hh:mm" + Environment.NewLine + "p.ex. 9:20 (pour 9h20)");

            setTooltip(picTempsSeries, "Temps entre chaque série de la discipline." + Environment.NewLine + "Entrez le temps en minutes.");

            setTooltip(picAppel, "Temps avant lequel seront appelé les compétiteurs." + Environment.NewLine + "Entrez le temps en minutes.");

            setTooltip(picEchauffement, "Temps déchauffement pour chaque discipline." + Environment.NewLine + "Le temps officiel est de 30 minutes." +
                Environment.NewLine + "Sinon, entrez le temps en minutes.");

            // Comboboxes Comité & Codes
            comiteCmb.Items.Clear();
            // Both committee lists are cleared and rebuilt together, so they always hold the same
            // items in the same order. A given index therefore names the same committee in either
            // box.
            comiteCmb2.Items.Clear();
            // Index 0 is a blank entry, so a blank is a valid choice and the first real committee
            // sits at index 1.
            comiteCmb.Items.Add("");
            comiteCmb2.Items.Add("");
            // Only the string keys go into the lists, in whatever order Tools.listRegion
            // enumerates them. The int values are not stored in the combo items.
            foreach (KeyValuePair<string, int> item in Tools.listRegion) {
                comiteCmb.Items.Add(item.Key);
                comiteCmb2.Items.Add(item.Key);
            }
        }
        /// <summary>
        /// The ToolTip is registered in components, so it is disposed along with the form's
        /// designer container.
        /// </summary>
        private void setTooltip(Control c, string texte) {
            // AutoPopDelay of 10000 ms keeps the text visible for 10 s, and appearing and
            // reshowing each wait 500 ms. ShowAlways shows the tip even when the form is not the
            // active window. Each call builds a separate ToolTip, so there is one per control
            // passed in.
            ToolTip toolTip = new ToolTip(components) { AutoPopDelay = 10000, InitialDelay = 500, ReshowDelay = 500, ShowAlways = true };

            toolTip.SetToolTip(c, texte);
        }
        private void nbLignesStat_ValueChanged(object sender, EventArgs e) {
            // NumericUpDown.Value is a decimal, and the (int) cast truncates toward zero: 4 stores
            // 4, and a value of 4.7 would store 4. The valid range comes only from the control's
            // Minimum and Maximum.
            FormMain.compet.organisation.orgaStatique.nbLignes = (int)nbLignesStat.Value;
        }
        private void nbLignesDyn_ValueChanged(object sender, EventArgs e) {
            // Same store as for static, into the dynamic trial's nbLignes. No activability check
            // depends on the lane count.
            FormMain.compet.organisation.orgaDyn.nbLignes = (int)nbLignesDyn.Value;
        }

        private void nbLignesSPalmes_ValueChanged(object sender, EventArgs e) {
            // Lane count for the no-fin dynamic trial, which lives in orgaSansPalmes.
            FormMain.compet.organisation.orgaSansPalmes.nbLignes = (int)nbLignesSPalmes.Value;
        }

        private void nbLignes16x25_ValueChanged(object sender, EventArgs e) {
            // Lane count for 16x25, truncated to int in the same way.
            FormMain.compet.organisation.orga16x25.nbLignes = (int)nbLignes16x25.Value;
        }
        private void nbLignes16x50_ValueChanged(object sender, EventArgs e) {
            // Lane count for 16x50.
            FormMain.compet.organisation.orga16x50.nbLignes = (int)nbLignes16x50.Value;
        }
        private void numPersoStat_ValueChanged(object sender, EventArgs e) {
        }

        private void numPersoDyn_ValueChanged(object sender, EventArgs e) {
        }

        private void numPersoSPalmes_ValueChanged(object sender, EventArgs e) {
        }

        private void numPerso16x25_ValueChanged(object sender, EventArgs e) {
        }

        private void lgBassinStat_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the combo's Text, the string shown in the box, rather than SelectedItem, so a
            // length of 25 lands as the text "25". The static trial has no activability check on
            // pool length, and its place, date and time checks pass null for this control.
            FormMain.compet.organisation.orgaStatique.longueurBassin = lgBassinStat.Text;
        }

        private void lgBassinDyn_SelectedIndexChanged(object sender, EventArgs e) {
            // The new length is stored before the check runs, so FormMain.compet already holds it
            // when IsTrialNotActivable is called.
            FormMain.compet.organisation.orgaDyn.longueurBassin = lgBassinDyn.Text;
            // The dynamic trial is checked with all four of its controls (place, date, time,
            // length). On true the checkbox is cleared. A false result leaves the checkbox as it
            // was rather than checking it.
            if (IsTrialNotActivable(FormMain.TrialTypes.Dynamic, lieuDyn, dateDyn, heureSerieDyn, lgBassinDyn))
                dynamicTrialCheckBox.Checked = false;

        }

        private void lgBassinDynBi_SelectedIndexChanged(object sender, EventArgs e) {
            // Bi-fin dynamic keeps its own place, date, time and length controls, and orgaDynBi is
            // written independently of orgaDyn.
            FormMain.compet.organisation.orgaDynBi.longueurBassin = lgBassinDynBi.Text;
            // Same rule as for dynamic, applied with the bi-fin controls and the bi-fin checkbox.
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicBiFin, lieuDynBi, dateDynBi, heureSerieDynBi, lgBassinDynBi))
                dynamicBiFinTrialCheckBox.Checked = false;
        }

        private void lgBassinSPalmes_SelectedIndexChanged(object sender, EventArgs e) {
            // The no-fin dynamic trial is stored in orgaSansPalmes and checked with its own four
            // controls.
            FormMain.compet.organisation.orgaSansPalmes.longueurBassin = lgBassinSPalmes.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicNoFin, lieuSPalmes, dateSPalmes, heureSerieSPalmes, lgBassinSPalmes))
                dynamicNoFinTrialCheckBox.Checked = false;
        }

        private void lgBassin16x25_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the text is stored. No activability check runs on the 16x25 pool length, and
            // the 16x25 place, date and time checks pass null in its place.
            FormMain.compet.organisation.orga16x25.longueurBassin = lgBassin16x25.Text;
        }
        private void lgBassin16x50_SelectedIndexChanged(object sender, EventArgs e) {
            // Only the text is stored. The 16x50 checks elsewhere also pass null for the pool
            // length.
            FormMain.compet.organisation.orga16x50.longueurBassin = lgBassin16x50.Text;
        }
        private void lgBassin100m_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the 100 m pool length. The check below is the only place in this code where
            // lgBassin100m takes part in an activability test besides the 100 m place and date
            // handlers.
            FormMain.compet.organisation.orga100m.longueurBassin = lgBassin100m.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.OneHundredFreeDiving, lieu100m, date100m, heureSerie100m, lgBassin100m))
                oneHundredFreeDivingTrialCheckBox.Checked = false;
        }

        private void ordreEprStat_ValueChanged(object sender, EventArgs e) {
            // ordreChrono is the trial's position in the day's sequence. This handler does not
            // reject two trials with the same number; any such check happens elsewhere, if at all.
            FormMain.compet.organisation.orgaStatique.ordreChrono = (int)ordreEprStat.Value;
        }

        private void ordreEprDyn_ValueChanged(object sender, EventArgs e) {
            // Chronological order for the dynamic trial.
            FormMain.compet.organisation.orgaDyn.ordreChrono = (int)ordreEprDyn.Value;
        }

        private void ordreEprSPalmes_ValueChanged(object sender, EventArgs e) {
            // Chronological order for the no-fin dynamic trial.
            FormMain.compet.organisation.orgaSansPalmes.ordreChrono = (int)ordreEprSPalmes.Value;
        }

        private void ordreEpr16x25_ValueChanged(object sender, EventArgs e) {
            // Chronological order for 16x25.
            FormMain.compet.organisation.orga16x25.ordreChrono = (int)ordreEpr16x25.Value;
        }
        private void ordreEpr16x50_ValueChanged(object sender, EventArgs e) {
            // Chronological order for 16x50.
            FormMain.compet.organisation.orga16x50.ordreChrono = (int)ordreEpr16x50.Value;
        }
        private void lieuStat_TextChanged(object sender, EventArgs e) {
            // The order of steps is store, then check, then propagate. The static check passes
            // null for pool length, so only place, date and time are handed to
            // IsTrialNotActivable.
            FormMain.compet.organisation.orgaStatique.lieu = lieuStat.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Static, lieuStat, dateStat, heureSerieStat, null))
                this.staticTrialCheckBox.Checked = false;
            // Assigning Text to another box raises that box's TextChanged when the text differs.
            // If those events are wired to the handlers here, each copy also runs the target
            // trial's store-and-check, so one edit can update all seven lieu fields and clear
            // several trial checkboxes.
            if (identicalPlaceCheckBox.Checked) {
                lieuDyn.Text = lieuStat.Text;
                lieuDynBi.Text = lieuStat.Text;
                lieuSPalmes.Text = lieuStat.Text;
                lieu16x25.Text = lieuStat.Text;
                lieu16x50.Text = lieuStat.Text;
                lieu100m.Text = lieuStat.Text;
            }
        }
        private void lieuDyn_TextChanged(object sender, EventArgs e) {
            // Dynamic place is stored, then checked with the dynamic length control included.
            FormMain.compet.organisation.orgaDyn.lieu = lieuDyn.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Dynamic, lieuDyn, dateDyn, heureSerieDyn, lgBassinDyn))
                dynamicTrialCheckBox.Checked = false;
            // Copies to the six other place boxes, including lieuStat. The static box is therefore
            // written from here just as this box is written from the static handler.
            if (identicalPlaceCheckBox.Checked) {
                lieuDynBi.Text = lieuDyn.Text;
                lieuStat.Text = lieuDyn.Text;
                lieuSPalmes.Text = lieuDyn.Text;
                lieu16x25.Text = lieuDyn.Text;
                lieu16x50.Text = lieuDyn.Text;
                lieu100m.Text = lieuDyn.Text;
            }
        }
        private void lieuDynBi_TextChanged(object sender, EventArgs e) {
            // Stored into orgaDynBi, then checked with the bi-fin controls.
            FormMain.compet.organisation.orgaDynBi.lieu = lieuDynBi.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicBiFin, lieuDynBi, dateDynBi, heureSerieDynBi, lgBassinDynBi))
                dynamicBiFinTrialCheckBox.Checked = false;
            // Same propagation: every place box except this one receives the bi-fin text.
            if (identicalPlaceCheckBox.Checked) {
                lieuDyn.Text = lieuDynBi.Text;
                lieuStat.Text = lieuDynBi.Text;
                lieuSPalmes.Text = lieuDynBi.Text;
                lieu16x25.Text = lieuDynBi.Text;
                lieu16x50.Text = lieuDynBi.Text;
                lieu100m.Text = lieuDynBi.Text;
            }
        }
        private void lieuSPalmes_TextChanged(object sender, EventArgs e) {
            // Stored into orgaSansPalmes, then checked with the no-fin controls.
            FormMain.compet.organisation.orgaSansPalmes.lieu = lieuSPalmes.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicNoFin, lieuSPalmes, dateSPalmes, heureSerieSPalmes, lgBassinSPalmes))
                dynamicNoFinTrialCheckBox.Checked = false;
            // Copies the no-fin place to all six other trials.
            if (identicalPlaceCheckBox.Checked) {
                lieuStat.Text = lieuSPalmes.Text;
                lieuDyn.Text = lieuSPalmes.Text;
                lieuDynBi.Text = lieuSPalmes.Text;
                lieu16x25.Text = lieuSPalmes.Text;
                lieu16x50.Text = lieuSPalmes.Text;
                lieu100m.Text = lieuSPalmes.Text;
            }
        }

        private void lieu16x25_TextChanged(object sender, EventArgs e) {
            // 16x25 place. The check passes null for pool length, as the other 16x25 checks do.
            FormMain.compet.organisation.orga16x25.lieu = lieu16x25.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXTwentyFive, lieu16x25, date16x25, heureSerie16x25, null))
                sixteenXTwentyFiveTrialCheckBox.Checked = false;
            // Copies the 16x25 place to the six other place boxes.
            if (identicalPlaceCheckBox.Checked) {
                lieuStat.Text = lieu16x25.Text;
                lieuSPalmes.Text = lieu16x25.Text;
                lieuDyn.Text = lieu16x25.Text;
                lieuDynBi.Text = lieu16x25.Text;
                lieu16x50.Text = lieu16x25.Text;
                lieu100m.Text = lieu16x25.Text;
            }
        }
        private void lieu16x50_TextChanged(object sender, EventArgs e) {
            // 16x50 place, checked without a pool-length control.
            FormMain.compet.organisation.orga16x50.lieu = lieu16x50.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXFifty, lieu16x50, date16x50, heureSerie16x50, null))
                sixteenXFiftyTrialCheckBox.Checked = false;
            // Copies the 16x50 place to the six other place boxes.
            if (identicalPlaceCheckBox.Checked) {
                lieuStat.Text = lieu16x50.Text;
                lieuSPalmes.Text = lieu16x50.Text;
                lieuDyn.Text = lieu16x50.Text;
                lieuDynBi.Text = lieu16x50.Text;
                lieu16x25.Text = lieu16x50.Text;
                lieu100m.Text = lieu16x50.Text;
            }
        }

        private void lieu100m_TextChanged(object sender, EventArgs e) {
            // 100 m place, checked with lgBassin100m, so pool length takes part in the 100 m test.
            FormMain.compet.organisation.orga100m.lieu = lieu100m.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.OneHundredFreeDiving, lieu100m, date100m, heureSerie100m, lgBassin100m))
                oneHundredFreeDivingTrialCheckBox.Checked = false;
            // Copies the 100 m place to the six other place boxes.
            if (identicalPlaceCheckBox.Checked) {
                lieuStat.Text = lieu100m.Text;
                lieuSPalmes.Text = lieu100m.Text;
                lieuDyn.Text = lieu100m.Text;
                lieuDynBi.Text = lieu100m.Text;
                lieu16x25.Text = lieu100m.Text;
                lieu16x50.Text = lieu100m.Text;
            }
        }

        private void dateStat_TextChanged(object sender, EventArgs e) {
            // The date is kept as free text, so any format typed, or an empty box, is stored as is
            // and passed to the check as the control.
            FormMain.compet.organisation.orgaStatique.date = dateStat.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Static, lieuStat, dateStat, heureSerieStat, null))
                staticTrialCheckBox.Checked = false;
            // Date propagation mirrors place propagation but is governed by identicalDateCheckBox.
            // The two options are independent, so places can be shared while dates differ, or the
            // other way round.
            if (identicalDateCheckBox.Checked) {
                date16x25.Text = dateStat.Text;
                date16x50.Text = dateStat.Text;
                dateSPalmes.Text = dateStat.Text;
                dateDyn.Text = dateStat.Text;
                dateDynBi.Text = dateStat.Text;
                date100m.Text = dateStat.Text;
            }
        }

        private void dateDyn_TextChanged(object sender, EventArgs e) {
            // Dynamic date, checked with the same four dynamic controls as the place and length
            // handlers.
            FormMain.compet.organisation.orgaDyn.date = dateDyn.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Dynamic, lieuDyn, dateDyn, heureSerieDyn, lgBassinDyn))
                dynamicTrialCheckBox.Checked = false;
            // Copies the dynamic date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateDynBi.Text = dateDyn.Text;
                dateStat.Text = dateDyn.Text;
                dateSPalmes.Text = dateDyn.Text;
                date16x25.Text = dateDyn.Text;
                date16x50.Text = dateDyn.Text;
                date100m.Text = dateDyn.Text;
            }
        }
        private void dateDynBi_TextChanged(object sender, EventArgs e) {
            // Bi-fin date, stored in orgaDynBi and checked with the bi-fin controls.
            FormMain.compet.organisation.orgaDynBi.date = dateDynBi.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicBiFin, lieuDynBi, dateDynBi, heureSerieDynBi, lgBassinDynBi))
                dynamicBiFinTrialCheckBox.Checked = false;
            // Copies the bi-fin date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateDyn.Text = dateDynBi.Text;
                dateStat.Text = dateDynBi.Text;
                dateSPalmes.Text = dateDynBi.Text;
                date16x25.Text = dateDynBi.Text;
                date16x50.Text = dateDynBi.Text;
                date100m.Text = dateDynBi.Text;
            }
        }

        private void dateSPalmes_TextChanged(object sender, EventArgs e) {
            // No-fin date, stored in orgaSansPalmes.
            FormMain.compet.organisation.orgaSansPalmes.date = dateSPalmes.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicNoFin, lieuSPalmes, dateSPalmes, heureSerieSPalmes, lgBassinSPalmes))
                dynamicNoFinTrialCheckBox.Checked = false;
            // Copies the no-fin date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateStat.Text = dateSPalmes.Text;
                date16x25.Text = dateSPalmes.Text;
                date16x50.Text = dateSPalmes.Text;
                dateDyn.Text = dateSPalmes.Text;
                dateDynBi.Text = dateSPalmes.Text;
                date100m.Text = dateSPalmes.Text;
            }
        }

        private void date16x25_TextChanged(object sender, EventArgs e) {
            // 16x25 date, checked without a pool-length control.
            FormMain.compet.organisation.orga16x25.date = date16x25.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXTwentyFive, lieu16x25, date16x25, heureSerie16x25, null))
                sixteenXTwentyFiveTrialCheckBox.Checked = false;
            // Copies the 16x25 date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateStat.Text = date16x25.Text;
                dateSPalmes.Text = date16x25.Text;
                dateDyn.Text = date16x25.Text;
                dateDynBi.Text = date16x25.Text;
                date16x50.Text = date16x25.Text;
                date100m.Text = date16x25.Text;
            }
        }
        private void date16x50_TextChanged(object sender, EventArgs e) {
            // 16x50 date, checked without a pool-length control.
            FormMain.compet.organisation.orga16x50.date = date16x50.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXFifty, lieu16x50, date16x50, heureSerie16x50, null))
                sixteenXFiftyTrialCheckBox.Checked = false;
            // Copies the 16x50 date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateStat.Text = date16x50.Text;
                dateSPalmes.Text = date16x50.Text;
                dateDyn.Text = date16x50.Text;
                dateDynBi.Text = date16x50.Text;
                date16x25.Text = date16x50.Text;
                date100m.Text = date16x50.Text;
            }
        }
        private void date100m_TextChanged(object sender, EventArgs e) {
            // 100 m date, checked with the 100 m pool-length control.
            FormMain.compet.organisation.orga100m.date = date100m.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.OneHundredFreeDiving, lieu100m, date100m, heureSerie100m, lgBassin100m))
                oneHundredFreeDivingTrialCheckBox.Checked = false;
            // Copies the 100 m date to the six other date boxes.
            if (identicalDateCheckBox.Checked) {
                dateStat.Text = date100m.Text;
                dateSPalmes.Text = date100m.Text;
                dateDyn.Text = date100m.Text;
                dateDynBi.Text = date100m.Text;
                date16x25.Text = date100m.Text;
                date16x50.Text = date100m.Text;
            }
        }
        private void heureSerieStat_TextChanged(object sender, EventArgs e) {
            // Time changes are never propagated to other trials, because each trial keeps its own
            // first-series time. The check runs on every text change, including half-typed
            // entries.
            FormMain.compet.organisation.orgaStatique.passageSerie = heureSerieStat.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Static, lieuStat, dateStat, heureSerieStat, null))
                staticTrialCheckBox.Checked = false;
        }
        private void heureSerieDyn_TextChanged(object sender, EventArgs e) {
            // Dynamic first-series time, stored and then checked with the dynamic controls.
            FormMain.compet.organisation.orgaDyn.passageSerie = heureSerieDyn.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.Dynamic, lieuDyn, dateDyn, heureSerieDyn, lgBassinDyn))
                dynamicTrialCheckBox.Checked = false;
        }
        private void heureSerieSPalmes_TextChanged(object sender, EventArgs e) {
            // No-fin first-series time, stored in orgaSansPalmes.
            FormMain.compet.organisation.orgaSansPalmes.passageSerie = heureSerieSPalmes.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.DynamicNoFin, lieuSPalmes, dateSPalmes, heureSerieSPalmes, lgBassinSPalmes))
                dynamicNoFinTrialCheckBox.Checked = false;
        }
        private void heureSerie16x25_TextChanged(object sender, EventArgs e) {
            // 16x25 first-series time, checked without a pool-length control.
            FormMain.compet.organisation.orga16x25.passageSerie = heureSerie16x25.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXTwentyFive, lieu16x25, date16x25, heureSerie16x25, null))
                sixteenXTwentyFiveTrialCheckBox.Checked = false;
        }

        private void heureSerie16x50_TextChanged(object sender, EventArgs e) {
            // 16x50 first-series time. Like the other time handlers, it stores before checking and
            // copies nothing to other trials.
            FormMain.compet.organisation.orga16x50.passageSerie = heureSerie16x50.Text;
            if (IsTrialNotActivable(FormMain.TrialTypes.SixteenXFifty, lieu16x50, date16x50, heureSerie16x50, null))
                sixteenXFiftyTrialCheckBox.Checked = false;
        }
    }
}
