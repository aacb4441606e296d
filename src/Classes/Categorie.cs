using ProtoBuf;
using System;

namespace GalreVel.Classes
{
    /// <summary>
    /// An age category. Categories are equal when their Id, name and age range are; the CMAS name is
    /// left out, so updateCategories can refresh it.
    /// </summary>
    [ProtoContract(Name = "Categorie")]
    public class Categorie : IEquatable<Categorie>
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; } = "";

        [ProtoMember(3)]
        public int AgeMin { get; set; }

        [ProtoMember(4)]
        public int AgeMax { get; set; }

        [ProtoMember(5)]
        public string CmasName { get; set; } = "";

        public bool Equals(Categorie other)
        {
            return other != null && Id == other.Id && Name == other.Name && AgeMin == other.AgeMin && AgeMax == other.AgeMax;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Categorie);
        }

        public override int GetHashCode()
        {
            return Id ^ AgeMin << 8 ^ AgeMax << 16;
        }
    }
}
