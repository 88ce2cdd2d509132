/*
 * Holds the same type, group and instance triple as ResourceKey, but stores and prints the
 * instance first, matching the instance-type-group order in which the resource readers below build
 * keys from binary data. Its public properties are read-only except TagName. Implicit conversions
 * to and from ResourceKey and ResourceKeyInverted copy the fields by name, so a round trip keeps
 * all three values. Equality and hashing use the same fields and XOR formula as the other key
 * types, so a converted key hashes the same.
 */
using System;
using System.ComponentModel;
using static Sims4.GameData.Package;

namespace Sims4.GameData.Component
{
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public struct ResourceKeyInstanceFirst
    {
        internal ulong mInstance;
        internal uint mType;
        internal uint mGroup;

        public static readonly ResourceKeyInstanceFirst Empty;

        public ResourceKeyInstanceFirst(ulong i, uint t, uint g)
        {
            mInstance = i;
            mType = t;
            mGroup = g;
        }

        public ulong Instance
        {
            get { return mInstance; }
        }

        public uint Type
        {
            get { return mType; }
        }

        public uint Group
        {
            get { return mGroup; }
        }

        public bool IsEmpty
        {
            get { return ((mInstance==0) && (mType==0) && (mGroup==0)); }
        }

        public bool IsInverted
        {
            // Fixed at true for this layout; ResourceKey returns false and ResourceKeyInverted
            // returns true.
            get { return true; }
        }

        public ResourceTypeTagName TagName
        {
            get { return (ResourceTypeTagName)mType; }
            set { mType = (uint)value; }
        }

        public static ResourceKeyInstanceFirst Create(ulong instance, uint type, uint group)
        {
            return new ResourceKeyInstanceFirst(instance, type, group);
        }


        /// <summary>
        /// Accepts type, group, instance order but still stores the instance first.
        /// </summary>
        public static ResourceKeyInstanceFirst Create(uint type, uint group, ulong instance)
        {
            return new ResourceKeyInstanceFirst(instance, type, group);
        }

        /// <summary>
        /// Packs the array differently from ResourceKey.Create: elements 0 and 1 are the low and
        /// high instance halves, 2 is the type and 3 the group. Example: {3, 4, 1, 2} gives
        /// instance 0x0000000400000003, type 1 and group 2. With two elements the first becomes the
        /// instance and the second the type; a single element becomes the instance.
        /// </summary>
        public static ResourceKeyInstanceFirst Create(params uint[] array)
        {
            if (array == null) return Empty;

            int len = array.Length;

            if (len > 2) return new ResourceKeyInstanceFirst(((ulong)array[1] << 32) | array[0], array[2], (uint)(len > 3 ? array[3] : 0));
            else if (len > 1) return new ResourceKeyInstanceFirst(array[0], array[1], 0);
            else if (len > 0) return new ResourceKeyInstanceFirst(array[0], 0, 0);
            else return Empty;
        }

        public override int GetHashCode()
        {
            uint Instance1 = (uint)(mInstance >> 32);
            uint Instance2 = (uint)(mInstance >> 0);

            return (int)(Instance1 ^ Instance2 ^ mType ^ mGroup);
        }

        public override bool Equals(Object obj)
        {
            ResourceKeyInstanceFirst objAsKey = (ResourceKeyInstanceFirst)obj;

            return (objAsKey.mType == mType
                && objAsKey.mInstance == mInstance
                && objAsKey.mGroup == mGroup);
        }

        public override string ToString()
        {
            // Prints 16 instance digits, then 8 each for type and group, so the text differs from
            // ResourceKey.ToString for the same values.
            return string.Format("0x{0:x16}-0x{1:x8}-0x{2:x8}", mInstance, mType, mGroup);
        }

        public string ToString(bool gitFormat)
        {
            if (gitFormat)
            {
                // Gives the same group-instance.type text as ResourceKey's git format, so both
                // layouts print one string for the same key.
                return string.Format("0x{2:x8}-0x{0:x16}.0x{1:x8}", mInstance, mType, mGroup);
            }
            else return ToString();
        }

        public static bool operator ==(ResourceKeyInstanceFirst key1, ResourceKeyInstanceFirst key2)
        {
            if (Object.ReferenceEquals(key1, key2)) return true;

            if (key1.mType != key2.mType) return false;
            if (key1.mGroup != key2.mGroup) return false;
            if (key1.mInstance != key2.mInstance) return false;

            return true;
        }

        public static bool operator !=(ResourceKeyInstanceFirst key1, ResourceKeyInstanceFirst key2)
        {
            if (Object.ReferenceEquals(key1, key2)) return false;

            if (key1.mType != key2.mType) return true;
            if (key1.mGroup != key2.mGroup) return true;
            if (key1.mInstance != key2.mInstance) return true;

            return false;
        }

        public static implicit operator ResourceKeyInstanceFirst(ResourceKey resourceKey)
        {
            return new ResourceKeyInstanceFirst(resourceKey.mInstance, resourceKey.mType, resourceKey.mGroup);
        }
        public static implicit operator ResourceKey(ResourceKeyInstanceFirst resourceKey)
        {
            return new ResourceKey(resourceKey.mType, resourceKey.mGroup, resourceKey.mInstance);
        }
        public static implicit operator ResourceKeyInstanceFirst(ResourceKeyInverted resourceKey)
        {
            return new ResourceKeyInstanceFirst(resourceKey.mInstance, resourceKey.mType, resourceKey.mGroup);
        }
        public static implicit operator ResourceKeyInverted(ResourceKeyInstanceFirst resourceKey)
        {
            // The ResourceKeyInverted constructor takes group before type, which is why the
            // arguments are swapped here.
            return new ResourceKeyInverted(resourceKey.mInstance, resourceKey.mGroup, resourceKey.mType);
        }

        public static explicit operator ResourceKeyInstanceFirst(IndexEntry indexEntry)
        {
            // mInstanceEx becomes the upper 32 bits of the instance and mInstance the lower, as in
            // ResourceKey's conversion.
            return new ResourceKeyInstanceFirst(((ulong)indexEntry.mInstanceEx << 32) | indexEntry.mInstance, indexEntry.mType, indexEntry.mGroup);
        }
    }
}
