/*
 * Models one competitor's attempt in a heat and the table of standing records. Performance carries
 * the heat and line, judge times, distances, penalties and one object per discipline, serialized
 * by protobuf-net; Clone and getPosition work on a single attempt. Record holds one record entry,
 * read from XML or built from a performance. Its static check methods compare an active,
 * penalty-free attempt with the matching entry in FormMain.records. When the attempt beats it and
 * the user confirms, the old entry is replaced and isRecord moves to this attempt within its heat,
 * with FormMain.compet supplying names, dates and settings throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalreVel;
using ProtoBuf;

namespace GalreVel.Classes
{
    /// <summary>
    /// Subtype tags 6001-6007 and the member numbers below identify data in stored files, so they
    /// must not be renumbered.
    /// </summary>
    [ProtoContract(Name = "Performance")]
    [ProtoInclude(6001, typeof(modeStatique))]
    [ProtoInclude(6002, typeof(modeDYN))]
    [ProtoInclude(6003, typeof(modeDNF))]
    [ProtoInclude(6004, typeof(mode16X))]
    [ProtoInclude(6005, typeof(modeApnee))]
    [ProtoInclude(6006, typeof(Observation))]
    [ProtoInclude(6007, typeof(Competiteur))]
    public class Performance
    {
        [ProtoMember(1, IsRequired = false, Name = "statique", DataFormat = DataFormat.Default)]
        public modeStatique statique { get; set; } = new modeStatique();

        [ProtoMember(2, IsRequired = false, Name = "dyn", DataFormat = DataFormat.Default)]
        public modeDYN dyn { get; set; } = new modeDYN();

        [ProtoMember(3, IsRequired = false, Name = "dnf", DataFormat = DataFormat.Default)]
        public modeDNF dnf { get; set; } = new modeDNF();

        [ProtoMember(4, IsRequired = false, Name = "_16x", DataFormat = DataFormat.Default)]
        public mode16X _16x { get; set; } = new mode16X();

        [ProtoMember(5, IsRequired = false, Name = "apnee", DataFormat = DataFormat.Default)]
        public modeApnee apnee { get; set; } = new modeApnee();

        [ProtoMember(6, IsRequired = false, Name = "serie", DataFormat = DataFormat.Default)]
        public int serie { get; set; } = 1;

        [ProtoMember(7, IsRequired = false, Name = "ligne", DataFormat = DataFormat.Default)]
        public int ligne { get; set; } = 1;

        [ProtoMember(8, IsRequired = false, Name = "observation", DataFormat = DataFormat.Default)]
        public Observation observation { get; set; }

        [ProtoMember(9, IsRequired = false, Name = "commentaire", DataFormat = DataFormat.Default)]
        public string commentaire { get; set; }

        [ProtoMember(10, IsRequired = false, Name = "fauxDepart", DataFormat = DataFormat.Default)]
        public int fauxDepart { get; set; }

        [ProtoMember(11, IsRequired = false, Name = "penalite", DataFormat = DataFormat.Default)]
        public string penalite { get; set; }

        [ProtoMember(12, IsRequired = false, Name = "comp", DataFormat = DataFormat.Default)]
        public Competiteur comp { get; set; }

        [ProtoMember(13, IsRequired = false, Name = "tpsFinale", DataFormat = DataFormat.Default)]
        public DateTime tpsFinale { get; set; }

        [ProtoMember(14, IsRequired = false, Name = "tpsJuge1", DataFormat = DataFormat.Default)]
        public DateTime tpsJuge1 { get; set; }

        [ProtoMember(15, IsRequired = false, Name = "tpsJuge2", DataFormat = DataFormat.Default)]
        public DateTime tpsJuge2 { get; set; }

        [ProtoMember(16, IsRequired = false, Name = "tpsRetenu", DataFormat = DataFormat.Default)]
        public DateTime tpsRetenu { get; set; }

        [ProtoMember(17, IsRequired = false, Name = "points", DataFormat = DataFormat.Default)]
        public float points { get; set; }

        /// <summary>
        /// IsRequired makes false get written too; without it protobuf-net would skip the default
        /// false, and the constructor's true would come back on load.
        /// </summary>
        [ProtoMember(18, IsRequired = true, Name = "isActive", DataFormat = DataFormat.Default)]
        public bool isActive { get; set; }

        [ProtoMember(19, IsRequired = false, Name = "valueToRemove", DataFormat = DataFormat.Default)]
        public float valueToRemove { get; set; }

        [ProtoMember(20, IsRequired = false, Name = "nbLongueur", DataFormat = DataFormat.Default)]
        public int nbLongueur { get; set; }

        [ProtoMember(21, IsRequired = false, Name = "distLue", DataFormat = DataFormat.Default)]
        public float distLue { get; set; }

        [ProtoMember(22, IsRequired = false, Name = "distApprox", DataFormat = DataFormat.Default)]
        public int distApprox { get; set; }

        [ProtoMember(23, IsRequired = false, Name = "distanceRetenue", DataFormat = DataFormat.Default)]
        public float distanceRetenue { get; set; }

        [ProtoMember(24, IsRequired = false, Name = "distanceRealise", DataFormat = DataFormat.Default)]
        public float distanceRealise { get; set; }

        [ProtoMember(25, IsRequired = false, Name = "nbPen", DataFormat = DataFormat.Default)]
        public int nbPen { get; set; }

        /// <summary>
        /// Maps penalty names to values, kept sorted by key; Add throws on a duplicate name.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name = "listPenalite", DataFormat = DataFormat.Default)]
        public SortedList<string, float> listPenalite { get; set; } = new SortedList<string, float>();

        [ProtoMember(27, IsRequired = false, Name = "isRecord", DataFormat = DataFormat.Default)]
        public bool isRecord { get; set; }

        [ProtoMember(28, IsRequired = false, Name = "dynBi", DataFormat = DataFormat.Default)]
        public modeDYN dynBi { get; set; } = new modeDYN();

        public Performance()
        {
            this.isActive = true;
            this.isRecord = false;
        }

        /// <summary>
        /// Assigns every member of the source directly, replacing the mode objects the constructor
        /// made; only listPenalite is rebuilt as a new SortedList with the same pairs, so adding or
        /// removing penalties on the clone leaves the source's list unchanged.
        /// </summary>
        public Performance Clone()
        {
            Performance perf = new Performance();

            perf.apnee = this.apnee;
            perf.commentaire = this.commentaire;
            perf.comp = this.comp;
            perf.distanceRealise = this.distanceRealise;
            perf.distanceRetenue = this.distanceRetenue;
            perf.distApprox = this.distApprox;
            perf.distLue = this.distLue;
            perf.dnf = this.dnf;
            perf.dyn = this.dyn;
            perf.dynBi = this.dynBi;
            perf.fauxDepart = this.fauxDepart;
            perf.isActive = this.isActive;
            perf.isRecord = this.isRecord;
            perf.ligne = this.ligne;

            perf.listPenalite = new SortedList<string, float>();
            foreach (var item in listPenalite)
            {
                perf.listPenalite.Add(item.Key, item.Value);
            }

            perf.nbLongueur = this.nbLongueur;
            perf.nbPen = this.nbPen;
            perf.observation = this.observation;
            perf.penalite = this.penalite;
            perf.points = this.points;
            perf.serie = this.serie;
            perf.statique = this.statique;
            perf.tpsFinale = this.tpsFinale;
            perf.tpsJuge1 = this.tpsJuge1;
            perf.tpsJuge2 = this.tpsJuge2;
            perf.tpsRetenu = this.tpsRetenu;
            perf.valueToRemove = this.valueToRemove;
            perf._16x = this._16x;

            return perf;
        }

        /// <summary>
        /// Builds "Name = value;" pairs separated by semicolons, with O/N for the two flags; comp
        /// must be set, and the retained time uses the current culture's short time format.
        /// </summary>
        public override string ToString()
        {
            return "Id comp = " + this.comp.Id.ToString() + ";Nom comp = " + this.comp.Nom + ";Prenom comp = " + this.comp.Prenom + ";Sexe comp = " + this.comp.Sexe + ";Est active ? = " + (this.isActive ? "O" : "N") + ";Est record ? = " + (this.isRecord ? "O" : "N") + ";Ligne = " + this.ligne.ToString() + ";Serie = " + this.serie.ToString() + ";Commentaire = " + this.commentaire + ";Penalite = " + this.penalite + ";Points = " + this.points.ToString() + ";Temps retenu = " + this.tpsRetenu.ToShortTimeString() + ";";
        }

        /// <summary>
        /// Maps ligne to a display position using numPerso, a comma list whose entries, in order,
        /// set the ligne for image, penalite, distanceRetenue, observation, tempsRetenu and
        /// commentaire. Missing entries keep the defaults 1 to 6 in that same order, entries past
        /// the sixth are ignored, and a non-numeric entry makes int.Parse throw.
        /// </summary>
        public int getPosition(string numPerso)
        {
            int image = 1;
            int commentaire = 6;
            int penalite = 2;
            int tempsRetenu = 5;
            int distanceRetenue = 3;
            int observation = 4;

            if (numPerso != "")
            {
                string[] splitNumPerso = numPerso.Split(',');

                for (int i = 0; i < splitNumPerso.Count(); i++)
                {
                    switch (i)
                    {
                        case 0:
                            image = int.Parse(splitNumPerso[i]);
                            break;
                        case 1:
                            penalite = int.Parse(splitNumPerso[i]);
                            break;
                        case 2:
                            distanceRetenue = int.Parse(splitNumPerso[i]);
                            break;
                        case 3:
                            observation = int.Parse(splitNumPerso[i]);
                            break;
                        case 4:
                            tempsRetenu = int.Parse(splitNumPerso[i]);
                            break;
                        case 5:
                            commentaire = int.Parse(splitNumPerso[i]);
                            break;
                    }
                }
            }

            // The tests run in this order, so when two entries name the same ligne the earlier
            // match wins; e.g. numPerso "3,1" with ligne 1 misses image (3) and commentaire (6),
            // then hits penalite and returns 3.
            if (this.ligne == image)
                return 1;
            else if (this.ligne == commentaire)
                return 2;
            else if (this.ligne == penalite)
                return 3;
            else if (this.ligne == tempsRetenu)
                return 4;
            else if (this.ligne == distanceRetenue)
                return 5;
            else if (this.ligne == observation)
                return 6;

            // A ligne matching none of the six values keeps its own number as its position.
            return this.ligne;
        }
    }

    public class Record : IEquatable<Record>
    {
        /// <summary>
        /// These are the penalite texts that still count as no penalty; any other value, including
        /// null, blocks a record in checkRecord.
        /// </summary>
        private static readonly string[] IgnorableDefaultPenalityValues = new[] { "0 s", "0 m", "+0 s" };

        public string Epreuve { get; set; }
        public string Nageur { get; set; }
        public string License { get; set; }
        public string Sexe { get; set; }
        public DateTime Date { get; set; }
        public string Lieu { get; set; }
        public string Competition { get; set; }
        public DateTime Temps { get; set; }
        public string Score { get; set; }

        public Record() { }

        /// <summary>
        /// Date and competition name come from FormMain.compet, and the score is the performance's
        /// points as text. A man's record is marked "M", as in the records file.
        /// </summary>
        public Record(Performance p, OrganisationMode orga, string epreuve)
        {
            this.Epreuve = epreuve;
            this.Nageur = p.comp.Nom + " " + p.comp.Prenom;
            this.License = p.comp.Licence;
            this.Sexe = p.comp.Sexe == "F" ? "F" : "M";
            this.Date = FormMain.compet.date;
            // Lieu comes from the settings passed in; checkRecord always passes orgaStatique,
            // whichever trial set the record.
            this.Lieu = orga.lieu;
            this.Competition = FormMain.compet.name;
            this.Temps = p.tpsFinale;
            this.Score = p.points.ToString();
        }

        /// <summary>
        /// Builds a combined-score entry with no place, a zero time and the score as text; Sexe is
        /// copied as given, unlike in the other constructor.
        /// </summary>
        public Record(Competiteur comp, OrganisationMode orgaSansPalmes, string epreuve, float combineScore)
        {
            this.Epreuve = epreuve;
            this.Nageur = comp.Nom + " " + comp.Prenom;
            this.License = comp.Licence;
            this.Sexe = comp.Sexe;
            this.Date = FormMain.compet.date;
            this.Lieu = "";
            this.Competition = FormMain.compet.name;
            this.Temps = new DateTime();
            this.Score = combineScore.ToString();
        }

        /// <summary>
        /// Reads one record from child elements named like the properties; a missing element makes
        /// Element return null, and reading .Value then throws.
        /// </summary>
        public static Record DeserializeObject(System.Xml.Linq.XElement element)
        {
            Record record = new Record();
            record.Epreuve = element.Element("Epreuve").Value;
            record.Nageur = element.Element("Nageur").Value;
            record.License = element.Element("License").Value;
            record.Sexe = element.Element("Sexe").Value;

            // A converter result whose text is "False" marks an unreadable date, which falls back
            // to the default DateTime.
            object d = Tools.ConvertBack(element.Element("Date").Value);

            if (d.ToString() != "False")
                record.Date = (DateTime)d;
            else
                record.Date = new DateTime();

            record.Lieu = element.Element("Lieu").Value;
            record.Competition = element.Element("Competition").Value;

            DateTime time = new DateTime();
            string stringTime = element.Element("Temps").Value;
            // Temps is "minutes:seconds:milliseconds", e.g. "2:15:300" gives 2 min 15.300 s past
            // the default DateTime; all three parts are parsed before anything is added, so a bad
            // or missing part leaves the time at zero.
            try
            {
                string[] splitTime = stringTime.Split(':');
                var mins = int.Parse(splitTime[0]);
                var secs = int.Parse(splitTime[1]);
                var millis = int.Parse(splitTime[2]);

                time = time.AddMinutes(mins);
                time = time.AddSeconds(secs);
                time = time.AddMilliseconds(millis);
            }
            catch { }
            finally
            {
                record.Temps = time;
            }

            record.Score = element.Element("Score").Value;

            return record;
        }

        /// <summary>
        /// Compares License, Score text, Nageur and Temps only, ignoring Epreuve, Date, Lieu and
        /// Competition; this.License must not be null. Collection methods that use
        /// EqualityComparer&lt;Record&gt;.Default, such as List&lt;T&gt;.Remove, go through this
        /// method.
        /// </summary>
        public bool Equals(Record other)
        {
            if (other == null)
            {
                return false;
            }
            return this.License.Equals(other.License) && this.Score == other.Score && this.Nageur == other.Nageur && this.Temps == other.Temps;
        }

        /// <summary>
        /// Finds the standing record: entries whose Epreuve contains recordLabel (case-insensitive)
        /// and whose Sexe is "F" for female competitors or "M" for all others, then narrowed by one
        /// flag. Returns the first match in FormMain.records order, or null.
        /// </summary>
        private static Record GetCurrentRecord(Performance p, string eprName, string recordLabel, bool dynMono = false, bool dynBi = false, bool _16x = false)
        {
            var records = FormMain.records
                .Where(x => x.Epreuve.ToLower().Contains(recordLabel.ToLower()))
                .Where(x => p.comp.Sexe == "F" ? x.Sexe == "F" : x.Sexe == "M");

            IEnumerable<Record> filteredRecords = records;

            // Each narrowing starts again from records, so if several flags were set only the last
            // one would apply; every caller passes at most one.
            if (dynMono)
                filteredRecords = records.Where(x => x.Epreuve.ToLower().Contains("mono"));

            if (dynBi)
                filteredRecords = records.Where(x => x.Epreuve.ToLower().Contains("bi"));

            // For 16x the label picks the settings: a label containing "50" reads orga16x50, any
            // other reads orga16x25. With 16 lengths and "25", the filter looks for "16x25".
            if (_16x)
            {
                var length = recordLabel.Contains("50") ? FormMain.compet.organisation.orga16x50.longueurBassin : FormMain.compet.organisation.orga16x25.longueurBassin;
                var nbLongueur = recordLabel.Contains("50") ? FormMain.compet.organisation.orga16x50.nbLongueursEndurance : FormMain.compet.organisation.orga16x25.nbLongueursEndurance;
                filteredRecords = records.Where(x => x.Epreuve.ToLower().Contains($"{nbLongueur}x{length}"));
            }

            return filteredRecords.ToList().FirstOrDefault();
        }

        /// <summary>
        /// Gives the suffix for a new 16x record label, with a leading space, e.g. " (16x25)",
        /// choosing the settings by the same "50" test as GetCurrentRecord.
        /// </summary>
        private static string GetTrialNameForSixteenX(string recordLabel)
        {
            var length = recordLabel.Contains("50") ? FormMain.compet.organisation.orga16x50.longueurBassin : FormMain.compet.organisation.orga16x25.longueurBassin;
            var nbLongueur = recordLabel.Contains("50") ? FormMain.compet.organisation.orga16x50.nbLongueursEndurance : FormMain.compet.organisation.orga16x25.nbLongueursEndurance;
            return $" ({nbLongueur}x{length})";
        }

        /// <summary>
        /// Shared record check. With checkScore it compares distanceRetenue with the record's
        /// score; otherwise it compares tpsRetenu with the record's time, and checkTimeInversed
        /// makes the longer time win. eprName names the heat whose flags are reset (record_label is
        /// used for 16x), while record_label selects and names the record.
        /// </summary>
        private static void checkRecord(Performance p, string eprName, string record_label, bool checkScore, bool dynMono = false, bool dynBi = false, bool _16x = false, bool checkTimeInversed = false)
        {
            // Only clean attempts qualify: no entries in listPenalite, still active, and a
            // penalite text from the ignorable list.
            if (p.listPenalite.Count > 0 || !p.isActive || !IgnorableDefaultPenalityValues.Contains(p.penalite))
                return;

            Record record = GetCurrentRecord(p, eprName, record_label, dynMono, dynBi, _16x);

            // With no existing entry for the category nothing is added, so a first record never
            // comes from here; foreign competitors are skipped too.
            if (p.comp.ForeignCompetitor || record == null)
                return;

            bool isNewRecord = false;

            // If the record score converts to 150, a distanceRetenue of 152 counts as new, while
            // an equal distance does not.
            if (checkScore)
                isNewRecord = Tools.convertToFloat(record.Score) < p.distanceRetenue;
            else if (TimeSpan.Compare(new TimeSpan(0), p.tpsRetenu.TimeOfDay) != 0)
                isNewRecord = checkTimeInversed ? TimeSpan.Compare(record.Temps.TimeOfDay, p.tpsRetenu.TimeOfDay) == -1 : TimeSpan.Compare(record.Temps.TimeOfDay, p.tpsRetenu.TimeOfDay) == 1;

            if (!isNewRecord)
                return;

            if (System.Windows.Forms.MessageBox.Show("Un nouveau record à été détecté, souhaitez vous le prendre en compte ?", "Nouveau record", System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                return;

            // First throws when no heat has that name; only the first matching heat has its
            // isRecord flags cleared before p is flagged.
            var serieToReset = FormMain.compet.series.First(s => s.eprName == (_16x ? record_label : eprName));
            foreach (var perfo in serieToReset.listPerformances.Where(perf => perf.isRecord).ToList())
                perfo.isRecord = false;

            p.isRecord = true;
            FormMain.records.Remove(record);
            var recordOrga = FormMain.compet.organisation.orgaStatique;
            // For 16x the label becomes the upper-cased eprName, "16X", plus the suffix; every
            // other trial reuses record_label.
            var recordLabel = _16x ? eprName.ToUpper() : record_label;
            // Label examples are "Dynamique (mono)", "Dynamique (bi)", and for 16x, "16X (16x25)".
            var valueToAdd = new Record(p, recordOrga, $"{recordLabel}{(dynMono ? " (mono)" : "")}{(dynBi ? " (bi)" : "")}{(_16x ? GetTrialNameForSixteenX(record_label) : string.Empty)}");
            FormMain.records.Add(valueToAdd);
        }

        /// <summary>
        /// Statique compares times, with the longer one winning and no label narrowing.
        /// </summary>
        public static void checkStatiqueRecord(Performance p)
        {
            checkRecord(p, "Statique", "Statique", false, false, false, false, true);
        }

        /// <summary>
        /// Distance check against "Dynamique" entries that also contain "mono"; flags are reset in
        /// the heat named "Dynamique".
        /// </summary>
        public static void checkDynRecord(Performance p)
        {
            checkRecord(p, "Dynamique", "Dynamique", true, dynMono: true);
        }

        /// <summary>
        /// Uses the same record label as checkDynRecord but narrows to "bi", while the heat
        /// searched is "Dynamique Bi".
        /// </summary>
        public static void checkDynBiRecord(Performance p)
        {
            checkRecord(p, "Dynamique Bi", "Dynamique", true, dynBi: true);
        }

        /// <summary>
        /// Distance check on "DNF" records; flags are reset in the heat named "Dynamique sans
        /// palmes".
        /// </summary>
        public static void checkDNFRecord(Performance p)
        {
            checkRecord(p, "Dynamique sans palmes", "DNF", true);
        }

        /// <summary>
        /// Builds the label from the configured length count, e.g. "16x25" with 16 lengths; trial
        /// types other than the two 16x ones return without checking. Times are compared, with the
        /// faster one winning.
        /// </summary>
        public static void Check16XRecord(Performance p, FormMain.TrialTypes trialType)
        {
            string recordLabel = string.Empty;

            switch (trialType)
            {
                case FormMain.TrialTypes.SixteenXTwentyFive:
                    recordLabel = $"{FormMain.compet.organisation.orga16x25.nbLongueursEndurance}x25";
                    break;
                case FormMain.TrialTypes.SixteenXFifty:
                    recordLabel = $"{FormMain.compet.organisation.orga16x50.nbLongueursEndurance}x50";
                    break;
                default:
                    return;
            }

            checkRecord(p, "16x", recordLabel, false, _16x: true);
        }

        /// <summary>
        /// The faster time wins against records labelled "2x50", and flags are reset in the "100m
        /// Apnée" heat.
        /// </summary>
        public static void check100mRecord(Performance p)
        {
            checkRecord(p, "100m Apnée", "2x50", false);
        }
    }
}
