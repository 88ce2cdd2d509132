/*
 * Identifies a resource by a 32-bit type, a 32-bit group and a 64-bit instance, stored type first.
 * Keys can be built from separate values, from a packed uint array or from an index entry, and
 * they compare and hash by all three fields. TagName reads the type as an enum, and ToString gives
 * either type-group-instance hex or a group-instance.type form.
 */
using System;
using static Sims4.GameData.Package;
using System.ComponentModel;

namespace Sims4.GameData.Component
{
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public struct ResourceKey
    {
        internal uint mType;
        internal uint mGroup;
        internal ulong mInstance;

        /// <summary>
        /// All three fields are zero here; Create returns this for a null or empty array, and
        /// IsEmpty is true for it.
        /// </summary>
        public static readonly ResourceKey Empty;

        public ResourceKey(uint t, uint g, ulong i)
        {
            mType = t;
            mGroup = g;
            mInstance = i;
        }

        public uint Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public uint Group
        {
            get { return mGroup; }
            set { mGroup = value; }
        }

        public ulong Instance
        {
            get { return mInstance; }
            set { mInstance = value; }
        }

        public bool IsEmpty
        {
            get { return ((mType == 0) && (mGroup == 0) && (mInstance == 0)); }
        }

        public bool IsInverted
        {
            get { return false; }
        }

        public ResourceTypeTagName TagName
        {
            get { return (ResourceTypeTagName)mType; }
            set { mType = (uint)value; }
        }

        public static ResourceKey Create(uint type, uint group, ulong instance)
        {
            return new ResourceKey(type, group, instance);
        }

        /// <summary>
        /// Takes the instance first but builds the same type-group-instance key as the overload
        /// above.
        /// </summary>
        public static ResourceKey Create(ulong instance, uint type, uint group)
        {
            return new ResourceKey(type, group, instance);
        }

        /// <summary>
        /// Reads the array as type, group, low instance half and high instance half, and any
        /// missing trailing part becomes zero. Example: {1, 2, 3, 4} gives type 1, group 2 and
        /// instance 0x0000000400000003, while {1, 2} gives type 1, group 2 and instance 0.
        /// </summary>
        public static ResourceKey Create( params uint[] array)
        {
            if (array == null) return Empty;

            int len = array.Length;

            if (len > 2) return new ResourceKey(array[0], array[1], (len > 3 ? (ulong)array[3] << 32 : 0) | array[2]);
            else if (len > 1) return new ResourceKey(array[0], array[1], 0);
            else if (len > 0) return new ResourceKey(array[0], 0, 0);
            else return Empty;
        }

        /// <summary>
        /// Folds the instance to 32 bits by XOR-ing its high and low halves, then XORs in type and
        /// group, so keys that are equal by Equals get the same hash. Example: instance
        /// 0x0000000100000002, type 4 and group 0 give 1 ^ 2 ^ 4 = 7.
        /// </summary>
        public override int GetHashCode()
        {
            uint Instance1 = (uint)(mInstance >> 32);
            uint Instance2 = (uint)(mInstance >> 0);

            return (int)(Instance1 ^ Instance2 ^ mType ^ mGroup);
        }

        public override bool Equals(Object obj)
        {
            ResourceKey objAsKey = (ResourceKey)obj;

            return (objAsKey.mType == mType
                && objAsKey.mInstance == mInstance
                && objAsKey.mGroup == mGroup);
        }

        public override string ToString()
        {
            // Uses fixed-width lowercase hex, 8 digits for type and group and 16 for the instance,
            // so equal keys always print identically.
            return string.Format("0x{0:x8}-0x{1:x8}-0x{2:x16}", mType, mGroup, mInstance);
        }

        public string ToString(bool gitFormat)
        {
            // Reorders the parts to group-instance.type. Example: type 1, group 2 and instance 3
            // give 0x00000002-0x0000000000000003.0x00000001.
            if (gitFormat)
            {
                return string.Format("0x{1:x8}-0x{2:x16}.0x{0:x8}", mType, mGroup, mInstance);
            }
            else return ToString();
        }

        public static bool operator ==(ResourceKey key1, ResourceKey key2)
        {
            if (Object.ReferenceEquals(key1, key2)) return true;

            if (key1.mType != key2.mType) return false;
            if (key1.mGroup != key2.mGroup) return false;
            if (key1.mInstance != key2.mInstance) return false;

            return true;
        }

        public static bool operator !=(ResourceKey key1, ResourceKey key2)
        {
            if (Object.ReferenceEquals(key1, key2)) return false;

            if (key1.mType != key2.mType) return true;
            if (key1.mGroup != key2.mGroup) return true;
            if (key1.mInstance != key2.mInstance) return true;

            return false;
        }

        /// <summary>
        /// Rebuilds the 64-bit instance from the entry's split halves: mInstanceEx fills the upper
        /// 32 bits and mInstance the lower.
        /// </summary>
        public static explicit operator ResourceKey(IndexEntry indexEntry)
        {
            return new ResourceKey(indexEntry.mType, indexEntry.mGroup, ((ulong)indexEntry.mInstanceEx << 32) | indexEntry.mInstance);
        }

    }
}
