/*
 * Top-level purchase picker payload that combines the row list, a separate list of categories, two
 * object ids and two display flags. Rows and categories are independent repeated fields, and
 * nothing in this class links a row to a category.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class PurchasePickerData : ProtoMessageBaseReduce<PurchasePickerData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PurchasePickerRowData[] RowData { get; set; }

        /// <summary>
        /// ObjectId and InventoryObjectId are both Fixed64, so each takes eight bytes whenever it
        /// is written.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong ObjectId { get; set; }

        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool ShowDescription { get; set; }

        [ProtoMember(4, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool MailmanPurchase { get; set; }

        [ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PurchasePickerCategory[] Categories { get; set; }

        [ProtoMember(6, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong InventoryObjectId { get; set; }
    }
}
