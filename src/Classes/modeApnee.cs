/*
 * Same two-integer mm and ss layout, serialized from all fields by protobuf-net.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace GalreVel.Classes
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    public class modeApnee
    {
        public int mm { get; set; }
        public int ss { get; set; }
    }
}
