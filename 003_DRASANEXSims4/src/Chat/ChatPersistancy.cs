using DRASANEX.Sims4;
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Chat
{
    public class ChatPersistancy : ProtoMessageBaseReduce<ChatPersistancy>
    {
        /// <summary>
        /// Repeated groups, each holding its own repeated list of users.
        /// </summary>
        [ProtoMember(1, 11, Kind=3)]
        public ChatPersistancy.ChatGroup[] Groups { get; set; }

        public class ChatGroup : ProtoMessageBaseReduce<ChatPersistancy.ChatGroup>
        {
            [ProtoMember(1, 9, Kind=2)]
            public string GroupName { get; set; }

            [ProtoMember(2, 11, Kind=3)]
            public ChatPersistancy.ChatGroup.ChatGroupUser[] Users { get; set; }

            public class ChatGroupUser : ProtoMessageBaseReduce<ChatPersistancy.ChatGroup.ChatGroupUser>
            {
                /// <summary>
                /// NucleusId is required, while Name is optional and reads as null when absent.
                /// </summary>
                [ProtoMember(1, 4, Kind=2)]
                public ulong NucleusId { get; set; }

                [ProtoMember(2, 9)]
                [DefaultValue(null)]
                public string Name { get; set; }
            }
        }
    }
}
