/*
 * Restaurant menu course message holding a repeated list of RecipeItem entries and an unsigned
 * course tag, all mapped to wire fields by the ProtoMember attributes.
 */
namespace DRASANEX.Sims4.Network.Restaurant
{
    using pb = ProtoBuffer.Serialization;
    using Localization;
    public class Course : pb::ProtoMessageBaseReduce<Course>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public RecipeItem[] Items { get; set; }
        [pb::ProtoMember(2, pb::ValueTypes.UInt32)]
        [System.ComponentModel.DefaultValue(0)]
        public uint CourseTag { get; set; }
    }
}
