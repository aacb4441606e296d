/*
 * Holds a named observation text, optionally tied to a Sanction, for protobuf-net storage under
 * tags 1 to 3.
 */
using GalreVel.Classes;
using ProtoBuf;

namespace GalreVel.Classes
{
    [ProtoContract(Name = "Observation")]
    public class Observation
    {
        [ProtoMember(1)]
        public string name { get; set; }

        [ProtoMember(2)]
        public string texte { get; set; }

        [ProtoMember(3)]
        public Sanction sanction { get; set; }

        public Observation()
        { }

        /// <summary>
        /// sanction defaults to null when omitted.
        /// </summary>
        public Observation(string name, string texte, Sanction sanction = null)
        {
            this.name = name;
            this.texte = texte;
            this.sanction = sanction;
        }
    }
}
