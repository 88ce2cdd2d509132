/*
 * Loads and caches a catalog of purchasable content items, and links those items into parent/child
 * groups. GetCatalog first tries a resource inside an installed package. If that resource is
 * absent, it deserializes a copy embedded in the assembly and appends entries read from an
 * optional XML patch file near the executable. The result stays in a static field until Reset
 * clears it, so later GetCatalog and GetCatalogEx calls reuse it. The private helpers turn patch
 * XML text into pack ids, hashes and id arrays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Sims4.GameData;
using Sims4.GameData.Component;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using SeldaZa.IO;

namespace Sims4TrayImporter.Helpers
{
    /// <summary>
    /// Stateful despite being static: the cached catalog is shared by every caller in the process.
    /// </summary>
    internal static class MtxCatalogHelper
    {
        /// <summary>
        /// Wrapper that adds tree links to a catalog item without altering the item; GetCatalogEx
        /// fills Parent and Children.
        /// </summary>
        public class MTXITEMEX
        {
            #region Fields

            /// <summary>
            /// The wrapped item; the id array and group are read through it.
            /// </summary>
            public readonly MTXCatalog.MTXITEM Original;

            #endregion


            /// <summary>
            /// Never returns null. When the item has no id array, the wrapper creates one empty
            /// array on first read and keeps it, so repeated reads return the same instance.
            /// </summary>
            public uint[] MTX_IDS { get { return Original.MTX_IDS ?? _MTX_IDS ?? (_MTX_IDS = new uint[0]); } }

            /// <summary>
            /// Set by GetCatalogEx when some item's id equals this item's CatalogGroup; otherwise
            /// it stays null.
            /// </summary>
            public MTXITEMEX Parent;

            /// <summary>
            /// Created on first access, so reading it on a leaf allocates an empty list.
            /// </summary>
            public List<MTXITEMEX> Children { get { return _children ?? (_children = new List<MTXITEMEX>()); } }

            /// <summary>
            /// Fixed at construction; GetCatalogEx leaves it at the default false.
            /// </summary>
            public bool IsOrphan { get; }

            public uint CatalogGroup
            {
                get { return Original.CatalogGroup; }
            }

            #region Constructors

            public MTXITEMEX(MTXCatalog.MTXITEM item, bool isOrphan = false)
            {
                Original = item;
                IsOrphan = isOrphan;
            }

            #endregion

            #region Methods

            public override string ToString()
            {
                return Original.ToString();
            }

            #endregion

            private uint[] _MTX_IDS;
            private List<MTXITEMEX> _children;
        }

        #region Fields

        /// <summary>
        /// Cache shared by all callers; null means the catalog is not loaded yet or was cleared by
        /// Reset.
        /// </summary>
        private static MTXCatalog catalog;

        #endregion


        #region PatchIndex

        /// <summary>
        /// Required root element name. LoadCatalogPatch ignores a patch document whose root has
        /// another name, and CompareVersion ranks such a document lowest.
        /// </summary>
        private const string patch_name = "ContentIndexPatch";
        private const string patch_filename = "ContentIndexPatch.xml";

        #endregion


        /// <summary>
        /// Lazy loader: returns the cached catalog when set, otherwise fills the cache from one of
        /// two sources. Only the embedded-copy path appends patch entries; a catalog read from the
        /// installed package is returned without them.
        /// </summary>
        public static MTXCatalog GetCatalog()
        {
            if (catalog == null)
            {
                // The package path is built from the install directory. The package is disposed
                // when this block exits, after the resource stream has been read.
                using (
                    Package package =
                        Package.Open(Path.Combine(GameInstallation.InstallDir, "Data", "Client",
                            "ClientDeltaBuild0.package")))
                {
                    // Looks up one resource by type, group and instance. The same instance appears
                    // in the name of the embedded archive below, which holds the fallback copy.
                    var indexEntry = package.Find(0x6DFF1A66U, 0, 0xB28998B2432C8CB0);

                    // A null result means the package lacks the resource, and control falls
                    // through to the embedded copy.
                    if (indexEntry != null)
                    {
                        using (Stream s = package.GetResource(indexEntry.Value))
                        {
                            var mTXCatalog = new MTXCatalog();

                            mTXCatalog.Deserialize(s);
                            // Assigns and returns in one step, so the cached value and the result
                            // are the same object.
                            return catalog = mTXCatalog;
                        }
                    }
                }
                // Fallback source: a zip archive embedded as a manifest resource, of which only
                // the first entry is read.
                using (Stream s = Utility.GetManifestResource("Resources", "MTXCATALOG_0xB28998B2432C8CB0.zip"))
                {
                    using (var arch = SharpCompress.Archives.ArchiveFactory.Open(s))
                    using (Stream ins = SharpCompressHelper.Open(arch.Entries.FirstOrDefault()))
                    {
                        var mTXCatalog = new MTXCatalog();
                        mTXCatalog.Deserialize(ins);
                        // Cached before the patch is appended. Because the same object is then
                        // modified, the cache ends up holding the patched items.
                        catalog = mTXCatalog;

                        var items = LoadCatalogPatch();
                        // Patch items go after the originals. In GetCatalogEx, a patch item that
                        // shares an id with an original therefore overwrites it in the id map.
                        mTXCatalog.items = mTXCatalog.items.Concat(items).ToArray();
                    }
                }
            }
            return catalog;
        }

        /// <summary>
        /// Wraps every catalog item and links the wrappers into groups. Each wrapper is registered
        /// under each of its ids, and later items overwrite earlier ones for a shared id. Then each
        /// registered item's CatalogGroup is looked up in that id map, and a hit becomes its
        /// parent. Example: item A with ids {5} and item B with ids {9} and CatalogGroup 5 gives
        /// B.Parent = A and A.Children = [B].
        /// </summary>
        public static MTXITEMEX[] GetCatalogEx()
        {
            // New wrappers are made on every call, so links built by an earlier call are not part
            // of this result.
            var items = GetCatalog().items.Select(k => new MTXITEMEX(k)).ToArray();
            var MTXs = new Dictionary<uint, MTXITEMEX>(items.Length);
            // Items with a null or empty id array never enter the map, so they can be neither
            // parent nor child, but they still appear in the returned array.
            foreach (var item in items.Where(k => k.Original.MTX_IDS != null && k.Original.MTX_IDS.Length > 0))
            {
                foreach (var MTX_ID in item.Original.MTX_IDS)
                {
                    MTXs[MTX_ID] = item;
                }
            }

            foreach (var kv in MTXs)
            {
                MTXITEMEX item;
                // A group value that matches no id leaves the item with no parent.
                if (kv.Value != null && MTXs.TryGetValue(kv.Value.Original.CatalogGroup, out item))
                {
                    kv.Value.Parent = item;
                    item.Children.Add(kv.Value);
                }
            }

            // Returns a copy of the wrapper array; the wrappers themselves are the ones linked
            // above.
            return items.ToArray();
        }



        /// <summary>
        /// 加载Index补丁
        /// 
        /// 当Index中的内容未能更新到最新时使用
        /// </summary>
        private static MTXCatalog.MTXITEM[] LoadCatalogPatch()
        {
            // Two candidate locations are computed. If building either path throws, the patch is
            // treated as absent and an empty array is returned.
            string path, compatiblepath;
            try
            {
                // Directory of the first command-line argument, which is the running program's
                // path.
                path = Path.Combine(Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]), patch_filename);
                compatiblepath = Path.Combine(path, patch_filename);
            }
            catch
            {
                Console.WriteLine("Can't load catalog patch !");
                return new MTXCatalog.MTXITEM[] { };
            }

            // A missing file yields null. A file that exists but is not well-formed XML makes
            // XElement.Load throw, and this method does not catch that.
            var pathRoot = File.Exists(path) ? XElement.Load(path) : null;
            var compatiblepathRoot = File.Exists(compatiblepath) ? XElement.Load(compatiblepath) : null;
            // With no patch file at either location, nothing is appended.
            if (pathRoot == null && compatiblepathRoot == null)
            {
                return new MTXCatalog.MTXITEM[] { };
            }
            XElement ContentIndexPatch;
            // The compatiblepath document is passed first and is chosen on a tie or when it ranks
            // higher; the other is chosen when it ranks higher. Example: only the
            // executable-directory file exists, CompareVersion returns -1, and that file is used.
            var comparer = CompareVersion(compatiblepathRoot, pathRoot);
            if (comparer == 0)
            {
                ContentIndexPatch = compatiblepathRoot;
            }
            else if (comparer < 0)
            {
                ContentIndexPatch = pathRoot;
            }
            else
            {
                ContentIndexPatch = compatiblepathRoot;
            }

            // The chosen root must still carry the expected name; otherwise no items are added.
            if (ContentIndexPatch != null && ContentIndexPatch != null && ContentIndexPatch.Name == patch_name)
            {
                var patches = ContentIndexPatch.GetElement("Patches");

                var items = new List<MTXCatalog.MTXITEM>();

                // Each Patch element becomes one item with only PackId, NameHash and MTX_IDS set;
                // its other fields keep their defaults.
                foreach (var ep in patches.Elements("Patch"))
                {
                    var item = new MTXCatalog.MTXITEM();
                    // A missing or unrecognised pack_id gives the -1 value from ValueToPackID.
                    item.PackId = ValueToPackID(GetValue(ep.Attribute("pack_id")));
                    // A missing NameHash element yields key 0.
                    item.NameHash = new LocKey() { Key = ValueToUInt(GetValue(ep.Element("NameHash"))) };
                    // All Items children are joined with commas before parsing, so ids may be
                    // listed in one element or spread over several.
                    item.MTX_IDS = ValueToUIntArray(JointValues(ep.Elements("Items"), ", "));
                    items.Add(item);
                }

                return items.ToArray();
            }

            return new MTXCatalog.MTXITEM[] { };
        }

        #region Helper

        #region Strings to *

        /// <summary>
        /// Parses a hash written as 0x-prefixed hex, bare hex or decimal; null, blank or invalid
        /// text returns 0. Without a prefix, it scans at most the first 8 characters, shifting in
        /// one hex nibble per digit or letter. If any letter A-F appeared, the nibble value is
        /// returned; if only digits appeared, the whole trimmed string is parsed as decimal.
        /// Examples: "0x1A", "1a" and "26" each give 26, and "1g" gives 0.
        /// </summary>
        private static uint ValueToUInt(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                var v = value.Trim();

                if (v.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Text after the prefix goes straight to uint.Parse, which throws on a non-hex
                    // character or on a value too large for a uint.
                    return uint.Parse(v.Substring(2), NumberStyles.HexNumber);
                }

                var state = true;
                var hexState = false;
                var n = 0U;
                // Only the first 8 characters are checked, which is the most hex digits a uint
                // holds.
                var l = Math.Min(8, v.Length);
                // j stays 0 for the first character so the first nibble is not shifted, then
                // becomes 4 for every later one.
                var j = 0;
                for (var i = 0; i < l; i++)
                {
                    switch (v[i])
                    {
                        case 'A':
                        case 'a':
                            n = (n << j) | 0xAU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case 'B':
                        case 'b':
                            n = (n << j) | 0xBU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case 'C':
                        case 'c':
                            n = (n << j) | 0xCU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case 'D':
                        case 'd':
                            n = (n << j) | 0xDU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case 'E':
                        case 'e':
                            n = (n << j) | 0xEU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case 'F':
                        case 'f':
                            n = (n << j) | 0xFU;
                            if (!hexState)
                            {
                                hexState = true;
                            }
                            break;
                        case '0':
                            n = (n << j) | 0U;
                            break;
                        case '1':
                            n = (n << j) | 1U;
                            break;
                        case '2':
                            n = (n << j) | 2U;
                            break;
                        case '3':
                            n = (n << j) | 3U;
                            break;
                        case '4':
                            n = (n << j) | 4U;
                            break;
                        case '5':
                            n = (n << j) | 5U;
                            break;
                        case '6':
                            n = (n << j) | 6U;
                            break;
                        case '7':
                            n = (n << j) | 7U;
                            break;
                        case '8':
                            n = (n << j) | 8U;
                            break;
                        case '9':
                            n = (n << j) | 9U;
                            break;
                        default:
                            if (char.IsWhiteSpace(v[i]))
                            {
                                // Whitespace leaves n and state unchanged, so "1 A" is read like
                                // "1A" and gives 26.
                                continue;
                            }
                            // Any other character marks the text invalid; the loop still runs to
                            // its end, but the method then returns 0.
                            state = false;
                            break;
                    }
                    j = 4;
                }
                if (state)
                {
                    if (hexState)
                    {
                        return n;
                    }
                    // Digits only, so the text is reparsed as decimal: "10" gives 10, not 16.
                    // uint.Parse throws on overflow.
                    return uint.Parse(v);
                }
            }

            return 0;
        }

        /// <summary>
        /// Splits on commas, parses each part with ValueToUInt, drops zeros, sorts and removes
        /// duplicates. Example: "0x10, 5, 5, x" gives [5, 16], because "x" parses to 0 and is
        /// dropped. If a part throws, parsing stops there, but values gathered so far are kept.
        /// Blank input gives an empty array.
        /// </summary>
        private static uint[] ValueToUIntArray(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                var kvs = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                var ret = new List<uint>(kvs.Length);
                var j = 0;
                try
                {
                    foreach (var s in kvs)
                    {
                        var h = ValueToUInt(s);
                        if (h != 0)
                        {
                            ret.Add(h);
                        }
                        ++j;
                    }
                }
                catch
                {
                }
                ret.Sort();
                return ret.Distinct().ToArray();
            }
            return new uint[] { };
        }

        /// <summary>
        /// Matches the text against GamePackID member names, ignoring case. No match or blank input
        /// yields -1 cast to GamePackID, which the unchecked cast allows even if no member has that
        /// value.
        /// </summary>
        private static GamePackID ValueToPackID(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                foreach (var v in Enum.GetValues(typeof(GamePackID)))
                {
                    if (v.ToString().Equals(value, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return (GamePackID)v;
                    }
                }
            }

            return unchecked((GamePackID)(-1));
        }

        #endregion

        /// <summary>
        /// 比较indexpatch的大小以确定哪一个更新的工具
        /// </summary>
        /// <param name="indexpatch1"></param>
        /// <param name="indexpatch2"></param>
        /// <returns>返回 -1：第一个比较小或等于null；1：第二个比较小或等于null；0：否则</returns>
        private static int CompareVersion(XElement indexpatch1, XElement indexpatch2)
        {
            try
            {
                // A null document ranks below a present one, and two nulls tie.
                if (indexpatch1 == null)
                {
                    return indexpatch2 == null ? 0 : -1;
                }
                else if (indexpatch2 == null)
                {
                    return 1;
                }

                var indexpatchs = new XElement[] { indexpatch1, indexpatch2 };
                int[] versions = new int[2];
                DateTime[] dates = new DateTime[2];
                for (int i = 0; i < 2; i++)
                {
                    // A root with the wrong name ranks lowest; the first document is checked
                    // first, so it loses if both are wrong.
                    if (indexpatchs[i].Name != patch_name)
                        return i == 0 ? -1 : 1;

                    var description = indexpatchs[i].GetElement("Description");
                    if (description != null)
                    {
                        int v;
                        // An unparseable version becomes -1. An unparseable date becomes
                        // DateTime.MinValue, so a dated patch beats an undated one of the same
                        // version.
                        versions[i] = int.TryParse(description.GetElementValue("Version"), out v) ? v : -1;

                        DateTime d;
                        dates[i] = DateTime.TryParseExact(description.GetElementValue("Date"), "yyyy-MM-dd", null,
                            DateTimeStyles.AssumeLocal, out d) ? d : default(DateTime);
                    }
                    else
                    {
                        return i == 0 ? -1 : 1;
                    }
                }
                //版本大的，比大小为1；版本等于的，日期大的比大小为1；
                //版本小的，比大小为-1; 版本等于的，日期小的比大小为-1;
                //版本和日期都相等的，比大小为0。
                if (versions[0] == versions[1])
                    return DateTime.Compare(dates[0], dates[1]);
                // Example: versions 3 and 2 give 1 whatever the dates are.
                return versions[0] > versions[1] ? 1 : -1;
            }
            catch
            { }
            // Any exception while reading elements counts as a tie, which makes LoadCatalogPatch
            // choose the first argument, the compatiblepath document.
            return 0;
        }

        /// <summary>
        /// Null-tolerant accessor, so a missing attribute reads as null, which the parsers turn
        /// into defaults.
        /// </summary>
        private static string GetValue(XAttribute attribute)
        {
            if (attribute != null)
                return attribute.Value;
            return null;
        }

        /// <summary>
        /// Same as the attribute overload, but for a possibly missing element.
        /// </summary>
        private static string GetValue(XElement element)
        {
            if (element != null)
                return element.Value;
            return null;
        }

        /// <summary>
        /// Concatenates the non-blank element texts, trimming each and stripping its trailing
        /// commas, joins them with separator, then collapses ",,". Example: "1,2," and " 3 " give
        /// "1,2, 3". A null sequence gives null, and an empty one gives "".
        /// </summary>
        private static string JointValues(IEnumerable<XElement> elements, string separator = ", ")
        {
            if (elements != null)
            {
                var value = "";
                foreach (var ele in elements)
                {
                    var v = GetValue(ele);
                    if (!string.IsNullOrWhiteSpace(v))
                    {
                        if (value.Length > 0)
                        {
                            value = value + separator + v.Trim().TrimEnd(',');
                        }
                        else
                        {
                            value = value + v.Trim().TrimEnd(',');
                        }
                    }
                }
                return value.Replace(",,", ",");
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Clears the cache, so the next GetCatalog reloads from the package or the embedded copy
        /// and rereads the patch file. Wrappers from earlier GetCatalogEx calls still refer to the
        /// old items.
        /// </summary>
        public static void Reset()
        {
            catalog = null;
        }
    }
}
