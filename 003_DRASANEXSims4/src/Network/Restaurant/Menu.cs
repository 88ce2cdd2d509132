/*
 * Top-level restaurant menu message: it nests Course messages, which in turn nest RecipeItem
 * messages, so a menu forms a three-level menu, course and recipe tree.
 */
namespace DRASANEX.Sims4.Network.Restaurant
{
    using pb = ProtoBuffer.Serialization;
    using Localization;
    public class Menu : pb::ProtoMessageBaseReduce<Menu>
    {
        [pb::ProtoMember(1, pb::ValueTypes.Message, Kind = pb::LabelKinds.Repeated)]
        public Course[] Courses { get; set; }
    }
}
