using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalreVel
{
    partial class frmOrganisation
    {
        /// <summary>
        /// The competition's fields at the top, then one column per discipline, a row per setting.
        /// A discipline's optional settings start disabled: ticking the discipline enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialogLogo = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // compétition
            // 
            this.label17 = label("Compétition", 10, 13);
            this.titreCompetitionTxtBox = place(new TextBox(), 140, 10, 260);
            this.titreCompetitionTxtBox.TextChanged += new EventHandler(this.titreCompetitionTxtBox_TextChanged);
            this.titreCompetitionTxtBox.Leave += new EventHandler(this.titreCompetitionTxtBox_Leave);
            this.label13 = label("Date", 420, 13);
            this.dtCompet = place(new DateTimePicker { Format = DateTimePickerFormat.Short }, 535, 10, 150);
            this.dtCompet.ValueChanged += new EventHandler(this.dtCompet_ValueChanged);
            this.organizerNameLabel = label("Organisateur", 10, 41);
            this.organizerNameTxtBox = place(new TextBox(), 140, 38, 260);
            this.organizerNameTxtBox.Leave += new EventHandler(this.organizerNameTxtBox_Leave);
            this.organizerMailLabel = label("Mail organisateur", 420, 41);
            this.organizerMailTxtBox = place(new TextBox(), 535, 38, 215);
            this.organizerMailTxtBox.Leave += new EventHandler(this.organizerMailTxtBox_Leave);
            this.label1 = label("Niveau", 10, 69);
            this.niveauCompetCmb = combo(140, 66, 260, this.niveauCompetCmb_SelectedIndexChanged, "Départemental", "Régional", "Interrégional", "National", "International",
                "Compétition locale", "Compétition sélective", "Championnat de France");
            this.niveauCompetCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.chkChampRegional = check("Championnat régional", 420, 66, this.chkChampRegional_CheckedChanged);
            this.chkChampDepartemental = check("Championnat départemental", 585, 66, this.chkChampDepartemental_CheckedChanged);
            this.label2 = label("Comité", 10, 97);
            this.comiteCmb = combo(140, 94, 260, this.comiteCmb_SelectedIndexChanged);
            this.label8 = label("Comité 2", 420, 97);
            this.comiteCmb2 = combo(535, 94, 215, this.comiteCmb2_SelectedIndexChanged);
            this.appelCheck = check("", 10, 122, this.appelCheck_CheckedChanged);
            this.lblTpsEchauffement = label("Appel compris dans l'échauffement", 28, 119);
            this.picTpsEchauffement = help(215, 124);
            this.bordsBassinCheck = check("", 245, 122, this.bordsBassinCheck_CheckedChanged);
            this.lblBordsBassin = label("Séries par bord de bassin", 263, 119);
            this.seriesHommeFemmeCheck = check("", 420, 122, this.seriesHommeFemmeCheck_CheckedChanged);
            this.lblSeriesHF = label("Séries Hommes / Femmes", 438, 119);
            this.chkSerieDynDistinctMonoBi = check("Séries Dynamique Mono / Bi distinctes", 10, 148, this.chkSerieDynDistinctMonoBi_CheckedChanged);
            this.identicalPlaceCheckBox = check("Lieu identique pour toutes les épreuves", 245, 148, this.IdenticalPlaceCheckBox_CheckedChanged);
            this.identicalDateCheckBox = check("Date identique pour toutes les épreuves", 505, 148, this.IdenticalDateCheckBox_CheckedChanged);
            this.logoPicture = place(new PictureBox { BorderStyle = BorderStyle.FixedSingle, BackgroundImageLayout = ImageLayout.Zoom, Height = 80 }, 765, 10, 120);
            this.importLogo = button("Logo...", 890, 10, 80, this.importLogo_Click);
            // 
            // groupBoxClassementEquipe
            // 
            this.groupBoxClassementEquipe = place(new GroupBox { Height = 70 }, 765, 100, 205, "Classement par équipe");
            this.lblEquipeFormeePar = label("Equipe formée par", 8, 22, groupBoxClassementEquipe);
            this.equipeForme = combo(105, 19, 92, this.equipeForme_SelectedIndexChanged, "Homme Femme", "Mixte");
            this.lblCritereSelectif = label("Critère sélectif", 8, 47, groupBoxClassementEquipe);
            this.critereSelect = combo(105, 44, 92, this.critereSelect_SelectedIndexChanged, "Oui", "Non");
            this.groupBoxClassementEquipe.Controls.Add(this.equipeForme);
            this.groupBoxClassementEquipe.Controls.Add(this.critereSelect);
            // 
            // row labels and help pictures
            // 
            this.label11 = label("Epreuve active", 10, row(1));
            this.lblNbLignes = label("Nombre de lignes", 10, row(2));
            this.picNbLignes = help(190, row(2));
            this.lblNumPerso = label("N° de lignes personnalisés", 10, row(3));
            this.picNumPerso = help(190, row(3));
            this.lblLongueurBassin = label("Longueur du bassin (m)", 10, row(4));
            this.poolLengthAsteriskLabel = label("*", 175, row(4));
            this.picLongueurBassin = help(190, row(4));
            this.lblOrdreEpr = label("Ordre des épreuves", 10, row(5));
            this.picOrdreEpr = help(190, row(5));
            this.lblLieu = label("Lieu", 10, row(6));
            this.cityAsteriskLabel = label("*", 175, row(6));
            this.lblDate = label("Date", 10, row(7));
            this.dateAsteriskLabel = label("*", 175, row(7));
            this.lblHeure1ereSerie = label("Heure de la 1ère série", 10, row(8));
            this.timeFirstRoundAsteriskLabel = label("*", 175, row(8));
            this.picHeurePassage = help(190, row(8));
            this.lblTpsEntreSeries = label("Temps entre séries (min)", 10, row(9));
            this.picTempsSeries = help(190, row(9));
            this.lblAppel = label("Appel (min)", 10, row(10));
            this.picAppel = help(190, row(10));
            this.lblEchauffement = label("Echauffement (min)", 10, row(11));
            this.picEchauffement = help(190, row(11));
            this.label10 = label("Nombre de longueurs", 10, row(12));
            this.asteriskCaptionLabel = label("*", 10, row(13));
            this.mandatoriesFieldsCaptionLabel = label("Champs obligatoires pour activer une épreuve", 25, row(13));
            // 
            // Statique
            // 
            this.label3 = label("Statique", col(0), row(0));
            this.staticTrialCheckBox = check("Active", col(0), row(1), this.StaticTrialCheckBox_CheckedChanged);
            this.nbLignesStat = numeric(col(0), row(2), 1, 10, this.nbLignesStat_ValueChanged);
            this.numPersoStat = text(col(0), row(3), 72, this.numPersoStat_TextChanged, this.numPersoStat_ValueChanged);
            this.btnNumPersoStatique = button("...", col(0) + 74, row(3), 26, this.btnNumPersoStatique_Click);
            this.lgBassinStat = combo(col(0), row(4), 100, this.lgBassinStat_SelectedIndexChanged, "25", "50");
            this.ordreEprStat = numeric(col(0), row(5), 1, 7, this.ordreEprStat_ValueChanged);
            this.lieuStat = text(col(0), row(6), 100, this.lieuStat_TextChanged);
            this.dateStat = text(col(0), row(7), 100, this.dateStat_TextChanged);
            this.heureSerieStat = heure(col(0), row(8), this.heureSerieStat_TextChanged);
            this.tempsEntreStat = numeric(col(0), row(9), 0, 60, this.tempsEntreStat_ValueChanged);
            this.appelStat = numeric(col(0), row(10), 0, 60, this.appelStat_ValueChanged);
            this.echauffementStat = numeric(col(0), row(11), 0, 120, this.echauffementStat_ValueChanged);
            // 
            // Dynamique
            // 
            this.label4 = label("Dynamique", col(1), row(0));
            this.dynamicTrialCheckBox = check("Active", col(1), row(1), this.DynamicTrialCheckBox_CheckedChanged);
            this.nbLignesDyn = numeric(col(1), row(2), 1, 10, this.nbLignesDyn_ValueChanged);
            this.numPersoDyn = text(col(1), row(3), 72, this.numPersoDyn_TextChanged, this.numPersoDyn_ValueChanged);
            this.btnNumPersoDyn = button("...", col(1) + 74, row(3), 26, this.btnNumPersoDyn_Click);
            this.lgBassinDyn = combo(col(1), row(4), 100, this.lgBassinDyn_SelectedIndexChanged, "25", "50");
            this.ordreEprDyn = numeric(col(1), row(5), 1, 7, this.ordreEprDyn_ValueChanged);
            this.lieuDyn = text(col(1), row(6), 100, this.lieuDyn_TextChanged);
            this.dateDyn = text(col(1), row(7), 100, this.dateDyn_TextChanged);
            this.heureSerieDyn = heure(col(1), row(8), this.heureSerieDyn_TextChanged);
            this.tempsEntreDyn = numeric(col(1), row(9), 0, 60, this.tempsEntreDyn_ValueChanged);
            this.appelDyn = numeric(col(1), row(10), 0, 60, this.appelDyn_ValueChanged);
            this.echauffementDyn = numeric(col(1), row(11), 0, 120, this.echauffementDyn_ValueChanged);
            // 
            // Dynamique Bi
            // 
            this.label9 = label("Dynamique Bi", col(2), row(0));
            this.dynamicBiFinTrialCheckBox = check("Active", col(2), row(1), this.DynamicBiFinTrialCheckBox_CheckedChanged);
            this.nbLignesDynBi = numeric(col(2), row(2), 1, 10, this.nbLignesDynBi_ValueChanged);
            this.numPersoDynBi = text(col(2), row(3), 72, this.numPersoDynBi_TextChanged);
            this.btnNumPersoDynBi = button("...", col(2) + 74, row(3), 26, this.btnNumPersoDynBi_Click);
            this.lgBassinDynBi = combo(col(2), row(4), 100, this.lgBassinDynBi_SelectedIndexChanged, "25", "50");
            this.ordreEprDynBi = numeric(col(2), row(5), 1, 7, this.ordreEprDynBi_ValueChanged);
            this.lieuDynBi = text(col(2), row(6), 100, this.lieuDynBi_TextChanged);
            this.dateDynBi = text(col(2), row(7), 100, this.dateDynBi_TextChanged);
            this.heureSerieDynBi = heure(col(2), row(8), this.heureSerieDynBi_TextChanged);
            this.tempsEntreDynBi = numeric(col(2), row(9), 0, 60, this.tempsEntreDynBi_ValueChanged);
            this.appelDynBi = numeric(col(2), row(10), 0, 60, this.appelDynBi_ValueChanged);
            this.echauffementDynBi = numeric(col(2), row(11), 0, 120, this.echauffementDynBi_ValueChanged);
            // 
            // Dynamique sans palmes
            // 
            this.label5 = label("Dyn. sans palmes", col(3), row(0));
            this.dynamicNoFinTrialCheckBox = check("Active", col(3), row(1), this.DynamicNoFinTrialCheckBox_CheckedChanged);
            this.nbLignesSPalmes = numeric(col(3), row(2), 1, 10, this.nbLignesSPalmes_ValueChanged);
            this.numPersoSPalmes = text(col(3), row(3), 72, this.numPersoSPalmes_TextChanged, this.numPersoSPalmes_ValueChanged);
            this.btnNumPersoDNF = button("...", col(3) + 74, row(3), 26, this.btnNumPersoDNF_Click);
            this.lgBassinSPalmes = combo(col(3), row(4), 100, this.lgBassinSPalmes_SelectedIndexChanged, "25", "50");
            this.ordreEprSPalmes = numeric(col(3), row(5), 1, 7, this.ordreEprSPalmes_ValueChanged);
            this.lieuSPalmes = text(col(3), row(6), 100, this.lieuSPalmes_TextChanged);
            this.dateSPalmes = text(col(3), row(7), 100, this.dateSPalmes_TextChanged);
            this.heureSerieSPalmes = heure(col(3), row(8), this.heureSerieSPalmes_TextChanged);
            this.tempsEntreSPalmes = numeric(col(3), row(9), 0, 60, this.tempsEntreSPalmes_ValueChanged);
            this.appelSPalmes = numeric(col(3), row(10), 0, 60, this.appelSPalmes_ValueChanged);
            this.echauffementSPalmes = numeric(col(3), row(11), 0, 120, this.echauffementSPalmes_ValueChanged);
            // 
            // 16x25
            // 
            this.label6 = label("16x25", col(4), row(0));
            this.sixteenXTwentyFiveTrialCheckBox = check("Active", col(4), row(1), this.SixteenXTwentyFiveTrialCheckBox_CheckedChanged);
            this.nbLignes16x25 = numeric(col(4), row(2), 1, 10, this.nbLignes16x25_ValueChanged);
            this.numPerso16x25 = text(col(4), row(3), 72, this.numPerso16x25_TextChanged, this.numPerso16x25_ValueChanged);
            this.btnNumPerso16x25 = button("...", col(4) + 74, row(3), 26, this.btnNumPerso16x25_Click);
            this.lgBassin16x25 = combo(col(4), row(4), 100, this.lgBassin16x25_SelectedIndexChanged, "25", "50");
            this.ordreEpr16x25 = numeric(col(4), row(5), 1, 7, this.ordreEpr16x25_ValueChanged);
            this.lieu16x25 = text(col(4), row(6), 100, this.lieu16x25_TextChanged);
            this.date16x25 = text(col(4), row(7), 100, this.date16x25_TextChanged);
            this.heureSerie16x25 = heure(col(4), row(8), this.heureSerie16x25_TextChanged);
            this.tempsEntre16x25 = numeric(col(4), row(9), 0, 60, this.tempsEntre16x25_ValueChanged);
            this.appel16x25 = numeric(col(4), row(10), 0, 60, this.appel16x25_ValueChanged);
            this.echauffement16x25 = numeric(col(4), row(11), 0, 120, this.echauffement16x25_ValueChanged);
            this.cmbNbLongueurx25 = combo(col(4), row(12), 100, null, "4", "8", "16");
            this.cmbNbLongueurx25.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNbLongueurx25.Enabled = false;
            this.cmbNbLongueurx25.SelectedValueChanged += new EventHandler(this.cmbNbLongueurx25_SelectedValueChanged);
            // the older free lap count, kept behind the list
            this.nbLongueur16x25 = numeric(col(4), row(12), 1, 16, this.nbLongueur16x25_ValueChanged);
            this.nbLongueur16x25.Visible = false;
            // 
            // 16x50
            // 
            this.label12 = label("16x50", col(5), row(0));
            this.sixteenXFiftyTrialCheckBox = check("Active", col(5), row(1), this.SixteenXFiftyTrialCheckBox_CheckedChanged);
            this.nbLignes16x50 = numeric(col(5), row(2), 1, 10, this.nbLignes16x50_ValueChanged);
            this.numPerso16x50 = text(col(5), row(3), 72, this.numPerso16x50_TextChanged);
            this.btnNumPerso16x50 = button("...", col(5) + 74, row(3), 26, this.btnNumPerso16x50_Click);
            this.lgBassin16x50 = combo(col(5), row(4), 100, this.lgBassin16x50_SelectedIndexChanged, "25", "50");
            this.ordreEpr16x50 = numeric(col(5), row(5), 1, 7, this.ordreEpr16x50_ValueChanged);
            this.lieu16x50 = text(col(5), row(6), 100, this.lieu16x50_TextChanged);
            this.date16x50 = text(col(5), row(7), 100, this.date16x50_TextChanged);
            this.heureSerie16x50 = heure(col(5), row(8), this.heureSerie16x50_TextChanged);
            this.tempsEntre16x50 = numeric(col(5), row(9), 0, 60, this.tempsEntre16x50_ValueChanged);
            this.appel16x50 = numeric(col(5), row(10), 0, 60, this.appel16x50_ValueChanged);
            this.echauffement16x50 = numeric(col(5), row(11), 0, 120, this.echauffement16x50_ValueChanged);
            this.cmbNbLongueurx50 = combo(col(5), row(12), 100, null, "4", "8", "16");
            this.cmbNbLongueurx50.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNbLongueurx50.Enabled = false;
            this.cmbNbLongueurx50.SelectedValueChanged += new EventHandler(this.cmbNbLongueurx50_SelectedValueChanged);
            this.nbLongueur16x50 = numeric(col(5), row(12), 1, 16, this.nbLongueur16x50_ValueChanged);
            this.nbLongueur16x50.Visible = false;
            // 
            // 100m Apnée
            // 
            this.label7 = label("100m Apnée", col(6), row(0));
            this.oneHundredFreeDivingTrialCheckBox = check("Active", col(6), row(1), this.OneHundredFreeDivingTrialCheckBox_CheckedChanged);
            this.nbLignes100mApnee = numeric(col(6), row(2), 1, 10, this.nbLignes100mApnee_ValueChanged);
            this.numPerso100m = text(col(6), row(3), 72, this.numPerso100m_TextChanged, this.numPerso100m_ValueChanged);
            this.btnNumPerso100m = button("...", col(6) + 74, row(3), 26, this.btnNumPerso100m_Click);
            this.lgBassin100m = combo(col(6), row(4), 100, this.lgBassin100m_SelectedIndexChanged, "25", "50");
            this.ordreEpr100m = numeric(col(6), row(5), 1, 7, this.ordreEpr100m_ValueChanged);
            this.lieu100m = text(col(6), row(6), 100, this.lieu100m_TextChanged);
            this.date100m = text(col(6), row(7), 100, this.date100m_TextChanged);
            this.heureSerie100m = heure(col(6), row(8), this.heureSerie100m_TextChanged);
            this.tempsEntre100m = numeric(col(6), row(9), 0, 60, this.tempsEntre100m_ValueChanged);
            this.appel100m = numeric(col(6), row(10), 0, 60, this.appel100m_ValueChanged);
            this.echauffement100m = numeric(col(6), row(11), 0, 120, this.echauffement100m_ValueChanged);
            // 
            // the former plain time boxes, no longer shown
            // 
            this.heureSerieStat_old = new TextBox { Visible = false };
            this.heureSerieDyn_old = new TextBox { Visible = false };
            this.heureSerieDynBi_old = new TextBox { Visible = false };
            this.heureSerieSPalmes_old = new TextBox { Visible = false };
            this.heureSerie16x_old = new TextBox { Visible = false };
            this.heureSerie100m_old = new TextBox { Visible = false };
            foreach (Control header in new Control[] { label3, label4, label9, label5, label6, label12, label7 })
                header.Font = new Font(this.Font, FontStyle.Bold);
            foreach (Control optional in new Control[] { nbLignesStat, numPersoStat, btnNumPersoStatique, lgBassinStat, ordreEprStat, tempsEntreStat, appelStat, echauffementStat,
                nbLignesDyn, numPersoDyn, btnNumPersoDyn, ordreEprDyn, tempsEntreDyn, appelDyn, echauffementDyn,
                nbLignesDynBi, numPersoDynBi, btnNumPersoDynBi, ordreEprDynBi, tempsEntreDynBi, appelDynBi, echauffementDynBi,
                nbLignesSPalmes, numPersoSPalmes, btnNumPersoDNF, ordreEprSPalmes, tempsEntreSPalmes, appelSPalmes, echauffementSPalmes,
                nbLignes16x25, numPerso16x25, btnNumPerso16x25, lgBassin16x25, ordreEpr16x25, tempsEntre16x25, appel16x25, echauffement16x25, nbLongueur16x25,
                nbLignes16x50, numPerso16x50, btnNumPerso16x50, lgBassin16x50, ordreEpr16x50, tempsEntre16x50, appel16x50, echauffement16x50, nbLongueur16x50,
                nbLignes100mApnee, numPerso100m, btnNumPerso100m, ordreEpr100m, tempsEntre100m, appel100m, echauffement100m })
                optional.Enabled = false;
            // 
            // frmOrganisation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(980, row(14));
            this.Name = "frmOrganisation";
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Text = "Organisation de la compétition";
            // the first focus goes to the date: Mono raises Leave on the focused box when it activates the MDI child
            this.ActiveControl = this.dtCompet;
            this.Load += new EventHandler(this.frmOrganisation_Load);
            this.Leave += new EventHandler(this.frmOrganisation_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static int col(int discipline) => 215 + discipline * 108;

        private static int row(int index) => 185 + index * 25;

        /// <summary>
        /// Puts a control on the form (or in parent), in tab order.
        /// </summary>
        private T place<T>(T control, int x, int y, int width, string text = null, Control parent = null) where T : Control
        {
            control.Location = new Point(x, y);
            control.Width = width;
            if (text != null)
                control.Text = text;
            parent = parent ?? this;
            control.TabIndex = parent.Controls.Count;
            parent.Controls.Add(control);
            return control;
        }

        private Label label(string text, int x, int y, Control parent = null)
        {
            Label label = place(new Label { AutoSize = true }, x, y + 3, 0, text, parent);
            label.TabStop = false;
            return label;
        }

        private CheckBox check(string text, int x, int y, EventHandler checkedChanged)
        {
            CheckBox check = place(new CheckBox { AutoSize = true }, x, y, 0, text);
            check.CheckedChanged += checkedChanged;
            return check;
        }

        private NumericUpDown numeric(int x, int y, int minimum, int maximum, EventHandler valueChanged)
        {
            NumericUpDown numeric = place(new NumericUpDown { Minimum = minimum, Maximum = maximum }, x, y, 100);
            numeric.ValueChanged += valueChanged;
            return numeric;
        }

        private TextBox text(int x, int y, int width, params EventHandler[] textChanged)
        {
            TextBox text = place(new TextBox(), x, y, width);
            foreach (EventHandler handler in textChanged)
                text.TextChanged += handler;
            return text;
        }

        private MaskedTextBox heure(int x, int y, EventHandler textChanged)
        {
            MaskedTextBox heure = place(new MaskedTextBox("00:00"), x, y, 100);
            heure.TextChanged += textChanged;
            return heure;
        }

        private ComboBox combo(int x, int y, int width, EventHandler selectedIndexChanged, params string[] items)
        {
            ComboBox combo = place(new ComboBox(), x, y, width);
            combo.Items.AddRange(items);
            if (selectedIndexChanged != null)
                combo.SelectedIndexChanged += selectedIndexChanged;
            return combo;
        }

        private Button button(string text, int x, int y, int width, EventHandler click)
        {
            Button button = place(new Button { Height = 21 }, x, y, width, text);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A help picture: hovering it shows the help text (set in the constructor).
        /// </summary>
        private PictureBox help(int x, int y)
        {
            PictureBox help = place(new PictureBox { Height = 16, BackColor = SystemColors.Info, BorderStyle = BorderStyle.FixedSingle }, x, y + 3, 16);
            help.TabStop = false;
            return help;
        }
    }
}
