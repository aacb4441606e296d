/*
 * Shows a fixed, read-only reference table of competition faults and their sanctions, and shades
 * each row by the sanction's colour keyword. On load, the static table is copied row by row into
 * the grid. The grid then raises CellFormatting for each cell, and the handler picks a background
 * colour from the row's hidden fourth column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalreVel
{
    public partial class frmSaisieHelp : Form
    {
        /// <summary>
        /// Each entry holds four strings in grid column order: event, fault name, sanction type and
        /// colour keyword. The colour keyword is the hidden fourth column, and an empty keyword is
        /// valid.
        /// </summary>
        private static List<string[]> _listeObservation = new List<string[]>
        {
            new[]{ "Statique", "Echauffement seul", "Avertissement, Faute de règlement", ""},
            new[]{ "Toutes épreuves", "Comportement (athlète ou entraineur)", "Avertissement, Faute de règlement", "Jaune"},
            new[]{ "Toutes épreuves", "Non réalisation de la performance annoncée", "Pénalité", "Jaune"},
            new[]{ "Dynamique", "Mur départ", "Pénalité Générale", "Jaune"},
            new[]{ "Dynamique", "Changement total de ligne d'eau", "Pénalité Générale", "Jaune"},
            new[]{ "Endurance et Sprint", "Mur départ", "Pénalité Générale", "Jaune"},
            new[]{ "Toutes épreuves", "Départ hors protocole", "Faute de règlement", "Rouge"},
            new[]{ "Toutes épreuves", "Protocole de sortie", "Faute de règlement", "Rouge"},
            new[]{ "Toutes épreuves", "Matériel non validé", "Faute de règlement", "Rouge"},
            new[]{ "Toutes épreuves", "Accès/sortie zone de compétition sans autorisation", "Faute de règlement", "Rouge"},
            new[]{ "Toutes épreuves", "Présence entraineur hors des plages prévues", "Faute de règlement, Disqualification", "Rouge"},
            new[]{ "Dynamique", "Mur virage", "Faute de règlement", "Rouge"},
            new[]{ "Dynamique", "Aide à la propulsion", "Faute de règlement", "Rouge"},
            new[]{ "Dynamique bi palmes", "Nage en ondulation", "Faute de règlemente", "Rouge"},
            new[]{ "Endurance et Sprint", "Mur virage", "Faute de règlement", "Rouge"},
            new[]{ "Endurance et Sprint", "Non-respect fin de longueur", "Faute de règlement", "Rouge"},
            new[]{ "Endurance et Sprint", "Aide à la propulsion", "Faute de règlement", "Rouge"},
            new[]{ "Dynamique", "Changement total de ligne d'eau avec intervention AS", "Disqualification", "Rouge"},
            new[]{ "Toutes épreuves", "Non présentation à une épreuve", "Disqualification", "Rouge"},
            new[]{ "Toutes épreuves", "Inhalation d'oxygène", "Disqualification", "Rouge"},
            new[]{ "Toutes épreuves", "Syncope", "Disqualification", "Rouge"},
            new[]{ "Toutes épreuves", "Manifestation d'humeur", "Disqualification", "Rouge"},
            new[]{ "Toutes épreuves", "Non présentation au test Anti dopage", "Disqualification", "Rouge"},
        };

        public frmSaisieHelp()
        {
            InitializeComponent();
        }

        private void frmSaisieHelp_Load(object sender, EventArgs e)
        {
            // Clearing first leaves the grid holding only this table's rows.
            dataGridView.Rows.Clear();
            // Each string array is passed as the params object array of Rows.Add, so its elements
            // fill columns 0 to 3 in order.
            foreach (var item in _listeObservation)
                dataGridView.Rows.Add(item);
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 keeps this grey because its own text, such as "Statique", never begins with
            // "Jaune" or "Rouge" and is never empty.
            if (e.ColumnIndex == 0)
            {
                e.CellStyle.BackColor = Color.FromArgb(217, 217, 217);
            }

            // A cell is formatted while its row is being added, before its value is set (Mono),
            // so a null value reads as "".
            string message = Convert.ToString(e.Value);
            // The fault and sanction cells take their colour from the same row's keyword in column
            // 3, not from their own text.
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                message = Convert.ToString(dataGridView.Rows[e.RowIndex].Cells[3].Value);
            }

            // Math.Min keeps Substring in range for text shorter than five characters. For
            // example, "" has length 0, so the substring is "".
            if (message.Substring(0, Math.Min(5, message.Length)) == "Jaune")
            {
                e.CellStyle.BackColor = Color.FromArgb(250, 191, 143);
            }
            if (message.Substring(0, Math.Min(5, message.Length)) == "Rouge")
            {
                e.CellStyle.BackColor = Color.FromArgb(226, 107, 10);
            }
            // The first table entry has an empty keyword, so its fault and sanction cells get this
            // pale shade.
            if (message.Substring(0, Math.Min(5, message.Length)) == "")
            {
                e.CellStyle.BackColor = Color.FromArgb(253, 233, 217);
            }
        }
    }
}
