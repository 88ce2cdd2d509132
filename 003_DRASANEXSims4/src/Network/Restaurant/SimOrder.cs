/*
 * One sim's order: a required SimId plus an optional recipe id, a locked flag and a course tag.
 */
namespace DRASANEX.Sims4.Network.Restaurant {
    using ProtoBuffer.Serialization;
    
    
    public class SimOrder : ProtoMessageBaseReduce<SimOrder> {

        /// <summary>
        /// The only required field here; the other three default to 0 or false when not set.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong SimId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
        [global::System.ComponentModel.DefaultValue(0)]
        public ulong RecipeId {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool Locked {
            get;
            set;
        }

        /// <summary>
        /// CourseTag is a uint32 while RecipeId is a uint64, so the two values have different
        /// ranges.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(4, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
        [global::System.ComponentModel.DefaultValue(0)]
        public uint CourseTag {
            get;
            set;
        }
    }
}
