/*
 * Builds an XML results file from the competition held in FormMain.compet, uploads it over SFTP
 * together with the protocol and minutes PDFs, then calls the site's treatment URL so the server
 * imports it. btnAccept_Click drives the run in a fixed order on the UI thread: checkPreRequis
 * gates it, generateXML writes the XML into the competition folder and returns its name, and the
 * SFTP block and the treatment request both reuse that exact name. Progress is shown with
 * Thread.Sleep, PerformStep and Application.DoEvents between steps, not with background work. When
 * a step fails, a message box is shown, both buttons are re-enabled and the handler returns, so
 * the user can try again.
 */
using GalreVel.Classes;
using GalreVel.Services;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace GalreVel
{
    /// <summary>
    /// Boite de dialgue permettant d'envoyer les résultats de la compétition sous format XML en upload SFTP.
    /// </summary>
    public partial class frmSendResults : Form
    {
        /// <summary>
        /// Label of the first missing organisation field, appended to the error message of btnAccept_Click;
        /// reset on every check so an earlier failure is not shown again.
        /// </summary>
        private String prerequisResult = "";

        public frmSendResults()
        {
            InitializeComponent();
        }

        private void frmSendResults_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Bouton non cliqué -> On ferme la fenêtre
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The window is closed directly. The form's MdiParent is cast to FormMain elsewhere in
            // this class, so it is not relied on as a modal dialog for its Cancel result.
            Close();
        }

        /// <summary>
        /// Vérifie les pré-requis avant d'envoyer les résultats à la DORLEZO
        /// </summary>
        private Boolean checkPreRequis()
        {

            this.prerequisResult = "";

            // The fields are tested in order, comite first and then niveau, so only the first
            // missing one is named. Null and "" both count as missing, but a string of spaces
            // passes. The method returns true only when both fields are non-empty.
            if (FormMain.compet.organisation.comite == null || FormMain.compet.organisation.comite == "")
            {
                // This label is appended to "merci de compléter auparavant le champ " in the
                // message box, so it is worded as the end of that sentence.
                this.prerequisResult = "comité de la vue Orgaisation";
                return false;
            }
            else if (FormMain.compet.organisation.niveau == null || FormMain.compet.organisation.niveau == "")
            {
                this.prerequisResult = "niveau de la vue Orgaisation";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bouton oui cliqué -> on envoi les données par upload SFTP
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {

            // Validation runs before any control changes, so a failed check leaves both buttons
            // enabled and the progress bar untouched.
            if (!this.checkPreRequis())
            {
                MessageBox.Show("Envoi impossible, merci de compléter auparavant le champ " + this.prerequisResult);
                return;
            }

            // Five steps of 10 give a maximum of 50. The five PerformStep calls below fill the bar
            // exactly on success.
            var nbEtapes = 5;

            // The bar is reset before Maximum and Step are set, so a second attempt after an error
            // starts again from an empty bar.
            progressBar.Value = 0;
            progressBar.Maximum = 10 * nbEtapes;
            progressBar.Step = 10;
            progressBar.Visible = true;
            lblStatus.Visible = true;
            lblStatus.Text = "Initialisation du transfert";
            // Both buttons are disabled for the whole run so a second click cannot start another
            // transfer midway. Each error path below enables them again.
            btnAccept.Enabled = false;
            btnCancel.Enabled = false;
            // The handler blocks the UI thread with Sleep and network calls, so DoEvents is what
            // lets the new status text and bar actually repaint between steps.
            Application.DoEvents();

            // Check internet
            if (Tools.CheckForInternetConnection() == false)
            {
                // This exit leaves the bar empty and the status at "Initialisation du transfert".
                // Only the buttons are restored.
                MessageBox.Show("Une connexion internet est nécessaire pour envoyer les résultats à la DORLEZO, merci de vérifier votre connexion internet avant de réessayer !");
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                return;
            }

            // The sleeps only pace the display. On a full success they add 600+600+2000+5000+3000
            // ms, about 11.2 s of blocked UI.
            Thread.Sleep(600);
            // First step: the bar goes from 0 to 10 of 50.
            progressBar.PerformStep();
            lblStatus.Text = "Connexion au serveur";
            Application.DoEvents();


            // Second step, 20 of 50, taken before the protocol and XML are produced.
            Thread.Sleep(600);
            progressBar.PerformStep();
            lblStatus.Text = "Génération du XML";
            ((FormMain)MdiParent).protocoleComplet(false);
            // The protocol name written into the XML is built exactly as the remote name
            // CLASSEMENT.pdf gets when it is uploaded. If formatFolderName turns the competition
            // name into X, both are "protocole_X.pdf", so the XML points to the file actually
            // sent.
            string generatedXMLFilename = this.generateXML("protocole_" + Tools.formatFolderName(FormMain.compet.name) + ".pdf");
            Application.DoEvents();

            // generateXML signals any failure only by returning "". A non-empty value is a bare
            // file name inside the competition folder.
            if (generatedXMLFilename == "")
            {
                MessageBox.Show("Une erreur s'est produite pendant la génération du fichier XML, merci de réessayer !");
                // On this and the later errors the bar is filled to Maximum to show that the run
                // has ended. The status label, not the bar, tells failure from success.
                progressBar.Value = progressBar.Maximum;
                lblStatus.Text = "Erreur de génération du fichier XML";
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                return;
            }


            // Third step, 30 of 50, once the XML file exists on disk.
            Thread.Sleep(2000);
            progressBar.PerformStep();
            lblStatus.Text = "Transfert du XML en cours";

            // Envoi du fichier XML vers le serveur
            try
            {
                // Host, login and password all come from Tools, and the port is fixed in this
                // call. Password authentication is the only method offered, with the same login
                // used for the connection and for the method.
                ConnectionInfo ConnNfo = new ConnectionInfo(Tools.ftpUrlSite, 22444, Tools.ftpLogin, new AuthenticationMethod[]{
                    // Pasword based Authentication
                    new PasswordAuthenticationMethod(Tools.ftpLogin, Tools.ftpPassword)
                }
                );


                // The using block disposes the client, and with it the connection, even when an
                // upload throws and control jumps to the catch below.
                using (SftpClient sftp = new SftpClient(ConnNfo))
                {
                    sftp.Connect();

                    // The remote folders are relative. resultats is reached from the login's
                    // starting directory, and the later ../protocoles and ../pv moves assume the
                    // previous ChangeDirectory succeeded, so these steps must keep their order.
                    sftp.ChangeDirectory("httpdocs/web/imports/resultats");
                    // The local path is repFiles\repCompet\<name>, the same folder generateXML
                    // wrote to. Only the bare name is carried between the two methods.
                    string fileToTransfer = ((FormMain)MdiParent).repFiles + "\\" + Tools.repCompet + "\\" + generatedXMLFilename;
                    // FileMode.Open throws if the file is missing. That exception ends in the
                    // catch below and is reported as a send error.
                    using (var fileStream = new FileStream(fileToTransfer, FileMode.Open))
                    {
                        sftp.BufferSize = 4 * 1024; // bypass Payload error large files
                        // The remote XML keeps its local results_<ticks>.xml name. The treatment
                        // URL below refers to it by that name.
                        sftp.UploadFile(fileStream, Path.GetFileName(fileToTransfer));
                    }

                    // protocoles is a sibling of resultats under imports, hence the ../ from the
                    // current remote folder.
                    sftp.ChangeDirectory("../protocoles");
                    // The local CLASSEMENT.pdf is not checked for existence, unlike the minutes
                    // below. If it is absent, the whole send fails through the catch.
                    fileToTransfer = ((FormMain)MdiParent).repFiles + "\\" + Tools.repCompet + "\\" + "CLASSEMENT.pdf";
                    using (var fileStream = new FileStream(fileToTransfer, FileMode.Open))
                    {
                        sftp.BufferSize = 4 * 1024; // bypass Payload error large files
                        sftp.UploadFile(fileStream, "protocole_" + Tools.formatFolderName(FormMain.compet.name) + ".pdf");
                    }

                    // Upload du procès verbal
                    sftp.ChangeDirectory("../pv");
                    // The minutes are read from the same competition folder under a fixed file
                    // name.
                    fileToTransfer = ((FormMain)MdiParent).repFiles + "\\" + Tools.repCompet + "\\" + "PROCES VERBAL.pdf";

                    // Génération du PDF si il n'existe pas
                    if (!System.IO.File.Exists(fileToTransfer))
                    {
                        // When the PDF is absent, ProcesVerbal.print is asked to produce it. The
                        // FileStream below still opens the path, so if print writes elsewhere the
                        // send fails through the catch.
                        ProcesVerbal pv = new ProcesVerbal();
                        pv.print("", "PROCES VERBAL", "");
                    }

                    using (var fileStream = new FileStream(fileToTransfer, FileMode.Open))
                    {
                        sftp.BufferSize = 4 * 1024; // bypass Payload error large files
                        // The file is first uploaded under its local name, "PROCES VERBAL.pdf".
                        // The rename below depends on that exact remote name.
                        sftp.UploadFile(fileStream, Path.GetFileName(fileToTransfer));
                        // The rename appends the competition name and the current time, so each
                        // send leaves a separate copy. For a competition named Open, the result
                        // looks like "PROCES VERBAL-Open-yyyy-MM-dd-HH-mm-ss.pdf" with the digits
                        // of the moment filled in.
                        sftp.RenameFile("PROCES VERBAL.pdf", string.Format("PROCES VERBAL-{0}-{1:yyyy-MM-dd-HH-mm-ss}.pdf", FormMain.compet.name, DateTime.Now));
                    }
                }
            }
            catch
            {
                // This untyped catch covers connecting, changing directories, opening local files,
                // producing the minutes, uploading and renaming. Files uploaded before the failure
                // are not removed by this code.
                MessageBox.Show("Une erreur s'est produite pendant l'envoi du fichier XML, merci de réessayer !");
                progressBar.Value = progressBar.Maximum;
                lblStatus.Text = "Erreur de l'envoi du fichier XML";
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                return;
            }


            // Fourth step, 40 of 50, reached only after all three uploads and the rename
            // succeeded.
            Application.DoEvents();
            Thread.Sleep(5000);
            progressBar.PerformStep();
            lblStatus.Text = "Traitement des résultats sur le serveur";

            try
            {
                // The WebClient and the reader are both disposed by their using blocks, including
                // when the "KO" check throws.
                using (var client = new WebClient())
                {
                    // The request is a GET on urlSite + "import/treatment/" + the XML name +
                    // "?username=" + guidSoftware. For example, results_123.xml gives
                    // ".../import/treatment/results_123.xml?username=<guid>". The name must be the
                    // one just uploaded, and the body is read as UTF-8.
                    using (var sr = new StreamReader(client.OpenRead(Tools.urlSite + "import/treatment/" + generatedXMLFilename + "?username=" + ((FormMain)MdiParent).guidSoftware), Encoding.UTF8))
                    {
                        var responseFromServer = sr.ReadToEnd();
                        // "KO" anywhere in the body counts as a failure. Any other body, including
                        // an empty one, counts as success.
                        if (responseFromServer.IndexOf("KO") > -1)
                        {
                            // An empty exception is thrown so that a server-side refusal takes the
                            // same path as a network error in the catch below.
                            throw new Exception();
                        }
                    }
                }
            }
            catch
            {
                // The server may have stored the uploaded files before failing here. This path
                // only reports the error and restores the buttons.
                MessageBox.Show("Une erreur s'est produite pendant le traitement des résultats sur le serveur, merci de réessayer !");
                progressBar.Value = progressBar.Maximum;
                lblStatus.Text = "Erreur de traitement des résultats sur le serveur";
                btnAccept.Enabled = true;
                btnCancel.Enabled = true;
                return;
            }

            // Fifth step: 50 of 50, which equals Maximum, so the bar is full only on a real
            // success.
            Application.DoEvents();
            Thread.Sleep(3000);
            progressBar.PerformStep();
            // The buttons stay disabled after success, so the same dialog cannot send the results
            // a second time.
            btnAccept.Enabled = false;
            btnCancel.Enabled = false;
            lblStatus.Text = "Envoi terminé avec succès !";
        }

        /// <summary>
        /// Génère le fichier XML des résultats de la compétition
        /// Le fichier XML est enregistré dans le dossier de la compétition
        /// Retourne String - Nom du fichier XML généré "" si erreur
        /// </summary>
        private string generateXML(string protocoleFilename)
        {
            // The name uses DateTime.Now.Ticks, so each call creates a new file, for example
            // results_638000000000000000.xml. Earlier files are neither reused nor deleted.
            String FileName = "results_" + DateTime.Now.Ticks.ToString() + ".xml";
            // The writer is declared outside the try so the catch can close it after a partial
            // write.
            XmlWriter xw = null;
            // Génération du XML
            try
            {
                // XmlWriter.Create with no settings writes UTF-8 with an XML declaration. The path
                // is the folder that btnAccept_Click later reads the file from.
                xw = XmlWriter.Create(((FormMain)MdiParent).repFiles + "\\" + Tools.repCompet + "\\" + FileName);
                //Begin Write
                xw.WriteStartElement("competition");
                xw.WriteElementString("name", FormMain.compet.name);
                // Only this date has a fixed format. The birth dates and the orga blocks' dates use
                // culture-dependent ToString/ToShortDateString.
                xw.WriteElementString("date", FormMain.compet.date.ToString("dd/MM/yyyy"));
                // Every boolean in this document is written as "1" or "0", not True/False.
                xw.WriteElementString("isSerieCalculated", FormMain.compet.isSerieCalculated ? "1" : "0");
                xw.WriteElementString("isSerieCalculatedStatique", FormMain.compet.isSerieCalculatedStatique ? "1" : "0");
                xw.WriteElementString("isSerieCalculatedDynamique", FormMain.compet.isSerieCalculatedDynamique ? "1" : "0");
                xw.WriteElementString("isSerieCalculatedDynamiqueBi", FormMain.compet.isSerieCalculatedDynamiqueBi ? "1" : "0");
                xw.WriteElementString("isSerieCalculatedDNF", FormMain.compet.isSerieCalculatedDNF ? "1" : "0");
                xw.WriteElementString("isSerieCalculated16X25", FormMain.compet.isSerieCalculated16X25 ? "1" : "0");
                xw.WriteElementString("isSerieCalculated16X50", FormMain.compet.isSerieCalculated16X50 ? "1" : "0");
                xw.WriteElementString("isSerieCalculated100m", FormMain.compet.isSerieCalculated100m ? "1" : "0");
                xw.WriteElementString("lieu", FormMain.compet.place);
                xw.WriteElementString("protocole", protocoleFilename);
                xw.WriteStartElement("categories");
                // Null entries are skipped in each collection. A null member inside an item, such
                // as Name, throws on ToString, and generateXML then returns "".
                foreach (Categorie item in FormMain.compet.categories)
                {
                    if (item != null)
                    {
                        xw.WriteStartElement("categorie");
                        xw.WriteElementString("AgeMax", item.AgeMax.ToString());
                        xw.WriteElementString("AgeMin", item.AgeMin.ToString());
                        xw.WriteElementString("id", item.Id.ToString());
                        xw.WriteElementString("name", item.Name.ToString());
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                xw.WriteStartElement("clubs");
                foreach (Club item in FormMain.compet.clubs)
                {
                    if (item != null)
                    {
                        xw.WriteStartElement("club");
                        xw.WriteElementString("Abreviation", item.Abreviation.ToString());
                        xw.WriteElementString("departement", item.departement.ToString());
                        xw.WriteElementString("Id", item.Id.ToString());
                        // Each club needs a non-null Comite. Its Id is exported as the link to the
                        // comites list written next.
                        xw.WriteElementString("IdComite", item.Comite.Id.ToString());
                        xw.WriteElementString("Name", item.Name.ToString());
                        xw.WriteElementString("Numero", item.Numero.ToString());
                        xw.WriteElementString("region", item.region.ToString());
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                xw.WriteStartElement("comites");
                foreach (Comite item in FormMain.compet.comites)
                {
                    if (item != null)
                    {
                        xw.WriteStartElement("comite");
                        xw.WriteElementString("Abreviation", item.Abreviation.ToString());
                        xw.WriteElementString("Id", item.Id.ToString());
                        xw.WriteElementString("Name", item.Name.ToString());
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                xw.WriteStartElement("nageurs");
                // Each swimmer's clubId refers to a club Id in the clubs block, and the resultats
                // block below refers to swimmers by id.
                foreach (Competiteur comp in FormMain.compet.competiteurs)
                {
                    if (comp != null)
                    {
                        xw.WriteStartElement("nageur");
                        xw.WriteElementString("nom", comp.Nom);
                        xw.WriteElementString("prenom", comp.Prenom);
                        xw.WriteElementString("sexe", comp.Sexe);
                        xw.WriteElementString("date_naissance", comp.DateNaissance.ToShortDateString());
                        xw.WriteElementString("licence", comp.Licence);
                        xw.WriteElementString("id", comp.Id.ToString());
                        // Every swimmer must have a Club; unlike judges below, a null club fails
                        // the export.
                        xw.WriteElementString("clubNbr", comp.Club.Numero);
                        xw.WriteElementString("clubId", comp.Club.Id.ToString());
                        xw.WriteElementString("Mono_Bi", comp.Dyn);
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                xw.WriteStartElement("juges");
                foreach (Juge juge in FormMain.compet.juges)
                {
                    if (juge != null)
                    {
                        xw.WriteStartElement("juge");
                        xw.WriteElementString("nom", juge.Nom);
                        xw.WriteElementString("prenom", juge.Prenom);
                        xw.WriteElementString("id", juge.Id.ToString());
                        // A judge without a club gets an empty club element instead of failing the
                        // export.
                        xw.WriteElementString("club", (juge.Club != null) ? juge.Club.Id.ToString() : "");
                        xw.WriteElementString("poste", juge.juryRole);
                        xw.WriteElementString("licence", juge.Licence);
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                xw.WriteStartElement("dopages");
                // The dopage list holds only competitor ids that point into the nageurs block. No
                // other swimmer data is repeated.
                foreach (Competiteur comp in FormMain.compet.listCompDopage)
                {
                    if (comp != null)
                    {
                        xw.WriteStartElement("dopage");
                        xw.WriteElementString("id_competiteur", comp.Id.ToString());
                        xw.WriteEndElement();
                    }
                }
                xw.WriteEndElement();
                // comite and niveau are non-empty here because btnAccept_Click runs checkPreRequis
                // first. The other organisation strings have no such check.
                xw.WriteStartElement("organisation");
                xw.WriteElementString("appelDansEchauffement", FormMain.compet.organisation.appelDansEchauffement ? "1" : "0");
                xw.WriteElementString("bordDuBassin", FormMain.compet.organisation.bordDuBassin ? "1" : "0");
                xw.WriteElementString("comite", FormMain.compet.organisation.comite);
                xw.WriteElementString("comite2", FormMain.compet.organisation.comite2);
                xw.WriteElementString("critereSelectif", FormMain.compet.organisation.critereSelectif);
                xw.WriteElementString("equipeForme", FormMain.compet.organisation.equipeForme);
                xw.WriteElementString("isSerieDynDistinctMonoBi", FormMain.compet.organisation.isSerieDynDistinctMonoBi ? "1" : "0");
                xw.WriteElementString("niveau", FormMain.compet.organisation.niveau);
                xw.WriteElementString("chmptRegional", FormMain.compet.organisation.chmptRegional ? "1" : "0");
                xw.WriteElementString("chmptDepartemental", FormMain.compet.organisation.chmptDepartemental ? "1" : "0");
                // Seven blocks follow (100m, 16x25, 16x50, Dyn, DynBi, SansPalmes, Statique), each
                // writing the same ten children through ToString. Each block object and each of
                // these members must therefore be non-null.
                xw.WriteStartElement("orga100m");
                xw.WriteElementString("appel", FormMain.compet.organisation.orga100m.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orga100m.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orga100m.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orga100m.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orga100m.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orga100m.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orga100m.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orga100m.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orga100m.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orga100m.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orga16x25");
                xw.WriteElementString("appel", FormMain.compet.organisation.orga16x25.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orga16x25.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orga16x25.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orga16x25.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orga16x25.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orga16x25.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orga16x25.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orga16x25.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orga16x25.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orga16x25.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orga16x50");
                xw.WriteElementString("appel", FormMain.compet.organisation.orga16x50.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orga16x50.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orga16x50.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orga16x50.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orga16x50.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orga16x50.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orga16x50.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orga16x50.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orga16x50.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orga16x50.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orgaDyn");
                xw.WriteElementString("appel", FormMain.compet.organisation.orgaDyn.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orgaDyn.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orgaDyn.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orgaDyn.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orgaDyn.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orgaDyn.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orgaDyn.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orgaDyn.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orgaDyn.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orgaDyn.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orgaDynBi");
                xw.WriteElementString("appel", FormMain.compet.organisation.orgaDynBi.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orgaDynBi.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orgaDynBi.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orgaDynBi.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orgaDynBi.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orgaDynBi.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orgaDynBi.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orgaDynBi.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orgaDynBi.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orgaDynBi.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orgaSansPalmes");
                xw.WriteElementString("appel", FormMain.compet.organisation.orgaSansPalmes.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orgaSansPalmes.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orgaSansPalmes.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orgaSansPalmes.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orgaSansPalmes.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orgaSansPalmes.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orgaSansPalmes.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orgaSansPalmes.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orgaSansPalmes.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orgaSansPalmes.tempEntreSeries.ToString());
                xw.WriteEndElement();
                xw.WriteStartElement("orgaStatique");
                xw.WriteElementString("appel", FormMain.compet.organisation.orgaStatique.appel.ToString());
                xw.WriteElementString("date", FormMain.compet.organisation.orgaStatique.date.ToString());
                xw.WriteElementString("echauffement", FormMain.compet.organisation.orgaStatique.echauffement.ToString());
                xw.WriteElementString("lieu", FormMain.compet.organisation.orgaStatique.lieu.ToString());
                xw.WriteElementString("longueurBassin", FormMain.compet.organisation.orgaStatique.longueurBassin.ToString());
                xw.WriteElementString("nbLignes", FormMain.compet.organisation.orgaStatique.nbLignes.ToString());
                xw.WriteElementString("numPerso", FormMain.compet.organisation.orgaStatique.numPerso.ToString());
                xw.WriteElementString("ordreChrono", FormMain.compet.organisation.orgaStatique.ordreChrono.ToString());
                xw.WriteElementString("passageSerie", FormMain.compet.organisation.orgaStatique.passageSerie.ToString());
                xw.WriteElementString("tempEntreSeries", FormMain.compet.organisation.orgaStatique.tempEntreSeries.ToString());
                xw.WriteEndElement();
                // These three flags close the organisation element after the seven blocks, and
                // they are still inside it.
                xw.WriteElementString("sameDate", FormMain.compet.organisation.sameDate ? "1" : "0");
                xw.WriteElementString("samePlace", FormMain.compet.organisation.samePlace ? "1" : "0");
                xw.WriteElementString("serieHommeFemme", FormMain.compet.organisation.serieHommeFemme ? "1" : "0");
                xw.WriteEndElement();
                xw.WriteStartElement("resultats");
                // One resultat is written per performance across all series, with the series'
                // eprName repeated on each. Null performances are skipped, but a null series or
                // performance list fails the export.
                foreach (Serie s in FormMain.compet.series)
                {
                    foreach (Performance perf in s.listPerformances)
                    {
                        if (perf != null)
                        {
                            xw.WriteStartElement("resultat");
                            xw.WriteElementString("eprName", s.eprName);
                            xw.WriteElementString("commentaire", perf.commentaire);
                            // perf.comp is required for the id, the licence, Mono_Bi and
                            // surclasser, so a performance without a competitor makes generateXML
                            // return "".
                            xw.WriteElementString("id_competiteur", perf.comp.Id.ToString());
                            xw.WriteElementString("licence_competiteur", perf.comp.Licence.ToString());
                            xw.WriteElementString("distanceRealise", perf.distanceRealise.ToString());
                            xw.WriteElementString("distanceRetenue", perf.distanceRetenue.ToString());
                            xw.WriteElementString("distApprox", perf.distApprox.ToString());
                            xw.WriteElementString("distLue", perf.distLue.ToString());
                            xw.WriteElementString("fauxDepart", perf.fauxDepart.ToString());
                            xw.WriteElementString("isActive", perf.isActive ? "1" : "0");
                            xw.WriteElementString("ligne", perf.ligne.ToString());
                            xw.WriteStartElement("penalites");
                            // Each penalty is written as a name/value pair. float.ToString uses
                            // the current culture, so the decimal separator follows the machine's
                            // settings.
                            foreach (KeyValuePair<string, float> item in perf.listPenalite)
                            {
                                xw.WriteStartElement("penalite");
                                xw.WriteElementString("penaliteName", item.Key);
                                xw.WriteElementString("penaliteValue", item.Value.ToString());
                                xw.WriteEndElement();
                            }
                            xw.WriteEndElement();
                            xw.WriteElementString("nbLongueur", perf.nbLongueur.ToString());
                            xw.WriteElementString("nbPen", perf.nbPen.ToString());
                            // The observation is optional. Without one, an empty element is
                            // written.
                            xw.WriteElementString("observation", (perf.observation != null) ? perf.observation.name.ToString() : "");
                            xw.WriteElementString("penalite", perf.penalite);
                            xw.WriteElementString("points", perf.points.ToString());
                            xw.WriteElementString("serie", perf.serie.ToString());
                            // Times are written as minutes:seconds.milliseconds, for example
                            // 01:23.456. This format has no hour field.
                            xw.WriteElementString("tpsFinale", perf.tpsFinale.ToString("mm:ss.fff"));
                            xw.WriteElementString("tpsJuge1", perf.tpsJuge1.ToString("mm:ss.fff"));
                            xw.WriteElementString("tpsJuge2", perf.tpsJuge2.ToString("mm:ss.fff"));
                            xw.WriteElementString("tpsRetenu", perf.tpsRetenu.ToString("mm:ss.fff"));
                            xw.WriteElementString("valueToRemove", perf.valueToRemove.ToString());
                            xw.WriteElementString("Mono_Bi", perf.comp.Dyn);
                            xw.WriteElementString("surclasser", perf.comp.isSurclasser ? "1" : "0");
                            xw.WriteEndElement();
                        }
                    }
                }
                // Résultat spécifique de l'épreuve "Combiné"
                Combine combine = new Combine("");
                foreach (KeyValuePair<Competiteur, List<float>> item in combine.getCombineResultats())
                {
                    xw.WriteStartElement("resultat");
                    xw.WriteElementString("eprName", "Combine");
                    xw.WriteElementString("commentaire", "");
                    xw.WriteElementString("id_competiteur", item.Key.Id.ToString());
                    xw.WriteElementString("distanceRealise", "0");
                    xw.WriteElementString("distanceRetenue", "0");
                    xw.WriteElementString("distApprox", "0");
                    xw.WriteElementString("distLue", "0");
                    xw.WriteElementString("fauxDepart", "0");
                    xw.WriteElementString("isActive", "1");
                    xw.WriteElementString("ligne", "0");
                    xw.WriteStartElement("penalites");
                    xw.WriteEndElement();
                    xw.WriteElementString("nbLongueur", "0");
                    xw.WriteElementString("nbPen", "0");
                    xw.WriteElementString("observation", "");
                    xw.WriteElementString("penalite", "");
                    // The first element of each list is taken as the combined points, so each list
                    // must hold at least one value.
                    xw.WriteElementString("points", (item.Value[0]).ToString());
                    xw.WriteElementString("serie", "0");
                    // The fixed zero times keep the same mm:ss.fff layout as real results.
                    xw.WriteElementString("tpsFinale", "00:00.000");
                    xw.WriteElementString("tpsJuge1", "00:00.000");
                    xw.WriteElementString("tpsJuge2", "00:00.000");
                    xw.WriteElementString("tpsRetenu", "00:00.000");
                    xw.WriteElementString("valueToRemove", "0");
                    xw.WriteEndElement();
                }
                // This closes resultats. The call after it closes the root competition element.
                xw.WriteEndElement();
                //End Write
                xw.WriteEndElement();
                // Close flushes the file to disk. It must happen before the name is returned,
                // because the caller opens the file next for upload.
                xw.Close();
            }
            catch
            {
                // The half-written file is closed, so it is not left open and locked.
                if (xw != null)
                    xw.Close();
                // The partly written file stays on disk under its results_ name. Only the empty
                // return tells the caller that the export failed.
                return "";
            }

            // Only the bare file name is returned. Callers rebuild the full path from repFiles and
            // repCompet.
            return FileName;
        }
    }
}
