/*
 * Protobuf message describing an icon: a required resource key plus an optional localized name and
 * description, an optional object reference or object definition, and three 64-bit values. Of all
 * eight fields only Icon is required, so a minimal IconInfo carries just that key.
 */
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.VFX;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.UI
{
    public class IconInfo : ProtoMessageBaseReduce<IconInfo>
    {
        [ProtoMember(1, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Name { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Required)]
        public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey Icon { get; set; }

        [ProtoMember(3, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Localization.LocalizedString Desc { get; set; }

        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Consts.ManagerObjectId IconObject { get; set; }

        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.Consts.DefinitionGeoPair IconObjectDef { get; set; }

        /// <summary>
        /// Fields 6 to 8 use Fixed64, which always writes eight bytes whatever the value, unlike
        /// the varint UInt64 used elsewhere in these messages; a small id such as 5 still costs
        /// eight bytes.
        /// </summary>
        [ProtoMember(6, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TextureId { get; set; }

        [ProtoMember(7, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectInstanceId { get; set; }

        [ProtoMember(8, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong TextureEffect { get; set; }
    }
}
