using ProtoBuf;

namespace GalreVel.Classes
{
    /// <summary>
    /// A regional comité of the federation; Id is its code, the first two digits of its clubs' numbers.
    /// </summary>
    [ProtoContract(Name = "Comite")]
    public class Comite
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; } = "";

        [ProtoMember(3)]
        public string Abreviation { get; set; } = "";
    }
}
