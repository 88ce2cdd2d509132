/*
 * Declares a three-level protobuf message: a list of named chat groups, each holding a list of
 * users. Each user is identified by a required 64-bit id and may carry a name. Each nested class
 * derives from the same generic base closed over itself, so every level is its own message type.
 */
using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Chat
{
    public class ChatPersistancy : ProtoMessageBaseReduce<ChatPersistancy>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public ChatPersistancy.ChatGroup[] Groups { get; set; }

        public class ChatGroup : ProtoMessageBaseReduce<ChatPersistancy.ChatGroup>
        {
            [ProtoMember(1, ValueTypes.String, Kind=LabelKinds.Required)]
            public string GroupName { get; set; }

            [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
            public ChatPersistancy.ChatGroup.ChatGroupUser[] Users { get; set; }

            public class ChatGroupUser : ProtoMessageBaseReduce<ChatPersistancy.ChatGroup.ChatGroupUser>
            {
                [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
                public ulong NucleusId { get; set; }

                /// <summary>
                /// Optional with a null default, so a user entry may carry only its id.
                /// </summary>
                [ProtoMember(2, ValueTypes.String)]
                [DefaultValue(null)]
                public string Name { get; set; }
            }
        }
    }
}
