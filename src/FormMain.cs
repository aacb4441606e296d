using CsvHelper;
using CsvHelper.Configuration;
using GalreVel.Classes;
using GalreVel.Services;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GalreVel
{
    /// <summary>
    /// The main window (MDI parent): the open competition, its menus and the status label.
    /// </summary>
    public partial class FormMain : Form
    {
        public enum TrialTypes { Static, Dynamic, DynamicBiFin, DynamicNoFin, SixteenXTwentyFive, SixteenXFifty, OneHundredFreeDiving }

        public static Competition compet = new Competition();
        public static readonly ILog log = LogManager.GetLogger(typeof(FormMain));
        public static List<Record> records = new List<Record>();
        public static List<Club> listClubs = new List<Club>();

        /// <summary>
        /// The designations a user picks from for each observation that needs one.
        /// </summary>
        public static Dictionary<string, List<string>> listDesignationObservation = new Dictionary<string, List<string>>
        {
            { "Faute de règlement", new List<string> { "Echauffement seul", "Comportement (athlète ou entraineur)", "Départ hors protocole", "Protocole de sortie", "Matériel non validé", "Accès/sortie zone de compétition sans autorisation", "Présence entraineur hors des plages prévues", "Mur virage", "Aide à la propulsion", "Ondulation", "non respect fin de longueur" } },
            { "Disqualification", new List<string> { "Présence entraineur hors des plages prévues", "Changement total de ligne d'eau avec intervention AS", "Non présentation à une épreuve", "Inhalation d'oxygène", "Syncope", "Manifestation d'humeur", "Non présentation au test Anti dopage" } },
            { "Pénalité", new List<string> { "non respect perf annoncée", "Mur départ", "Changement total de ligne d'eau", "de départ ou de virage", "de départ" } },
        };

        public string repFiles => Tools.repFiles;
        public string guidSoftware;
        public bool competIsOpened;
        public bool displayMessageBox = true;

        /// <summary>
        /// The menu items of each discipline, enabled with it.
        /// </summary>
        private readonly Dictionary<TrialTypes, List<ToolStripMenuItem>> trialMenuItems = new Dictionary<TrialTypes, List<ToolStripMenuItem>>();
        /// <summary>
        /// The menu items usable only while a competition is open.
        /// </summary>
        private readonly List<ToolStripMenuItem> competMenuItems = new List<ToolStripMenuItem>();

        public FormMain()
        {
            InitializeComponent();
            competMenuItems.AddRange(new[] { menuSauvegarder, menuImportCompetiteursXml, menuImportCompetiteursCsv, menuImportJuges, menuCalculSeries });
            competMenuItems.Add(menuOrganisation);
            // A discipline collects its Séries, Saisies and Speaker items, enabled together.
            addTrialMenuItems(TrialTypes.Static, menuSeriesStatique);
            addTrialMenuItems(TrialTypes.Dynamic, menuSeriesDynamique);
            addTrialMenuItems(TrialTypes.DynamicBiFin, menuSeriesDynamiqueBi);
            addTrialMenuItems(TrialTypes.DynamicNoFin, menuSeriesSansPalmes);
            addTrialMenuItems(TrialTypes.SixteenXTwentyFive, menuSeries16x25);
            addTrialMenuItems(TrialTypes.SixteenXFifty, menuSeries16x50);
            addTrialMenuItems(TrialTypes.OneHundredFreeDiving, menuSeries100m);
            // The Saisies items are in the order of TrialTypes.
            for (int i = 0; i < menuSaisies.DropDownItems.Count; i++)
                addTrialMenuItems((TrialTypes)i, (ToolStripMenuItem)menuSaisies.DropDownItems[i]);
            // menuSpeaker follows the open competition; its sub-items also follow their
            // discipline.
            competMenuItems.AddRange(new[] { menuValidationCompetiteurs, menuSpeaker, menuClassement, menuClassementCombine, menuProcesVerbal, menuExportCmas });
            competMenuItems.Add(menuEnvoiResultats);
            // Speaker items are looked up by the TrialTypes value, so the designer must add them
            // in enum order; a discipline added to TrialTypes without a Speaker item throws here
            // at startup.
            foreach (TrialTypes trialType in Enum.GetValues(typeof(TrialTypes)))
                addTrialMenuItems(trialType, (ToolStripMenuItem)menuSpeaker.DropDownItems[(int)trialType]);
        }

        private ToolStripMenuItem addMenuItem(ToolStripMenuItem parent, string text, EventHandler handler)
        {
            // Handlers read the discipline from Tag, never from Text, because Update16xLabels
            // rewrites the Text of the 16x items while Tag keeps "16x25" or "16x50".
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, handler) { Tag = text };
            parent.DropDownItems.Add(item);
            return item;
        }

        private void addTrialMenuItems(TrialTypes trialType, params ToolStripMenuItem[] items)
        {
            if (!trialMenuItems.ContainsKey(trialType))
                trialMenuItems[trialType] = new List<ToolStripMenuItem>();
            trialMenuItems[trialType].AddRange(items);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            Directory.CreateDirectory(Tools.repFiles);
            string guidFile = Path.Combine(Tools.repFiles, "guid.txt");
            if (!File.Exists(guidFile))
                File.WriteAllText(guidFile, Guid.NewGuid().ToString());
            // The identifier is written once and reused on every start; Trim drops a trailing
            // newline if the file was edited.
            guidSoftware = File.ReadAllText(guidFile).Trim();

            string recordsFile = Path.Combine(Tools.repFiles, "records.xml");
            if (File.Exists(recordsFile))
                chargerRecords(recordsFile);
            // At load no competition is open, so this disables every competition menu.
            ActivateCompetMenu();
        }

        #region main window state

        public void setStatutLabel()
        {
            lblStatut.Text = competIsOpened ? "Compétition : " + compet.name : "Aucune compétition ouverte";
        }

        /// <summary>
        /// Competition menus are enabled only while a competition is open; a discipline's items
        /// also need the discipline activated.
        /// </summary>
        public void ActivateCompetMenu()
        {
            foreach (ToolStripMenuItem item in competMenuItems)
                item.Enabled = competIsOpened;
            Organisation orga = compet.organisation;
            UpdateEnabledTrialToolStripMenuItems(orga.orgaStatique.isTrialActivated, TrialTypes.Static);
            UpdateEnabledTrialToolStripMenuItems(orga.orgaDyn.isTrialActivated, TrialTypes.Dynamic);
            UpdateEnabledTrialToolStripMenuItems(orga.orgaDynBi.isTrialActivated, TrialTypes.DynamicBiFin);
            UpdateEnabledTrialToolStripMenuItems(orga.orgaSansPalmes.isTrialActivated, TrialTypes.DynamicNoFin);
            UpdateEnabledTrialToolStripMenuItems(orga.orga16x25.isTrialActivated, TrialTypes.SixteenXTwentyFive);
            UpdateEnabledTrialToolStripMenuItems(orga.orga16x50.isTrialActivated, TrialTypes.SixteenXFifty);
            UpdateEnabledTrialToolStripMenuItems(orga.orga100m.isTrialActivated, TrialTypes.OneHundredFreeDiving);
            Update16xLabels();
        }

        public void UpdateEnabledTrialToolStripMenuItems(bool enabled, TrialTypes trialType)
        {
            // Every TrialTypes value is registered by the constructor, so this lookup does not
            // fail.
            foreach (ToolStripMenuItem item in trialMenuItems[trialType])
                item.Enabled = enabled && competIsOpened;
        }

        /// <summary>
        /// The 16x items show the configured lap count, e.g. "8x25".
        /// </summary>
        public void Update16xLabels()
        {
            // E.g. nbLongueursEndurance 8 shows "8x25".
            foreach (ToolStripMenuItem item in trialMenuItems[TrialTypes.SixteenXTwentyFive])
                item.Text = compet.organisation.orga16x25.nbLongueursEndurance + "x25";
            foreach (ToolStripMenuItem item in trialMenuItems[TrialTypes.SixteenXFifty])
                item.Text = compet.organisation.orga16x50.nbLongueursEndurance + "x50";
        }

        #endregion

        #region competition files

        private void menuNouveau_Click(object sender, EventArgs e)
        {
            // Open screens are closed before compet and listClubs are replaced.
            foreach (Form child in MdiChildren)
                child.Close();
            compet = new Competition();
            listClubs = new List<Club>();
            // An empty folder name means the competition has none yet; the first save derives it
            // from the name.
            Tools.repCompet = "";
            competIsOpened = true;
            setStatutLabel();
            ActivateCompetMenu();
        }

        private void menuOuvrir_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Compétition (*.cnapnee)|*.cnapnee", InitialDirectory = Tools.repFiles })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ouvrirCompetition(dialog.FileName);
            }
        }

        /// <summary>
        /// Reads a competition file; its folder becomes the competition's folder.
        /// </summary>
        public void ouvrirCompetition(string fileName)
        {
            Competition opened;
            try
            {
                // The file is read before anything is closed or replaced, so an unreadable file
                // leaves the current competition and its windows as they were.
                using (FileStream file = File.OpenRead(fileName))
                    opened = ProtoBuf.Serializer.Deserialize<Competition>(file);
            }
            catch (Exception ex)
            {
                log.Error("Ouverture de " + fileName, ex);
                MessageBox.Show("Le fichier " + Path.GetFileName(fileName) + " n'est pas une compétition lisible.", "Ouvrir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (Form child in MdiChildren)
                child.Close();
            opened.clearCategoriesDuplicated();
            compet = opened;
            // listClubs is a copy of the competition's clubs, so getClub reuses them by number;
            // new clubs join compet.clubs only in addCompetiteurs.
            listClubs = compet.clubs.ToList();
            // Only the folder's name is kept, not its path, so saving writes under repFiles. E.g.
            // opening "D:\x\Gala_CNApnee\Gala_CNApnee.cnapnee" saves to
            // repFiles\Gala_CNApnee\Gala_CNApnee.cnapnee.
            Tools.repCompet = Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            competIsOpened = true;
            setStatutLabel();
            ActivateCompetMenu();
        }

        /// <summary>
        /// Writes the competition into its folder, "&lt;name&gt;_CNApnee/&lt;name&gt;_CNApnee.cnapnee".
        /// </summary>
        public void menuSauvegarder_Click(object sender, EventArgs e)
        {
            // The folder is fixed at the first save; renaming the competition afterwards does not
            // move it.
            if (Tools.repCompet == "")
                Tools.repCompet = compet.name + "_CNApnee";
            string folder = Path.Combine(Tools.repFiles, Tools.repCompet);
            Directory.CreateDirectory(folder);
            using (FileStream file = File.Create(Path.Combine(folder, Tools.repCompet + ".cnapnee")))
                ProtoBuf.Serializer.Serialize(file, compet);
            // Callers saving without user interaction clear displayMessageBox.
            if (displayMessageBox)
                MessageBox.Show("Compétition sauvegardée.", "Sauvegarder");
        }

        private void menuQuitter_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region imports

        private string choisirFichier(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = filter })
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileName : null;
        }

        private void menuImportCompetiteursXml_Click(object sender, EventArgs e)
        {
            string fileName = choisirFichier("Compétiteurs (*.xml)|*.xml");
            if (fileName != null)
                importCompetiteursXml(fileName);
        }

        private void menuImportCompetiteursCsv_Click(object sender, EventArgs e)
        {
            string fileName = choisirFichier("Compétiteurs (*.csv)|*.csv");
            if (fileName != null)
                importCompetiteursCsv(fileName);
        }

        private void menuImportJuges_Click(object sender, EventArgs e)
        {
            string fileName = choisirFichier("Juges (*.csv)|*.csv");
            if (fileName != null)
                importJuges(fileName);
        }

        private void menuChargerRecords_Click(object sender, EventArgs e)
        {
            string fileName = choisirFichier("Records (*.xml)|*.xml");
            // Records are copied into repFiles only when they loaded, so FormMain_Load reloads
            // them at the next start.
            if (fileName != null && chargerRecords(fileName))
            {
                Directory.CreateDirectory(Tools.repFiles);
                File.Copy(fileName, Path.Combine(Tools.repFiles, "records.xml"), true);
            }
        }

        /// <summary>
        /// Runs an import; on any error the user is told and the clubs known before are kept.
        /// </summary>
        private bool importer(string fileName, Action import)
        {
            // getClub adds clubs to listClubs while rows are read, so a failed import must put the
            // earlier list back; the imports apply their changes to compet only after all input
            // has parsed.
            List<Club> clubsBefore = listClubs.ToList();
            try
            {
                import();
                return true;
            }
            catch (Exception ex)
            {
                listClubs = clubsBefore;
                log.Error("Import de " + fileName, ex);
                MessageBox.Show("Le fichier " + Path.GetFileName(fileName) + " n'a pas pu être importé : " + ex.Message, "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Each element under the root is one athlete; the new clubs join the competition.
        /// </summary>
        public void importCompetiteursXml(string fileName)
        {
            importer(fileName, () =>
            {
                List<Competiteur> imported = new List<Competiteur>();
                foreach (XElement element in XDocument.Load(fileName).Root.Elements())
                {
                    Competiteur competiteur = Competiteur.DeserializeObject(element);
                    // DateTime.MinValue is taken as an unreadable birth date; one such athlete
                    // fails the whole file.
                    if (competiteur.DateNaissance == DateTime.MinValue)
                        throw new FormatException("date de naissance illisible pour " + competiteur.Nom + " " + competiteur.Prenom);
                    imported.Add(competiteur);
                }
                addCompetiteurs(imported);
            });
        }

        /// <summary>
        /// One row per athlete: a known licence updates that athlete's announced performances,
        /// otherwise a new athlete is added.
        /// </summary>
        public void importCompetiteursCsv(string fileName)
        {
            importer(fileName, () =>
            {
                List<Competiteur> imported = new List<Competiteur>();
                // Updates to known athletes are deferred until every row has parsed, so a bad row
                // late in the file leaves no earlier athlete half updated.
                List<Action> updates = new List<Action>();
                foreach (CsvImport row in readCsv<CsvImport>(fileName))
                {
                    Competiteur competiteur = compet.competiteurs.FirstOrDefault(c => c.Licence == row.LicenceNumber);
                    if (competiteur == null)
                    {
                        object date = Tools.ConvertBack(row.BirthDate);
                        // Tools.ConvertBack reports an unreadable date as a value whose text is
                        // "False".
                        if (date.ToString() == "False")
                            throw new FormatException("date de naissance illisible : " + row.BirthDate);
                        // A missing club number becomes "".
                        competiteur = new Competiteur { Nom = row.Lastname, Prenom = row.Firstname, DateNaissance = (DateTime)date, Licence = row.LicenceNumber, Club = getClub(row.ClubNumber ?? "") };
                        imported.Add(competiteur);
                    }
                    Competiteur target = competiteur;
                    // The values are parsed here, outside the deferred update, so a malformed time
                    // or distance throws before any athlete is changed.
                    DateTime statique = readTime(row.StatiquePerf), x16 = readTime(row.X16Perf), x100 = readTime(row.X100MPerf);
                    int dyn = readDistance(row.DynMonoPerf), dynBi = readDistance(row.DynBiPerf), dnf = readDistance(row.DynSpPerf);
                    updates.Add(() =>
                    {
                        target.tempsStatique = statique;
                        target.tempsDyn = dyn;
                        target.tempsDynBi = dynBi;
                        target.tempsDNF = dnf;
                        target.temps16x25 = x16;
                        // The file has one 16x column; it sets both the 16x25 and the 16x50
                        // announcement.
                        target.temps16x50 = x16;
                        target.temps100Ap = x100;
                        // A non-blank Foreigner column marks the athlete foreign and holds the
                        // country.
                        target.ForeignCompetitor = !string.IsNullOrWhiteSpace(row.Foreigner);
                        target.CountryForeignCompetitor = row.Foreigner ?? "";
                    });
                }
                updates.ForEach(update => update());
                addCompetiteurs(imported);
            });
        }

        public void importJuges(string fileName)
        {
            importer(fileName, () =>
            {
                // Ids continue after the highest existing one; with no judges the first gets 1.
                int id = compet.juges.Select(j => j.Id).DefaultIfEmpty(0).Max();
                // ToList reads every row before AddRange, so a failing row adds no judge.
                List<Juge> juges = readCsv<CsvImportJuge>(fileName).Select(row => new Juge { Id = ++id, Nom = row.Lastname, Prenom = row.Firstname, Licence = row.LicenceNumber, Qualite = row.Quality, Club = new Club() }).ToList();
                compet.juges.AddRange(juges);
            });
        }

        /// <summary>
        /// Each element under the root is one record; they replace the records loaded before.
        /// </summary>
        public bool chargerRecords(string fileName)
        {
            return importer(fileName, () =>
            {
                // ToList runs before the assignment, so the previous records stay when any element
                // fails.
                records = XDocument.Load(fileName).Root.Elements().Select(Record.DeserializeObject).ToList();
            });
        }

        /// <summary>
        /// Rows separated by ";", after a header line.
        /// </summary>
        private static List<T> readCsv<T>(string fileName)
        {
            // Missing columns and header mismatches do not throw; the matching properties stay
            // null, which is why the readers accept null and blank values.
            CsvConfiguration config = new CsvConfiguration(CultureInfo.GetCultureInfo("fr-FR")) { Delimiter = ";", MissingFieldFound = null, HeaderValidated = null };
            using (StreamReader reader = new StreamReader(fileName, Encoding.UTF8))
            using (CsvReader csv = new CsvReader(reader, config))
            {
                List<T> rows = csv.GetRecords<T>().ToList();
                // An empty file counts as a failure, so importer reports it and returns false.
                if (rows.Count == 0)
                    throw new FormatException("aucune ligne");
                return rows;
            }
        }

        /// <summary>
        /// An announced time, "mm:ss"; empty is no announcement.
        /// </summary>
        private static DateTime readTime(string value)
        {
            // DateTime.MinValue means no announced time.
            if (string.IsNullOrWhiteSpace(value))
                return DateTime.MinValue;
            string[] parts = value.Trim().Split(':');
            if (parts.Length != 2)
                throw new FormatException("temps illisible : " + value);
            // Minutes and seconds are not bounded, e.g. "3:25" gives 3 min 25 s and "75:00" gives
            // 1 h 15 min after DateTime.MinValue. A non-numeric part throws FormatException, which
            // importer reports.
            return DateTime.MinValue.AddMinutes(int.Parse(parts[0])).AddSeconds(int.Parse(parts[1]));
        }

        /// <summary>
        /// An announced distance in metres; empty is no announcement.
        /// </summary>
        private static int readDistance(string value)
        {
            // 0 means no announced distance; a non-numeric value throws FormatException.
            return string.IsNullOrWhiteSpace(value) ? 0 : int.Parse(value.Trim());
        }

        /// <summary>
        /// The known club with that number, or a new one.
        /// </summary>
        private static Club getClub(string numero)
        {
            // Clubs match on number; all athletes without a club number share one club with Numero
            // "".
            Club club = listClubs.FirstOrDefault(c => c.Numero == numero);
            if (club == null)
            {
                club = new Club { Numero = numero };
                // A club without a number gets no region or departement.
                if (numero != "")
                {
                    club.region = Tools.setRegion(numero);
                    club.departement = Tools.setDepartement(numero);
                }
                listClubs.Add(club);
            }
            return club;
        }

        /// <summary>
        /// Gives each athlete a unique Id and joins the clubs, each with its comité, to the
        /// competition.
        /// </summary>
        private void addCompetiteurs(List<Competiteur> competiteurs)
        {
            // Ids continue after the highest existing athlete Id, e.g. existing max 12 gives 13,
            // 14, …
            int id = compet.competiteurs.Select(c => c.Id).DefaultIfEmpty(0).Max();
            foreach (Competiteur competiteur in competiteurs)
            {
                competiteur.Id = ++id;
                compet.competiteurs.Add(competiteur);
            }
            foreach (Club club in listClubs.Where(c => !compet.clubs.Contains(c)))
            {
                // The maximum is taken again for each club, so new clubs get consecutive Ids, e.g.
                // existing max 4 gives 5, then 6.
                club.Id = compet.clubs.Select(c => c.Id).DefaultIfEmpty(0).Max() + 1;
                int code;
                // An empty or non-numeric region leaves code at 0, so those clubs share comité 0.
                int.TryParse(club.region, out code);
                club.Comite = compet.comites.FirstOrDefault(c => c.Id == code);
                if (club.Comite == null)
                {
                    // The comité's name is the listRegion key whose value is the code, or "" when
                    // none matches.
                    club.Comite = new Comite { Id = code, Name = Tools.listRegion.FirstOrDefault(r => r.Value == code).Key ?? "" };
                    compet.comites.Add(club.Comite);
                }
                compet.clubs.Add(club);
            }
        }

        #endregion

        #region heats

        private void menuCalculSeries_Click(object sender, EventArgs e)
        {
            // "" is passed for the all-series item; single-discipline items pass their Tag.
            compet.calculateSeries("");
        }

        private void menuCalculSerie_Click(object sender, EventArgs e)
        {
            // Tag, not Text, because the 16x items' Text shows the lap count.
            compet.calculateSeries((string)((ToolStripMenuItem)sender).Tag);
        }

        #endregion

        #region results entry

        /// <summary>
        /// Opens the results entry screen of the item's discipline (its Tag) in the main window.
        /// </summary>
        private void menuSaisies_Click(object sender, EventArgs e)
        {
            frmSaisies frm = new frmSaisies((string)((ToolStripMenuItem)sender).Tag);
            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        #endregion

        #region organisation

        /// <summary>
        /// Opens the organisation screen of the open competition (brings it forward when it is open).
        /// </summary>
        private void menuOrganisation_Click(object sender, EventArgs e)
        {
            // At most one organisation window is open.
            frmOrganisation form = MdiChildren.OfType<frmOrganisation>().FirstOrDefault();
            if (form == null)
                new frmOrganisation { MdiParent = this }.Show();
            else
                form.Activate();
        }

        #endregion

        #region impressions

        private void menuValidationCompetiteurs_Click(object sender, EventArgs e)
        {
            new ValidationCompetiteurs("COMPETITEURS").print("", "VALIDATION COMPETITEURS");
        }

        /// <summary>
        /// The item's tag is the discipline; its text, the title (the 16x ones show the lap count).
        /// </summary>
        private void menuSpeaker_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // The title uses Text, so the 16x prints show the configured lap count.
            new Speaker().print((string)item.Tag, "SPEAKER " + item.Tag, item.Text);
        }

        private void menuClassement_Click(object sender, EventArgs e)
        {
            protocoleComplet(true);
        }

        /// <summary>
        /// Prints the ranking of every activated discipline into CLASSEMENT.pdf in the competition's
        /// folder.
        /// </summary>
        public void protocoleComplet(bool open)
        {
            new Classement().print(compet.GetActivatedTrialsList(false), "CLASSEMENT", open);
        }

        private void menuClassementCombine_Click(object sender, EventArgs e)
        {
            new Combine("").print("", "CLASSEMENT COMBINE");
        }

        private void menuProcesVerbal_Click(object sender, EventArgs e)
        {
            new ProcesVerbal().print("", "PROCES VERBAL", "");
        }

        private void menuExportCmas_Click(object sender, EventArgs e)
        {
            try
            {
                new CmasCsv().generate(compet.GetActivatedTrialsList(false));
            }
            catch (Exception ex)
            {
                log.Error("Export CMAS", ex);
                MessageBox.Show("Une erreur s'est produite pendant la génération ! Merci de vérifier que le fichier n'est pas ouvert sur votre système.");
            }
        }

        #endregion

        #region envoi

        /// <summary>
        /// Opens the dialog that sends the results to the federation's server.
        /// </summary>
        private void menuEnvoiResultats_Click(object sender, EventArgs e)
        {
            new frmSendResults { MdiParent = this }.Show();
        }

        #endregion
    }
}
