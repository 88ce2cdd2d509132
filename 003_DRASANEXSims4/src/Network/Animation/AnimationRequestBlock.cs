/*
 * Groups one required raw byte payload with repeated lists of AnimationEventHandler messages and
 * object ids into a single protobuf message.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Animation
{
    public class AnimationRequestBlock : ProtoMessageBaseReduce<AnimationRequestBlock>
    {
        [ProtoMember(1, ValueTypes.Bytes, Kind = LabelKinds.Required)]
        public byte[] ArbData
        {
            get;
            set;
        }

        /// <summary>
        /// Repeated message fields map to arrays, and in protobuf encoding each element is written
        /// as a separate field-2 record.
        /// </summary>
        [ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public AnimationEventHandler[] EventHandlers
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public Consts.ManagerObjectId[] ObjectsToReset
        {
            get;
            set;
        }
    }
}
