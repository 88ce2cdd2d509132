/*
 * Looks up resources inside Sims 4 .package files by type, group and instance, and reads entries
 * from string-table packages. FindResource and FindAllResources scan the top level of a folder,
 * either a caller-given path or the install's Data\Client folder, and can keep only files whose
 * names begin with prefixes picked by SearchDefaultPath flags. FindResource keeps the package of
 * its last hit in the static lastPP, searches that package first on the next call, and clears it
 * when called with no type, group or instance. The locale helpers open a package, read its first
 * index entry as a StringTable and look up or search its keys. The private hex parsers turn text
 * into numbers, and two of them also build bit masks from '?' wildcard digits.
 */
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Sims4.GameData.PackageHelper
{
    /// <summary>
    /// All shared state is the single static lastPP field, so every caller of FindResource sees the
    /// same cached package.
    /// </summary>
    [Obsolete]
    public static class Helper
    {
        /// <summary>
        /// Any nonzero value makes the searches ignore searchPath and use Data\Client. Each single
        /// bit then selects one file-name prefix to accept.
        /// </summary>
        [Flags]
        public enum SearchDefaultPath : int
        {
            None        = 0,
            ClientDelta = 1,
            ClientFull  = 2,
            Strings     = 4,
            Thumbnails  = 8,
            Magalog     = 16,
            UI          = 32,

            /// <summary>
            /// ClientDelta plus ClientFull: 1 | 2 = 3.
            /// </summary>
            Clients     = 3, //(0b0011)
            /// <summary>
            /// All six single bits: 1+2+4+8+16+32 = 63. The name filters treat this value like None
            /// and accept every file.
            /// </summary>
            All         = 63,//  (0b111111)
        }

        /// <summary>
        /// Pairs a path with its opened Package, so the cached hit in lastPP can be searched again
        /// without reopening the file.
        /// </summary>
        public class PackageFileRef
        {
            public string filename;
            public Package sims4pp;

            public PackageFileRef(string filename, Package pp)
            {
                this.filename = filename;
                this.sims4pp = pp;
            }
        }

        /// <summary>
        /// Lookup result. Package.IndexEntry is a value type, so indexEntry holds its own copy of
        /// the entry. FindResource uses the two-argument constructor, so pp stays null in its
        /// results.
        /// </summary>
        public class ResourceReference
        {
            public readonly string ppname;
            public readonly Package pp;
            public readonly Package.IndexEntry indexEntry;

            public ResourceReference(string ppname, Package.IndexEntry entry) : this(ppname, null, entry) { }
            public ResourceReference(string ppname, Package pp, Package.IndexEntry entry)
            {
                this.ppname = ppname;
                this.pp = pp;
                this.indexEntry = entry;
            }
        }

        /// <summary>
        /// Package where the previous FindResource call found a match. It is replaced on each new
        /// hit in a scanned file and reset to null by a call without criteria.
        /// </summary>
        private static PackageFileRef lastPP = null;
        /// <summary>
        /// Exact-match overload. It passes all-ones masks, so each given field must equal the
        /// entry's field in every bit.
        /// </summary>
        public static ResourceReference FindResource(string searchPath, uint? resourceType, uint? resourceGroup, ulong? resourceId, SearchDefaultPath searchDefaultPath)
        {
            return FindResource(searchPath, resourceType, resourceGroup, resourceId, new uint?(uint.MaxValue), new uint?(uint.MaxValue), new ulong?(ulong.MaxValue), searchDefaultPath);
        }

        /// <summary>
        /// A null type, group or id leaves that field out of the match. Each given field is ANDed
        /// with its mask on both sides before comparing. Example: type 0x12345678 with mask
        /// 0xFFFF0000 matches any entry whose type begins 0x1234. With no field given, the cache is
        /// cleared and null is returned.
        /// </summary>
        public static ResourceReference FindResource(string searchPath, uint? resourceType, uint? resourceGroup, ulong? resourceId, uint? resourceTypeMask, uint? resourceGroupMask, ulong? resourceIdMask, SearchDefaultPath searchDefaultPath)
        {
            // The masks default to all ones, so a field given without a mask is compared in full.
            uint _resourceType = uint.MaxValue;
            uint _resourceGroup = uint.MaxValue;
            ulong _resourceId = ulong.MaxValue;

            bool ruleT = resourceType.HasValue;
            bool ruleG = resourceGroup.HasValue;
            bool ruleI = resourceId.HasValue;

            bool maskT = resourceTypeMask.HasValue;
            bool maskG = resourceGroupMask.HasValue;
            bool maskI = resourceIdMask.HasValue;

            // A mask of all ones counts the same as no mask. This block and the two below settle
            // the mask flags and keep each mask in _resourceType, _resourceGroup and _resourceId
            // (all ones when none is given).
            if (ruleT)
            {
                if (maskT)
                {
                    _resourceType = resourceTypeMask.Value;
                    if (_resourceType == uint.MaxValue)
                    {
                        maskT = false;
                    }
                }
                else
                {
                    maskT = false;
                }

                uint type = resourceType.Value;
            }

            if (ruleG)
            {
                if (maskG)
                {
                    _resourceGroup = resourceGroupMask.Value;
                    if (_resourceGroup == uint.MaxValue)
                    {
                        maskG = false;
                    }
                }
                else
                {
                    maskG = false;
                }

                uint group = resourceGroup.Value;
            }

            if (ruleI)
            {
                if (maskI)
                {
                    _resourceId = resourceIdMask.Value;
                    if (_resourceId == ulong.MaxValue)
                    {
                        maskI = false;
                    }
                }
                else
                {
                    maskI = false;
                }

                ulong instance = resourceId.Value;
            }

            // Searching needs at least one criterion; otherwise control goes to the else branch,
            // which drops the cache.
            if (ruleT || ruleG || ruleI)
            {
                IEnumerable<string> files;
                // The cast tests for any flag at all. None scans searchPath, while every other
                // value scans only the top level of GameInstallation.InstallDir\Data\Client.
                if ((int)searchDefaultPath != 0)
                {
                    files = Directory.EnumerateFiles(Path.Combine(GameInstallation.InstallDir, "Data", "Client"), "*.package", SearchOption.TopDirectoryOnly);
                }
                else
                {
                    files = Directory.EnumerateFiles(searchPath, "*.package", SearchOption.TopDirectoryOnly);
                }

                ResourceReference resource = null;

                // Each given field matches on the bits of its mask, so all-ones masks match exactly.
                Func<Package, Package.IndexEntry?> find = p => p.Entries.Where(e => e.mnCompressionType != Package.CompressionType.DeletedRecord
                    && (!ruleT || (e.mType & _resourceType) == (resourceType.Value & _resourceType))
                    && (!ruleG || (e.mGroup & _resourceGroup) == (resourceGroup.Value & _resourceGroup))
                    && (!ruleI || (e.FullInstance & _resourceId) == (resourceId.Value & _resourceId)))
                    .Select(e => (Package.IndexEntry?)e).FirstOrDefault();

                // The cached package is searched before the folder or name filter is applied, so a
                // hit there is returned whatever searchDefaultPath selects on this call.
                if (lastPP != null)
                {
                    Package.IndexEntry? index = find(lastPP.sims4pp);
                    if (index.HasValue)
                    {
                        resource = new ResourceReference(lastPP.filename, index.Value);
                        return resource;
                    }
                }

                foreach (var filename in files)
                {
                    // The cached file was already searched above. The check compares full path
                    // strings exactly.
                    if (lastPP != null && filename == lastPP.filename)
                    {
                        continue;
                    }

                    // None and All accept every file. Any other value needs the file name, without
                    // extension, to begin with a selected prefix, ignoring case. Example:
                    // Strings|UI (4|32 = 36) accepts "Strings_ENG_US" and "UI" but skips
                    // "ClientFullBuild0".
                    switch (searchDefaultPath)
                    {
                    case SearchDefaultPath.None:
                    case SearchDefaultPath.All:
                        break;
                    default:
                        {
                            var path = Path.GetFileNameWithoutExtension(filename);
                            bool valid = false;

                            if ((searchDefaultPath & SearchDefaultPath.ClientDelta) != 0
                                && path.StartsWith("clientdelta", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.ClientFull) != 0
                                && path.StartsWith("clientfull", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Strings) != 0
                                && path.StartsWith("strings", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Magalog) != 0
                                && path.StartsWith("magalog", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Thumbnails) != 0
                                && path.StartsWith("thumbnails", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.UI) != 0
                                && path.StartsWith("ui", StringComparison.OrdinalIgnoreCase))
                                valid = true;

                            // This continue sits inside the switch but moves on to the next file
                            // of the enclosing foreach.
                            if (!valid)
                            {
                                continue;
                            }
                        }
                        break;
                    }

                    // Each accepted file is opened and searched in turn. Only the first one with a
                    // match is kept, becoming the new lastPP, and the loop stops there.
                    Package pp = Package.Open(filename);
                    Package.IndexEntry? index = find(pp);

                    if (index.HasValue)
                    {
                        resource = new ResourceReference(filename, index.Value);
                        lastPP = new PackageFileRef(filename, pp);
                        break;
                    }
                }
                
                // Null when neither the cache nor any scanned file had a matching entry.
                return resource;
            }
            else
            {
                // A call with no type, group or id forgets the cached package, so the next search
                // starts from the folder alone.
                lastPP = null;
            }

            return null;
        }

        /// <summary>
        /// Takes the same criteria and folder choice as FindResource, with the flags first. It
        /// returns null when no type, group or id is given. It neither reads nor writes lastPP.
        /// </summary>
        public static List<ResourceReference> FindAllResources(
            SearchDefaultPath searchDefaultPath,
            string searchPath, 
            uint? resourceType, 
            uint? resourceGroup, 
            ulong? resourceId, 
            uint? resourceTypeMask, 
            uint? resourceGroupMask, 
            ulong? resourceIdMask)
        {
            bool ruleT = resourceType.HasValue;
            bool ruleG = resourceGroup.HasValue;
            bool ruleI = resourceId.HasValue;

            bool maskT = resourceTypeMask.HasValue;
            bool maskG = resourceGroupMask.HasValue;
            bool maskI = resourceIdMask.HasValue;

            // The all-ones test matches FindResource, but the mask values are not copied into
            // locals here.
            if (ruleT)
            {
                if (maskT)
                {
                    if (resourceTypeMask.Value == uint.MaxValue)
                    {
                        maskT = false;
                    }
                }
                else
                {
                    maskT = false;
                }

                uint type = resourceType.Value;
            }

            if (ruleG)
            {
                if (maskG)
                {
                    if (resourceGroupMask.Value == uint.MaxValue)
                    {
                        maskG = false;
                    }
                }
                else
                {
                    maskG = false;
                }

                uint group = resourceGroup.Value;
            }

            if (ruleI)
            {
                if (maskI)
                {
                    if (resourceIdMask.Value == ulong.MaxValue)
                    {
                        maskI = false;
                    }
                }
                else
                {
                    maskI = false;
                }

                ulong instance = resourceId.Value;
            }

            if (ruleT || ruleG || ruleI)
            {
                IEnumerable<string> files;
                if ((int)searchDefaultPath != 0)
                {
                    files = Directory.EnumerateFiles(Path.Combine(GameInstallation.InstallDir, "Data", "Client"), "*.package", SearchOption.TopDirectoryOnly);
                }
                else
                {
                    files = Directory.EnumerateFiles(searchPath, "*.package", SearchOption.TopDirectoryOnly);
                }

                List<ResourceReference> resources = new List<ResourceReference>();

                // Uses the same prefix filter as FindResource, accepting every file for None and
                // All.
                foreach (var filename in files)
                {
                    switch (searchDefaultPath)
                    {
                    case SearchDefaultPath.None:
                    case SearchDefaultPath.All:
                        break;
                    default:
                        {
                            var path = Path.GetFileNameWithoutExtension(filename);
                            bool valid = false;

                            if ((searchDefaultPath & SearchDefaultPath.ClientDelta) != 0
                                && path.StartsWith("clientdelta", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.ClientFull) != 0
                                && path.StartsWith("clientfull", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Strings) != 0
                                && path.StartsWith("strings", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Magalog) != 0
                                && path.StartsWith("magalog", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.Thumbnails) != 0
                                && path.StartsWith("thumbnails", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                            else if (!valid
                                && (searchDefaultPath & SearchDefaultPath.UI) != 0
                                && path.StartsWith("ui", StringComparison.OrdinalIgnoreCase))
                                valid = true;
                        }
                        break;
                    }
                }

                return resources;
            }

            return null;
        }

        

        /// <summary>
        /// tgi holds up to three hex strings, for type, group and instance. A missing, blank or
        /// unparsable string drops that field. Zero also counts as not given: "0x00000000" loses
        /// its prefix and leading zeros, becomes empty, and fails to parse. The method returns null
        /// when no field remains.
        /// </summary>
        public static List<ResourceReference> SearchTGI(string path, params string[] tgi)
        {
            uint uType = 0;
            uint uGroup = 0;
            ulong uInstance = 0;

            bool bType = tgi.Length != 0 && !string.IsNullOrWhiteSpace(tgi[0]);
            bool bGroup = tgi.Length > 1 && !string.IsNullOrWhiteSpace(tgi[1]);
            bool bInstance = tgi.Length > 2 && !string.IsNullOrWhiteSpace(tgi[2]);

            if (bType)
            {
                bType = ToUInt32(tgi[0].Trim(), out uType);
            }
            if (bGroup)
            {
                bGroup = ToUInt32(tgi[1].Trim(), out uGroup);
            }
            if (bInstance)
            {
                bInstance = ToUInt64(tgi[2].Trim(), out uInstance);
            }

            // With at least one parsed field, only top-level .package files under path are
            // enumerated.
            if (bType || bGroup || bInstance)
            {
                IEnumerable<string> files = Directory.EnumerateFiles(path, "*.package", SearchOption.TopDirectoryOnly);

                List<ResourceReference> resources = new List<ResourceReference>();

                foreach (var filename in files)
                {
                }

                return resources;
            }

            return null;
        }

        /// <summary>
        /// A null key looks up key 0. The string table is taken from the package's first index
        /// entry. The method returns null when the key is absent.
        /// </summary>
        public static string FindLocaleStrings(string filename, uint? key)
        {
            uint _key = 0;
            if (key.HasValue && key.HasValue)
            {
                _key = key.Value;
            }

            Package pp = Package.Open(filename);
            StringTable strings = StringTable.Open(pp.GetResource(pp.Entries.FirstOrDefault()));

            string text;
            if (strings.Entries.TryGetValue(_key, out text))
            {
                return text;
            }

            return null;
        }

        /// <summary>
        /// Collects every entry whose text contains text, ignoring case. An empty text matches at
        /// index 0, so every entry is returned. Keys come from a dictionary, so Add never meets a
        /// duplicate.
        /// </summary>
        public static Dictionary<uint, string> FindInLocaleStrings(string filename, string text)
        {
            Package pp = Package.Open(filename);
            StringTable strings = StringTable.Open(pp.GetResource(pp.Entries.FirstOrDefault()));

            Dictionary<uint, string> result = new Dictionary<uint, string>();

            foreach (var entry in strings.Entries)
            {
                if (entry.Value.IndexOf(text, 0, StringComparison.OrdinalIgnoreCase) != -1)
                {
                    result.Add(entry.Key, entry.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the same key from each file in path that fits the Strings_???_??.package pattern,
        /// in enumeration order. Files lacking the key add nothing, so an array position does not
        /// identify its file.
        /// </summary>
        public static string[] FindAllLocaleStrings(string path, uint? key)
        {
            uint _key = 0;
            if (key.HasValue && key.HasValue)
            {
                _key = key.Value;
            }

            IEnumerable<string> files = Directory.EnumerateFiles(path, "Strings_???_??.package");
            List<string> localeStringtable = new List<string>();

            foreach (var filename in files)
            {
                Package pp = Package.Open(filename);
                StringTable strings = StringTable.Open(pp.GetResource(pp.Entries.FirstOrDefault()));

                string text;
                if (strings.Entries.TryGetValue(_key, out text))
                {
                    localeStringtable.Add(text);
                }
            }

            return localeStringtable.ToArray();
        }

        #region UInt utils

        /// <summary>
        /// Parses hex, with an optional 0x, and removes leading zeros and spaces. Each '?' becomes
        /// a wildcard digit. The mask starts all ones and shifts left four bits per hex or '?'
        /// character, and only a real digit ORs back 0xF. Example: "12?4" gives result 0x1204 and
        /// mask 0xFFFFFF0F, so bits 4-7 are ignored. Without '?', a nonzero result gets an all-ones
        /// mask for an exact match.
        /// </summary>
        private static bool ToUInt32(string value, out uint result, out uint mask)
        {
            mask = 0;
            result = 0;

            // The prefix is removed before leading zeros are trimmed, so "0x0012" reduces to "12".
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                value = value.Substring(2);

            value = value.TrimStart('0').Replace(" ", "");

            if (string.IsNullOrWhiteSpace(value))
                return false;

            // Wildcards are replaced by '0' only after the mask is built, so TryParse sees plain
            // hex digits.
            if (value.Contains('?'))
            {
                mask = uint.MaxValue;

                for (int i = 0; i < value.Length; ++i)
                {
                    char c = value[i];
                    if ((c >= '0' && c <= '9') ||
                        (c >= 'a' && c <= 'f') ||
                        (c >= 'A' && c <= 'F') ||
                        c == '?')
                    {
                        mask = mask << 4;
                        if (c != '?')
                        {
                            mask = mask | 0x0F;
                        }
                    }
                }

                value = value.Replace('?', '0');
            }

            if (uint.TryParse(value, NumberStyles.HexNumber, null, out result))
            {
                if (result != 0 && mask == 0)
                {
                    mask = uint.MaxValue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 64-bit counterpart of the masked parser, with the same steps on ulong. Example: "?F"
        /// gives result 0x0F and mask 0xFFFFFFFFFFFFFF0F.
        /// </summary>
        private static bool ToUInt64(string value, out ulong result, out ulong mask)
        {
            mask = 0;
            result = 0;

            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                value = value.Substring(2);

            value = value.TrimStart('0').Replace(" ", "");

            if (string.IsNullOrWhiteSpace(value))
                return false;

            if (value.Contains('?'))
            {
                mask = ulong.MaxValue;

                for (int i = 0; i < value.Length; ++i)
                {
                    char c = value[i];
                    if ((c >= '0' && c <= '9') ||
                        (c >= 'a' && c <= 'f') ||
                        (c >= 'A' && c <= 'F') ||
                        c == '?')
                    {
                        mask = mask << 4;
                        if (c != '?')
                        {
                            mask = mask | 0x0Ful;
                        }
                    }
                }

                value = value.Replace('?', '0');
            }

            if (ulong.TryParse(value, NumberStyles.HexNumber, null, out result))
            {
                if (result != 0ul && mask == 0ul)
                {
                    mask = ulong.MaxValue;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Plain 32-bit hex parser with no wildcards. An input made only of zeros is empty after
        /// trimming and returns false with result 0. More than eight significant digits make
        /// TryParse fail, so it returns false. Inner spaces are removed, so "12 34" parses as
        /// 0x1234.
        /// </summary>
        private static bool ToUInt32(string value, out uint result)
        {
            result = 0;

            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                value = value.Substring(2);

            value = value.TrimStart('0').Replace(" ", "");

            if (!string.IsNullOrWhiteSpace(value)
                && uint.TryParse(value, NumberStyles.HexNumber, null, out result))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 64-bit counterpart, accepting up to sixteen significant hex digits. All-zero input again
        /// returns false with result 0.
        /// </summary>
        private static bool ToUInt64(string value, out ulong result)
        {
            result = 0;

            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                value = value.Substring(2);

            value = value.TrimStart('0').Replace(" ", "");

            if (!string.IsNullOrWhiteSpace(value)
                && ulong.TryParse(value, NumberStyles.HexNumber, null, out result))
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
