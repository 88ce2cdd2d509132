/*
 * Protobuf response carrying a repeated list of key/value string pairs, and every entry requires
 * both parts. Being a plain array, the list places no rule on duplicate keys, so two entries may
 * share a key.
 */
using DRASANEX.Sims4.Network;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Commands
{
    public class KeyValResponse : ProtoMessageBaseReduce<KeyValResponse>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public KeyValResponse.KeyVal[] Keyvals { get; set; }

        public class KeyVal : ProtoMessageBaseReduce<KeyValResponse.KeyVal>
        {
            [ProtoMember(1, ValueTypes.String, Kind=LabelKinds.Required)]
            public string Key { get; set; }

            [ProtoMember(2, ValueTypes.String, Kind=LabelKinds.Required)]
            public string Value { get; set; }
        }
    }
}
