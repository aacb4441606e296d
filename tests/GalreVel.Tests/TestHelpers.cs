/*
 * Shared test scaffolding. Parallel runs are disabled for the whole assembly because every test
 * rewrites the same static program state. ProgramTest gives each test a French culture, fresh
 * static collections and a private temporary folder, and deletes that folder on Dispose.
 * MessageBoxes answers modal message boxes from a UI timer while an action runs, and records their
 * texts. Menus clicks main-menu items by their text path.
 */
using GalreVel;
using GalreVel.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalreVel.Tests
{
    /// <summary>
    /// Answers the message boxes the program shows while an action runs, and keeps their texts.
    /// </summary>
    public sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread and keeps firing while a modal message loop
        /// runs, so it can reach boxes shown during a click.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public MessageBoxes(DialogResult answer = DialogResult.Yes)
        {
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.GetType().Name == "MessageBoxForm")
                    {
                        // Records the texts of the box's controls followed by the message read
                        // through reflection.
                        Texts.Add(string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text)) + " " + ReadMessage(form));
                        // Setting DialogResult on a modal form closes it, so the action that
                        // showed the box resumes.
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
        }

        private static string ReadMessage(Form form)
        {
            var field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            // Gives an empty string when the private field does not exist or holds no string.
            return field?.GetValue(form) as string ?? "";
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// A fresh program state: French culture, an empty competition, and a folder of its own for the
    /// competitions' files.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance gives each test its own folder under the temp path.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "galrevel-tests-" + Guid.NewGuid().ToString("N"));

        protected ProgramTest()
        {
            // Number formats such as the 87,5 checked in the send test depend on this culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("fr-FR");
            Directory.CreateDirectory(folder);
            // Redirects the program's file folder into the test folder and empties the static
            // competition, clubs and records left by an earlier test.
            Tools.repFiles = folder;
            Tools.repCompet = "";
            FormMain.compet = new Competition();
            FormMain.listClubs = new List<Club>();
            FormMain.records = new List<GalreVel.Classes.Record>();
        }

        protected string WriteFile(string name, string content)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, content);
            return path;
        }

        public virtual void Dispose()
        {
            // Deletion failures, for example a file still held open, are ignored so Dispose never
            // throws.
            try { Directory.Delete(folder, true); } catch { }
        }
    }
}

namespace GalreVel.Tests
{
    public static class Menus
    {
        /// <summary>
        /// Clicks the main window's menu item found by its path of texts, as a user would.
        /// </summary>
        public static ToolStripMenuItem Click(Form form, params string[] path)
        {
            ToolStripMenuItem item = Find(form, path);
            item.PerformClick();
            return item;
        }

        public static ToolStripMenuItem Find(Form form, params string[] path)
        {
            // Descends one menu level per text; First throws InvalidOperationException when a
            // level has no item with that exact text.
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            // With an empty path the result is null, and Click then throws on PerformClick.
            return item;
        }
    }
}
