/*
 * Holds one 32-bit localization key; the converter attribute lets property grids expand it and
 * edit Key.
 */
using System.ComponentModel;

namespace Sims4.GameData.Component
{
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public struct LocKey
    {
        internal uint mKey;

        public uint Key
        {
            get { return mKey; }
            set { mKey = value; }
        }
    }
}
