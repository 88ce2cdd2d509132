/*
 * Holds the outfit picker rows together with an enum that tells which kind of thumbnail those rows
 * use.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class OutfitPickerData : ProtoMessageBaseReduce<OutfitPickerData>
    {
        public enum ObjectPickerThumbnailType
        {
            SimInfo = 1,
            Mannequin = 2
        }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public OutfitPickerRowData[] RowData { get; set; }

        /// <summary>
        /// An unset value is 0, which matches neither SimInfo (1) nor Mannequin (2), so this must
        /// be assigned explicitly to select either kind.
        /// </summary>
        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public ObjectPickerThumbnailType ThumbnailType { get; set; }
    }
}
