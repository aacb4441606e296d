/*
 * Describes one penalty as a name, a numeric value and a type text, serialized by protobuf-net;
 * SkipConstructor makes deserialization create instances without calling the three-argument
 * constructor and fill only the stored members.
 */
using ProtoBuf;

namespace GalreVel.Classes
{
    [ProtoContract(Name = "Penalite", SkipConstructor = true)]
    public class Penalite
    {
        [ProtoMember(1, IsRequired = false, Name = "name", DataFormat = DataFormat.Default)]
        public string name { get; set; }

        [ProtoMember(2, IsRequired = false, Name = "value", DataFormat = DataFormat.Default)]
        public float value { get; set; }

        [ProtoMember(3, IsRequired = false, Name = "type", DataFormat = DataFormat.Default)]
        public string type { get; set; }

        public Penalite(string name, float value, string type)
        {
            this.name = name;
            this.value = value;
            this.type = type;
        }
    }
}
