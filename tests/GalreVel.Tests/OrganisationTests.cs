/*
 * Drives the organisation screen through the main window's menus and checks both its controls and
 * FormMain.compet.organisation, which the screen updates as fields change. Each test starts with
 * StartNewCompetition, which creates and shows the main window, starts a new competition and opens
 * the screen. OpenScreen alone is reused after a reopen or a close. Field reaches controls the
 * screen keeps private, and Leave runs a box's leave handling without moving focus. Answer polls
 * for a modal dialog, so an action that raises one can complete inside a using block.
 */
using GalreVel.Classes;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GalreVel.Tests
{
    /// <summary>
    /// The organisation screen, opened from the main window's menu over a new competition.
    /// </summary>
    public class OrganisationTests : ProgramTest
    {
        /// <summary>
        /// Set by StartNewCompetition; it is still null if a test fails before that, which is why
        /// Dispose uses the null-conditional call.
        /// </summary>
        private FormMain main;
        /// <summary>
        /// Replaced on each OpenScreen, so after a reopen it points to the new screen, and Field
        /// reads from whichever instance it holds.
        /// </summary>
        private frmOrganisation org;

        private void OpenScreen()
        {
            Menus.Click(main, "Compétition", "Organisation...");
            // Single throws if the menu opened no screen or a second one, so each call expects
            // exactly one organisation screen among the MDI children.
            org = main.MdiChildren.OfType<frmOrganisation>().Single();
        }

        private void StartNewCompetition()
        {
            main = new FormMain();
            main.Show();
            Menus.Click(main, "Fichier", "Nouvelle compétition");
            OpenScreen();
        }

        private T Field<T>(string name)
        {
            // Reads an instance field of the current screen by name, public or private. A wrong
            // name makes GetField return null and the call throw, and a wrong T fails the cast.
            return (T)typeof(frmOrganisation).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(org);
        }

        private static void Leave(Control box)
        {
            // OnLeave is protected, so reflection calls it to raise Leave as if focus had left the
            // box. This runs the validation tied to that event without needing a focused window.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Fills the modal dialog of type T once it shows, then clicks its "Valider".
        /// </summary>
        private static IDisposable Answer<T>(Action<T> fill) where T : Form
        {
            // A Windows Forms timer ticks only while a message loop runs, and here the modal
            // dialog's own loop drives it. The action that opens the dialog must therefore run
            // inside the using block that holds this timer.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                // Stopped before filling, so only the first matching dialog is answered; a second
                // dialog of the same type would wait with no answer.
                timer.Stop();
                fill(dialog);
                // First throws if the dialog has no button with that text.
                dialog.Controls.OfType<Button>().First(b => b.Text == "Valider").PerformClick();
            };
            timer.Start();
            // Disposing the returned timer ends the polling, even when no dialog ever showed.
            return timer;
        }

        private static IDisposable AnswerPlace(string text)
        {
            // The place and date dialog is expected to hold exactly one text box; Single throws
            // otherwise.
            return Answer<CustomMessageBox>(box => box.Controls.OfType<TextBox>().Single().Text = text);
        }

        private void SetTrial(string discipline, string place, string date, string time)
        {
            // Control names are a prefix plus the discipline suffix: "Stat" gives lieuStat,
            // dateStat and heureSerieStat, and "16x25" gives lieu16x25.
            Field<TextBox>("lieu" + discipline).Text = place;
            Field<TextBox>("date" + discipline).Text = date;
            Field<MaskedTextBox>("heureSerie" + discipline).Text = time;
        }

        public override void Dispose()
        {
            main?.Dispose();
            base.Dispose();
        }

        [Fact]
        public void ScreenStoresTheOrganisationAndShowsItBackAfterSaveAndReopen()
        {
            StartNewCompetition();
            // The screen is an MDI child of the main window, not a separate top-level form.
            Assert.Same(main, org.MdiParent);
            // Kept so the asserts before the save read the same Organisation object the screen
            // writes into.
            Organisation orga = FormMain.compet.organisation;
            using (MessageBoxes boxes = new MessageBoxes())
            {
                org.organizerMailTxtBox.Text = "orga@apnee-paris.fr";
                org.titreCompetitionTxtBox.Text = "Open Paris";
                org.organizerNameTxtBox.Text = "Club Apnée Paris";
                // Leaving the title with a valid mail and an organiser name shows no message and
                // leaves a guid.txt in the test folder.
                Leave(org.titreCompetitionTxtBox);
                Assert.Empty(boxes.Texts);
                Assert.True(File.Exists(Path.Combine(folder, "guid.txt")));

                // Place, date and first-heat time come before the discipline boxes, since a box
                // will not stay ticked without them, as the next test shows.
                SetTrial("Stat", "Pailleron", "12/12/2026", "09:30");
                SetTrial("Dyn", "Pailleron", "13/12/2026", "14:00");
                Field<CheckBox>("staticTrialCheckBox").Checked = true;
                Field<CheckBox>("dynamicTrialCheckBox").Checked = true;
                // The lane count comes first. The filler writes eight values in control order, one
                // per NumericUpDown of the lanes dialog, so a dialog with more than eight lanes
                // would run past the array.
                org.nbLignesStat.Value = 8;
                using (Answer<frmLines>(lines => { int i = 0; foreach (NumericUpDown lane in lines.Controls.OfType<NumericUpDown>()) lane.Value = new[] { 1, 2, 3, 4, 7, 8, 9, 10 }[i++]; }))
                    org.btnNumPersoStatique.PerformClick();
                // Ticking identical place asks for one place and copies it to every discipline. It
                // replaces the place typed for Statique and Dynamique, as the later asserts on
                // lieu show.
                using (AnswerPlace("Georges Vallerey"))
                    org.identicalPlaceCheckBox.Checked = true;
                Field<TextBox>("lieu16x25").Text = "Georges Vallerey";
                Field<CheckBox>("sixteenXTwentyFiveTrialCheckBox").Checked = true;
                // Choosing 8 laps makes the 16x25 discipline appear as 8x25 in the Séries menu.
                Field<ComboBox>("cmbNbLongueurx25").SelectedItem = "8";

                // An invalid mail, once its box is left, gives exactly one message, and the
                // previous valid address is put back.
                org.organizerMailTxtBox.Text = "pas-un-mail";
                Leave(org.organizerMailTxtBox);
                Assert.Contains("Adresse mail invalide", boxes.Texts.Single());
                Assert.Equal("orga@apnee-paris.fr", org.organizerMailTxtBox.Text);
                // By this point the competition file exists in a folder named after the title with
                // the _CNApnee suffix.
                Assert.True(File.Exists(Path.Combine(folder, "Open Paris_CNApnee", "Open Paris_CNApnee.cnapnee")));

                Assert.Equal(new object[] { "Open Paris", "Club Apnée Paris", "orga@apnee-paris.fr", true },
                    new object[] { FormMain.compet.name, FormMain.compet.OrganizerName, FormMain.compet.OrganizerMail, orga.samePlace });
                // numPerso keeps the lane numbers joined by commas, in the order they were entered
                // in the dialog.
                Assert.Equal(new object[] { true, 8, "1,2,3,4,7,8,9,10", "Georges Vallerey", "12/12/2026", "09:30" },
                    new object[] { orga.orgaStatique.isTrialActivated, orga.orgaStatique.nbLignes, orga.orgaStatique.numPerso, orga.orgaStatique.lieu, orga.orgaStatique.date, orga.orgaStatique.passageSerie });
                Assert.Equal(new object[] { true, "Georges Vallerey", "13/12/2026", "14:00" },
                    new object[] { orga.orgaDyn.isTrialActivated, orga.orgaDyn.lieu, orga.orgaDyn.date, orga.orgaDyn.passageSerie });
                Assert.Equal("Georges Vallerey", orga.orga100m.lieu);
                Assert.Equal(8, orga.orga16x25.nbLongueursEndurance);
                // Only ticked disciplines enable their Séries items; Dynamique Bi was never
                // ticked.
                Assert.True(Menus.Find(main, "Séries", "Dynamique").Enabled);
                Assert.False(Menus.Find(main, "Séries", "Dynamique Bi").Enabled);
                Assert.True(Menus.Find(main, "Séries", "8x25").Enabled);

                Menus.Click(main, "Fichier", "Sauvegarder");
                Assert.Contains("Compétition sauvegardée.", boxes.Texts.Last());
                // Starting a new competition closes the open screens, so the reopen below starts
                // from an empty MDI list.
                Menus.Click(main, "Fichier", "Nouvelle compétition");
                Assert.Empty(main.MdiChildren);
                main.ouvrirCompetition(Path.Combine(folder, "Open Paris_CNApnee", "Open Paris_CNApnee.cnapnee"));
                OpenScreen();
                // Two messages in all, the invalid mail and the save confirmation; the reopen and
                // OpenScreen add none.
                Assert.Equal(2, boxes.Texts.Count);
            }

            // Read from a fresh screen, so each value comes from the reloaded file. The Statique
            // place is the shared one, and the lap count shows as the combo's text.
            Assert.Equal(new[] { "Open Paris", "Club Apnée Paris", "orga@apnee-paris.fr", "Georges Vallerey", "13/12/2026", "09:30", "1,2,3,4,7,8,9,10", "8", "Georges Vallerey" },
                new[] { org.titreCompetitionTxtBox.Text, org.organizerNameTxtBox.Text, org.organizerMailTxtBox.Text, org.lieuStat.Text, org.dateDyn.Text, org.heureSerieStat.Text,
                    org.numPersoStat.Text, Field<ComboBox>("cmbNbLongueurx25").Text, org.lieu100m.Text });
            Assert.Equal(8, org.nbLignesStat.Value);
            Assert.True(org.identicalPlaceCheckBox.Checked && Field<CheckBox>("staticTrialCheckBox").Checked && Field<CheckBox>("dynamicTrialCheckBox").Checked);
            Assert.False(Field<CheckBox>("dynamicBiFinTrialCheckBox").Checked);
            // Line-count boxes are enabled only for ticked disciplines.
            Assert.True(org.nbLignesStat.Enabled);
            Assert.False(org.nbLignesDynBi.Enabled);
            Assert.True(Menus.Find(main, "Séries", "8x25").Enabled);
        }

        [Fact]
        public void DisciplineIsTickedOnlyWithPlaceDateAndTimeAndUntickedWhenOneIsCleared()
        {
            StartNewCompetition();
            CheckBox statique = Field<CheckBox>("staticTrialCheckBox"), dynamique = Field<CheckBox>("dynamicTrialCheckBox");
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // With no place, date or time, the tick is undone at once and a message asks for
                // them.
                statique.Checked = true;
                Assert.False(statique.Checked);
                // An empty time alone is enough to refuse the tick, and it gives the same message.
                SetTrial("Stat", "Pailleron", "12/12/2026", "");
                statique.Checked = true;
                Assert.False(statique.Checked);
                Assert.All(boxes.Texts, text => Assert.Contains("Merci de renseigner la ville, la date de l'épreuve et l'heure du premier passage", text));
                Assert.Equal(2, boxes.Texts.Count);
                Assert.False(FormMain.compet.organisation.orgaStatique.isTrialActivated);

                // With the time filled, the same tick is kept and written to orgaStatique, which
                // enables its Séries item and its line count.
                org.heureSerieStat.Text = "09:30";
                statique.Checked = true;
                Assert.True(FormMain.compet.organisation.orgaStatique.isTrialActivated);
                Assert.True(Menus.Find(main, "Séries", "Statique").Enabled);
                Assert.True(org.nbLignesStat.Enabled);

                SetTrial("Dyn", "Pailleron", "12/12/2026", "14:00");
                // Dynamique also needs a pool length. With no selection the tick is refused, with
                // a message that names the pool length.
                org.lgBassinDyn.SelectedIndex = -1;
                dynamique.Checked = true;
                Assert.False(dynamique.Checked);
                Assert.Contains("la longueur du bassin", boxes.Texts.Last());
                org.lgBassinDyn.SelectedItem = "50";
                dynamique.Checked = true;
                Assert.True(FormMain.compet.organisation.orgaDyn.isTrialActivated);
                Assert.Equal("50", FormMain.compet.organisation.orgaDyn.longueurBassin);

                // Clearing a required field unticks the discipline and disables its menu item and
                // line count without a new message, so the count stays at three.
                org.lieuStat.Text = "";
                Assert.False(statique.Checked);
                Assert.False(FormMain.compet.organisation.orgaStatique.isTrialActivated);
                Assert.False(Menus.Find(main, "Séries", "Statique").Enabled);
                Assert.False(org.nbLignesStat.Enabled);
                Assert.Equal(3, boxes.Texts.Count);
            }
        }

        [Fact]
        public void SamePlaceAndSameDateAreCopiedToEveryDiscipline()
        {
            StartNewCompetition();
            Organisation orga = FormMain.compet.organisation;
            // The place given in the dialog goes to all seven place boxes, to each
            // OrganisationMode and to the competition's own place.
            using (AnswerPlace("Nemours"))
                org.identicalPlaceCheckBox.Checked = true;
            TextBox[] places = { org.lieuStat, org.lieuDyn, org.lieuDynBi, org.lieuSPalmes, org.lieu16x25, org.lieu16x50, org.lieu100m };
            Assert.All(places, box => Assert.Equal("Nemours", box.Text));
            Assert.All(new[] { orga.orgaStatique, orga.orgaDyn, orga.orgaDynBi, orga.orgaSansPalmes, orga.orga16x25, orga.orga16x50, orga.orga100m }, mode => Assert.Equal("Nemours", mode.lieu));
            Assert.Equal("Nemours", FormMain.compet.place);

            // While the box is ticked, editing any one place box updates the others and the model.
            org.lieu16x50.Text = "Melun";
            Assert.All(places, box => Assert.Equal("Melun", box.Text));
            Assert.Equal("Melun", orga.orgaSansPalmes.lieu);

            // The same-date dialog sets every discipline's date and leaves the places as they
            // were.
            using (Answer<CustomMessageBox>(box => box.Controls.OfType<TextBox>().Single().Text = "20/06/2027"))
                org.identicalDateCheckBox.Checked = true;
            Assert.True(orga.sameDate);
            Assert.All(new[] { orga.orgaStatique, orga.orgaDyn, orga.orgaDynBi, orga.orgaSansPalmes, orga.orga16x25, orga.orga16x50, orga.orga100m }, mode => Assert.Equal("20/06/2027", mode.date));
            Assert.All(places, box => Assert.Equal("Melun", box.Text));

            // Once unticked, place boxes are independent again.
            org.identicalPlaceCheckBox.Checked = false;
            org.lieuDyn.Text = "Fontainebleau";
            Assert.Equal("Melun", org.lieuStat.Text);
        }

        [Fact]
        public void LegacyLevelIsRefusedUnlessTheCompetitionAlreadyHasIt()
        {
            StartNewCompetition();
            using (MessageBoxes boxes = new MessageBoxes())
            {
                // Index 0 is refused on a new competition: one message, the combo is emptied, and
                // the model does not take that level.
                org.niveauCompetCmb.SelectedIndex = 0;
                Assert.Contains("Vous ne pouvez pas choisir ce niveau", boxes.Texts.Single());
                Assert.Equal("", org.niveauCompetCmb.Text);
                Assert.NotEqual("Départemental", FormMain.compet.organisation.niveau);

                // Index 5 is accepted and stored as the item itself.
                org.niveauCompetCmb.SelectedIndex = 5;
                Assert.Equal(org.niveauCompetCmb.Items[5], FormMain.compet.organisation.niveau);
                // Index 4 is refused as well, and the combo returns to the previously accepted
                // item rather than to empty.
                org.niveauCompetCmb.SelectedIndex = 4;
                Assert.Equal(2, boxes.Texts.Count);
                Assert.Equal(org.niveauCompetCmb.Items[5], org.niveauCompetCmb.Text);
                Assert.Equal(org.niveauCompetCmb.Items[5], FormMain.compet.organisation.niveau);

                // A level written directly to the model before the screen opens is shown as it is,
                // with no message, so the refusal covers only a choice made on the screen.
                org.Close();
                FormMain.compet.organisation.niveau = "Régional";
                OpenScreen();
                Assert.Equal("Régional", org.niveauCompetCmb.Text);
                Assert.Equal(2, boxes.Texts.Count);
            }
        }

        [Fact]
        public void LapCountOf16xNamesItsMenuItems()
        {
            StartNewCompetition();
            SetTrial("16x25", "Pailleron", "12/12/2026", "10:00");
            SetTrial("16x50", "Pailleron", "12/12/2026", "11:00");
            // Both boxes are ticked with place, date and time set, which enables the lap-count
            // combos.
            Field<CheckBox>("sixteenXTwentyFiveTrialCheckBox").Checked = true;
            Field<CheckBox>("sixteenXFiftyTrialCheckBox").Checked = true;
            Assert.True(Field<ComboBox>("cmbNbLongueurx25").Enabled);

            // The chosen lap counts are stored as numbers and name the menu items: 8 laps of 25
            // and 4 laps of 50.
            Field<ComboBox>("cmbNbLongueurx25").SelectedItem = "8";
            Field<ComboBox>("cmbNbLongueurx50").SelectedItem = "4";
            Assert.Equal(8, FormMain.compet.organisation.orga16x25.nbLongueursEndurance);
            Assert.Equal(4, FormMain.compet.organisation.orga16x50.nbLongueursEndurance);
            Assert.True(Menus.Find(main, "Séries", "8x25").Enabled);
            Assert.True(Menus.Find(main, "Séries", "4x50").Enabled);
        }
    }
}
