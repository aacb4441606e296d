namespace GalreVel
{
    partial class frmSaisies
    {
        private void InitializeComponent()
        {
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaisies));
   this.dataGridViewResultatsStatique = new System.Windows.Forms.DataGridView();
   this.label1 = new System.Windows.Forms.Label();
   this.lblEpreuve = new System.Windows.Forms.Label();
   this.dataGridViewResultatsDynamique = new System.Windows.Forms.DataGridView();
   this.dataGridViewResultatsDynamiqueBi = new System.Windows.Forms.DataGridView();
   this.dataGridViewResultatsDynSansPalmes = new System.Windows.Forms.DataGridView();
   this.panel1 = new System.Windows.Forms.Panel();
   this.dataGridView16x50 = new System.Windows.Forms.DataGridView();
   this.dataGridView16x25 = new System.Windows.Forms.DataGridView();
   this.dataGridView100mApnee = new System.Windows.Forms.DataGridView();
   this.pictObsHelp = new System.Windows.Forms.PictureBox();
   this.serieStatique = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligneStatique = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.genre = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.nom = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.prenom = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.perf_annonce = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.perf_juge_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.perf_juge_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.observation = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.commentaire = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.faux_depart = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.perf_realisee = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.penalite = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.perf_retenue = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.points = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serieDyn = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligneDyn = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.nb_longueur_compl = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dist_lue_plus = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dist_approx = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.bi_palmes = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serieDynBi = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligneDynBi = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn100 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn200 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn300 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn400 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.nb_longueur_compl_bi = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dist_lue_plus_bi = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dist_approx_bi = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn900 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn100 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn700 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn800 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn1000 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn1100 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn1200 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serieDNF = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligneDNF = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serie16x25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligne16x25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serie16x50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligne16x50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn44 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn45 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn46 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn47 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn48 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn49 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn50 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn51 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn52 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn53 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.serie = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.ligne = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
   this.dataGridViewTextBoxColumn39 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn40 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn41 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn42 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   this.dataGridViewTextBoxColumn43 = new System.Windows.Forms.DataGridViewTextBoxColumn();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsStatique)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynamique)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynamiqueBi)).BeginInit();
   this.panel1.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView100mApnee)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView16x25)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView16x50)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynSansPalmes)).BeginInit();
   ((System.ComponentModel.ISupportInitialize)(this.pictObsHelp)).BeginInit();
   this.SuspendLayout();
   // 
   // dataGridViewResultatsStatique
   // 
   this.dataGridViewResultatsStatique.AllowUserToAddRows = false;
   this.dataGridViewResultatsStatique.AllowUserToDeleteRows = false;
   this.dataGridViewResultatsStatique.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridViewResultatsStatique.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serieStatique,
            this.ligneStatique,
            this.genre,
            this.nom,
            this.prenom,
            this.perf_annonce,
            this.perf_juge_1,
            this.perf_juge_2,
            this.observation,
            this.commentaire,
            this.faux_depart,
            this.perf_realisee,
            this.penalite,
            this.perf_retenue,
            this.points});
   this.dataGridViewResultatsStatique.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridViewResultatsStatique.Location = new System.Drawing.Point(0, 0);
   this.dataGridViewResultatsStatique.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.dataGridViewResultatsStatique.MultiSelect = false;
   this.dataGridViewResultatsStatique.Name = "dataGridViewResultatsStatique";
   this.dataGridViewResultatsStatique.Size = new System.Drawing.Size(1539, 489);
   this.dataGridViewResultatsStatique.TabIndex = 0;
   this.dataGridViewResultatsStatique.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultatsStatique_CellEndEdit);
   // 
   // label1
   // 
   this.label1.AutoSize = true;
   this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.label1.Location = new System.Drawing.Point(12, 9);
   this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
   this.label1.Name = "label1";
   this.label1.Size = new System.Drawing.Size(248, 20);
   this.label1.TabIndex = 1;
   this.label1.Text = "Saisie des résultats de l\'épreuve : ";
   // 
   // lblEpreuve
   // 
   this.lblEpreuve.AutoSize = true;
   this.lblEpreuve.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.lblEpreuve.Location = new System.Drawing.Point(310, 9);
   this.lblEpreuve.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
   this.lblEpreuve.Name = "lblEpreuve";
   this.lblEpreuve.Size = new System.Drawing.Size(0, 20);
   this.lblEpreuve.TabIndex = 2;
   // 
   // dataGridViewResultatsDynamique
   // 
   this.dataGridViewResultatsDynamique.AllowUserToAddRows = false;
   this.dataGridViewResultatsDynamique.AllowUserToDeleteRows = false;
   this.dataGridViewResultatsDynamique.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridViewResultatsDynamique.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serieDyn,
            this.ligneDyn,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.nb_longueur_compl,
            this.dist_lue_plus,
            this.dist_approx,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewComboBoxColumn1,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.bi_palmes});
   this.dataGridViewResultatsDynamique.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridViewResultatsDynamique.Location = new System.Drawing.Point(0, 0);
   this.dataGridViewResultatsDynamique.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.dataGridViewResultatsDynamique.MultiSelect = false;
   this.dataGridViewResultatsDynamique.Name = "dataGridViewResultatsDynamique";
   this.dataGridViewResultatsDynamique.Size = new System.Drawing.Size(1539, 489);
   this.dataGridViewResultatsDynamique.TabIndex = 3;
   this.dataGridViewResultatsDynamique.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultatsDynamique_CellEndEdit);
   // 
   // dataGridViewResultatsDynamiqueBi
   // 
   this.dataGridViewResultatsDynamiqueBi.AllowUserToAddRows = false;
   this.dataGridViewResultatsDynamiqueBi.AllowUserToDeleteRows = false;
   this.dataGridViewResultatsDynamiqueBi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
   this.dataGridViewResultatsDynamiqueBi.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridViewResultatsDynamiqueBi.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serieDynBi,
            this.ligneDynBi,
            this.dataGridViewTextBoxColumn100,
            this.dataGridViewTextBoxColumn200,
            this.dataGridViewTextBoxColumn300,
            this.dataGridViewTextBoxColumn400,
            this.nb_longueur_compl_bi,
            this.dist_lue_plus_bi,
            this.dist_approx_bi,
            this.dataGridViewTextBoxColumn900,
            this.dataGridViewComboBoxColumn100,
            this.dataGridViewTextBoxColumn700,
            this.dataGridViewTextBoxColumn800,
            this.dataGridViewTextBoxColumn1000,
            this.dataGridViewTextBoxColumn1100,
            this.dataGridViewTextBoxColumn1200});
   this.dataGridViewResultatsDynamiqueBi.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridViewResultatsDynamiqueBi.Location = new System.Drawing.Point(0, 0);
   this.dataGridViewResultatsDynamiqueBi.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.dataGridViewResultatsDynamiqueBi.MultiSelect = false;
   this.dataGridViewResultatsDynamiqueBi.Name = "dataGridViewResultatsDynamiqueBi";
   this.dataGridViewResultatsDynamiqueBi.Size = new System.Drawing.Size(1539, 489);
   this.dataGridViewResultatsDynamiqueBi.TabIndex = 3;
   this.dataGridViewResultatsDynamiqueBi.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultatsDynamiqueBi_CellEndEdit);
   // 
   // dataGridViewResultatsDynSansPalmes
   // 
   this.dataGridViewResultatsDynSansPalmes.AllowUserToAddRows = false;
   this.dataGridViewResultatsDynSansPalmes.AllowUserToDeleteRows = false;
   this.dataGridViewResultatsDynSansPalmes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridViewResultatsDynSansPalmes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serieDNF,
            this.ligneDNF,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewComboBoxColumn2,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23});
   this.dataGridViewResultatsDynSansPalmes.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridViewResultatsDynSansPalmes.Location = new System.Drawing.Point(0, 0);
   this.dataGridViewResultatsDynSansPalmes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.dataGridViewResultatsDynSansPalmes.MultiSelect = false;
   this.dataGridViewResultatsDynSansPalmes.Name = "dataGridViewResultatsDynSansPalmes";
   this.dataGridViewResultatsDynSansPalmes.Size = new System.Drawing.Size(1539, 489);
   this.dataGridViewResultatsDynSansPalmes.TabIndex = 4;
   this.dataGridViewResultatsDynSansPalmes.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewResultatsDynSansPalmes_CellEndEdit);
   // 
   // panel1
   // 
   this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
   this.panel1.Controls.Add(this.dataGridViewResultatsDynamiqueBi);
   this.panel1.Controls.Add(this.dataGridView100mApnee);
   this.panel1.Controls.Add(this.dataGridView16x25);
   this.panel1.Controls.Add(this.dataGridView16x50);
   this.panel1.Controls.Add(this.dataGridViewResultatsStatique);
   this.panel1.Controls.Add(this.dataGridViewResultatsDynSansPalmes);
   this.panel1.Controls.Add(this.dataGridViewResultatsDynamique);
   this.panel1.Location = new System.Drawing.Point(0, 32);
   this.panel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.panel1.Name = "panel1";
   this.panel1.Size = new System.Drawing.Size(1539, 489);
   this.panel1.TabIndex = 4;
   // 
   // dataGridView16x50
   // 
   this.dataGridView16x50.AllowUserToAddRows = false;
   this.dataGridView16x50.AllowUserToDeleteRows = false;
   this.dataGridView16x50.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridView16x50.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serie16x50,
            this.ligne16x50,
            this.dataGridViewTextBoxColumn44,
            this.dataGridViewTextBoxColumn45,
            this.dataGridViewTextBoxColumn46,
            this.dataGridViewTextBoxColumn47,
            this.dataGridViewTextBoxColumn48,
            this.dataGridViewComboBoxColumn5,
            this.dataGridViewTextBoxColumn49,
            this.dataGridViewTextBoxColumn50,
            this.dataGridViewTextBoxColumn51,
            this.dataGridViewTextBoxColumn52,
            this.dataGridViewTextBoxColumn53});
   this.dataGridView16x50.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridView16x50.Location = new System.Drawing.Point(0, 0);
   this.dataGridView16x50.Margin = new System.Windows.Forms.Padding(2);
   this.dataGridView16x50.MultiSelect = false;
   this.dataGridView16x50.Name = "dataGridView16x50";
   this.dataGridView16x50.Size = new System.Drawing.Size(1539, 489);
   this.dataGridView16x50.TabIndex = 7;
   this.dataGridView16x50.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView16x50_CellEndEdit);
   // 
   // dataGridView16x25
   // 
   this.dataGridView16x25.AllowUserToAddRows = false;
   this.dataGridView16x25.AllowUserToDeleteRows = false;
   this.dataGridView16x25.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridView16x25.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serie16x25,
            this.ligne16x25,
            this.dataGridViewTextBoxColumn24,
            this.dataGridViewTextBoxColumn25,
            this.dataGridViewTextBoxColumn26,
            this.dataGridViewTextBoxColumn27,
            this.dataGridViewTextBoxColumn28,
            this.dataGridViewComboBoxColumn3,
            this.dataGridViewTextBoxColumn30,
            this.dataGridViewTextBoxColumn31,
            this.dataGridViewTextBoxColumn32,
            this.dataGridViewTextBoxColumn33,
            this.dataGridViewTextBoxColumn34});
   this.dataGridView16x25.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridView16x25.Location = new System.Drawing.Point(0, 0);
   this.dataGridView16x25.Margin = new System.Windows.Forms.Padding(2);
   this.dataGridView16x25.MultiSelect = false;
   this.dataGridView16x25.Name = "dataGridView16x25";
   this.dataGridView16x25.Size = new System.Drawing.Size(1539, 489);
   this.dataGridView16x25.TabIndex = 5;
   this.dataGridView16x25.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView16x25_CellEndEdit);
   // 
   // dataGridView100mApnee
   // 
   this.dataGridView100mApnee.AllowUserToAddRows = false;
   this.dataGridView100mApnee.AllowUserToDeleteRows = false;
   this.dataGridView100mApnee.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
   this.dataGridView100mApnee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serie,
            this.ligne,
            this.dataGridViewTextBoxColumn29,
            this.dataGridViewTextBoxColumn35,
            this.dataGridViewTextBoxColumn36,
            this.dataGridViewTextBoxColumn37,
            this.dataGridViewTextBoxColumn38,
            this.dataGridViewComboBoxColumn4,
            this.dataGridViewTextBoxColumn39,
            this.dataGridViewTextBoxColumn40,
            this.dataGridViewTextBoxColumn41,
            this.dataGridViewTextBoxColumn42,
            this.dataGridViewTextBoxColumn43});
   this.dataGridView100mApnee.Dock = System.Windows.Forms.DockStyle.Fill;
   this.dataGridView100mApnee.Location = new System.Drawing.Point(0, 0);
   this.dataGridView100mApnee.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.dataGridView100mApnee.MultiSelect = false;
   this.dataGridView100mApnee.Name = "dataGridView100mApnee";
   this.dataGridView100mApnee.Size = new System.Drawing.Size(1539, 489);
   this.dataGridView100mApnee.TabIndex = 6;
   this.dataGridView100mApnee.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView100mApnee_CellEndEdit);
   // 
   // pictObsHelp
   // 
   this.pictObsHelp.Image = global::GalreVel.Properties.Resources.information1;
   this.pictObsHelp.Location = new System.Drawing.Point(272, 9);
   this.pictObsHelp.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
   this.pictObsHelp.Name = "pictObsHelp";
   this.pictObsHelp.Size = new System.Drawing.Size(25, 20);
   this.pictObsHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
   this.pictObsHelp.TabIndex = 5;
   this.pictObsHelp.TabStop = false;
   this.pictObsHelp.Click += new System.EventHandler(this.pictObsHelp_Click);
   // 
   // serieStatique
   // 
   this.serieStatique.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serieStatique.Frozen = true;
   this.serieStatique.HeaderText = "Série";
   this.serieStatique.Name = "serieStatique";
   this.serieStatique.ReadOnly = true;
   this.serieStatique.Width = 56;
   // 
   // ligneStatique
   // 
   this.ligneStatique.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligneStatique.Frozen = true;
   this.ligneStatique.HeaderText = "Ligne";
   this.ligneStatique.Name = "ligneStatique";
   this.ligneStatique.ReadOnly = true;
   this.ligneStatique.Width = 58;
   // 
   // genre
   // 
   this.genre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.genre.Frozen = true;
   this.genre.HeaderText = "Genre";
   this.genre.Name = "genre";
   this.genre.ReadOnly = true;
   this.genre.Width = 61;
   // 
   // nom
   // 
   this.nom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.nom.Frozen = true;
   this.nom.HeaderText = "Nom";
   this.nom.Name = "nom";
   this.nom.ReadOnly = true;
   this.nom.Width = 54;
   // 
   // prenom
   // 
   this.prenom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.prenom.Frozen = true;
   this.prenom.HeaderText = "Prénom";
   this.prenom.Name = "prenom";
   this.prenom.ReadOnly = true;
   this.prenom.Width = 68;
   // 
   // perf_annonce
   // 
   this.perf_annonce.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.perf_annonce.HeaderText = "Perf annoncée (mm:ss)";
   this.perf_annonce.Name = "perf_annonce";
   this.perf_annonce.ReadOnly = true;
   this.perf_annonce.Width = 128;
   // 
   // perf_juge_1
   // 
   this.perf_juge_1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.perf_juge_1.HeaderText = "Perf Juge 1 (mm:ss:cc)";
   this.perf_juge_1.Name = "perf_juge_1";
   this.perf_juge_1.Width = 127;
   // 
   // perf_juge_2
   // 
   this.perf_juge_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.perf_juge_2.HeaderText = "Perf Juge 2 (mm:ss:cc)";
   this.perf_juge_2.Name = "perf_juge_2";
   this.perf_juge_2.Width = 127;
   // 
   // observation
   // 
   this.observation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.observation.HeaderText = "Observation";
   this.observation.Name = "observation";
   this.observation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.observation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.observation.Width = 89;
   // 
   // commentaire
   // 
   this.commentaire.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.commentaire.HeaderText = "Commentaire";
   this.commentaire.Name = "commentaire";
   this.commentaire.Width = 93;
   // 
   // faux_depart
   // 
   this.faux_depart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.faux_depart.HeaderText = "Faux départ en [s]";
   this.faux_depart.Name = "faux_depart";
   this.faux_depart.ReadOnly = true;
   this.faux_depart.Visible = false;
   // 
   // perf_realisee
   // 
   this.perf_realisee.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.perf_realisee.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.perf_realisee.Name = "perf_realisee";
   this.perf_realisee.ReadOnly = true;
   this.perf_realisee.Width = 131;
   // 
   // penalite
   // 
   this.penalite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.penalite.HeaderText = "Pénalité";
   this.penalite.Name = "penalite";
   this.penalite.ReadOnly = true;
   this.penalite.Width = 70;
   // 
   // perf_retenue
   // 
   this.perf_retenue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.perf_retenue.HeaderText = "Perf retenue (mm:ss:cc)";
   this.perf_retenue.Name = "perf_retenue";
   this.perf_retenue.ReadOnly = true;
   this.perf_retenue.Width = 131;
   // 
   // points
   // 
   this.points.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.points.HeaderText = "Points";
   this.points.Name = "points";
   this.points.ReadOnly = true;
   // 
   // serieDyn
   // 
   this.serieDyn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serieDyn.Frozen = true;
   this.serieDyn.HeaderText = "Série";
   this.serieDyn.Name = "serieDyn";
   this.serieDyn.ReadOnly = true;
   this.serieDyn.Width = 56;
   // 
   // ligneDyn
   // 
   this.ligneDyn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligneDyn.Frozen = true;
   this.ligneDyn.HeaderText = "Ligne";
   this.ligneDyn.Name = "ligneDyn";
   this.ligneDyn.ReadOnly = true;
   this.ligneDyn.Width = 58;
   // 
   // dataGridViewTextBoxColumn1
   // 
   this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn1.Frozen = true;
   this.dataGridViewTextBoxColumn1.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
   this.dataGridViewTextBoxColumn1.ReadOnly = true;
   this.dataGridViewTextBoxColumn1.Width = 61;
   // 
   // dataGridViewTextBoxColumn2
   // 
   this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn2.Frozen = true;
   this.dataGridViewTextBoxColumn2.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
   this.dataGridViewTextBoxColumn2.ReadOnly = true;
   this.dataGridViewTextBoxColumn2.Width = 54;
   // 
   // dataGridViewTextBoxColumn3
   // 
   this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn3.Frozen = true;
   this.dataGridViewTextBoxColumn3.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
   this.dataGridViewTextBoxColumn3.ReadOnly = true;
   this.dataGridViewTextBoxColumn3.Width = 68;
   // 
   // dataGridViewTextBoxColumn4
   // 
   this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn4.HeaderText = "Perf annoncée (m)";
   this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
   this.dataGridViewTextBoxColumn4.ReadOnly = true;
   this.dataGridViewTextBoxColumn4.Width = 109;
   // 
   // nb_longueur_compl
   // 
   this.nb_longueur_compl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.nb_longueur_compl.HeaderText = "Nb de long. compl.";
   this.nb_longueur_compl.Name = "nb_longueur_compl";
   this.nb_longueur_compl.Width = 111;
   // 
   // dist_lue_plus
   // 
   this.dist_lue_plus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dist_lue_plus.HeaderText = "+dist. lue";
   this.dist_lue_plus.Name = "dist_lue_plus";
   this.dist_lue_plus.Width = 69;
   // 
   // dist_approx
   // 
   this.dist_approx.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dist_approx.HeaderText = "dist. Approx";
   this.dist_approx.Name = "dist_approx";
   this.dist_approx.Visible = false;
   // 
   // dataGridViewTextBoxColumn9
   // 
   this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn9.HeaderText = "Perf réalisée";
   this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
   this.dataGridViewTextBoxColumn9.ReadOnly = true;
   this.dataGridViewTextBoxColumn9.Width = 83;
   // 
   // dataGridViewComboBoxColumn1
   // 
   this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn1.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
   this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn1.Width = 89;
   // 
   // dataGridViewTextBoxColumn7
   // 
   this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn7.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
   this.dataGridViewTextBoxColumn7.Width = 93;
   // 
   // dataGridViewTextBoxColumn8
   // 
   this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn8.HeaderText = "Nb Pen.";
   this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
   this.dataGridViewTextBoxColumn8.Width = 66;
   // 
   // dataGridViewTextBoxColumn10
   // 
   this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn10.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
   this.dataGridViewTextBoxColumn10.ReadOnly = true;
   this.dataGridViewTextBoxColumn10.Width = 70;
   // 
   // dataGridViewTextBoxColumn11
   // 
   this.dataGridViewTextBoxColumn11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn11.HeaderText = "Perf retenue";
   this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
   this.dataGridViewTextBoxColumn11.ReadOnly = true;
   this.dataGridViewTextBoxColumn11.Width = 83;
   // 
   // dataGridViewTextBoxColumn12
   // 
   this.dataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn12.HeaderText = "Points";
   this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
   this.dataGridViewTextBoxColumn12.ReadOnly = true;
   // 
   // bi_palmes
   // 
   this.bi_palmes.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.bi_palmes.HeaderText = "Bi-palmes";
   this.bi_palmes.Name = "bi_palmes";
   this.bi_palmes.ReadOnly = true;
   this.bi_palmes.Visible = false;
   // 
   // serieDynBi
   // 
   this.serieDynBi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serieDynBi.Frozen = true;
   this.serieDynBi.HeaderText = "Série";
   this.serieDynBi.Name = "serieDynBi";
   this.serieDynBi.ReadOnly = true;
   this.serieDynBi.Width = 56;
   // 
   // ligneDynBi
   // 
   this.ligneDynBi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligneDynBi.Frozen = true;
   this.ligneDynBi.HeaderText = "Ligne";
   this.ligneDynBi.Name = "ligneDynBi";
   this.ligneDynBi.ReadOnly = true;
   this.ligneDynBi.Width = 58;
   // 
   // dataGridViewTextBoxColumn100
   // 
   this.dataGridViewTextBoxColumn100.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn100.Frozen = true;
   this.dataGridViewTextBoxColumn100.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn100.Name = "dataGridViewTextBoxColumn100";
   this.dataGridViewTextBoxColumn100.ReadOnly = true;
   this.dataGridViewTextBoxColumn100.Width = 61;
   // 
   // dataGridViewTextBoxColumn200
   // 
   this.dataGridViewTextBoxColumn200.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn200.Frozen = true;
   this.dataGridViewTextBoxColumn200.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn200.Name = "dataGridViewTextBoxColumn200";
   this.dataGridViewTextBoxColumn200.ReadOnly = true;
   this.dataGridViewTextBoxColumn200.Width = 54;
   // 
   // dataGridViewTextBoxColumn300
   // 
   this.dataGridViewTextBoxColumn300.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn300.Frozen = true;
   this.dataGridViewTextBoxColumn300.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn300.Name = "dataGridViewTextBoxColumn300";
   this.dataGridViewTextBoxColumn300.ReadOnly = true;
   this.dataGridViewTextBoxColumn300.Width = 68;
   // 
   // dataGridViewTextBoxColumn400
   // 
   this.dataGridViewTextBoxColumn400.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn400.HeaderText = "Perf annoncée (m)";
   this.dataGridViewTextBoxColumn400.Name = "dataGridViewTextBoxColumn400";
   this.dataGridViewTextBoxColumn400.ReadOnly = true;
   this.dataGridViewTextBoxColumn400.Width = 109;
   // 
   // nb_longueur_compl_bi
   // 
   this.nb_longueur_compl_bi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.nb_longueur_compl_bi.HeaderText = "Nb de long. compl.";
   this.nb_longueur_compl_bi.Name = "nb_longueur_compl_bi";
   this.nb_longueur_compl_bi.Width = 111;
   // 
   // dist_lue_plus_bi
   // 
   this.dist_lue_plus_bi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dist_lue_plus_bi.HeaderText = "+dist. lue";
   this.dist_lue_plus_bi.Name = "dist_lue_plus_bi";
   this.dist_lue_plus_bi.Width = 69;
   // 
   // dist_approx_bi
   // 
   this.dist_approx_bi.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dist_approx_bi.HeaderText = "dist. Approx";
   this.dist_approx_bi.Name = "dist_approx_bi";
   this.dist_approx_bi.Visible = false;
   // 
   // dataGridViewTextBoxColumn900
   // 
   this.dataGridViewTextBoxColumn900.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn900.HeaderText = "Perf réalisée";
   this.dataGridViewTextBoxColumn900.Name = "dataGridViewTextBoxColumn900";
   this.dataGridViewTextBoxColumn900.ReadOnly = true;
   this.dataGridViewTextBoxColumn900.Width = 83;
   // 
   // dataGridViewComboBoxColumn100
   // 
   this.dataGridViewComboBoxColumn100.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn100.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn100.Name = "dataGridViewComboBoxColumn100";
   this.dataGridViewComboBoxColumn100.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn100.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn100.Width = 89;
   // 
   // dataGridViewTextBoxColumn700
   // 
   this.dataGridViewTextBoxColumn700.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn700.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn700.Name = "dataGridViewTextBoxColumn700";
   this.dataGridViewTextBoxColumn700.Width = 93;
   // 
   // dataGridViewTextBoxColumn800
   // 
   this.dataGridViewTextBoxColumn800.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn800.HeaderText = "Nb Pen.";
   this.dataGridViewTextBoxColumn800.Name = "dataGridViewTextBoxColumn800";
   this.dataGridViewTextBoxColumn800.Width = 66;
   // 
   // dataGridViewTextBoxColumn1000
   // 
   this.dataGridViewTextBoxColumn1000.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn1000.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn1000.Name = "dataGridViewTextBoxColumn1000";
   this.dataGridViewTextBoxColumn1000.ReadOnly = true;
   this.dataGridViewTextBoxColumn1000.Width = 70;
   // 
   // dataGridViewTextBoxColumn1100
   // 
   this.dataGridViewTextBoxColumn1100.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn1100.HeaderText = "Perf retenue";
   this.dataGridViewTextBoxColumn1100.Name = "dataGridViewTextBoxColumn1100";
   this.dataGridViewTextBoxColumn1100.ReadOnly = true;
   this.dataGridViewTextBoxColumn1100.Width = 83;
   // 
   // dataGridViewTextBoxColumn1200
   // 
   this.dataGridViewTextBoxColumn1200.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn1200.HeaderText = "Points";
   this.dataGridViewTextBoxColumn1200.Name = "dataGridViewTextBoxColumn1200";
   this.dataGridViewTextBoxColumn1200.ReadOnly = true;
   // 
   // serieDNF
   // 
   this.serieDNF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serieDNF.Frozen = true;
   this.serieDNF.HeaderText = "Série";
   this.serieDNF.Name = "serieDNF";
   this.serieDNF.ReadOnly = true;
   this.serieDNF.Width = 56;
   // 
   // ligneDNF
   // 
   this.ligneDNF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligneDNF.Frozen = true;
   this.ligneDNF.HeaderText = "Ligne";
   this.ligneDNF.Name = "ligneDNF";
   this.ligneDNF.ReadOnly = true;
   this.ligneDNF.Width = 58;
   // 
   // dataGridViewTextBoxColumn5
   // 
   this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn5.Frozen = true;
   this.dataGridViewTextBoxColumn5.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
   this.dataGridViewTextBoxColumn5.ReadOnly = true;
   this.dataGridViewTextBoxColumn5.Width = 61;
   // 
   // dataGridViewTextBoxColumn6
   // 
   this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn6.Frozen = true;
   this.dataGridViewTextBoxColumn6.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
   this.dataGridViewTextBoxColumn6.ReadOnly = true;
   this.dataGridViewTextBoxColumn6.Width = 54;
   // 
   // dataGridViewTextBoxColumn13
   // 
   this.dataGridViewTextBoxColumn13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn13.Frozen = true;
   this.dataGridViewTextBoxColumn13.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
   this.dataGridViewTextBoxColumn13.ReadOnly = true;
   this.dataGridViewTextBoxColumn13.Width = 68;
   // 
   // dataGridViewTextBoxColumn14
   // 
   this.dataGridViewTextBoxColumn14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn14.HeaderText = "Perf annoncée";
   this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
   this.dataGridViewTextBoxColumn14.ReadOnly = true;
   this.dataGridViewTextBoxColumn14.Width = 94;
   // 
   // dataGridViewTextBoxColumn15
   // 
   this.dataGridViewTextBoxColumn15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn15.HeaderText = "Nb de long. compl.";
   this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
   this.dataGridViewTextBoxColumn15.Width = 111;
   // 
   // dataGridViewTextBoxColumn16
   // 
   this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn16.HeaderText = "+dist. lue";
   this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
   this.dataGridViewTextBoxColumn16.Width = 69;
   // 
   // dataGridViewTextBoxColumn17
   // 
   this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn17.HeaderText = "dist. Approx";
   this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
   this.dataGridViewTextBoxColumn17.Visible = false;
   // 
   // dataGridViewTextBoxColumn18
   // 
   this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn18.HeaderText = "Perf réalisée";
   this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
   this.dataGridViewTextBoxColumn18.ReadOnly = true;
   this.dataGridViewTextBoxColumn18.Width = 83;
   // 
   // dataGridViewComboBoxColumn2
   // 
   this.dataGridViewComboBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn2.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
   this.dataGridViewComboBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn2.Width = 89;
   // 
   // dataGridViewTextBoxColumn19
   // 
   this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn19.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
   this.dataGridViewTextBoxColumn19.Width = 93;
   // 
   // dataGridViewTextBoxColumn20
   // 
   this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn20.HeaderText = "Nb Pen.";
   this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
   this.dataGridViewTextBoxColumn20.Width = 66;
   // 
   // dataGridViewTextBoxColumn21
   // 
   this.dataGridViewTextBoxColumn21.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn21.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
   this.dataGridViewTextBoxColumn21.ReadOnly = true;
   this.dataGridViewTextBoxColumn21.Width = 70;
   // 
   // dataGridViewTextBoxColumn22
   // 
   this.dataGridViewTextBoxColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn22.HeaderText = "Perf retenue";
   this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
   this.dataGridViewTextBoxColumn22.ReadOnly = true;
   this.dataGridViewTextBoxColumn22.Width = 83;
   // 
   // dataGridViewTextBoxColumn23
   // 
   this.dataGridViewTextBoxColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn23.HeaderText = "Points";
   this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
   this.dataGridViewTextBoxColumn23.ReadOnly = true;
   // 
   // serie16x25
   // 
   this.serie16x25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serie16x25.Frozen = true;
   this.serie16x25.HeaderText = "Série";
   this.serie16x25.Name = "serie16x25";
   this.serie16x25.ReadOnly = true;
   this.serie16x25.Width = 56;
   // 
   // ligne16x25
   // 
   this.ligne16x25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligne16x25.Frozen = true;
   this.ligne16x25.HeaderText = "Ligne";
   this.ligne16x25.Name = "ligne16x25";
   this.ligne16x25.ReadOnly = true;
   this.ligne16x25.Width = 58;
   // 
   // dataGridViewTextBoxColumn24
   // 
   this.dataGridViewTextBoxColumn24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn24.Frozen = true;
   this.dataGridViewTextBoxColumn24.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
   this.dataGridViewTextBoxColumn24.ReadOnly = true;
   this.dataGridViewTextBoxColumn24.Width = 61;
   // 
   // dataGridViewTextBoxColumn25
   // 
   this.dataGridViewTextBoxColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn25.Frozen = true;
   this.dataGridViewTextBoxColumn25.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn25.Name = "dataGridViewTextBoxColumn25";
   this.dataGridViewTextBoxColumn25.ReadOnly = true;
   this.dataGridViewTextBoxColumn25.Width = 54;
   // 
   // dataGridViewTextBoxColumn26
   // 
   this.dataGridViewTextBoxColumn26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn26.Frozen = true;
   this.dataGridViewTextBoxColumn26.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn26.Name = "dataGridViewTextBoxColumn26";
   this.dataGridViewTextBoxColumn26.ReadOnly = true;
   this.dataGridViewTextBoxColumn26.Width = 68;
   // 
   // dataGridViewTextBoxColumn27
   // 
   this.dataGridViewTextBoxColumn27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn27.HeaderText = "Perf annoncée (mm:ss)";
   this.dataGridViewTextBoxColumn27.Name = "dataGridViewTextBoxColumn27";
   this.dataGridViewTextBoxColumn27.ReadOnly = true;
   this.dataGridViewTextBoxColumn27.Width = 128;
   // 
   // dataGridViewTextBoxColumn28
   // 
   this.dataGridViewTextBoxColumn28.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn28.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn28.Name = "dataGridViewTextBoxColumn28";
   this.dataGridViewTextBoxColumn28.Width = 131;
   // 
   // dataGridViewComboBoxColumn3
   // 
   this.dataGridViewComboBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn3.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
   this.dataGridViewComboBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn3.Width = 89;
   // 
   // dataGridViewTextBoxColumn30
   // 
   this.dataGridViewTextBoxColumn30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn30.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn30.Name = "dataGridViewTextBoxColumn30";
   this.dataGridViewTextBoxColumn30.Width = 93;
   // 
   // dataGridViewTextBoxColumn31
   // 
   this.dataGridViewTextBoxColumn31.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn31.HeaderText = "Nb Pen";
   this.dataGridViewTextBoxColumn31.Name = "dataGridViewTextBoxColumn31";
   this.dataGridViewTextBoxColumn31.Width = 63;
   // 
   // dataGridViewTextBoxColumn32
   // 
   this.dataGridViewTextBoxColumn32.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn32.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn32.Name = "dataGridViewTextBoxColumn32";
   this.dataGridViewTextBoxColumn32.ReadOnly = true;
   this.dataGridViewTextBoxColumn32.Width = 131;
   // 
   // dataGridViewTextBoxColumn33
   // 
   this.dataGridViewTextBoxColumn33.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn33.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn33.Name = "dataGridViewTextBoxColumn33";
   this.dataGridViewTextBoxColumn33.ReadOnly = true;
   this.dataGridViewTextBoxColumn33.Width = 70;
   // 
   // dataGridViewTextBoxColumn34
   // 
   this.dataGridViewTextBoxColumn34.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn34.HeaderText = "Perf retenue (mm:ss:cc)";
   this.dataGridViewTextBoxColumn34.Name = "dataGridViewTextBoxColumn34";
   this.dataGridViewTextBoxColumn34.ReadOnly = true;
   this.dataGridViewTextBoxColumn34.Width = 131;
   // 
   // serie16x50
   // 
   this.serie16x50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serie16x50.Frozen = true;
   this.serie16x50.HeaderText = "Série";
   this.serie16x50.Name = "serie16x50";
   this.serie16x50.ReadOnly = true;
   this.serie16x50.Width = 56;
   // 
   // ligne16x50
   // 
   this.ligne16x50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligne16x50.Frozen = true;
   this.ligne16x50.HeaderText = "Ligne";
   this.ligne16x50.Name = "ligne16x50";
   this.ligne16x50.ReadOnly = true;
   this.ligne16x50.Width = 58;
   // 
   // dataGridViewTextBoxColumn44
   // 
   this.dataGridViewTextBoxColumn44.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn44.Frozen = true;
   this.dataGridViewTextBoxColumn44.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn44.Name = "dataGridViewTextBoxColumn44";
   this.dataGridViewTextBoxColumn44.ReadOnly = true;
   this.dataGridViewTextBoxColumn44.Width = 61;
   // 
   // dataGridViewTextBoxColumn45
   // 
   this.dataGridViewTextBoxColumn45.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn45.Frozen = true;
   this.dataGridViewTextBoxColumn45.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn45.Name = "dataGridViewTextBoxColumn45";
   this.dataGridViewTextBoxColumn45.ReadOnly = true;
   this.dataGridViewTextBoxColumn45.Width = 54;
   // 
   // dataGridViewTextBoxColumn46
   // 
   this.dataGridViewTextBoxColumn46.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn46.Frozen = true;
   this.dataGridViewTextBoxColumn46.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn46.Name = "dataGridViewTextBoxColumn46";
   this.dataGridViewTextBoxColumn46.ReadOnly = true;
   this.dataGridViewTextBoxColumn46.Width = 68;
   // 
   // dataGridViewTextBoxColumn47
   // 
   this.dataGridViewTextBoxColumn47.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn47.HeaderText = "Perf annoncée (mm:ss)";
   this.dataGridViewTextBoxColumn47.Name = "dataGridViewTextBoxColumn47";
   this.dataGridViewTextBoxColumn47.ReadOnly = true;
   this.dataGridViewTextBoxColumn47.Width = 128;
   // 
   // dataGridViewTextBoxColumn48
   // 
   this.dataGridViewTextBoxColumn48.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn48.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn48.Name = "dataGridViewTextBoxColumn48";
   this.dataGridViewTextBoxColumn48.Width = 131;
   // 
   // dataGridViewComboBoxColumn5
   // 
   this.dataGridViewComboBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn5.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn5.Name = "dataGridViewComboBoxColumn5";
   this.dataGridViewComboBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn5.Width = 89;
   // 
   // dataGridViewTextBoxColumn49
   // 
   this.dataGridViewTextBoxColumn49.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn49.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn49.Name = "dataGridViewTextBoxColumn49";
   this.dataGridViewTextBoxColumn49.Width = 93;
   // 
   // dataGridViewTextBoxColumn50
   // 
   this.dataGridViewTextBoxColumn50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn50.HeaderText = "Nb Pen";
   this.dataGridViewTextBoxColumn50.Name = "dataGridViewTextBoxColumn50";
   this.dataGridViewTextBoxColumn50.Width = 63;
   // 
   // dataGridViewTextBoxColumn51
   // 
   this.dataGridViewTextBoxColumn51.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn51.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn51.Name = "dataGridViewTextBoxColumn51";
   this.dataGridViewTextBoxColumn51.ReadOnly = true;
   this.dataGridViewTextBoxColumn51.Width = 131;
   // 
   // dataGridViewTextBoxColumn52
   // 
   this.dataGridViewTextBoxColumn52.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn52.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn52.Name = "dataGridViewTextBoxColumn52";
   this.dataGridViewTextBoxColumn52.ReadOnly = true;
   this.dataGridViewTextBoxColumn52.Width = 70;
   // 
   // dataGridViewTextBoxColumn53
   // 
   this.dataGridViewTextBoxColumn53.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn53.HeaderText = "Perf retenue (mm:ss:cc)";
   this.dataGridViewTextBoxColumn53.Name = "dataGridViewTextBoxColumn53";
   this.dataGridViewTextBoxColumn53.ReadOnly = true;
   this.dataGridViewTextBoxColumn53.Width = 131;
   // 
   // serie
   // 
   this.serie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.serie.Frozen = true;
   this.serie.HeaderText = "Série";
   this.serie.Name = "serie";
   this.serie.ReadOnly = true;
   this.serie.Width = 56;
   // 
   // ligne
   // 
   this.ligne.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.ligne.Frozen = true;
   this.ligne.HeaderText = "Ligne";
   this.ligne.Name = "ligne";
   this.ligne.ReadOnly = true;
   this.ligne.Width = 58;
   // 
   // dataGridViewTextBoxColumn29
   // 
   this.dataGridViewTextBoxColumn29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn29.Frozen = true;
   this.dataGridViewTextBoxColumn29.HeaderText = "Genre";
   this.dataGridViewTextBoxColumn29.Name = "dataGridViewTextBoxColumn29";
   this.dataGridViewTextBoxColumn29.ReadOnly = true;
   this.dataGridViewTextBoxColumn29.Width = 61;
   // 
   // dataGridViewTextBoxColumn35
   // 
   this.dataGridViewTextBoxColumn35.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn35.Frozen = true;
   this.dataGridViewTextBoxColumn35.HeaderText = "Nom";
   this.dataGridViewTextBoxColumn35.Name = "dataGridViewTextBoxColumn35";
   this.dataGridViewTextBoxColumn35.ReadOnly = true;
   this.dataGridViewTextBoxColumn35.Width = 54;
   // 
   // dataGridViewTextBoxColumn36
   // 
   this.dataGridViewTextBoxColumn36.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn36.Frozen = true;
   this.dataGridViewTextBoxColumn36.HeaderText = "Prénom";
   this.dataGridViewTextBoxColumn36.Name = "dataGridViewTextBoxColumn36";
   this.dataGridViewTextBoxColumn36.ReadOnly = true;
   this.dataGridViewTextBoxColumn36.Width = 68;
   // 
   // dataGridViewTextBoxColumn37
   // 
   this.dataGridViewTextBoxColumn37.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn37.HeaderText = "Perf annoncée (mm:ss)";
   this.dataGridViewTextBoxColumn37.Name = "dataGridViewTextBoxColumn37";
   this.dataGridViewTextBoxColumn37.ReadOnly = true;
   this.dataGridViewTextBoxColumn37.Width = 128;
   // 
   // dataGridViewTextBoxColumn38
   // 
   this.dataGridViewTextBoxColumn38.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn38.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn38.Name = "dataGridViewTextBoxColumn38";
   this.dataGridViewTextBoxColumn38.Width = 131;
   // 
   // dataGridViewComboBoxColumn4
   // 
   this.dataGridViewComboBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewComboBoxColumn4.HeaderText = "Observation";
   this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
   this.dataGridViewComboBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
   this.dataGridViewComboBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
   this.dataGridViewComboBoxColumn4.Width = 89;
   // 
   // dataGridViewTextBoxColumn39
   // 
   this.dataGridViewTextBoxColumn39.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn39.HeaderText = "Commentaire";
   this.dataGridViewTextBoxColumn39.Name = "dataGridViewTextBoxColumn39";
   this.dataGridViewTextBoxColumn39.Width = 93;
   // 
   // dataGridViewTextBoxColumn40
   // 
   this.dataGridViewTextBoxColumn40.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn40.HeaderText = "Nb Pen";
   this.dataGridViewTextBoxColumn40.Name = "dataGridViewTextBoxColumn40";
   this.dataGridViewTextBoxColumn40.Width = 63;
   // 
   // dataGridViewTextBoxColumn41
   // 
   this.dataGridViewTextBoxColumn41.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn41.HeaderText = "Perf réalisée (mm:ss:cc)";
   this.dataGridViewTextBoxColumn41.Name = "dataGridViewTextBoxColumn41";
   this.dataGridViewTextBoxColumn41.ReadOnly = true;
   this.dataGridViewTextBoxColumn41.Width = 131;
   // 
   // dataGridViewTextBoxColumn42
   // 
   this.dataGridViewTextBoxColumn42.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn42.HeaderText = "Pénalité";
   this.dataGridViewTextBoxColumn42.Name = "dataGridViewTextBoxColumn42";
   this.dataGridViewTextBoxColumn42.ReadOnly = true;
   this.dataGridViewTextBoxColumn42.Width = 70;
   // 
   // dataGridViewTextBoxColumn43
   // 
   this.dataGridViewTextBoxColumn43.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
   this.dataGridViewTextBoxColumn43.HeaderText = "Perf retenue (mm:ss:cc)";
   this.dataGridViewTextBoxColumn43.Name = "dataGridViewTextBoxColumn43";
   this.dataGridViewTextBoxColumn43.ReadOnly = true;
   this.dataGridViewTextBoxColumn43.Width = 131;
   // 
   // frmSaisies
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.AutoScroll = true;
   this.AutoScrollMinSize = new System.Drawing.Size(200, 200);
   this.ClientSize = new System.Drawing.Size(1539, 521);
   this.Controls.Add(this.pictObsHelp);
   this.Controls.Add(this.panel1);
   this.Controls.Add(this.lblEpreuve);
   this.Controls.Add(this.label1);
   this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
   this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
   this.Name = "frmSaisies";
   this.ShowInTaskbar = false;
   this.Text = "Saisie des résultats";
   this.Load += new System.EventHandler(this.frmSaisies_Load);
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsStatique)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynamique)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynamiqueBi)).EndInit();
   this.panel1.ResumeLayout(false);
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView100mApnee)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView16x25)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridView16x50)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultatsDynSansPalmes)).EndInit();
   ((System.ComponentModel.ISupportInitialize)(this.pictObsHelp)).EndInit();
   this.ResumeLayout(false);
   this.PerformLayout();

        }
    }
}
