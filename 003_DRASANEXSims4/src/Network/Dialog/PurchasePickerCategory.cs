/*
 * Describes one purchase picker category: a required numeric tag type plus an optional icon and an
 * optional localized description, both null when unset.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class PurchasePickerCategory : ProtoMessageBaseReduce<PurchasePickerCategory>
    {
        /// <summary>
        /// This field is required, so it is always written, even when it is 0, unlike the optional
        /// fields that carry defaults.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint TagType { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public IconInfo IconInfo { get; set; }

        [ProtoMember(3, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString Description { get; set; }
    }
}
