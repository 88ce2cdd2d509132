/*
 * Recipe picker payload that pairs column definitions with the recipe rows, a packed list of
 * column sort values, a skill id and an ingredient-check display flag.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class RecipePickerData : ProtoMessageBaseReduce<RecipePickerData>
    {
        /// <summary>
        /// Sets DisplayIngredientCheck to true so a new instance matches its DefaultValue(true),
        /// because DefaultValueAttribute assigns nothing itself.
        /// </summary>
        public RecipePickerData() : base() { DisplayIngredientCheck = true; }

        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public PickerColumn[] ColumnList { get; set; }

        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public RecipePickerRowData[] RowData { get; set; }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SkillId { get; set; }

        /// <summary>
        /// Packed repeated field: every entry shares one tag and one length prefix rather than
        /// carrying a tag each.
        /// </summary>
        [ProtoMember(4, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public uint[] ColumnSortList { get; set; }

        [ProtoMember(5, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool DisplayIngredientCheck { get; set; }
    }
}
