/*
 * Defines the control message for persistence operations: a callback value and a user data value,
 * an opcode of type PersistenceOpTypes, and an optional PersistenceControlMessageData payload.
 */
namespace DRASANEX.Sims4.Network.PersistenceControl {
    using DRASANEX.Sims4.Network.Consts;
    using ProtoBuffer.Serialization;
    
    
    public class PersistenceControlMessage : ProtoMessageBaseReduce<PersistenceControlMessage> {

        /// <summary>
        /// Callback and Userdata are plain uint64 values defaulting to 0.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong Callback {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong Userdata {
            get;
            set;
        }

        /// <summary>
        /// Field numbers jump from 2 to 4. Members are matched on the wire by number, so Opcode and
        /// Data must keep 4 and 5.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Enum)]
        [global::System.ComponentModel.DefaultValue(0)]
        public PersistenceOpTypes Opcode {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(5, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PersistenceControlMessageData Data {
            get;
            set;
        }
    }
}
