/*
 * Builds PDF reports: a public print call opens a landscape A4 document written to a file in the
 * competition folder, lets a subclass fill it through generateContent, then closes it and can open
 * the result. The file stream sits in a shared field so print's finally block can release it
 * whichever step fails. Errors are shown to the user in a message box rather than thrown.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalreVel.Classes;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GalreVel.Services
{
    abstract class Printable
    {
        /// <summary>
        /// Table widths for subclasses; initDoc itself only creates rotated, landscape pages.
        /// </summary>
        protected float tableWidthPortrait = 500;
        protected float tableWidthPaysage = 760;
        /// <summary>
        /// Opened by initDoc and closed by print, so it is shared by all calls on one instance.
        /// </summary>
        FileStream st;

        public void print(string eprName, string filename, string eprTitle ="")
        {
            try
            {
                Document doc = initDoc(filename);
                // An empty title falls back to the name, e.g. print("Relais", "r") titles the
                // content "Relais".
                generateContent(doc, eprName, eprTitle == "" ? eprName : eprTitle);
                closeDoc(doc, filename);
            } 
            catch
            {
                MessageBox.Show("Une erreur s'est produite pendant la génération ! Merci de vérifier que le fichier n'est pas ouvert sur votre système.");
            }
            finally
            {
                // Also releases the file when the content or its closing fails; after a good close
                // this does nothing.
                st?.Close();
            }
        }

        public void print(List<string> eprNames, string filename, bool withOpen = true, string eprTitle="")
        {
            try
            {
                Document doc = initDoc(filename);
                foreach (string eprName in eprNames)
                {
                    // The flag is true only where the name's first index is the last position, so
                    // with ["A","B","A"] IndexOf("A") gives 0 for both and no entry is marked
                    // last.
                    generateContent(doc, eprName, eprTitle == "" ? eprName : eprTitle, eprNames.IndexOf(eprName) == eprNames.Count - 1);
                }
                // Passing withOpen false lets batch callers skip opening the finished file.
                closeDoc(doc, filename, withOpen);
            }
            catch
            {
                MessageBox.Show("Une erreur s'est produite pendant la génération ! Merci de vérifier que le fichier n'est pas ouvert sur votre système.");
            }
            finally
            {
                // Also releases the file when the content or its closing fails; after a good close
                // this does nothing.
                st?.Close();
            }
        }

        protected Document initDoc(string filename)
        {
            Fonts.initialize();

            Document doc = new Document(PageSize.A4.Rotate(), 72f, 72f, 72f, 72f);

            try
            {
                // If the file cannot be created, the message is shown and the caller still gets a
                // document that was never opened.
                st = new FileStream(Path.Combine(Tools.repFiles, Tools.repCompet, filename + ".pdf"), FileMode.Create, FileAccess.Write, FileShare.None);
                PdfWriter writer = PdfWriter.GetInstance(doc, st);
                // Set before doc.Open() so the handler also sees the first page.
                writer.PageEvent = new ITextEvents();
                doc.Open();
                doc.AddTitle(FormMain.compet.name + " " + filename);
                doc.AddSubject(FormMain.compet.name + " " + filename);
                doc.AddKeywords(filename);
                doc.AddCreator(" ");
                doc.AddAuthor(" ");
            } 
            catch
            {
                MessageBox.Show("Une erreur s'est produite pendant la génération ! Merci de vérifier que le fichier n'est pas ouvert sur votre système.");
            }
            return doc;
        }

        protected void closeDoc(Document doc, string filename, bool _withOpen=true)
        {
            bool inError = false;
            try
            {
                doc.Close();
            }
            catch
            {
                inError = true;
                MessageBox.Show("Une erreur s'est produite pendant la génération ! Merci de vérifier que le fichier n'est pas ouvert sur votre système.");
            }
            // The file is opened only if closing succeeded and the caller asked for it.
            if (!inError && _withOpen)
            {
                Tools.openFile(Path.Combine(Tools.repFiles, Tools.repCompet, filename + ".pdf"));
            }

        }

        /// <summary>
        /// Joins _nbSaut newlines into one chunk; zero or a negative count gives an empty chunk.
        /// </summary>
        protected Chunk getSautLigne(int _nbSaut = 1)
        {
            string saut = "";
            for (int i = 0; i < _nbSaut; i++)
            {
                saut += "\n";
            }
            return new Chunk(saut);
        }

        /// <summary>
        /// Subclass hook; single-name print leaves lastAuthorized at true.
        /// </summary>
        abstract protected void generateContent(Document doc, string eprName, string eprTitle, bool lastAuthorized = true);
    }
}
