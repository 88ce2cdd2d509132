/*
 * One recipe entry inside a Course, carrying a required recipe id, a Normal or Special kind and an
 * optional signed price override that defaults to zero.
 */
namespace DRASANEX.Sims4.Network.Restaurant
{
    using System.ComponentModel;
    using pb = ProtoBuffer.Serialization;
    using Localization;
    public class RecipeItem : pb::ProtoMessageBaseReduce<RecipeItem>
    {
        /// <summary>
        /// Members go on the wire by numeric value, so renumbering Normal or Special changes what
        /// already stored data decodes to.
        /// </summary>
        public enum RecipeItemType
        {
            Normal = 0,
            Special = 1
        }

        [pb::ProtoMember(1, pb::ValueTypes.UInt64, Kind = pb::LabelKinds.Required)]
        public ulong RecipeId { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.Enum)]
        [DefaultValue(0)]
        public RecipeItemType ItemType { get; set; }
        [pb::ProtoMember(3, pb::ValueTypes.Int32)]
        [DefaultValue(0)]
        public int PriceOverride { get; set; }
    }
}
