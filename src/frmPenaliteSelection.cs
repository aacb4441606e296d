using GalreVel.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalreVel
{
    /// <summary>
    /// Picks the designation of a fault or a disqualification, or the penalties, of one
    /// performance. type is the discipline as frmSaisies numbers it: 1 Statique, 2 Dynamique,
    /// 3 sans palmes, 4 16x25, 5 100m Apnée, 6 Dynamique Bi, 7 16x50.
    /// </summary>
    public partial class frmPenaliteSelection : Form
    {
        public const string PerfAnnonceeNonRespectee = "non respect perf annoncée";

        /// <summary>
        /// Set when the penalty for a performance under its announcement is applied without the
        /// user.
        /// </summary>
        public bool penaliteAuto;

        private readonly Performance perf;
        private readonly string value;
        private readonly int type;

        public frmPenaliteSelection(Form owner, Performance perf, string value, int type)
        {
            InitializeComponent();
            Owner = owner;
            this.perf = perf;
            this.value = value;
            this.type = type;
        }

        /// <summary>
        /// Applies the choice to the performance: a fault or a disqualification makes it inactive
        /// ("DQ"), a disqualification also takes the athlete out of the later disciplines; penalties
        /// are listed with their value.
        /// </summary>
        public void button1_Click(object sender, EventArgs e)
        {
            if (value == "Faute de règlement" || value == "Disqualification")
            {
                perf.observation = new Observation(comboBox.Text, value, null);
                perf.listPenalite.Clear();
                perf.isActive = false;
                perf.penalite = "DQ";
                if (value == "Disqualification")
                {
                    Competiteur comp = FormMain.compet.competiteurs.FirstOrDefault(c => c.Id == perf.comp.Id) ?? perf.comp;
                    getTrial(type).Value(comp, true);
                    disqualifierComp(getTrial(type).Key, comp, !penaliteAuto);
                }
            }
            else if (value == "Pénalité")
            {
                perf.listPenalite.Clear();
                foreach (string designation in checkedListBox1.CheckedItems)
                    perf.listPenalite[designation] = designation == PerfAnnonceeNonRespectee ? getEcartPerfAnnoncee() : 5;
                perf.observation = new Observation(string.Join(", ", perf.listPenalite.Keys), value, null);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// How far the realised performance falls short of the announced one: seconds under the
        /// announced static time, metres under the announced distance, seconds over the announced
        /// sprint time.
        /// </summary>
        private float getEcartPerfAnnoncee()
        {
            Competiteur c = perf.comp;
            double realise = perf.tpsFinale.TimeOfDay.TotalSeconds;
            double ecart;
            switch (type)
            {
                case 1: ecart = c.tempsStatique.TimeOfDay.TotalSeconds - realise; break;
                case 2: ecart = c.tempsDyn - perf.distanceRealise; break;
                case 3: ecart = c.tempsDNF - perf.distanceRealise; break;
                case 6: ecart = c.tempsDynBi - perf.distanceRealise; break;
                case 4: ecart = realise - c.temps16x25.TimeOfDay.TotalSeconds; break;
                case 7: ecart = realise - c.temps16x50.TimeOfDay.TotalSeconds; break;
                default: ecart = realise - c.temps100Ap.TimeOfDay.TotalSeconds; break;
            }
            return (float)Math.Max(0, ecart);
        }

        /// <summary>
        /// The order of a discipline (frmSaisies' type number) and how to set its disqualification.
        /// </summary>
        private static KeyValuePair<int, Action<Competiteur, bool>> getTrial(int type)
        {
            Organisation orga = FormMain.compet.organisation;
            switch (type)
            {
                case 1: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orgaStatique.ordreChrono, (c, dq) => c.isDisqualifiedStatique = dq);
                case 2: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orgaDyn.ordreChrono, (c, dq) => c.isDisqualifiedDyn = dq);
                case 3: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orgaSansPalmes.ordreChrono, (c, dq) => c.isDisqualifiedDNF = dq);
                case 4: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orga16x25.ordreChrono, (c, dq) => c.isDisqualified16x25 = dq);
                case 5: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orga100m.ordreChrono, (c, dq) => c.isDisqualified100m = dq);
                case 6: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orgaDynBi.ordreChrono, (c, dq) => c.isDisqualifiedDynBi = dq);
                default: return new KeyValuePair<int, Action<Competiteur, bool>>(orga.orga16x50.ordreChrono, (c, dq) => c.isDisqualified16x50 = dq);
            }
        }

        /// <summary>
        /// Brings the athlete's disqualification in the disciplines scheduled after ordreChrono in
        /// line with the discipline of that order: disqualified there, out of the later ones;
        /// cleared there, back in them unless a discipline before it still disqualifies them. With
        /// afficherMessage, the user is told which disciplines the athlete leaves.
        /// </summary>
        public static void disqualifierComp(int ordreChrono, Competiteur comp, bool afficherMessage)
        {
            Competiteur c = FormMain.compet.competiteurs.FirstOrDefault(x => x.Id == comp.Id) ?? comp;
            Organisation orga = FormMain.compet.organisation;
            var trials = new[]
            {
                new { name = "Statique", ordre = orga.orgaStatique.ordreChrono, dq = c.isDisqualifiedStatique, type = 1 },
                new { name = "Dynamique", ordre = orga.orgaDyn.ordreChrono, dq = c.isDisqualifiedDyn, type = 2 },
                new { name = "Dynamique sans palmes", ordre = orga.orgaSansPalmes.ordreChrono, dq = c.isDisqualifiedDNF, type = 3 },
                new { name = "16x25", ordre = orga.orga16x25.ordreChrono, dq = c.isDisqualified16x25, type = 4 },
                new { name = "100m Apnée", ordre = orga.orga100m.ordreChrono, dq = c.isDisqualified100m, type = 5 },
                new { name = "Dynamique Bi", ordre = orga.orgaDynBi.ordreChrono, dq = c.isDisqualifiedDynBi, type = 6 },
                new { name = "16x50", ordre = orga.orga16x50.ordreChrono, dq = c.isDisqualified16x50, type = 7 },
            };
            bool disqualified = trials.Any(t => t.ordre == ordreChrono && t.dq);
            bool earlier = trials.Any(t => t.ordre < ordreChrono && t.dq);
            var later = trials.Where(t => t.ordre > ordreChrono).OrderBy(t => t.ordre).ToList();
            foreach (var t in later)
                getTrial(t.type).Value(c, disqualified || earlier);

            List<string> activated = FormMain.compet.GetActivatedTrialsList(false);
            List<string> left = later.Where(t => activated.Contains(t.name)).Select(t => Services.Classement.getLibelle(t.name)).ToList();
            if (afficherMessage && disqualified && left.Count > 0)
                MessageBox.Show(c.Nom + " " + c.Prenom + " est disqualifié(e) des épreuves suivantes : " + string.Join(", ", left), "Disqualification");
        }
    }
}
