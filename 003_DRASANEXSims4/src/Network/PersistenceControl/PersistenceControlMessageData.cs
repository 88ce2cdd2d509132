/*
 * Carries the payload of a persistence control message: repeated save slot metadata, an optional
 * save game, repeated zone object data, and an optional FeedbackContext for errors, at fields 1 to
 * 4.
 */
namespace DRASANEX.Sims4.Network.PersistenceControl {
    using DRASANEX.Sims4.Persistence.FileSerialization;
    using ProtoBuffer.Serialization;
    
    
    public class PersistenceControlMessageData : ProtoMessageBaseReduce<PersistenceControlMessageData> {

        /// <summary>
        /// The repeated fields carry no DefaultValue attribute, unlike the two single-message
        /// fields, which default to null.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public SaveGameSlotMetaData[] SlotMetaData {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SaveGameData SaveData {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.Message, Kind=global::ProtoBuffer.Serialization.LabelKinds.Repeated)]
        public ZoneObjectData[] ZoneObjectData {
            get;
            set;
        }

        /// <summary>
        /// Errors is a separate optional message, so data fields and feedback can both be set on
        /// the same instance.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.Message)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public FeedbackContext Errors {
            get;
            set;
        }
    }
}
