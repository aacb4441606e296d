/*
 * Pairs two integers, mm and ss, serialized by protobuf-net from all fields.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace GalreVel.Classes
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class mode16X
    {
        public int mm { get; set; }
        public int ss { get; set; }
    }
}
