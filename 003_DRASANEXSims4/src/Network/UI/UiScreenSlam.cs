/*
 * Message with a numeric type and size, a LocalizedString name and title, a ResourceKey icon and a
 * sim id. The sim id is sent as a variable-length UInt64.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class UiScreenSlam : ProtoMessageBaseReduce<UiScreenSlam>
    {
        /// <summary>
        /// Type is a plain uint and not the nested Types enum, so callers must cast:
        /// (uint)Types.Skill gives 2. An unset Type is 0, the value of Default.
        /// </summary>
        [ProtoMember (1, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Type { get; set; }
        [ProtoMember (2, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString Name { get; set; }
        [ProtoMember (3, ValueTypes.Message)]
        [DefaultValue (null)]
        public ResourceKey Icon { get; set; }
        /// <summary>
        /// Size is also a uint; (uint)UiScreenSlamSize.Large gives 2, and an unset Size is 0,
        /// Small.
        /// </summary>
        [ProtoMember (4, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint Size { get; set; }
        [ProtoMember (5, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString Title { get; set; }
        /// <summary>
        /// Unlike the fixed64 sim ids in other messages, this one uses UInt64, the variable-length
        /// protobuf varint encoding.
        /// </summary>
        [ProtoMember (6, ValueTypes.UInt64)]
        [DefaultValue (0)]
        public ulong SimId { get; set; }
        public UiScreenSlam() {}
    
        public enum Types
        {
            Default = 0,
            Aspiration = 1,
            Skill = 2,
            Achievement = 3,
            SituationGold = 4,
            SituationSilver = 5,
            SituationBronze = 6,
            Career = 7,
        }

        public enum UiScreenSlamSize
        {
            Small = 0,
            Medium = 1,
            Large = 2,
            ExtraLarge = 3,
        }
    }
}

#pragma warning restore 1591
