/*
 * Describes a judge stored with protobuf-net, with sex packed into one bool and a club reference.
 * It can be built from a Competiteur, matched by identity fields and ordered by Id, acting as its
 * own IComparer.
 */
using GalreVel.Classes;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GalreVel.Classes
{
    /// <summary>
    /// Tag 5016 registers Club as a serialized subtype of Juge; member tags must stay stable for
    /// saved data to load.
    /// </summary>
    [ProtoContract(Name = "Juge", ImplicitFields = ImplicitFields.None)]
    [ProtoInclude(5016, typeof(Club))]
    public class Juge : IEquatable<Juge>, IComparable<Juge>, IComparer<Juge>
    {
        [ProtoMember(1)]
        private bool _isHomme;

        /// <summary>
        /// H / F
        /// </summary>
        public string Sexe
        {
            get
            {
                if (!_isHomme)
                    return "F";
                else
                    return "H";
            }
            // Case-insensitive: "homme", "m" or "h" mean male and any other text female, so "F"
            // and "X" both read back as "F"; a null value throws.
            set => _isHomme = value.ToUpper() == "HOMME" || value.ToUpper() == "M" || value.ToUpper() == "H";
        }

        [ProtoMember(3)]
        public int Id { get; set; }

        [ProtoMember(4)]
        public string Nom { get; set; }

        [ProtoMember(5)]
        public string Prenom { get; set; }

        [ProtoMember(6)]
        public string Licence { get; set; }

        [ProtoMember(7)]
        public string Qualite { get; set; }

        [ProtoMember(8)]
        public Club Club { get; set; }

        [ProtoMember(9)]
        public string juryRole { get; set; }
        public Juge()
        { }

        /// <summary>
        /// Qualite and juryRole are not copied and stay null.
        /// </summary>
        public Juge(Competiteur c)
        {
            this.Id = c.Id;
            this.Sexe = c.Sexe;
            this.Nom = c.Nom;
            this.Prenom = c.Prenom;
            this.Licence = c.Licence;
            this.Club = c.Club;
        }

        public bool Equals(Juge other)
        {
            // Club is compared through Club.Equals, and two judges without a club are alike; Id and
            // role are ignored.
            return this.Nom == other.Nom && this.Prenom == other.Prenom && this.Sexe == other.Sexe && this.Licence == other.Licence && Equals(this.Club, other.Club);
        }

        public int CompareTo(Juge other)
        {
            // The sign follows the Id difference, e.g. 3 against 7 gives -4; Ids far apart with
            // opposite signs can overflow.
            return this.Id - other.Id;
        }

        public int Compare(Juge x, Juge y)
        {
            return x.CompareTo(y);
        }
    }
}
