/*
 * Holds one integer, mm, serialized by protobuf-net from all fields.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace GalreVel.Classes
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class modeDNF
    {
        public int mm { get; set; }
    }
}
