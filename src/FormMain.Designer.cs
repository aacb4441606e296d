namespace GalreVel
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblStatut = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuFichier = new System.Windows.Forms.ToolStripMenuItem("Fichier");
            this.menuCompetition = new System.Windows.Forms.ToolStripMenuItem("Compétition");
            this.menuImport = new System.Windows.Forms.ToolStripMenuItem("Import");
            this.menuSeries = new System.Windows.Forms.ToolStripMenuItem("Séries");
            this.menuSaisies = new System.Windows.Forms.ToolStripMenuItem("Saisies");
            this.menuImpressions = new System.Windows.Forms.ToolStripMenuItem("Impressions");
            this.menuEnvoi = new System.Windows.Forms.ToolStripMenuItem("Envoi");
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuFichier
            // 
            this.menuNouveau = addMenuItem(menuFichier, "Nouvelle compétition", menuNouveau_Click);
            this.menuOuvrir = addMenuItem(menuFichier, "Ouvrir...", menuOuvrir_Click);
            this.menuSauvegarder = addMenuItem(menuFichier, "Sauvegarder", menuSauvegarder_Click);
            this.menuFichier.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            this.menuQuitter = addMenuItem(menuFichier, "Quitter", menuQuitter_Click);
            // 
            // menuCompetition
            // 
            this.menuOrganisation = addMenuItem(menuCompetition, "Organisation...", menuOrganisation_Click);
            // 
            // menuImport
            // 
            this.menuImportCompetiteursXml = addMenuItem(menuImport, "Compétiteurs (XML)...", menuImportCompetiteursXml_Click);
            this.menuImportCompetiteursCsv = addMenuItem(menuImport, "Compétiteurs et performances annoncées (CSV)...", menuImportCompetiteursCsv_Click);
            this.menuImportJuges = addMenuItem(menuImport, "Juges (CSV)...", menuImportJuges_Click);
            this.menuImport.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            this.menuChargerRecords = addMenuItem(menuImport, "Records (XML)...", menuChargerRecords_Click);
            // 
            // menuSeries
            // 
            this.menuCalculSeries = addMenuItem(menuSeries, "Calculer toutes les séries", menuCalculSeries_Click);
            this.menuSeries.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            this.menuSeriesStatique = addMenuItem(menuSeries, "Statique", menuCalculSerie_Click);
            this.menuSeriesDynamique = addMenuItem(menuSeries, "Dynamique", menuCalculSerie_Click);
            this.menuSeriesDynamiqueBi = addMenuItem(menuSeries, "Dynamique Bi", menuCalculSerie_Click);
            this.menuSeriesSansPalmes = addMenuItem(menuSeries, "Dynamique sans palmes", menuCalculSerie_Click);
            this.menuSeries16x25 = addMenuItem(menuSeries, "16x25", menuCalculSerie_Click);
            this.menuSeries16x50 = addMenuItem(menuSeries, "16x50", menuCalculSerie_Click);
            this.menuSeries100m = addMenuItem(menuSeries, "100m Apnée", menuCalculSerie_Click);
            // 
            // menuSaisies: one item per discipline, its Tag the discipline's name
            // 
            foreach (string epreuve in new[] { "Statique", "Dynamique", "Dynamique Bi", "Dynamique sans palmes", "16x25", "16x50", "100m Apnée" })
                addMenuItem(menuSaisies, epreuve, menuSaisies_Click);
            // 
            // menuImpressions
            // 
            this.menuValidationCompetiteurs = addMenuItem(menuImpressions, "Feuille d'émargement des compétiteurs", menuValidationCompetiteurs_Click);
            this.menuSpeaker = addMenuItem(menuImpressions, "Speaker", null);
            foreach (string eprName in new[] { "Statique", "Dynamique", "Dynamique Bi", "Dynamique sans palmes", "16x25", "16x50", "100m Apnée" })
                addMenuItem(menuSpeaker, eprName, menuSpeaker_Click);
            this.menuClassement = addMenuItem(menuImpressions, "Classement", menuClassement_Click);
            this.menuClassementCombine = addMenuItem(menuImpressions, "Classement combiné", menuClassementCombine_Click);
            this.menuProcesVerbal = addMenuItem(menuImpressions, "Procès verbal", menuProcesVerbal_Click);
            this.menuImpressions.DropDownItems.Add(new System.Windows.Forms.ToolStripSeparator());
            this.menuExportCmas = addMenuItem(menuImpressions, "Export CMAS (CSV)", menuExportCmas_Click);
            // 
            // menuEnvoi
            // 
            this.menuEnvoiResultats = addMenuItem(menuEnvoi, "Envoyer les résultats...", menuEnvoiResultats_Click);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFichier,
            this.menuCompetition,
            this.menuImport,
            this.menuSeries,
            this.menuSaisies});
            this.menuStrip.Items.Add(this.menuImpressions);
            this.menuStrip.Items.Add(this.menuEnvoi);
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatut});
            this.statusStrip.Location = new System.Drawing.Point(0, 706);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 1;
            // 
            // lblStatut
            // 
            this.lblStatut.Name = "lblStatut";
            this.lblStatut.Size = new System.Drawing.Size(200, 17);
            this.lblStatut.Text = "Aucune compétition ouverte";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 728);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.Text = "GalreVel - Compétition d'apnée";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblStatut;
        private System.Windows.Forms.ToolStripMenuItem menuFichier;
        private System.Windows.Forms.ToolStripMenuItem menuNouveau;
        private System.Windows.Forms.ToolStripMenuItem menuOuvrir;
        private System.Windows.Forms.ToolStripMenuItem menuSauvegarder;
        private System.Windows.Forms.ToolStripMenuItem menuQuitter;
        private System.Windows.Forms.ToolStripMenuItem menuCompetition;
        private System.Windows.Forms.ToolStripMenuItem menuOrganisation;
        private System.Windows.Forms.ToolStripMenuItem menuImport;
        private System.Windows.Forms.ToolStripMenuItem menuImportCompetiteursXml;
        private System.Windows.Forms.ToolStripMenuItem menuImportCompetiteursCsv;
        private System.Windows.Forms.ToolStripMenuItem menuImportJuges;
        private System.Windows.Forms.ToolStripMenuItem menuChargerRecords;
        private System.Windows.Forms.ToolStripMenuItem menuSeries;
        private System.Windows.Forms.ToolStripMenuItem menuCalculSeries;
        private System.Windows.Forms.ToolStripMenuItem menuSeriesStatique;
        private System.Windows.Forms.ToolStripMenuItem menuSeriesDynamique;
        private System.Windows.Forms.ToolStripMenuItem menuSeriesDynamiqueBi;
        private System.Windows.Forms.ToolStripMenuItem menuSeriesSansPalmes;
        private System.Windows.Forms.ToolStripMenuItem menuSeries16x25;
        private System.Windows.Forms.ToolStripMenuItem menuSeries16x50;
        private System.Windows.Forms.ToolStripMenuItem menuSeries100m;
        private System.Windows.Forms.ToolStripMenuItem menuSaisies;
        private System.Windows.Forms.ToolStripMenuItem menuImpressions;
        private System.Windows.Forms.ToolStripMenuItem menuValidationCompetiteurs;
        private System.Windows.Forms.ToolStripMenuItem menuSpeaker;
        private System.Windows.Forms.ToolStripMenuItem menuClassement;
        private System.Windows.Forms.ToolStripMenuItem menuClassementCombine;
        private System.Windows.Forms.ToolStripMenuItem menuProcesVerbal;
        private System.Windows.Forms.ToolStripMenuItem menuExportCmas;
        private System.Windows.Forms.ToolStripMenuItem menuEnvoi;
        private System.Windows.Forms.ToolStripMenuItem menuEnvoiResultats;
    }
}
