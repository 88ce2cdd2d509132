/*
 * ResourceKey is a three-part protobuf key of type, group and instance with value equality.
 * Equals, == and != compare all three fields, GetHashCode folds the same fields into 32 bits, and
 * ToString prints them as fixed-width hex.
 */
namespace DRASANEX.Sims4.Network.ResourceKeys {
    using ProtoBuffer.Serialization;
    
    
    public class ResourceKey : ProtoMessageBaseReduce<ResourceKey> {
        
        public ResourceKey() {
        }
        
        /// <summary>
        /// Convenience constructor; the parameterless one leaves all three fields at 0.
        /// </summary>
        public ResourceKey(uint type, uint group, ulong instance) {
			Type = type;
			Group = group;
			Instance = instance;
		}

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint Type {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public uint Group {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind=global::ProtoBuffer.Serialization.LabelKinds.Required)]
        public ulong Instance {
            get;
            set;
        }
        
        /// <summary>
        /// For null or non-ResourceKey arguments this defers to the base class Equals; only another
        /// ResourceKey is compared field by field.
        /// </summary>
        public override bool Equals(object obj) {
            if((obj == null)) {
                return base.Equals(obj);
            }
            ResourceKey other = (obj as ResourceKey);
            if((other == (ResourceKey)(null))) {
                return base.Equals(obj);
            }
            if(((Type == other.Type) 
                        && ((Group == other.Group) 
                        && (Instance == other.Instance)))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Uses only the three fields that Equals compares, so equal keys always hash alike. For
        /// example, Instance 0x0000000100000002 gives 2 ^ 1 = 3, Type 0x10 ^ Group 0x01 gives 0x11,
        /// and 3 ^ 0x11 gives 0x12.
        /// </summary>
        public override int GetHashCode() {
            return ((int)((((Instance & 4294967295) 
                            ^ (Instance >> 32)) 
                            ^ (Type ^ Group))));
        }
        
        /// <summary>
        /// For example, Type 1, Group 2 and Instance 3 print as
        /// 0x00000001!0x00000002!0x0000000000000003.
        /// </summary>
        public override string ToString() {
            return string.Format("0x{0:x8}!0x{1:x8}!0x{2:x16}", (uint)(Type), (uint)(Group), Instance);
        }
        
        public static bool operator ==(ResourceKey key1, ResourceKey key2) {
			// The reference check comes first, so two nulls compare equal; the object casts below
			// avoid calling this operator recursively.
			if (ReferenceEquals(key1, key2)) {
				return true;
			}
			if (((object)key1 == null) || ((object)key2 == null)) {
				return false;
			}
			return key1.Type == key2.Type && key1.Group == key2.Group && key1.Instance == key2.Instance;
		}
        
        public static bool operator !=(ResourceKey key1, ResourceKey key2) {
			if (ReferenceEquals(key1, key2)) {
				return false;
			}
			if (((object)key1 == null) || ((object)key2 == null)) {
				return true;
			}
			return key1.Type != key2.Type || key1.Group != key2.Group || key1.Instance != key2.Instance;
		}
    }
}
