using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Commands
{
    public class KeyValResponse : ProtoMessageBaseReduce<KeyValResponse>
    {
        /// <summary>
        /// Repeated (Kind=3) list of pairs; each pair's Key and Value are both required strings.
        /// </summary>
        [ProtoMember(1, 11, Kind=3)]
        public KeyValResponse.KeyVal[] Keyvals { get; set; }

        public class KeyVal : ProtoMessageBaseReduce<KeyValResponse.KeyVal>
        {
            [ProtoMember(1, 9, Kind=2)]
            public string Key { get; set; }

            [ProtoMember(2, 9, Kind=2)]
            public string Value { get; set; }
        }
    }
}
