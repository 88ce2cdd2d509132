/*
 * Defines the values used to classify custom content: group categories, per-item flags, mod
 * categories and store formats.
 */
using System;

namespace Sims4TrayImporter
{
    internal enum CCGroupCategory
    {
        None = 0,
        ModsMatched = 1,
        ModsOverrides = 2,
        ModsNotFound = 3,
        Externals = 4,
        DLCsNotFound = 5,
        DLCs = 6,
        Originals = 7,
        Internals = 8,
    }

    [Flags]
    internal enum CCItemFlags
    {
        None = 0,
        Duplicate = 1,
        Override = 2,
        NotFound = 3,
        External = 4,
        DLC = 5,
        Original = 6,
        Internal = 7,
    }

    internal enum CCModsCategory
    {
        Invalid = 0,
        CAS = 1,
        Buy = 2,
        Build = 3,
        /// <summary>
        /// Object repeats Build's value 3, so a stored 3 matches both names.
        /// </summary>
        Object = 3,
    }

    internal enum CCStoreFormat
    {
        Default = 0,
        FullDatabase = 1,
        Essentials = 2,
    }
}
