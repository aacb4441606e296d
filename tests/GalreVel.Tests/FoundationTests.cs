/*
 * Drives the GalreVel main window from xUnit, checking file imports, reports on bad files, saving
 * and reopening a competition, loading records and building heats. CompetitionTest gives its
 * subclasses one starting competition: StartCompetition opens a FormMain, makes a new competition
 * through the menu, imports the athletes XML, the performances CSV and the judges CSV written from
 * the constants, then sets up Statique and Dynamique before enabling the competition menus. The
 * competition, club list and records are reached through the FormMain type, not an instance, so a
 * test that replaces the window still works on the same fields. Dispose releases the window, then
 * calls the base Dispose.
 */
using GalreVel.Classes;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalreVel.Tests
{
    /// <summary>
    /// Tests that start the program on a competition imported from files.
    /// </summary>
    public abstract class CompetitionTest : ProgramTest
    {
        /// <summary>
        /// Six athletes in two clubs, 04750123 (Apnée Paris) and 10130042 (Marseille Plongée);
        /// birthdays are day first, and A-005, born 2011, is the one the tests expect in the Jeunes
        /// category.
        /// </summary>
        public const string AthletesXml = @"<competiteurs>
  <competiteur><licence>A-001</licence><lastname>MARTIN</lastname><firstname>Julie</firstname><sexe>F</sexe><birthday>12/03/1990</birthday><club_numero>04750123</club_numero><club_name>Apnée Paris</club_name></competiteur>
  <competiteur><licence>A-002</licence><lastname>DURAND</lastname><firstname>Paul</firstname><sexe>H</sexe><birthday>01/07/1985</birthday><club_numero>04750123</club_numero><club_name>Apnée Paris</club_name></competiteur>
  <competiteur><licence>A-003</licence><lastname>PETIT</lastname><firstname>Léa</firstname><sexe>F</sexe><birthday>23/11/1995</birthday><club_numero>10130042</club_numero><club_name>Marseille Plongée</club_name></competiteur>
  <competiteur><licence>A-004</licence><lastname>ROUX</lastname><firstname>Marc</firstname><sexe>H</sexe><birthday>05/05/1978</birthday><club_numero>10130042</club_numero><club_name>Marseille Plongée</club_name></competiteur>
  <competiteur><licence>A-005</licence><lastname>BLANC</lastname><firstname>Anne</firstname><sexe>F</sexe><birthday>30/01/2011</birthday><club_numero>04750123</club_numero><club_name>Apnée Paris</club_name></competiteur>
  <competiteur><licence>A-006</licence><lastname>NOIR</lastname><firstname>Luc</firstname><sexe>H</sexe><birthday>14/02/1969</birthday><club_numero>10130042</club_numero><club_name>Marseille Plongée</club_name></competiteur>
</competiteurs>";

        /// <summary>
        /// The first six rows repeat the XML athletes and the tests expect seven athletes in all,
        /// so these rows fill the existing six instead of doubling them; X-100 appears only here,
        /// with an empty club and Belgique under Etranger. Statique and 16x are mm:ss, Dyn mono and
        /// Sans palmes are whole numbers.
        /// </summary>
        public const string PerformancesCsv = @"Nom;Prénom;Naissance;Licence;Club;Statique;Dyn mono;Dyn bi;Sans palmes;16x;100m;Etranger
MARTIN;Julie;12/03/1990;A-001;04750123;04:30;150;;100;05:00;;
DURAND;Paul;01/07/1985;A-002;04750123;05:10;175;;;04:40;;
PETIT;Léa;23/11/1995;A-003;10130042;03:00;100;;;;;
ROUX;Marc;05/05/1978;A-004;10130042;06:00;125;;;;;
BLANC;Anne;30/01/2011;A-005;04750123;02:45;75;;;;;
NOIR;Luc;14/02/1969;A-006;10130042;03:30;50;;;;;
SMITH;John;02/02/1992;X-100;;04:00;200;;;;;Belgique
";

        /// <summary>
        /// Two judges, which the tests expect kept in file order, LEROY then FAURE.
        /// </summary>
        public const string JugesCsv = @"Nom;Prénom;Licence;Qualité
LEROY;Sophie;J-01;Juge fédéral 2
FAURE;Alain;J-02;Juge fédéral 1
";

        /// <summary>
        /// Set by StartCompetition or by a test itself; Dispose releases whichever window it holds
        /// last.
        /// </summary>
        protected FormMain main;

        /// <summary>
        /// The program started, a new competition with its athletes, judges and two disciplines set.
        /// </summary>
        protected void StartCompetition(bool serieHommeFemme = false)
        {
            main = new FormMain();
            main.Show();
            Menus.Click(main, "Fichier", "Nouvelle compétition");
            // The reopening tests find the save under Open_CNApnee, named from this "Open".
            FormMain.compet.name = "Open";
            FormMain.compet.date = new DateTime(2026, 12, 12);
            // Each import gets the path of a file written from the constants above.
            main.importCompetiteursXml(WriteFile("athletes.xml", AthletesXml));
            main.importCompetiteursCsv(WriteFile("perfs.csv", PerformancesCsv));
            main.importJuges(WriteFile("juges.csv", JugesCsv));
            Organisation orga = FormMain.compet.organisation;
            // When true, heats are built for each sex apart, as HeatsAreSplitBySexWithCustomLanes
            // shows.
            orga.serieHommeFemme = serieHommeFemme;
            // Both disciplines get the same day, a 09:00 start, a 25 m pool and an activated
            // trial; an activated trial is what enables a discipline's Séries menu, as the first
            // test shows.
            foreach (OrganisationMode mode in new[] { orga.orgaStatique, orga.orgaDyn })
            {
                mode.date = "12/12/2026";
                mode.passageSerie = "09:00";
                mode.longueurBassin = "25";
                mode.isTrialActivated = true;
            }
            // Dynamique goes second in the running order and starts at 14:00; disqualifications
            // carried from place 1 reach it, as ADisqualificationIsCarriedToTheLaterDisciplines
            // checks.
            orga.orgaDyn.ordreChrono = 2;
            orga.orgaDyn.passageSerie = "14:00";
            // Called last, so the menus follow the trials activated above.
            main.ActivateCompetMenu();
        }

        public override void Dispose()
        {
            // main stays null in tests that never open a window, such as
            // RegionAndDepartementComeFromTheClubNumber.
            main?.Dispose();
            base.Dispose();
        }

    }

    public class FoundationTests : CompetitionTest
    {
        [Fact]
        public void MainWindowMenusFollowTheOpenCompetition()
        {
            main = new FormMain();
            main.Show();
            // Before any competition, saving and the Statique heats are disabled.
            Assert.True(main.IsMdiContainer);
            Assert.False(Menus.Find(main, "Fichier", "Sauvegarder").Enabled);
            Assert.False(Menus.Find(main, "Séries", "Statique").Enabled);

            Menus.Click(main, "Fichier", "Nouvelle compétition");
            FormMain.compet.name = "Open";
            // Only Statique's trial is activated, so after ActivateCompetMenu Statique is enabled
            // and Dynamique is not; the 16x25 item takes its text from nbLongueursEndurance, 8
            // giving 8x25.
            FormMain.compet.organisation.orgaStatique.isTrialActivated = true;
            FormMain.compet.organisation.orga16x25.nbLongueursEndurance = 8;
            main.setStatutLabel();
            main.ActivateCompetMenu();

            Assert.True(Menus.Find(main, "Fichier", "Sauvegarder").Enabled);
            Assert.True(Menus.Find(main, "Séries", "Statique").Enabled);
            Assert.False(Menus.Find(main, "Séries", "Dynamique").Enabled);
            Assert.Equal("8x25", Menus.Find(main, "Séries", "8x25").Text);
            // The first item of the status strip carries the name set above once setStatutLabel
            // has run.
            Assert.Equal("Compétition : Open", main.MainMenuStrip.Parent.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            Assert.False(string.IsNullOrEmpty(main.guidSoftware));
            // A second window gets the same guidSoftware, so the value is not made anew per
            // window.
            using (FormMain again = new FormMain())
            {
                again.Show();
                Assert.Equal(main.guidSoftware, again.guidSoftware);
            }
        }

        [Fact]
        public void ImportsJoinAthletesClubsComitesAndJudges()
        {
            StartCompetition();

            Competition compet = FormMain.compet;
            // Six athletes from the XML plus X-100 from the CSV, each with its own Id.
            Assert.Equal(7, compet.competiteurs.Count);
            Assert.Equal(7, compet.competiteurs.Select(c => c.Id).Distinct().Count());
            Competiteur julie = compet.competiteurs.Single(c => c.Licence == "A-001");
            Assert.Equal(new DateTime(1990, 3, 12), julie.DateNaissance);
            // Julie's CSV row: 04:30 Statique, 150 Dyn mono, 100 under Sans palmes read into
            // tempsDNF, and 05:00 under 16x read into temp16x25.
            Assert.Equal("04:30", julie.tempsStatique.ToString("mm:ss"));
            Assert.Equal(150, julie.tempsDyn);
            Assert.Equal(100, julie.tempsDNF);
            Assert.Equal("05:00", julie.temps16x25.ToString("mm:ss"));
            Competiteur john = compet.competiteurs.Single(c => c.Licence == "X-100");
            Assert.True(john.ForeignCompetitor);
            Assert.Equal("Belgique", john.CountryForeignCompetitor);

            // Three clubs though the files name only two club numbers; the only other row is
            // X-100's, whose club field is empty, and that club too gets a comité.
            Assert.Equal(3, compet.clubs.Count);
            Club paris = compet.clubs.Single(c => c.Numero == "04750123");
            Assert.Equal("Apnée Paris", paris.Name);
            // Club number 04750123 splits into region 04 and departement 75; the comité Id, 4,
            // matches region 04.
            Assert.Equal("04", paris.region);
            Assert.Equal("75", paris.departement);
            Assert.Equal(4, paris.Comite.Id);
            Assert.Equal("Centre", paris.Comite.Name);
            Assert.All(compet.clubs, c => Assert.NotNull(c.Comite));
            // A-005, imported from the XML, holds the very Club object found in compet.clubs.
            Assert.Same(paris, compet.competiteurs.Single(c => c.Licence == "A-005").Club);

            Assert.Equal(new[] { "LEROY", "FAURE" }, compet.juges.Select(j => j.Nom));
            Assert.Equal("Juge fédéral 2", compet.juges[0].Qualite);
        }

        [Fact]
        public void BadFilesAreReportedAndLeaveTheCompetitionAsItWas()
        {
            StartCompetition();
            int athletes = FormMain.compet.competiteurs.Count;
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                // The CSV header has two columns while its row has twelve, with an unreadable date
                // and time; the XML has birthday hier and a new club 0999; the judges file is
                // empty and the records XML is cut off.
                main.importCompetiteursCsv(WriteFile("bad.csv", "Nom;Prénom\nDUPONT;Jean;pas une date;L-9;0475;4 minutes;;;;;;\n"));
                main.importCompetiteursXml(WriteFile("bad.xml", "<competiteurs><competiteur><licence>B-1</licence><lastname>X</lastname><firstname>Y</firstname><sexe>H</sexe><birthday>hier</birthday><club_numero>0999</club_numero><club_name>Nouveau</club_name></competiteur></competiteurs>"));
                main.importJuges(WriteFile("empty.csv", ""));
                main.chargerRecords(WriteFile("broken.xml", "<records><Record>"));
                // One message per bad file, four in all.
                Assert.Equal(4, boxes.Texts.Count);
            }
            // None of the four changed anything: the same athletes, three clubs with no club 0999,
            // and the two judges from StartCompetition still there.
            Assert.Equal(athletes, FormMain.compet.competiteurs.Count);
            Assert.Equal(3, FormMain.listClubs.Count);
            Assert.Equal(2, FormMain.compet.juges.Count);
        }

        [Fact]
        public void ACompetitionReopensAsItWasSaved()
        {
            StartCompetition();
            using (new MessageBoxes())
            {
                // Builds every discipline's heats, then gives the first performance of the first
                // heat an observation with a sanction and penalty, to see them survive the save.
                Menus.Click(main, "Séries", "Calculer toutes les séries");
                FormMain.compet.series[0].listPerformances[0].observation = new Observation("Syncope", "Disqualification", new Sanction("Syncope", 2, "DQ", new Penalite("Syncope", 5, "s")));
                main.displayMessageBox = false;
                main.menuSauvegarder_Click(null, null);
            }
            Competition saved = FormMain.compet;
            // The save goes to a folder and file named from the competition name plus _CNApnee,
            // under the test folder.
            string file = Path.Combine(folder, "Open_CNApnee", "Open_CNApnee.cnapnee");
            Assert.True(File.Exists(file));

            // A new window opens the file, and the shared FormMain.compet is replaced by a new
            // object, as NotSame checks.
            main.Dispose();
            main = new FormMain();
            main.Show();
            main.ouvrirCompetition(file);

            Competition opened = FormMain.compet;
            Assert.NotSame(saved, opened);
            Assert.Equal("Open_CNApnee", Tools.repCompet);
            // Fields are compared one by one first; the next lines compare whole lists, which pass
            // only if the items compare equal across the saved and reopened objects.
            Assert.Equal(saved.competiteurs.Select(c => c.Nom + c.Licence + c.Sexe + c.tempsStatique), opened.competiteurs.Select(c => c.Nom + c.Licence + c.Sexe + c.tempsStatique));
            Assert.Equal(saved.competiteurs, opened.competiteurs);
            Assert.Equal(saved.clubs.Select(c => c.Comite.Name), opened.clubs.Select(c => c.Comite.Name));
            Assert.Equal(saved.juges, opened.juges);
            Assert.Equal(saved.categories, opened.categories);
            Assert.Equal(saved.series.Select(s => s.eprName + s.numSerie + s.heureDepartSerie + string.Join(",", s.listPerformances.Select(p => p.ligne + p.comp.Nom))),
                         opened.series.Select(s => s.eprName + s.numSerie + s.heureDepartSerie + string.Join(",", s.listPerformances.Select(p => p.ligne + p.comp.Nom))));
            Sanction sanction = opened.series[0].listPerformances[0].observation.sanction;
            // Sanction fields in order: observation, designation 2, sanction DQ, then the
            // penalty's name, value 5 and type s.
            Assert.Equal("Syncope 2 DQ Syncope 5 s", string.Join(" ", sanction.observation, sanction.designation, sanction.sanction, sanction.penalite.name, sanction.penalite.value, sanction.penalite.type));
            Assert.Equal("09:00", opened.organisation.orgaStatique.passageSerie);
            Assert.True(opened.organisation.orgaDyn.isTrialActivated);
            // Heat state, organisation and menus come back too: Dynamique's menu is enabled
            // because its trial was saved as activated.
            Assert.True(opened.isSerieCalculated);
            Assert.True(Menus.Find(main, "Séries", "Dynamique").Enabled);
            Assert.Equal(opened.clubs.Count, FormMain.listClubs.Count);
        }

        [Fact]
        public void RecordsAreLoadedFromTheirFile()
        {
            // Two records: the first with time 6:05:120 and score 145,2 with a decimal comma; the
            // second with an unreadable date, an empty time and score 210.
            string records = WriteFile("records-source.xml", @"<records>
  <Record><Epreuve>Statique</Epreuve><Nageur>MARTIN Julie</Nageur><License>A-001</License><Sexe>F</Sexe><Date>01/06/2024</Date><Lieu>Paris</Lieu><Competition>Open</Competition><Temps>6:05:120</Temps><Score>145,2</Score></Record>
  <Record><Epreuve>Dynamique (mono)</Epreuve><Nageur>DURAND Paul</Nageur><License>A-002</License><Sexe>M</Sexe><Date>pas de date</Date><Lieu>Lyon</Lieu><Competition>Open</Competition><Temps></Temps><Score>210</Score></Record>
</records>");
            main = new FormMain();
            Assert.True(main.chargerRecords(records));
            Assert.Equal(2, FormMain.records.Count);
            // 6:05:120 reads as minutes, seconds and milliseconds: 6 min 5 s 120 ms as the time of
            // day.
            Assert.Equal(new TimeSpan(0, 0, 6, 5, 120), FormMain.records[0].Temps.TimeOfDay);
            Assert.Equal(new DateTime(2024, 6, 1), FormMain.records[0].Date);
            // An unreadable date gives DateTime's default value, and the load still succeeds.
            Assert.Equal(new DateTime(), FormMain.records[1].Date);
            // convertToFloat takes a comma or a dot: 145,2 gives 145.2 and 210.0 gives 210.
            Assert.Equal(145.2f, Tools.convertToFloat(FormMain.records[0].Score));
            Assert.Equal(210f, Tools.convertToFloat("210.0"));

            // Copied as records.xml into the test folder and cleared; showing the window then
            // loads it again, two records back without chargerRecords being called.
            File.Copy(records, Path.Combine(folder, "records.xml"), true);
            FormMain.records.Clear();
            main.Show();
            Assert.Equal(2, FormMain.records.Count);
        }
    }

    public class HeatTests : CompetitionTest
    {
        /// <summary>
        /// Renders one discipline's heats in heat order as heat:lane=licence pairs joined by " | ",
        /// so "1:7=A-005,3=A-003" means heat 1 has A-005 in lane 7 and A-003 in lane 3.
        /// </summary>
        private static string Heats(string eprName) =>
            string.Join(" | ", FormMain.compet.series.Where(s => s.eprName == eprName).OrderBy(s => s.numSerie)
                .Select(s => s.numSerie + ":" + string.Join(",", s.listPerformances.Select(p => p.ligne + "=" + p.comp.Licence))));

        [Fact]
        public void HeatsAreSplitBySexWithCustomLanes()
        {
            StartCompetition(serieHommeFemme: true);
            FormMain.compet.organisation.orgaStatique.nbLignes = 2;
            FormMain.compet.organisation.orgaStatique.numPerso = "7,3";
            // Announced Statique times: women A-005 02:45, A-003 03:00, X-100 04:00, A-001 04:30;
            // men A-006 03:30, A-002 05:10, A-004 06:00; at two per heat that gives four heats,
            // the last with one man.
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Statique");

            // Women first by announced time (shortest first), then men, two lanes numbered 7 and 3;
            // John, with no sex in the CSV, counts as a woman.
            Assert.Equal("1:7=A-005,3=A-003 | 2:7=X-100,3=A-001 | 3:7=A-006,3=A-002 | 4:7=A-004", Heats("Statique"));
            // Calculating one discipline marks only that discipline as calculated.
            Assert.True(FormMain.compet.isSerieCalculatedStatique);
            Assert.False(FormMain.compet.isSerieCalculatedDynamique);
            Serie first = FormMain.compet.series.First(s => s.eprName == "Statique");
            // The first heat starts at Statique's passageSerie, 09:00, on its date.
            Assert.Equal(new DateTime(2026, 12, 12, 9, 0, 0), first.heureDepartSerie);
        }

        [Fact]
        public void ADisqualificationIsCarriedToTheLaterDisciplines()
        {
            StartCompetition();
            Competiteur paul = FormMain.compet.competiteurs.Single(c => c.Licence == "A-002");
            // Called from place 1 with Statique disqualified, this marks Dynamique (ordreChrono 2)
            // too; Julie, not disqualified, is left alone.
            paul.isDisqualifiedStatique = true;
            frmPenaliteSelection.disqualifierComp(1, paul, false);
            Assert.True(paul.isDisqualifiedDyn);
            Assert.False(FormMain.compet.competiteurs.Single(c => c.Licence == "A-001").isDisqualifiedDyn);

            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Dynamique");
            // A disqualified athlete is left out of the Dynamique heats.
            Assert.DoesNotContain("A-002", Heats("Dynamique"));

            // Cleared in the first discipline: back in the later ones, unless an earlier one
            // still disqualifies.
            paul.isDisqualifiedStatique = false;
            frmPenaliteSelection.disqualifierComp(1, paul, false);
            Assert.False(paul.isDisqualifiedDyn);
            paul.isDisqualifiedStatique = true;
            // With Dynamique moved to place 3, a call from place 2 still finds Statique
            // disqualified and marks Dynamique again.
            FormMain.compet.organisation.orgaDyn.ordreChrono = 3;
            frmPenaliteSelection.disqualifierComp(2, paul, false);
            Assert.True(paul.isDisqualifiedDyn);
        }

        [Fact]
        public void PartialLastHeatsTakeTheEdgeLanesOrTheLaneOrder()
        {
            StartCompetition();
            Organisation orga = FormMain.compet.organisation;
            // bordDuBassin is on; 16x25 gets a day, a 16:00 start and 11 lanes.
            orga.bordDuBassin = true;
            orga.orga16x25.date = "12/12/2026";
            orga.orga16x25.passageSerie = "16:00";
            orga.orga16x25.nbLignes = 11;
            // Statique by time fills lanes 1 to 4 with A-005, A-003, A-006 and X-100, then lanes 1
            // to 3 with A-001, A-002 and A-004.
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Calculer toutes les séries");

            // Seven athletes on four lanes: Statique keeps its lanes, the last Dynamique heat swims
            // from the edge; 16x on more lanes than its built-in orders numbers them in sequence.
            Assert.Equal("1:1=A-005,2=A-003,3=A-006,4=X-100 | 2:1=A-001,2=A-002,3=A-004", Heats("Statique"));
            // Dynamique by distance: A-006 50, A-005 75, A-003 100 and A-004 125 fill lanes 1, 4,
            // 2, 3; A-001 150, A-002 175 and X-100 200 take lanes 1, 4, 2.
            Assert.Equal("1:1=A-006,4=A-005,2=A-003,3=A-004 | 2:1=A-001,4=A-002,2=X-100", Heats("Dynamique"));
            // Only A-001 (05:00) and A-002 (04:40) have a 16x time, and they take lanes 1 and 2 in
            // one heat.
            Assert.Equal("1:1=A-001,2=A-002", Heats("16x25"));
        }

        [Fact]
        public void RecalculatingADisciplineAsksFirstAndCarriesItsDisqualificationsAgain()
        {
            StartCompetition(serieHommeFemme: true);
            // Sans palmes is placed third in the running order.
            FormMain.compet.organisation.orgaSansPalmes.ordreChrono = 3;
            Competiteur paul = FormMain.compet.competiteurs.Single(c => c.Licence == "A-002");
            // Paul's Statique time is set to DateTime.MinValue before the heats are built.
            paul.tempsStatique = DateTime.MinValue;
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Calculer toutes les séries");
            // Paul is disqualified in Dynamique by hand, both on his performance and on the
            // athlete.
            FormMain.compet.series.Where(s => s.eprName == "Dynamique").SelectMany(s => s.listPerformances).Single(p => p.comp == paul).penalite = "DQ";
            paul.isDisqualifiedDyn = true;

            // Statique, scheduled first, carries each discipline's disqualifications from that
            // discipline's place.
            using (MessageBoxes boxes = new MessageBoxes())
            {
                Menus.Click(main, "Séries", "Statique");
                // The first message asks before recalculating, naming the Statique heats as
                // already calculated.
                Assert.Contains("Les séries Statique sont déjà calculées", boxes.Texts[0]);
            }
            Assert.True(paul.isDisqualifiedDyn);
            Assert.True(paul.isDisqualifiedDNF);
            // Recalculating one discipline leaves the competition marked as calculated.
            Assert.True(FormMain.compet.isSerieCalculated);

            // Heats split by sex: Dynamique carries its own disqualifications on.
            paul.isDisqualifiedDNF = false;
            using (new MessageBoxes())
                Menus.Click(main, "Séries", "Dynamique");
            // After Dynamique is recalculated, Paul's Dynamique disqualification sets Sans palmes
            // again.
            Assert.True(paul.isDisqualifiedDNF);
        }

        [Fact]
        public void ClubsAndCategoriesKeepTheirEqualityAfterReopening()
        {
            StartCompetition();
            main.displayMessageBox = false;
            // Saved and then reopened in the same window.
            main.menuSauvegarder_Click(null, null);
            Competition before = FormMain.compet;
            main.ouvrirCompetition(Path.Combine(folder, "Open_CNApnee", "Open_CNApnee.cnapnee"));

            // Two categories, Jeunes and Elites, and no second Jeunes after reopening.
            Assert.Equal(2, FormMain.compet.categories.Count);
            Assert.Equal(new[] { "Jeunes", "Elites" }, FormMain.compet.categories.Select(c => c.Name));
            Assert.Equal(before.clubs[0], FormMain.compet.clubs[0]);
            Assert.NotEqual(before.clubs[0], FormMain.compet.clubs[1]);
            Competiteur reopened = FormMain.compet.competiteurs[0];
            Assert.True(reopened.Equals(before.competiteurs[0]));
            // Judges built from the reopened and the saved athlete compare equal as well.
            Assert.True(new Juge(reopened).Equals(new Juge(before.competiteurs[0])));
            Assert.Equal("Elites", reopened.getCategorie());
            // A-005, born 2011, is Jeunes, while the first athlete is Elites.
            Assert.Equal("Jeunes", FormMain.compet.competiteurs.Single(c => c.Licence == "A-005").getCategorie());
            Assert.Equal(1, FormMain.compet.categories.Distinct().Count(c => c.Name == "Jeunes"));
        }

        [Fact]
        public void RegionAndDepartementComeFromTheClubNumber()
        {
            // The spaced "10 13 0042" gives region 10 and departement 13, as "04750123" gave 04
            // and 75; a two-character number has no departement and gives an empty string.
            Assert.Equal("10", Tools.setRegion("10 13 0042"));
            Assert.Equal("13", Tools.setDepartement("10 13 0042"));
            Assert.Equal("", Tools.setDepartement("10"));
            // ConvertBack gives false for an impossible day such as 31/02, and reads 01/02/2026
            // day first, as the first day of the second month.
            Assert.Equal("False", Tools.ConvertBack("31/02/2026").ToString());
            Assert.Equal(new DateTime(2026, 2, 1), Tools.ConvertBack("01/02/2026"));
        }
    }
}
