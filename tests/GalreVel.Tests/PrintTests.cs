/*
 * Builds one competition with known results and checks each print of the Impressions menu. It
 * reads each PDF back as text with pdftotext and counts page-one images with pdfimages; the CSV
 * export is read as lines. PrintingTest's constructor puts a script named xdg-open first in PATH,
 * which records each file the program opens, and copies a logo beside the test host if none is
 * there. Dispose undoes both. StartWithResults saves the competition after computing heats, then
 * writes results straight into the performances. InOrder, AssertOuvert and the PDF helpers are the
 * checks shared by every test.
 */
using GalreVel.Classes;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace GalreVel.Tests
{
    /// <summary>
    /// The printed documents and the CMAS export, read back from the competition's folder. An
    /// "xdg-open" of the test's own, first in PATH, notes the files the program opens instead of
    /// opening them. The page header reads its logo beside the executable, here the test host: it
    /// is put there for the test.
    /// </summary>
    public abstract class PrintingTest : CompetitionTest
    {
        /// <summary>
        /// Folder the program writes the prints into, named after the competition "Open" with the
        /// _CNApnee suffix.
        /// </summary>
        protected string Dossier => Path.Combine(folder, "Open_CNApnee");
        /// <summary>
        /// Appended to by the xdg-open script, one path per line; it does not exist until a file is
        /// opened.
        /// </summary>
        protected string Ouverts => Path.Combine(folder, "opened.txt");
        /// <summary>
        /// Field initializers run before the constructor body, so this holds PATH as it was before
        /// the script folder is prepended, and Dispose restores it.
        /// </summary>
        protected readonly string path = Environment.GetEnvironmentVariable("PATH");
        protected readonly string logoHote = Path.Combine(Application.StartupPath, "Resources", "logo_bradelor.jpg");
        /// <summary>
        /// True only when this test copied the logo, so Dispose deletes nothing it did not create.
        /// </summary>
        protected readonly bool logoCopie;

        protected PrintingTest()
        {
            string bin = Path.Combine(folder, "bin");
            Directory.CreateDirectory(bin);
            // The script appends its first argument to opened.txt; the quoting keeps a path with
            // spaces on one line.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Ouverts + "'\n");
            // The script must be executable before the program runs it, so chmod is waited for
            // before PATH changes.
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            // Prepended with a colon, the Unix separator, so this xdg-open is found before any
            // other.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            if (!File.Exists(logoHote))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logoHote));
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "logo_bradelor.jpg"), logoHote);
                logoCopie = true;
            }
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            if (logoCopie)
                File.Delete(logoHote);
            base.Dispose();
        }

        /// <summary>
        /// Single throws unless exactly one performance of that discipline belongs to an athlete
        /// with that surname.
        /// </summary>
        protected static Performance Perf(string eprName, string nom) =>
            FormMain.compet.series.Where(s => s.eprName == eprName).SelectMany(s => s.listPerformances).Single(p => p.comp.Nom == nom);

        protected static void Temps(string eprName, string nom, int minutes, int secondes, int centiemes, float points)
        {
            Performance p = Perf(eprName, nom);
            // Hundredths become milliseconds on DateTime.MinValue: 5, 3, 42 gives 5 min 3.42 s,
            // printed as 05:03:42.
            p.tpsRetenu = DateTime.MinValue.Add(new TimeSpan(0, 0, minutes, secondes, centiemes * 10));
            p.points = points;
            // The penalty text is set to zero metres even for timed disciplines.
            p.penalite = "0 m";
        }

        protected static void Distance(string eprName, string nom, float metres, float points)
        {
            Performance p = Perf(eprName, nom);
            p.distanceRetenue = metres;
            p.points = points;
            p.penalite = "0 m";
        }

        /// <summary>
        /// The competition saved in its folder with results in Statique, Dynamique, sans palmes and
        /// 8x25; 12x50 has heats without results, 100m Apnée no heat.
        /// </summary>
        protected void StartWithResults()
        {
            StartCompetition();
            Competition compet = FormMain.compet;
            compet.place = "Piscine Georges Vallerey";
            compet.OrganizerName = "Apnée Paris";
            // Four more disciplines are activated with a date, first-heat time and 25 m pool; the
            // 100m then moves to a 50 m pool.
            foreach (OrganisationMode mode in new[] { compet.organisation.orgaSansPalmes, compet.organisation.orga16x25, compet.organisation.orga16x50, compet.organisation.orga100m })
            {
                mode.date = "13/12/2026";
                mode.passageSerie = "10:00";
                mode.longueurBassin = "25";
                mode.isTrialActivated = true;
            }
            compet.organisation.orga100m.longueurBassin = "50";
            // Lap counts 8 and 12 make the 16x disciplines appear as 8x25 and 12x50 in the prints.
            compet.organisation.orga16x25.nbLongueursEndurance = 8;
            compet.organisation.orga16x50.nbLongueursEndurance = 12;
            // tempsDNF 90 shows as the 90 m announcement on the sign-in sheet. The birth date
            // below falls on the competition's 12/12/2026, so the report lists that athlete under
            // Anniversaires.
            compet.competiteurs.Single(c => c.Nom == "DURAND").tempsDNF = 90;
            compet.competiteurs.Single(c => c.Nom == "PETIT").temps16x25 = DateTime.MinValue.AddMinutes(5);
            compet.competiteurs.Single(c => c.Nom == "ROUX").DateNaissance = new DateTime(1978, 12, 12);
            main.ActivateCompetMenu();
            // Heats are computed with every message box answered. The save then runs with
            // displayMessageBox off, so it shows no confirmation.
            using (new MessageBoxes())
            {
                Menus.Click(main, "Séries", "Calculer toutes les séries");
                main.displayMessageBox = false;
                main.menuSauvegarder_Click(null, null);
            }

            // Results are set after the save, straight on the performances, and their points are
            // given rather than computed.
            Temps("Statique", "MARTIN", 5, 3, 42, 60.68f);
            Temps("Statique", "PETIT", 4, 0, 0, 48f);
            Temps("Statique", "BLANC", 2, 30, 0, 30f);
            Temps("Statique", "DURAND", 5, 10, 0, 62f);
            Temps("Statique", "ROUX", 5, 10, 0, 62f);
            // This Statique result is made inactive, marked DQ and given an observation. The
            // ranking, the report and the export all show it as a disqualification.
            Performance noir = Perf("Statique", "NOIR");
            noir.isActive = false;
            noir.penalite = "DQ";
            noir.observation = new Observation("Syncope", "Disqualification");
            foreach (var (nom, metres) in new[] { ("MARTIN", 87.5f), ("PETIT", 100f), ("BLANC", 75f), ("DURAND", 150f), ("ROUX", 120f), ("NOIR", 50f), ("SMITH", 200f) })
                Distance("Dynamique", nom, metres, metres);
            // The record flag puts this Dynamique result under Records in the official report.
            Perf("Dynamique", "DURAND").isRecord = true;
            Distance("Dynamique sans palmes", "MARTIN", 100f, 100f);
            Distance("Dynamique sans palmes", "DURAND", 90f, 90f);
            // 8x25 results carry zero points, and the ranking orders them by time: 04:10:00 comes
            // before 04:50:10.
            Temps("16x25", "MARTIN", 4, 50, 10, 0f);
            Temps("16x25", "PETIT", 4, 10, 0, 0f);
            Temps("16x25", "DURAND", 4, 20, 0, 0f);
        }

        protected static string PdfText(string file)
        {
            Assert.True(File.Exists(file), file);
            // -layout keeps table columns on their lines, and "-" sends the text to standard
            // output.
            using (Process pdftotext = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the tool.
                string text = pdftotext.StandardOutput.ReadToEnd();
                pdftotext.WaitForExit();
                // Runs of spaces and tabs collapse to one space, so expected texts can be written
                // with single spaces.
                return Regex.Replace(text, "[ \t]+", " ");
            }
        }

        protected static int PdfImages(string file)
        {
            using (Process pdfimages = Process.Start(new ProcessStartInfo("pdfimages", "-list \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string list = pdfimages.StandardOutput.ReadToEnd();
                pdfimages.WaitForExit();
                // Counts only the rows of pdfimages -list that are on page 1 and of type image, so
                // masks and later pages are left out.
                return list.Split('\n').Count(l => Regex.IsMatch(l, @"^\s*1\s+\d+\s+image"));
            }
        }

        /// <summary>
        /// The program had the file opened (xdg-open runs on its own, so it is waited for).
        /// </summary>
        protected void AssertOuvert(string file)
        {
            // Polls up to 100 times at 50 ms, about five seconds, for the script to have written
            // the path.
            for (int i = 0; i < 100 && !(File.Exists(Ouverts) && File.ReadAllText(Ouverts).Contains(file)); i++)
                System.Threading.Thread.Sleep(50);
            // If the file is still missing after the wait, an empty text makes the assertion fail
            // with the path in its message.
            Assert.Contains(file, File.Exists(Ouverts) ? File.ReadAllText(Ouverts) : "");
        }

        /// <summary>
        /// Asserts the texts appear in this order.
        /// </summary>
        protected static void InOrder(string text, params string[] parts)
        {
            int at = 0;
            foreach (string part in parts)
            {
                // Each search starts after the end of the previous match, so every part must
                // follow the one before it; ordinal comparison keeps accented text exact.
                int found = text.IndexOf(part, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "\"" + part + "\" not found after position " + at + " in:\n" + text);
                at = found + part.Length;
            }
        }

    }

    public class PrintTests : PrintingTest
    {
        [Fact]
        public void SignInSheetListsTheAthletesWithBothLogos()
        {
            StartWithResults();
            string logo = Path.Combine(folder, "club.png");
            // A blank 40 by 20 PNG is set as the organisation logo; with the header logo, page 1
            // carries two images.
            using (var bitmap = new System.Drawing.Bitmap(40, 20))
                bitmap.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            FormMain.compet.organisation.logoPath = logo;

            Menus.Click(main, "Impressions", "Feuille d'émargement des compétiteurs");

            string file = Path.Combine(Dossier, "VALIDATION COMPETITEURS.pdf");
            string text = PdfText(file);
            // Each athlete row lists the announced performances per discipline, for example 05:10,
            // 175 m and 90 m.
            InOrder(text, "VALIDATION COMPETITEURS", "Open", "Date : 12 / 12 / 2026 Statique Dynamique Sans 8x25 12x50 2x50 Signature",
                "BLANC Anne, N° de licence fédérale :A-005", "DURAND Paul", "05:10 175 m 90 m 04:40 04:40 00:00", "MARTIN Julie", "04:30 150 m 100 m 05:00 05:00 00:00",
                "NOIR Luc", "PETIT Léa", "ROUX Marc", "SMITH John");
            Assert.Matches(@"Page 1 sur \d", text);
            Assert.Equal(2, PdfImages(file));
            AssertOuvert(file);
        }

        [Fact]
        public void SpeakerSheetsFollowTheHeatsAndTheActivatedDisciplines()
        {
            StartWithResults();
            // Dynamique Bi is not activated, so its speaker item is disabled.
            Assert.False(Menus.Find(main, "Impressions", "Speaker", "Dynamique Bi").Enabled);

            // The 8x25 speaker sheet is saved as SPEAKER 16x25.pdf, the discipline's series name,
            // while its title uses the lap count.
            Menus.Click(main, "Impressions", "Speaker", "8x25");
            Menus.Click(main, "Impressions", "Speaker", "Dynamique");
            Menus.Click(main, "Impressions", "Speaker", "100m Apnée");

            InOrder(PdfText(Path.Combine(Dossier, "SPEAKER 16x25.pdf")), "SPEAKER 8X25", "Open", "Départ de la série 1 dans : 3'00", "Page 1 sur 1");
            InOrder(PdfText(Path.Combine(Dossier, "SPEAKER Dynamique.pdf")), "SPEAKER DYNAMIQUE MONO", "Série 1", "Départ de la ligne 1 dans : 2’00");
            // No heat: the title alone.
            string empty = PdfText(Path.Combine(Dossier, "SPEAKER 100m Apnée.pdf"));
            InOrder(empty, "SPEAKER 100M APNÉE", "Open", "Page 1 sur 1");
            Assert.DoesNotContain("Départ", empty);
        }

        [Fact]
        public void RankingPrintsEachDisciplinePerCategoryAndSex()
        {
            StartWithResults();
            Menus.Click(main, "Impressions", "Classement");

            string file = Path.Combine(Dossier, "CLASSEMENT.pdf");
            string text = PdfText(file);
            // Equal times and points share a place: both men at 05:10:00 and 62 points are first.
            // An athlete with no result, or disqualified, gets "/" instead of a place.
            InOrder(text, "CLASSEMENT STATIQUE", "Jeunes - Femmes", "Place Compétiteur Club Performance Pénalité Points", "1 BLANC Anne Apnée Paris 02:30:00", "30",
                "Elites - Femmes", "1 MARTIN Julie Apnée Paris 05:03:42", "60,68", "2 PETIT Léa Marseille Plongée 04:00:00", "48", "/ SMITH John 00:00:00 0",
                "Elites - Hommes", "1 DURAND Paul Apnée Paris 05:10:00", "62", "1 ROUX Marc Marseille Plongée 05:10:00", "62", "/ NOIR Luc Marseille Plongée DQ DQ 0",
                "CLASSEMENT DYNAMIQUE", "1 PETIT Léa Marseille Plongée 100,00 m", "2 MARTIN Julie Apnée Paris 87,50 m", "3 SMITH John 200,00 m",
                "CLASSEMENT DYNAMIQUE SANS PALMES", "CLASSEMENT 8X25", "1 PETIT Léa", "04:10:00", "2 MARTIN Julie", "04:50:10",
                "CLASSEMENT 12X50", "CLASSEMENT 100M APNÉE");
            Assert.Matches(@"Page 1 sur 6", text);
            // No organisation logo is set here, so only the header logo is on page 1.
            Assert.Equal(1, PdfImages(file));
            AssertOuvert(file);
        }

        [Fact]
        public void OfficialReportSumsUpTheCompetition()
        {
            StartWithResults();
            Menus.Click(main, "Impressions", "Procès verbal");

            string text = PdfText(Path.Combine(Dossier, "PROCES VERBAL.pdf"));
            // Ages are taken at the 12/12/2026 start, as in the CMAS birth dates: born 30/01/2011
            // gives 15, and born 14/02/1969 gives 57.
            InOrder(text, "PROCES VERBAL", "Compétition Open", "Lieu Piscine Georges Vallerey", "Organisateur Apnée Paris", "Date de début 12/12/2026",
                "Compétiteurs 7", "Hommes 3", "Femmes 4", "Clubs 3", "Plus jeune BLANC Anne : 15 ans", "Plus âgé NOIR Luc : 57 ans",
                "Anniversaires ROUX Marc", "Juges LEROY Sophie (Juge fédéral 2)", "FAURE Alain (Juge fédéral 1)",
                "Records", "Dynamique DURAND Paul : 150,00 m", "Disqualifications", "Statique NOIR Luc : Syncope", "Page 1 sur 1");
        }

        [Fact]
        public void CombinedRankingSumsTheTeamDisciplinesAndOffersTheRecord()
        {
            StartWithResults();
            // Replaces the 90 m set by StartWithResults, so the combined total changes.
            Distance("Dynamique sans palmes", "DURAND", 86f, 86f);
            // An existing combined record of 250. The one Yes answered below replaces its swimmer
            // and score with the best total, 298.
            FormMain.records.Add(new GalreVel.Classes.Record { Epreuve = "Combiné", Nageur = "LEROY Sophie", License = "J-01", Score = "250" });
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
            {
                Menus.Click(main, "Impressions", "Classement combiné");
                // The record offer is the only question shown.
                Assert.Single(boxes.Texts);
            }

            // Only MARTIN and DURAND took part in all three: 60,68 + 87,5 + 100 and 62 + 150 + 86.
            InOrder(PdfText(Path.Combine(Dossier, "CLASSEMENT COMBINE.pdf")), "CLASSEMENT COMBINE", "Open",
                "Femmes", "Place Compétiteur Club Statique Dynamique Dynamique sans palmes Total", "1 MARTIN Julie Apnée Paris 60,68 87,5 100 248,18",
                "Hommes", "1 DURAND Paul Apnée Paris 62 150 86 298", "Page 1 sur 1");
            // An athlete without a sans-palmes result is left out of the combined ranking.
            Assert.DoesNotContain("PETIT", PdfText(Path.Combine(Dossier, "CLASSEMENT COMBINE.pdf")));
            GalreVel.Classes.Record record = FormMain.records.Single(r => r.Epreuve.Contains("Combin"));
            Assert.Equal("DURAND Paul", record.Nageur);
            Assert.Equal("298", record.Score);
        }

        [Fact]
        public void CmasExportWritesOneLinePerAthleteAndDiscipline()
        {
            StartWithResults();
            Menus.Click(main, "Impressions", "Export CMAS (CSV)");

            string file = Path.Combine(Dossier, "CMAS.csv");
            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Event;Rank;Surname;Name;Date of birth;Gender;Category;Nationality;Club;Performance", lines[0]);
            // One line per performance in every heat, header excluded, whether or not the
            // performance has a result.
            Assert.Equal(FormMain.compet.series.Sum(s => s.listPerformances.Count), lines.Length - 1);
            // Ties share rank 1, and a DQ or missing result gets "/"; distances are written with
            // two decimals.
            InOrder(string.Join("\n", lines),
                "STA;1;BLANC;Anne;30/01/2011;Women;Junior;FRA;Apnée Paris;02:30:00",
                "STA;1;MARTIN;Julie;12/03/1990;Women;Senior;FRA;Apnée Paris;05:03:42", "STA;2;PETIT;", "STA;/;SMITH;John;02/02/1992;Women;Senior;BEL;;00:00:00",
                "STA;1;DURAND;", "STA;1;ROUX;", "STA;/;NOIR;Luc;14/02/1969;Men;Senior;FRA;Marseille Plongée;DQ",
                "DYN;1;PETIT;Léa;23/11/1995;Women;Senior;FRA;Marseille Plongée;100,00", "DYN;2;MARTIN;Julie;12/03/1990;Women;Senior;FRA;Apnée Paris;087,50",
                "DNF;1;MARTIN;", "DNF;1;DURAND;Paul;01/07/1985;Men;Senior;FRA;Apnée Paris;090,00",
                "SPEED 8x25;1;PETIT;Léa;23/11/1995;Women;Senior;FRA;Marseille Plongée;04:10:00", "SPEED 8x25;2;MARTIN;", "SPEED 8x25;1;DURAND;");
            AssertOuvert(file);
        }

        [Fact]
        public void CategoryFollowsTheSeasonAgeAndSurclassement()
        {
            StartWithResults();
            Competiteur anne = FormMain.compet.competiteurs.Single(c => c.Nom == "BLANC");
            anne.DateNaissance = new DateTime(2009, 6, 1);
            // Season from 15 September: born 2009, 17 on 10 September 2026, 18 from the 15th.
            FormMain.compet.date = new DateTime(2026, 9, 10);
            Assert.Equal("Jeunes", anne.getCategorie());
            FormMain.compet.date = new DateTime(2026, 9, 15);
            Assert.Equal("Elites", anne.getCategorie());
            FormMain.compet.date = new DateTime(2026, 9, 10);
            // The upgrade ranks the under-18 athlete as Senior. Her 30 points then come third
            // among senior women, after 60,68 and 48.
            anne.isSurclasser = true;
            Menus.Click(main, "Impressions", "Export CMAS (CSV)");
            Assert.Contains("STA;3;BLANC;Anne;01/06/2009;Women;Senior;FRA;Apnée Paris;02:30:00", File.ReadAllLines(Path.Combine(Dossier, "CMAS.csv")));
        }

        [Fact]
        public void WithoutTheCompetitionFolderEachPrintTellsTheUser()
        {
            StartWithResults();
            // Removing the output folder makes each print fail; OK closes every error box.
            Directory.Delete(Dossier, true);
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Menus.Click(main, "Impressions", "Classement");
                Menus.Click(main, "Impressions", "Procès verbal");
                Menus.Click(main, "Impressions", "Export CMAS (CSV)");
                // At least three messages, one per print, and each one is the generation error.
                Assert.True(boxes.Texts.Count >= 3);
                Assert.All(boxes.Texts, t => Assert.Contains("Une erreur s'est produite pendant la génération", t));
            }
            // No file was handed to xdg-open, so opened.txt was never created.
            Assert.False(File.Exists(Ouverts));
        }
    }
}
