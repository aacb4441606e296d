/*
 * Holds one competitor's identity, club, event times, disqualification and incoherence flags, all
 * persisted with protobuf-net by member number. The age and category helpers read the current
 * competition from FormMain.compet, so it must be set before they are called. DeserializeObject
 * builds a competitor from an XML element and links it to a club from FormMain.listClubs, adding
 * the club to that list when its number is new.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ProtoBuf;

#endregion

namespace GalreVel.Classes {
    /// <summary>
    /// Tag 5006 is taken by the Performance subtype, so no member of this class may use that
    /// number.
    /// </summary>
    [ProtoContract]
    [ProtoInclude(5006, typeof(Performance))]
    public class Competiteur
        : IEquatable<Competiteur>, IComparable<Competiteur>, IComparer<Competiteur> {
        [ProtoMember(1)]
        private int _id = -1;

        [ProtoMember(2)]
        private string _nom = "";

        [ProtoMember(3)]
        private string _prenom = "";

        [ProtoMember(4)]
        private DateTime _dateNaissance = DateTime.MinValue;

        [ProtoMember(5)]
        private Club _club;

        [ProtoMember(6)]
        private bool _isHomme;

        [ProtoMember(7)]
        private string _licence = "";

        [ProtoMember(8)]
        public string Dyn { get; set; } = "Mono";

        [ProtoMember(9)]
        public string trainerName { get; set; } = "";

        [ProtoMember(10)]
        public string trainerFirstname { get; set; } = "";

        [ProtoMember(11)]
        public string trainerLicence { get; set; } = "";

        [ProtoMember(12)]
        public DateTime tempsStatique { get; set; } = DateTime.MinValue;

        [ProtoMember(13)]
        public int tempsDyn { get; set; }

        [ProtoMember(14)]
        public int tempsDNF { get; set; }

        [ProtoMember(15)]
        public DateTime temps16x25 { get; set; } = DateTime.MinValue;

        [ProtoMember(16)]
        public DateTime temps100Ap { get; set; } = DateTime.MinValue;


        [ProtoMember(17)]
        public int plomb { get; set; }

        [ProtoMember(18)]
        public Performance performance { get; set; } = new Performance();

        [ProtoMember(19)]
        public bool isDisqualifiedStatique { get; set; }

        [ProtoMember(20)]
        public bool isDisqualifiedDyn { get; set; }

        [ProtoMember(21)]
        public bool isDisqualifiedDNF { get; set; }

        [ProtoMember(22)]
        public bool isDisqualified16x25 { get; set; }

        [ProtoMember(23)]
        public bool isDisqualified100m { get; set; }

        [ProtoMember(24)]
        public bool isManual { get; set; }

        [ProtoMember(25)]
        public int tempsDynBi { get; set; }

        [ProtoMember(26)]
        public bool isDisqualifiedDynBi { get; set; }

        [ProtoMember(27)]
        public bool isSurclasser { get; set; }

        [ProtoMember(28)]
        public bool ForeignCompetitor { get; set; }

        [ProtoMember(29)]
        public string CountryForeignCompetitor { get; set; }

        [ProtoMember(30)]
        public DateTime temps16x50 { get; set; } = DateTime.MinValue;

        [ProtoMember(31)]
        public bool isDisqualified16x50 { get; set; }

        /// <summary>
        /// Name only sets the schema name; the wire format still uses tag 32, so renaming the
        /// property keeps stored data readable.
        /// </summary>
        [ProtoMember(32, Name = "incoherenceLicence")]
        public bool HasIncoherenceLicence { get; set; }

        [ProtoMember(33, Name = "incoherenceClub")]
        public bool HasIncoherenceClub { get; set; }

        [ProtoMember(34, Name = "incoherenceAutre")]
        public bool HasIncoherenceAutre { get; set; }

        public int Id { get => _id; set => _id = value; }
        public string Nom { get => _nom; set => _nom = value; }
        public string Prenom { get => _prenom; set => _prenom = value; }
        public DateTime DateNaissance { get => _dateNaissance; set => _dateNaissance = value; }
        public Club Club { get => _club; set => _club = value; }
        public string Licence { get => _licence; set => _licence = value; }

        /// <summary>
        /// The getter yields only "H" or "F"; the setter treats "HOMME", "M" or "H" in any case as
        /// male and any other text as female, while null throws from ToUpper.
        /// </summary>
        public string Sexe {
            get => _isHomme ? "H" : "F";
            set =>
                _isHomme = value.ToUpper() == "HOMME" || value.ToUpper() == "M" || value.ToUpper() == "H";
        }


        /// <summary>
        /// With the default age of -1, the athletic age and the isSurclasser flag are used; an
        /// explicit age keeps the given flag. The first category whose range holds the age wins,
        /// and surclassing recurses once with AgeMax + 1 and no flag, moving up exactly one
        /// category: with ranges 12–13 and 14–15, a surclassed 13 gives 14 and the second name. An
        /// age in no range gives "Catégorie inconnue".
        /// </summary>
        public string getCategorie(int age = -1, bool _surclasser = false) {
            if (age == -1) {
                age = getAgeAthletique();
                _surclasser = isSurclasser;
            }

            foreach (var cat in FormMain.compet.categories) {
                if (cat.AgeMin <= age && cat.AgeMax >= age) {
                    if (_surclasser) {
                        return getCategorie(cat.AgeMax + 1);
                    }
                    return cat.Name;
                }
            }

            return "Catégorie inconnue";
        }

        public int getAge() {
            // Whole 365-day years between birth and competition date, ignoring leap days, so the
            // result can lag a birthday by a day or two.
            var age = (int)Math.Floor((FormMain.compet.date - DateNaissance).TotalDays / 365);
            // An age of 11 at the competition becomes 12 when the same count taken up to today
            // already reaches 12.
            if (age == 11)
                if ((int)((DateTime.Now - DateNaissance).TotalDays / 365) == 12)
                    age++;

            return age;
        }


        /// <summary>
        /// Athletic age is a plain difference of years; from 15 September on, the reference year
        /// moves to the next one, so a competitor born 13 years before a competition held on 20
        /// September counts as 14.
        /// </summary>
        public int getAgeAthletique() {
            var dateRef = FormMain.compet.date;
            if (dateRef.Month >= 9)
                if (dateRef.Month == 9 && dateRef.Day >= 15 || dateRef.Month > 9)
                    dateRef = dateRef.AddYears(1);


            return dateRef.Year - DateNaissance.Year;
        }

        public bool isMineur() {
            // Minor status compares only years: season year minus birth year below 18.
            return FormMain.compet.getYearSeason() - DateNaissance.Year < 18;
        }

        #region Implementation of IEquatable<Competiteur>

        /// <inheritdoc />
        public bool Equals(Competiteur other) {
            // Clubs are compared through Club.Equals, and two competitors without a club are alike.
            return Nom == other.Nom && Prenom == other.Prenom && Sexe == other.Sexe &&
                   Licence == other.Licence && DateNaissance == other.DateNaissance &&
                   Dyn == other.Dyn && Equals(Club, other.Club);
        }

        #endregion

        #region Implementation of IComparable<in Competiteur>

        /// <inheritdoc />
        public int CompareTo(Competiteur other) {
            // Ordering uses only the licence, by culture-sensitive string comparison; a null other
            // throws.
            return _licence.CompareTo(other.Licence);
        }

        #endregion

        #region Implementation of IComparer<Competiteur>

        /// <inheritdoc />
        public int Compare(Competiteur x, Competiteur y) {
            // Any sort given this instance as an IComparer fails; ordering must go through
            // CompareTo.
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// Each of the elements licence, lastname, firstname, sexe, birthday, club_numero and
        /// club_name must be present, or reading its Value throws.
        /// </summary>
        public static Competiteur DeserializeObject(XElement element) {
            var competiteur = new Competiteur();

            competiteur.Licence = element.Element("licence").Value;
            competiteur.Nom = element.Element("lastname").Value;
            competiteur.Prenom = element.Element("firstname").Value;
            competiteur.Sexe = element.Element("sexe").Value;
            var date = Tools.ConvertBack(element.Element("birthday").Value);
            // A result that prints as "False" means the birthday could not be converted, so
            // DateNaissance stays at MinValue.
            if (date.ToString() != "False")
                competiteur.DateNaissance = (DateTime)date;

            // Clubs are matched by number only; a new number creates a club and adds it to the
            // shared list, so later competitors with that number reuse the same instance.
            if (FormMain.listClubs.Where(c => c.Numero == element.Element("club_numero").Value).Count() ==
                0) {
                Club nc = new Club();
                nc.Numero = element.Element("club_numero").Value;

                // Region and department are derived only from a non-empty number, though a club
                // with an empty number is still created and shared.
                if (nc.Numero != "") {
                    nc.region = Tools.setRegion(nc.Numero);
                    nc.departement = Tools.setDepartement(nc.Numero);
                }

                nc.Name = element.Element("club_name").Value;
                FormMain.listClubs.Add(nc);
                competiteur.Club = nc;
            } else {
                competiteur.Club = FormMain.listClubs.Where(c => c.Numero == element.Element("club_numero").Value)
                    .First();
            }

            return competiteur;
        }
    }
}
