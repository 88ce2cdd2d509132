/*
 * One-byte bit flags where bit 0 is HidePackIcon. The value reserved, 254, combines the seven
 * higher bits.
 */
using System;

namespace Sims4.GameData.Resources
{
    [Flags]
    public enum PackFlags : byte
    {
        none = 0,
        HidePackIcon = 1,
        reserved_1 = 2,
        reserved_2 = 4,
        reserved_3 = 8,
        reserved_4 = 0x10,
        reserved_5 = 0x20,
        reserved_6 = 0x40,
        reserved_7 = 0x80,
        reserved = 254
    }
}
