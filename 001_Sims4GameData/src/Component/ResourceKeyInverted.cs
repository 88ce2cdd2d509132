/*
 * Stores a resource key in instance, group, type field order, the reverse of ResourceKey. The
 * constructor and both Create overloads take their arguments in different orders but fill the same
 * fields. The IndexEntry conversion rebuilds the 64-bit instance from its split halves. Equality,
 * hashing and text output behave as in ResourceKey, so only the field layout and IsInverted set
 * this type apart.
 */
using System;
using static Sims4.GameData.Package;
using System.ComponentModel;

namespace Sims4.GameData.Component
{
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public struct ResourceKeyInverted
    {
        internal ulong mInstance;
        internal uint mGroup;
        internal uint mType;

        public static readonly ResourceKeyInverted Empty;

        /// <summary>
        /// The parameter order follows the field order: instance, then group, then type.
        /// </summary>
        public ResourceKeyInverted(ulong i, uint g, uint t)
        {
            mInstance = i;
            mGroup = g;
            mType = t;
        }

        public ulong Instance
        {
            get { return mInstance; }
            set { mInstance = value; }
        }

        public uint Group
        {
            get { return mGroup; }
            set { mGroup = value; }
        }

        public uint Type
        {
            get { return mType; }
            set { mType = value; }
        }

        public bool IsEmpty
        {
            get { return ((mInstance == 0) && (mType == 0) && (mGroup == 0)); }
        }

        public bool IsInverted
        {
            // Fixed at true, as for ResourceKeyInstanceFirst.
            get { return true; }
        }

        public ResourceTypeTagName TagName
        {
            get { return (ResourceTypeTagName)mType; }
            set { mType = (uint)value; }
        }

        /// <summary>
        /// Reorders type-group-instance arguments to fit the instance-group-type constructor.
        /// </summary>
        public static ResourceKeyInverted Create(uint type, uint group, ulong instance)
        {
            return new ResourceKeyInverted(instance, group, type);
        }


        public static ResourceKeyInverted Create(ulong instance, uint group, uint type )
        {
            return new ResourceKeyInverted(instance, group, type);
        }

        /// <summary>
        /// Uses the same XOR of instance halves, type and group as the other key types, so equal
        /// triples hash alike across all three layouts.
        /// </summary>
        public override int GetHashCode()
        {
            uint Instance1 = (uint)(mInstance >> 32);
            uint Instance2 = (uint)(mInstance >> 0);

            return (int)(Instance1 ^ Instance2 ^ mType ^ mGroup);
        }

        public override bool Equals(Object obj)
        {
            ResourceKeyInverted objAsKey = (ResourceKeyInverted)obj;

            return (objAsKey.mType == mType
                && objAsKey.mInstance == mInstance
                && objAsKey.mGroup == mGroup);
        }

        public override string ToString()
        {
            // Prints the type first despite the inverted field order, giving the same text as
            // ResourceKey for equal values.
            return string.Format("0x{0:x8}-0x{1:x8}-0x{2:x16}", mType, mGroup, mInstance);
        }

        public string ToString(bool gitFormat)
        {
            if (gitFormat)
            {
                return string.Format("0x{1:x8}-0x{2:x16}.0x{0:x8}", mType, mGroup, mInstance);
            }
            else return ToString();
        }
        
        public static bool operator ==(ResourceKeyInverted key1, ResourceKeyInverted key2)
        {
            if (ReferenceEquals(key1, key2)) return true;

            if (key1.mType != key2.mType) return false;
            if (key1.mGroup != key2.mGroup) return false;
            if (key1.mInstance != key2.mInstance) return false;

            return true;
        }

        public static bool operator !=(ResourceKeyInverted key1, ResourceKeyInverted key2)
        {
                if (ReferenceEquals(key1, key2)) return false;

                if (key1.mType != key2.mType) return true;
                if (key1.mGroup != key2.mGroup) return true;
                if (key1.mInstance != key2.mInstance) return true;

                return false;
        }

        public static explicit operator ResourceKeyInverted(IndexEntry indexEntry)
        {
            // mInstanceEx supplies the upper 32 bits of the instance and mInstance the lower;
            // group comes before type to match the constructor.
            return new ResourceKeyInverted(((ulong)indexEntry.mInstanceEx << 32) | indexEntry.mInstance, indexEntry.mGroup, indexEntry.mType);
        }
    }
}
