/*
 * Message with red, green and blue components as unsigned 32-bit values, a float intensity, a
 * fixed64 target id and a response id.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class LightColorAndIntensity : ProtoMessageBaseReduce<LightColorAndIntensity>
    {
        /// <summary>
        /// Nothing in this class limits the range of the color components, so any uint value is
        /// accepted. A component left unset stays 0.
        /// </summary>
        [ProtoMember (1, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Red { get; set; }
        [ProtoMember (2, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Green { get; set; }
        [ProtoMember (3, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Blue { get; set; }
        [ProtoMember (4, ValueTypes.Float)]
        [DefaultValue (0)]
        public float Intensity { get; set; }
        [ProtoMember (5, ValueTypes.Fixed64)]
        [DefaultValue (0)]
        public ulong TargetId { get; set; }
        [ProtoMember (6, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint ResponseId { get; set; }
        public LightColorAndIntensity() {}
    }
}
