using ProtoBuf;
using System;

namespace GalreVel.Classes
{
    /// <summary>
    /// A club, known by its number: the first two digits are its comité's code, the next two its
    /// département. Two clubs with the same number are the same club, also after a file is reopened.
    /// </summary>
    [ProtoContract(Name = "Club")]
    public class Club : IEquatable<Club>
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Numero { get; set; } = "";

        [ProtoMember(3)]
        public string Name { get; set; } = "";

        [ProtoMember(4)]
        public string Abreviation { get; set; } = "";

        [ProtoMember(5)]
        public string region { get; set; } = "";

        [ProtoMember(6)]
        public string departement { get; set; } = "";

        [ProtoMember(7)]
        public Comite Comite { get; set; }

        public bool Equals(Club other)
        {
            return other != null && Numero == other.Numero;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Club);
        }

        public override int GetHashCode()
        {
            return (Numero ?? "").GetHashCode();
        }
    }
}
