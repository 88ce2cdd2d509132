/*
 * Carries an array of ulong tutorial ids, which is null until assigned. Duplicate ids are stored
 * as given.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
    public class TutorialViewedList : ProtoBuffer.Serialization.ProtoMessageBaseReduce<TutorialViewedList>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4, Kind = (ProtoBuffer.Serialization.LabelKinds)3, PackMode = (ProtoBuffer.Serialization.ProtoPackMode)2)]
        public ulong[] TutorialIds
        {
            get;
            set;
        }
    }
}
