/*
 * Links an observation text and an integer designation to a sanction text and an optional
 * Penalite, stored with protobuf-net. SkipConstructor lets deserialization build instances without
 * the constructor, whose penalite argument defaults to null when callers omit it.
 */
using ProtoBuf;

namespace GalreVel.Classes
{
    [ProtoContract(Name = "Sanction", SkipConstructor = true)]
    public class Sanction
    {
        [ProtoMember(1, IsRequired = false, Name = "observation", DataFormat = DataFormat.Default)]
        public string observation { get; set; }

        [ProtoMember(2, IsRequired = false, Name = "designation", DataFormat = DataFormat.Default)]
        public int designation { get; set; }

        [ProtoMember(3, IsRequired = false, Name = "sanction", DataFormat = DataFormat.Default)]
        public string sanction { get; set; }

        [ProtoMember(4, IsRequired = false, Name = "penalite", DataFormat = DataFormat.Default)]
        public Penalite penalite { get; set; }

        public Sanction(string observation, int designation, string sanction, Penalite penalite = null)
        {
            this.observation = observation;
            this.designation = designation;
            this.sanction = sanction;
            this.penalite = penalite;
        }
    }
}
