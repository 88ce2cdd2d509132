/*
 * Progress update naming a required target id, with a float value and decay rate, tagged by a
 * required UpdateType of Start, Update or Stop.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class InterrogationProgressUpdate : ProtoMessageBaseReduce<InterrogationProgressUpdate>
    {
        /// <summary>
        /// DefaultValue is only metadata and does not set the property, so the constructor sets
        /// Type to Update itself; without this a new message would hold 0, which is Start.
        /// </summary>
        public InterrogationProgressUpdate()
        {
            Type = UpdateType.Update;
        }
        [ProtoMember (1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        [DefaultValue (UpdateType.Update)]
        public UpdateType Type { get; set; }
        [ProtoMember (2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong TargetId { get; set; }
        [ProtoMember (3, ValueTypes.Float)]
        [DefaultValue (0)]
        public float Value { get; set; }
        [ProtoMember (4, ValueTypes.Float)]
        [DefaultValue (0)]
        public float DecayRate { get; set; }
    
        /// <summary>
        /// These numbers are what the enum field sends, so reordering or renumbering the members
        /// changes the meaning of existing messages.
        /// </summary>
        public enum UpdateType
        {
            Start = 0,
            Update = 1,
            Stop = 2,
        }
    }
}

#pragma warning restore 1591
