using GalreVel.Classes;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GalreVel.Tests
{
    /// <summary>
    /// Sending the results from the Envoi menu to the results server stand-in of stubs/, started by
    /// the test on a folder of its own.
    /// </summary>
    public class SendTests : PrintingTest
    {
        private readonly string serverFolder;
        private Process server;

        public SendTests()
        {
            // The server writes under this subfolder of the test's own temporary folder, so
            // uploads from different tests never mix.
            serverFolder = Path.Combine(folder, "server");
            Tools.ftpUrlSite = "127.0.0.1";
            Tools.urlSite = "http://127.0.0.1:8088/";
            // The login is the one of the program's settings, as at a start.
            var settings = XDocument.Load(typeof(Tools).Assembly.Location + ".config").Descendants("add").ToDictionary(a => (string)a.Attribute("key"), a => (string)a.Attribute("value"));
            // ToDictionary throws on a duplicated key, and the indexer throws if ftpLogin or
            // ftpPassword is missing from the config file.
            Tools.ftpLogin = settings["ftpLogin"];
            Tools.ftpPassword = settings["ftpPassword"];
        }

        private void StartServer()
        {
            // Walks up from the test binaries until a folder holding stubs is found; past the
            // filesystem root GetDirectoryName returns null and Path.Combine then throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            // Both paths are quoted so spaces survive. Standard output is redirected so the test
            // can later read the server's request log.
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(dir, "stubs", "results-server", "server.py") + "\" \"" + serverFolder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Polls the port up to 100 times at 200 ms, about 20 seconds, and returns on the first
            // accepted connection; after the last failure it returns anyway.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", 8088)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
        }

        public override void Dispose()
        {
            if (server != null && !server.HasExited)
                server.Kill();
            base.Dispose();
        }

        /// <summary>
        /// Opens the send dialog from the menu and confirms it, as a user does.
        /// </summary>
        private string Send(MessageBoxes boxes)
        {
            Menus.Click(main, "Envoi", "Envoyer les résultats...");
            // Last picks the newest send dialog, because a test that sends twice can leave an
            // earlier one among the MDI children.
            Form dialog = main.MdiChildren.OfType<frmSendResults>().Last();
            ((Button)dialog.Controls.Find("btnAccept", true)[0]).PerformClick();
            // PerformClick runs the accept handler synchronously, and the message boxes it raises
            // are answered by the caller's MessageBoxes timer, so the label already holds the
            // outcome.
            return dialog.Controls.Find("lblStatus", true)[0].Text;
        }

        /// <summary>
        /// Returns bare file names, or an empty array when the folder was never created, so Single
        /// and Empty report a clear failure instead of throwing.
        /// </summary>
        private string[] Uploaded(string sub) =>
            Directory.Exists(Path.Combine(serverFolder, "httpdocs", "web", "imports", sub)) ? Directory.GetFiles(Path.Combine(serverFolder, "httpdocs", "web", "imports", sub)).Select(Path.GetFileName).ToArray() : new string[0];

        [Fact]
        public void ResultsAreSentWithTheRankingAndTheReport()
        {
            StartWithResults();
            Performance martin = FormMain.compet.series.Where(s => s.eprName == "Dynamique").SelectMany(s => s.listPerformances).Single(p => p.comp.Nom == "MARTIN");
            // This penalty on MARTIN's Dynamique performance is what the checks on penalites and
            // distanceRetenue look for below.
            martin.listPenalite.Add("Mur départ", 5);
            // Without a comite the send is refused, as the second test shows; niveau Open ends up
            // in the protocol file name and the name element.
            FormMain.compet.organisation.comite = "Centre";
            FormMain.compet.organisation.niveau = "Open";
            StartServer();

            using (MessageBoxes boxes = new MessageBoxes())
            {
                Assert.Equal("Envoi terminé avec succès !", Send(boxes));
                Assert.DoesNotContain(boxes.Texts, t => t.Contains("erreur"));
            }

            string xml = Uploaded("resultats").Single();
            Assert.Equal(new[] { "protocole_Open.pdf" }, Uploaded("protocoles"));
            Assert.Matches(@"^PROCES VERBAL-Open-\d{4}-\d\d-\d\d-\d\d-\d\d-\d\d\.pdf$", Uploaded("pv").Single());
            Assert.Contains("CLASSEMENT", PdfText(Path.Combine(serverFolder, "httpdocs", "web", "imports", "protocoles", "protocole_Open.pdf")));
            // The server is killed first so its output stream ends; ReadToEnd on a running process
            // would block.
            server.Kill();
            Assert.Contains("/import/treatment/" + xml + "?username=" + main.guidSoftware + " -> OK", server.StandardOutput.ReadToEnd());

            XElement competition = XDocument.Load(Path.Combine(serverFolder, "httpdocs", "web", "imports", "resultats", xml)).Root;
            Assert.Equal("Open", competition.Element("name").Value);
            Assert.Equal("protocole_Open.pdf", competition.Element("protocole").Value);
            // Only clubs with a non-empty Numero are compared, in document order.
            Assert.Equal(new[] { "4", "10" }, competition.Element("clubs").Elements().Where(c => c.Element("Numero").Value != "").Select(c => c.Element("IdComite").Value));
            Assert.Equal(7, competition.Element("nageurs").Elements().Count());
            XElement[] resultats = competition.Element("resultats").Elements().ToArray();
            // The null-conditional skips results that have no licence_competiteur element.
            XElement penalise = resultats.Single(r => r.Element("eprName").Value == "Dynamique" && r.Element("licence_competiteur")?.Value == "A-001");
            Assert.Equal("Mur départ", penalise.Element("penalites").Element("penalite").Element("penaliteName").Value);
            // The comma decimal comes from the fr-FR culture set by the base class.
            Assert.Equal("87,5", penalise.Element("distanceRetenue").Value);
            Assert.Equal(new[] { "DURAND", "MARTIN" }.Length, resultats.Count(r => r.Element("eprName").Value == "Combine"));
        }

        [Fact]
        public void NothingIsSentWithoutComiteOrServer()
        {
            StartWithResults();
            // OK closes each error box so the dialog's click handler can return.
            using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
            {
                Send(boxes);
                Assert.Contains(boxes.Texts, t => t.Contains("Envoi impossible, merci de compléter auparavant le champ comité"));

                FormMain.compet.organisation.comite = "Centre";
                FormMain.compet.organisation.niveau = "Open";
                Send(boxes);
                // No server was started here, so this second attempt fails on the connection.
                Assert.Contains(boxes.Texts, t => t.Contains("Une connexion internet est nécessaire"));
            }
            Assert.Empty(Uploaded("resultats"));
        }
    }
}
