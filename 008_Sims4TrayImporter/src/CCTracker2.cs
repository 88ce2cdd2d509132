/*
 * Finds the package files that supply the custom content a tray household, lot or room refers to.
 * FindCC pulls CAS part, skin tone, lot object and resource key ids out of the tray data and hands
 * them to BuildPackageListNEW4. That method matches them against a static index that BuildCache4
 * builds from the game folders, the user mods folder and optional custom folders; on later calls
 * only the origins whose cached files or folders changed on disk are rescanned. Matches found in
 * game folders under the same key are reduced to the single highest-priority copy, and ids that
 * match nothing can be kept as orphans that have no file. Pass2 then reads each matched CAS part
 * from user packages to collect the keys it references, and Pass3 attaches each such key to
 * another user package that holds it, or drops it when the part's own package already has it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Component;
using Sims4.GameData.Resources;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.Outfits;
using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.LotTemplatePB;
using Sims4TrayImporter.Helpers;

using IndexEntry = Sims4.GameData.Package.IndexEntry;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Settings are stored per instance, but the package index sits in static fields, so every
    /// instance shares it and sees what any other instance cached. FindCC is the public entry
    /// point, and the remaining members are the steps it drives.
    /// </summary>
    class CCTracker2
    {
        #region Models
        /// <summary>
        /// Gate for custom folders: while this is false, GetSearchFoldersEx and GetSearchFolders
        /// ignore the folder array they are given and return only game and user-mods directories.
        /// </summary>
        bool allowCustomSearch;
        public bool AllowCustomSearch
        {
            get { return allowCustomSearch; }
            set 
            {
                // The comparison only skips a same-value write; nothing else reacts when the value
                // changes.
                if (value != allowCustomSearch)
                {
                    allowCustomSearch = value;
                }    
            }
        }

        /// <summary>
        /// Folders that FindCC passes to every BuildPackageList call. Entries may hold environment
        /// variables, which are expanded and made absolute only when the search folders are
        /// resolved, and entries that do not exist are then dropped.
        /// </summary>
        string[] customSearchFolders;
        public string[] CustomSearchFolders
        {
            get { return customSearchFolders; }
            set
            {
                // Arrays are compared by reference here, so assigning a new array with the same
                // contents still replaces the stored one.
                if (value != customSearchFolders)
                {
                    customSearchFolders = value;
                }
            }
        }

        /// <summary>
        /// While false, BuildPackageListNEW4 skips every origin at or above Common in the cache, so
        /// only matches from Custom and UserMods folders are reported.
        /// </summary>
        bool includeOriginals;
        public bool IncludeOriginals
        {
            get { return includeOriginals; }
            set
            {
                includeOriginals = value;
            }
        }

        /// <summary>
        /// While true, requested ids that no cached package holds are still returned, as references
        /// with group 0 and no file, after the found ones.
        /// </summary>
        bool includeOrphans;
        public bool IncludeOrphans
        {
            get { return includeOrphans; }
            set
            {
                includeOrphans = value;
            }
        }

        /// <summary>
        /// AllowCustomSearch is not set here and keeps its default of false, so custom folders are
        /// ignored until a caller enables them.
        /// </summary>
        public CCTracker2(bool includeOriginals = false, bool includeOrphans = false)
        {
            this.includeOriginals = includeOriginals;
            this.includeOrphans = includeOrphans;
        }
        #endregion

        #region Cache

        #region FileRefs
        /// <summary>
        /// Search pattern for Directory.EnumerateFiles, where ? stands for one character and * for
        /// any run. Traced: "ClientFullBuild0.package" fits as Client + "Full" + "" + Build0, and
        /// "ClientDeltaBuild0.package" fits as Client + "Delt" + "a" + Build0, since both have 'l'
        /// as the third letter after Client.
        /// </summary>
        const string BothBuilds = "Client??l?*Build0.package";
        const string FullBuildOnly = "ClientFullBuild0.package";
        const string DeltaBuildOnly = "ClientDeltaBuild0.package";
        /// <summary>
        /// Used for user and custom folders; combined with the recursive search, it accepts any
        /// .package file at any depth.
        /// </summary>
        const string AllPackages = "*.package";
        #endregion

        /// <summary>
        /// A bit set over the FolderOrigin values, used to say which origin sections of the static
        /// caches BuildCache4 must rebuild. FolderOriginToFlags converts FolderOrigin values into
        /// these bits.
        /// </summary>
        [Flags]
        enum FolderOriginFlags
        {
            None = 0,
            Custom = 1,
            UserMods = 1 << 1,
            Common = 1 << 2,
            Packs = 1 << 3,
            Deltas = 1 << 4,
            /// <summary>
            /// Union of all five bits, 31, used for the first full build.
            /// </summary>
            All = Custom | UserMods | Common | Packs | Deltas
        }

        #region GetSearchFoldersEx
        /// <summary>
        /// Returns the folders BuildCache4 scans, each tagged with its origin: the game directories
        /// come first, followed by the custom folders that survive the filtering. If the filtering
        /// throws, an empty list is returned, and then not even the game directories are scanned.
        /// </summary>
        IEnumerable<FolderSource> GetSearchFoldersEx(string[] customFolders)
        {
            // The Select calls are deferred, so fresh FolderSource objects are created each time
            // ea is enumerated: once per custom folder in the loop below and once more by
            // InsertRange, which yields the instances that are actually returned.
            var a = ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.Common).Select(k => new FolderSource(k, FolderOrigin.Common));
            var b = ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.Deltas).Select(k => new FolderSource(k, FolderOrigin.Deltas));
            var c = ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.GamePacks).Select(k => new FolderSource(k, FolderOrigin.Packs));
            var d = ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.UserMods).Select(k => new FolderSource(k, FolderOrigin.UserMods));
            // The concatenation order is Common, Packs, Deltas, UserMods, and BuildCache4 visits
            // the game folders in that order.
            var ea = a.Concat(c).Concat(b).Concat(d);

            var fa = new List<FolderSource>();

            var bufferDownMods = new List<string>();

            // A null or empty array, or a disabled custom search, leaves the buffer empty, and the
            // result is then just the game directories.
            if (allowCustomSearch && customFolders != null && customFolders.Length > 0)
            {
                bufferDownMods.AddRange(customFolders);
            }

            foreach (var k in bufferDownMods)
            {
                // A malformed entry, for example one with characters that GetFullPath rejects,
                // throws here and is skipped on its own; a path that does not exist is skipped
                // silently.
                try
                {
                    var path = Path.GetFullPath(Environment.ExpandEnvironmentVariables(k));
                    if (Directory.Exists(path))
                    {
                        var d1 = new FolderSource(path, FolderOrigin.Custom);
                        fa.Add(d1);
                    }
                }
                catch { }
            }

            try
            {
                // Sorting puts a parent path before its inner folders, so comparing each
                // entry with the entries before it is enough to drop nested folders.
                fa = fa.OrderBy(k => k.FullName).ToList();

                // diminish redundant search folders (inner folders and game directories)
                for (int i = 0; i < fa.Count; i++)
                {
                    // An entry is dropped when ComparePathRelation reports a relation to any
                    // earlier entry with a non-negative relation value. The i-- keeps the index on
                    // the element that slides into the removed slot, so that element is still
                    // checked.
                    if (fa.Take(i).Any(p => PathComparer.ComparePathRelation(fa[i].Name, p.Name, out int relation) && relation >= 0))
                    {
                        fa.RemoveAt(i--);
                        continue;
                    }

                    foreach (var fs in ea)
                    {
                        // A custom folder that lies inside a game directory, or contains one,
                        // would be scanned twice, so it is removed. After a removal the
                        // comparison stops.
                        if (PathComparer.ComparePathRelation(fa[i].Name, fs.Name, out _))
                        {
                            fa.RemoveAt(i--);
                            break;
                        }
                    }
                }

                // Game directories are put in front of the surviving custom folders, so
                // BuildCache4 caches them before any custom folder.
                fa.InsertRange(0, ea);

                return fa;
            }
            catch { }

            // Reached only when the sorting or filtering threw.
            return new List<FolderSource>();
        }
        #endregion

        #region GetSearchFolders
        /// <summary>
        /// A string-only variant of GetSearchFoldersEx. It asks for Common, GamePacks and UserMods
        /// in a single call (no Deltas) and attaches no origin to the paths.
        /// </summary>
        IEnumerable<string> GetSearchFolders(string[] customFolders)
        {
            var ea = ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.Common | ResourceFinder2.GameDirectories.GamePacks |
                                                        ResourceFinder2.GameDirectories.UserMods);
            
            var fa = new List<string>();
            
            var bufferDownMods = new List<string>();

            if (allowCustomSearch && customFolders != null && customFolders.Length > 0)
            {
                bufferDownMods.AddRange(customFolders);
            }

            foreach (var k in bufferDownMods)
            {
                try
                {
                    var path = Path.GetFullPath(Environment.ExpandEnvironmentVariables(k));
                    if (Directory.Exists(path))
                    {
                        fa.Add(path);
                    }
                }
                catch { }
            }

            // As in GetSearchFoldersEx, the sort lets each path be compared only with the entries
            // before it. List<string>.Sort uses the default string comparer.
            fa.Sort();

            // diminish redundant search folders (inner folders and game directories)
            for (int i = 0; i < fa.Count; i++)
            {
                // Same rule as in GetSearchFoldersEx: drop an entry that relates to an earlier one
                // with a non-negative relation, and step the index back after the removal.
                if (fa.Take(i).Any(p => PathComparer.ComparePathRelation(fa[i], p, out int relation) && relation >= 0))
                {
                    fa.RemoveAt(i--);
                    continue;
                }

                foreach (var fs in ea)
                {
                    // A custom path that ComparePathRelation relates to any game directory is
                    // removed, so that area is not listed twice.
                    if (PathComparer.ComparePathRelation(fa[i], fs, out _))
                    {
                        fa.RemoveAt(i--);
                        break;
                    }
                }
            }

            // This variant has no surrounding try, so an exception from ComparePathRelation
            // reaches the caller instead of producing an empty list.
            fa.InsertRange(0, ea);

            return fa;
        }
        #endregion
        
        #region GetAllowedFiles
        /// <summary>
        /// Maps an origin to the file pattern BuildCache4 enumerates with: Common folders take both
        /// client build files, Packs only the full build, Deltas only the delta build, and Custom,
        /// UserMods and any other value take every .package.
        /// </summary>
        private string GetAllowedFiles(FolderOrigin origin)
        {
            switch (origin)
            {
                case FolderOrigin.Common:
                    return BothBuilds;
                case FolderOrigin.Packs:
                    return FullBuildOnly;
                case FolderOrigin.Deltas:
                    return DeltaBuildOnly;
                case FolderOrigin.Custom:
                case FolderOrigin.UserMods:
                default:
                    return AllPackages;
            }
        }
        #endregion

        #region BuildCache4
        /// <summary>
        /// Index used to match requested ids: origin, then package file, then resource type, then
        /// instance id, then index entry. It holds only the CAS, skin tone and build/decoration
        /// types listed in BuildCache4, and lookups ignore the group, so one type's dictionary can
        /// hold a single entry per instance.
        /// </summary>
        static Dictionary<FolderOrigin, Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>> _cache4;
        /// <summary>
        /// Full index of every live entry in user packages (the Custom and UserMods origins), keyed
        /// by the complete type, group and instance. Pass2 and Pass3 use it to check which keys a
        /// package holds; BuildCache4 never fills the game origins, so their sections stay empty.
        /// </summary>
        static Dictionary<FolderOrigin, Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>> _cache4Ex;
        /// <summary>
        /// Scans the folders of every origin flagged in updateOrigins and rebuilds that origin's
        /// sections of both static caches, leaving the other origins as they were. On the very
        /// first call both caches are created for all five origins, so BuildPackageListNEW4 calls
        /// it with All at that point.
        /// </summary>
        void BuildCache4(string[] customFolders, FolderOriginFlags updateOrigins)
        {
            // The first build creates empty sections for every origin. Since this branch does not
            // read updateOrigins, a first call with None leaves both caches empty but non-null.
            if (_cache4 == null)
            {
                _cache4 = new Dictionary<FolderOrigin, Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>>()
                {
                    { FolderOrigin.Deltas, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Packs, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Common, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.UserMods, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Custom, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                };

                _cache4Ex = new Dictionary<FolderOrigin, Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>>()
                {
                    { FolderOrigin.Deltas, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>() },
                    { FolderOrigin.Packs, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>() },
                    { FolderOrigin.Common, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>() },
                    { FolderOrigin.UserMods, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>() },
                    { FolderOrigin.Custom, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>() },
                };
            }
            else
            {
                // Each flagged origin gets a fresh dictionary, which drops every file cached there
                // before; unflagged origins keep their entries. This is how a partial rescan,
                // driven by IsCacheNeedUpdate, replaces only the stale origins.
                if ((updateOrigins & FolderOriginFlags.Custom) == FolderOriginFlags.Custom) _cache4[FolderOrigin.Custom] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.UserMods) == FolderOriginFlags.UserMods) _cache4[FolderOrigin.UserMods] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Common) == FolderOriginFlags.Common) _cache4[FolderOrigin.Common] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Packs) == FolderOriginFlags.Packs) _cache4[FolderOrigin.Packs] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Deltas) == FolderOriginFlags.Deltas) _cache4[FolderOrigin.Deltas] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();

                if ((updateOrigins & FolderOriginFlags.Custom) == FolderOriginFlags.Custom) _cache4Ex[FolderOrigin.Custom] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.UserMods) == FolderOriginFlags.UserMods) _cache4Ex[FolderOrigin.UserMods] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Common) == FolderOriginFlags.Common) _cache4Ex[FolderOrigin.Common] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Packs) == FolderOriginFlags.Packs) _cache4Ex[FolderOrigin.Packs] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Deltas) == FolderOriginFlags.Deltas) _cache4Ex[FolderOrigin.Deltas] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>>>();
            }

            // After the reset there is nothing to scan when no origin is flagged.
            if (updateOrigins == FolderOriginFlags.None) return;

            var foldersEx = GetSearchFoldersEx(customFolders);

            // Per origin, a map from directory path to FolderSource. It makes all packages in one
            // directory share one FolderSource, which IsCacheNeedUpdate then checks only once per
            // directory. The map lives only for this call.
            var folders0 = new Dictionary<FolderOrigin, Dictionary<string, FolderSource>>()
            {
                { FolderOrigin.Custom, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.UserMods, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.Common, new Dictionary<string, FolderSource>(1) },
                { FolderOrigin.Packs, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.Deltas, new Dictionary<string, FolderSource>(16) },
            };

            foreach (var folder in foldersEx)
            {                
                try
                {
                    var folderOrigin = folder.Origin;
                    // Folders whose origin is not being rebuilt are skipped, and their previously
                    // cached files stay as they were.
                    if ((updateOrigins & FolderOriginToFlags(folderOrigin)) == FolderOriginFlags.None) continue;

                    var cache4 = _cache4[folderOrigin];
                    var cache4Ex = _cache4Ex[folderOrigin];

                    var parentFolder = folder.FullName;
                    // The folder's write time is stored so IsCacheNeedUpdate can later compare it
                    // with the disk.
                    var ts = Directory.GetLastWriteTime(parentFolder);
                    folder.TimeStamp = ts;

                    var folderSources0 = folders0[folderOrigin];
                    // Registering the root under its own path matters for packages that sit
                    // directly in it: their directory then hits TryGetValue. Without this entry,
                    // Substring(parentFolder.Length + 1) would start past the end of the path and
                    // throw, and that file would be skipped.
                    folderSources0[parentFolder] = folder;

                    // The recursive enumeration is lazy. If it throws partway, for example on a
                    // folder it cannot read, the outer catch ends this folder, and the files
                    // cached so far stay cached.
                    foreach (var i in Directory.EnumerateFiles(folder.Name, GetAllowedFiles(folderOrigin), SearchOption.AllDirectories))
                    {
                        try
                        {
                            // A package that fails to open or read is skipped by the per-file
                            // catch, and the scan goes on with the next file.
                            using (var package = Package.Open(i))
                            {
                                FileSource fileSource = null;

                                // keep the whole index of user packages
                                if (folderOrigin < FolderOrigin.Common)
                                {
                                    // This query is deferred and is run twice, once by
                                    // FirstOrDefault and once by GroupBy, both while the package
                                    // is still open inside the using block.
                                    var neededPartDatas = package.Entries.Where(n => n.mnCompressionType != Package.CompressionType.DeletedRecord);
                                    
                                    // When no entry matches, FirstOrDefault returns a default
                                    // IndexEntry; the IsEmpty test is how the code tells that case
                                    // apart from a real entry.
                                    if (!neededPartDatas.FirstOrDefault().IsEmpty)
                                    {
                                        if (folderOrigin < FolderOrigin.Common)
                                        {
                                            string subFolder = Path.GetDirectoryName(i);
                                            FolderSource folderSrc0;

                                            // this will update folderSources dictionary by creating new record if it doesn't exists
                                            if (!folderSources0.TryGetValue(subFolder, out folderSrc0))
                                            {
                                                // Example: with root C:\Mods and file
                                                // C:\Mods\Hair\a.package, the subfolder C:\Mods\Hair
                                                // is stored with the relative name "Hair" and the
                                                // root as its parent. Its write time is kept for the
                                                // staleness check.
                                                folderSources0[subFolder] = folderSrc0 = new FolderSource(subFolder.Substring(parentFolder.Length + 1), folder);
                                                folderSrc0.TimeStamp = Directory.GetLastWriteTime(subFolder);
                                            }

                                            // This FileSource is kept and reused further down, so
                                            // the same instance keys both _cache4Ex and _cache4.
                                            // GetFileFromCache is later given a FileSource that
                                            // came from a _cache4 match and looks it up in
                                            // _cache4Ex.
                                            fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folderSrc0);
                                        }
                                        else
                                        {
                                            fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folder);
                                        }

                                        // The file's write time is compared by IsCacheNeedUpdate
                                        // to detect an edited or replaced package.
                                        fileSource.TimeStamp = File.GetLastWriteTime(i);

                                        // ToDictionary throws when a package holds two live
                                        // entries with the same type, group and instance. The
                                        // per-file catch then skips the file, and because this
                                        // runs first, the file ends up in neither cache.
                                        cache4Ex[fileSource] = neededPartDatas.GroupBy(k => (CommonFileTypes)k.mType).ToDictionary(k => k.Key, v => v.ToDictionary(k => new ResourceKey(k.mType, k.mGroup, k.FullInstance)));
                                    }
                                }

                                // Only these types reach _cache4. The list must stay in step with
                                // the switch in BuildPackageListNEW4, because a type that is
                                // cached but not handled there is never matched.
                                var neededParts = package.Entries.Where(k => k.mnCompressionType != Package.CompressionType.DeletedRecord)
                                    .Where(k =>
                                {
                                    switch (k.mType)
                                    {
                                        // cas parts and skin tones
                                        case (uint)CommonFileTypes.CASPART:
                                        case (uint)CommonFileTypes.SKINTONE:

                                        // lot objects and decorations
                                        case (uint)CommonFileTypes.FENCE:
                                        case (uint)CommonFileTypes.BLOCK:
                                        case (uint)CommonFileTypes.RAILING:
                                        case (uint)CommonFileTypes.COLUMN_PILLAR:
                                        case (uint)CommonFileTypes.FENCE_PATTERN:
                                        case (uint)CommonFileTypes.OBJCATALOG:
                                        case (uint)CommonFileTypes.CEILING_RAILING:
                                        case (uint)CommonFileTypes.FLOOR_TRIM:
                                        case (uint)CommonFileTypes.WALL:
                                        case (uint)CommonFileTypes.ROOF:
                                        case (uint)CommonFileTypes.STAIRS:
                                        case (uint)CommonFileTypes.STYLE:
                                        case 0xA0451CBD:
                                        case (uint)CommonFileTypes.FRIEZE:
                                        case (uint)CommonFileTypes.POOL_TRIM:
                                        case (uint)CommonFileTypes.HALFWALL_TRIM:
                                        case (uint)CommonFileTypes.ROOF_TRIM:
                                        case (uint)CommonFileTypes.FLOOR_PATTERN:
                                        case (uint)CommonFileTypes.WALL_PATTERN:
                                        case (uint)CommonFileTypes.FENCE_TRIM:
                                        case (uint)CommonFileTypes.ROOF_PATTERN:
                                        case (uint)CommonFileTypes.WALL_TRIM:
                                        case (uint)CommonFileTypes.TERRAIN_PATTERN:
                                            return true;
                                    }
                                    return false;
                                });

                                // A package with none of these types is left out of _cache4 even
                                // when its full index went into _cache4Ex.
                                if (!neededParts.FirstOrDefault().IsEmpty)
                                {
                                    // Game packages arrive here without a FileSource, because the
                                    // block above handles only user origins. They are attached
                                    // straight to the scanned root folder, not to a subfolder.
                                    if (fileSource == null)
                                    {
                                        if (folderOrigin < FolderOrigin.Common)
                                        {
                                            string subFolder = Path.GetDirectoryName(i);
                                            FolderSource folderSrc0;

                                            // this will update folderSources dictionary by creating new record if it doesn't exists
                                            if (!folderSources0.TryGetValue(subFolder, out folderSrc0))
                                            {
                                                folderSources0[subFolder] = folderSrc0 = new FolderSource(subFolder.Substring(parentFolder.Length + 1), folder);
                                                folderSrc0.TimeStamp = Directory.GetLastWriteTime(subFolder);
                                            }

                                            fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folderSrc0);
                                        }
                                        else
                                        {
                                            fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folder);
                                        }

                                        fileSource.TimeStamp = File.GetLastWriteTime(i);
                                    }
                                    // Each type's entries are keyed by instance alone. Two entries
                                    // of one type that share an instance but differ in group make
                                    // ToDictionary throw, and the file is then left out of _cache4
                                    // (its _cache4Ex entry has already been stored).
                                    cache4[fileSource] = neededParts.GroupBy(k => (CommonFileTypes)k.mType).ToDictionary(k => k.Key, v => v.ToDictionary(k => k.FullInstance));
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }
        #endregion

        #region BuildCache4OLD
        /// <summary>
        /// Runs the same scan as BuildCache4 but fills only _cache4. It neither creates nor resets
        /// _cache4Ex, and within the code shown it is not called.
        /// </summary>
        void BuildCache4OLD(string[] customFolders, FolderOriginFlags updateOrigins)
        {
            if (_cache4 == null)
            {
                _cache4 = new Dictionary<FolderOrigin, Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>>()
                {
                    { FolderOrigin.Deltas, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Packs, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Common, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.UserMods, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                    { FolderOrigin.Custom, new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>() },
                };
            }
            else
            {
                if ((updateOrigins & FolderOriginFlags.Custom) == FolderOriginFlags.Custom) _cache4[FolderOrigin.Custom] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.UserMods) == FolderOriginFlags.UserMods) _cache4[FolderOrigin.UserMods] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Common) == FolderOriginFlags.Common) _cache4[FolderOrigin.Common] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Packs) == FolderOriginFlags.Packs) _cache4[FolderOrigin.Packs] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
                if ((updateOrigins & FolderOriginFlags.Deltas) == FolderOriginFlags.Deltas) _cache4[FolderOrigin.Deltas] = new Dictionary<FileSource, Dictionary<CommonFileTypes, Dictionary<ulong, IndexEntry>>>();
            }

            if (updateOrigins == FolderOriginFlags.None) return;

            var foldersEx = GetSearchFoldersEx(customFolders);

            var folders0 = new Dictionary<FolderOrigin, Dictionary<string, FolderSource>>()
            {
                { FolderOrigin.Custom, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.UserMods, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.Common, new Dictionary<string, FolderSource>(1) },
                { FolderOrigin.Packs, new Dictionary<string, FolderSource>(16) },
                { FolderOrigin.Deltas, new Dictionary<string, FolderSource>(16) },
            };

            foreach (var folder in foldersEx)
            {
                try
                {
                    var folderOrigin = folder.Origin;

                    if ((updateOrigins & FolderOriginToFlags(folderOrigin)) == FolderOriginFlags.None) continue;

                    var cache4 = _cache4[folderOrigin];

                    var parentFolder = folder.FullName;
                    var ts = Directory.GetLastWriteTime(parentFolder);
                    folder.TimeStamp = ts;

                    var folderSources0 = folders0[folderOrigin];
                    folderSources0[parentFolder] = folder;

                    foreach (var i in Directory.EnumerateFiles(folder.Name, GetAllowedFiles(folderOrigin), SearchOption.AllDirectories))
                    {
                        try
                        {
                            using (var package = Package.Open(i))
                            {
                                // Deleted records and untracked types are filtered by one
                                // predicate, which gives the same selection as BuildCache4's two
                                // Where calls.
                                var neededParts = package.Entries.Where(k => {
                                    if (k.mnCompressionType == Package.CompressionType.DeletedRecord) return false;

                                    switch (k.mType)
                                    {
                                        // cas parts and skin tones
                                        case (uint)CommonFileTypes.CASPART:
                                        case (uint)CommonFileTypes.SKINTONE:

                                        // lot objects and decorations
                                        case (uint)CommonFileTypes.FENCE:
                                        case (uint)CommonFileTypes.BLOCK:
                                        case (uint)CommonFileTypes.RAILING:
                                        case (uint)CommonFileTypes.COLUMN_PILLAR:
                                        case (uint)CommonFileTypes.FENCE_PATTERN:
                                        case (uint)CommonFileTypes.OBJCATALOG:
                                        case (uint)CommonFileTypes.CEILING_RAILING:
                                        case (uint)CommonFileTypes.FLOOR_TRIM:
                                        case (uint)CommonFileTypes.WALL:
                                        case (uint)CommonFileTypes.ROOF:
                                        case (uint)CommonFileTypes.STAIRS:
                                        case (uint)CommonFileTypes.STYLE:
                                        case 0xA0451CBD:
                                        case (uint)CommonFileTypes.FRIEZE:
                                        case (uint)CommonFileTypes.POOL_TRIM:
                                        case (uint)CommonFileTypes.HALFWALL_TRIM:
                                        case (uint)CommonFileTypes.ROOF_TRIM:
                                        case (uint)CommonFileTypes.FLOOR_PATTERN:
                                        case (uint)CommonFileTypes.WALL_PATTERN:
                                        case (uint)CommonFileTypes.FENCE_TRIM:
                                        case (uint)CommonFileTypes.ROOF_PATTERN:
                                        case (uint)CommonFileTypes.WALL_TRIM:
                                        case (uint)CommonFileTypes.TERRAIN_PATTERN:
                                            return true;
                                    }
                                    return false;
                                });

                                // Packages without a tracked type get no FileSource and no cache
                                // entry at all.
                                if (!neededParts.FirstOrDefault().IsEmpty)
                                {
                                    FileSource fileSource;

                                    // create a sub folder if the origin is a user folder.
                                    if (folderOrigin < FolderOrigin.Common)
                                    {
                                        string subFolder = Path.GetDirectoryName(i);
                                        FolderSource folderSrc0;

                                        // this will update folderSources dictionary by creating new record if it doesn't exists
                                        if (!folderSources0.TryGetValue(subFolder, out folderSrc0))
                                        {
                                            // Same relative-name rule as in BuildCache4: the root
                                            // is registered under its own path beforehand, so
                                            // Substring runs only for real subfolders.
                                            folderSources0[subFolder] = folderSrc0 = new FolderSource(subFolder.Substring(parentFolder.Length + 1), folder);
                                            var ts1 = Directory.GetLastWriteTime(subFolder);
                                            folderSrc0.TimeStamp = ts1;
                                        }

                                        fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folderSrc0);
                                    }
                                    else
                                    {
                                        fileSource = new FileSource(Path.GetFileName(i), folderOrigin, folder);
                                    }

                                    var ts2 = File.GetLastWriteTime(i);
                                    fileSource.TimeStamp = ts2;
                                    
                                    cache4[fileSource] = neededParts.GroupBy(k => (CommonFileTypes)k.mType).ToDictionary(k => k.Key, v => v.ToDictionary(k => k.FullInstance));
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// Turns one or more FolderOrigin values into FolderOriginFlags bits. Values above Custom
        /// map to 1 &lt;&lt; (value - 1), and Custom or lower values are used as they are. This
        /// lines up with the flag bits when FolderOrigin numbers Custom through Deltas as 1 to 5:
        /// for example Packs = 4 gives 1 &lt;&lt; 3 = 8, the Packs bit. A null array gives None.
        /// </summary>
        FolderOriginFlags FolderOriginToFlags(params FolderOrigin[] folderOrigins)
        {
            var flags = FolderOriginFlags.None;

            if (folderOrigins != null)
            {
                for (int i = 0; i < folderOrigins.Length; i++)
                {
                    // Custom and anything below it pass through unchanged, so an origin value of 0
                    // adds no bit.
                    if (folderOrigins[i] > FolderOrigin.Custom)
                    {
                        flags |= (FolderOriginFlags)(1 << ((int)folderOrigins[i] - 1));
                    }
                    else
                    {
                        flags |= (FolderOriginFlags)(int)folderOrigins[i];
                    }
                }
            }

            return flags;
        }

        /// <summary>
        /// Reports which cached origins no longer match the disk, by checking existence and write
        /// time of every cached folder and file in _cache4. One stale item marks its whole origin
        /// for a rebuild. It returns false when nothing is cached, because BuildPackageListNEW4
        /// handles that case with a full build.
        /// </summary>
        bool IsCacheNeedUpdate(out FolderOriginFlags updateOrigins)
        {
            updateOrigins = FolderOriginFlags.None;

            if (_cache4 == null) return false;

            foreach (var k0 in _cache4)
            {
                // Per origin, each parent folder is tested once; the dictionary records which
                // folders are already done.
                var checkedFolders = new Dictionary<FolderSource, FolderSource>(16);

                foreach (var k1 in k0.Value)
                {
                    // Skips a FileSource that has the default origin and a blank name.
                    if (k1.Key.Origin == default(FolderOrigin) && string.IsNullOrWhiteSpace(k1.Key.Name)) continue;

                    try
                    {
                        var parent = k1.Key.Parent;

                        if (!checkedFolders.ContainsKey(parent))
                        {
                            checkedFolders.Add(parent, parent);

                            var folderPath = parent.FullName;
                            // A missing folder, or a write time different from the one stored by
                            // BuildCache4, counts as a change. Comparing with != means a rollback
                            // to an older time counts too.
                            if (!Directory.Exists(folderPath) || Directory.GetLastWriteTime(folderPath) != parent.TimeStamp)
                            {
                                updateOrigins |= FolderOriginToFlags(k0.Key);
                                // Once an origin is marked, its remaining files need no check,
                                // because the whole origin will be rebuilt.
                                break;
                            }
                        }

                        var filePath = k1.Key.FullName;
                        if (!File.Exists(filePath) || File.GetLastWriteTime(filePath) != k1.Key.TimeStamp)
                        {
                            // The flag comes from the file's own origin. BuildCache4 stores each
                            // file under its folder's origin, so this is the same origin as
                            // k0.Key.
                            updateOrigins |= FolderOriginToFlags(k1.Key.Origin);
                            break;
                        }
                    }
                    catch
                    {
                        // Any I/O error while checking is treated as a change, so that origin is
                        // rescanned.
                        updateOrigins |= FolderOriginToFlags(k0.Key);
                        break;
                    }
                }
            }

            return updateOrigins != FolderOriginFlags.None;
        }

        /// <summary>
        /// Clears only _cache4. The next BuildPackageListNEW4 sees null and calls BuildCache4 with
        /// All, and that path recreates both caches from scratch.
        /// </summary>
        public static void ResetCache()
        {
            _cache4 = null;
        }

        #endregion

        #region Find
        /// <summary>
        /// Looks up each requested CAS part, skin tone, lot object and resource key in the cached
        /// package index and returns one reference per match, naming the package that holds it.
        /// After that come the orphans, when IncludeOrphans is set. Human results (CAS parts and
        /// skin tones) are placed before lot and decoration results.
        /// </summary>
        List<ResourceKeyRef> BuildPackageListNEW4(string[] customFolders, ulong[] casParts, ulong[] skintones, ulong[] lot_objects, List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey> resourceKeys)
        {
            // The cache is checked, and refreshed if needed, on every call, so FindCC's up to
            // three calls per tray item each repeat the disk checks in IsCacheNeedUpdate.
            if (_cache4 == null) BuildCache4(customFolders, FolderOriginFlags.All);
            else
            {
                if (IsCacheNeedUpdate(out var updateFolderOrigins))
                {
                    BuildCache4(customFolders, updateFolderOrigins);
                }
            }

            var files = new List<ResourceKeyRef>(256);

            bool hasCasParts = casParts != null && casParts.Length > 0;

            bool hasSkinTones = skintones != null && skintones.Length > 0;
            // Null or empty arrays and lists count as "nothing requested", so a caller may pass
            // null for any category.
            bool hasHuman = hasCasParts | hasSkinTones;

            bool hasLotObjects = lot_objects != null && lot_objects.Length > 0;

            bool hasResourceKeys = resourceKeys != null && resourceKeys.Count > 0;
            bool hasPropsOrDecos = hasLotObjects | hasResourceKeys;

            if (hasHuman || hasPropsOrDecos)
            {
                var filesHum = new List<ResourceKeyRef>(32);
                var filesProp = new List<ResourceKeyRef>(256);

                var casPartsFound = new HashSet<ulong>();
                var skinTonesFound = new HashSet<ulong>();

                var lotObjectsFound = new HashSet<ulong>();

                var resourceKeysFound = new HashSet<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>();

                foreach (var k0 in _cache4)
                {
                    // Without IncludeOriginals, every origin at or above Common, meaning the game
                    // folders, is skipped.
                    if (!includeOriginals && k0.Key >= FolderOrigin.Common) continue;

                    foreach (var k1 in k0.Value)
                    {
                        try
                        {
                            // Each package works on its own copy of the key list. A matched key is
                            // removed from the copy, so within one package it is reported once
                            // even if several type groups hold it, and later groups test fewer
                            // keys. The next package starts again from the full list.
                            var resourceKeys2 = hasResourceKeys ? new List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>(resourceKeys) : null;
                            var resourceKeys2Count = hasResourceKeys ? resourceKeys2.Count : 0;

                            foreach (var k3 in k1.Value)
                            {
                                var fileType = (uint)k3.Key;
                                switch (fileType)
                                {
                                    // cas parts and skin tones
                                    case (uint)CommonFileTypes.CASPART:
                                    case (uint)CommonFileTypes.SKINTONE:
                                        // This break leaves only the switch; the foreach moves on
                                        // to the next type either way.
                                        if (!hasHuman) break;
                                        if (hasCasParts && fileType == (uint)CommonFileTypes.CASPART)
                                        {
                                            foreach (var k4 in casParts)
                                            {
                                                // Within the CASPART group the lookup is by instance
                                                // alone; the group written into the result comes
                                                // from the cached entry. A part found in several
                                                // packages yields one reference per package.
                                                if (k3.Value.TryGetValue(k4, out var value))
                                                {
                                                    filesHum.Add(new ResourceKeyRef((uint)CommonFileTypes.CASPART, value.mGroup, k4, null, null, k1.Key));
                                                    casPartsFound.Add(k4);
                                                }
                                            }
                                        }
                                        else if (hasSkinTones && fileType == (uint)CommonFileTypes.SKINTONE)
                                        {
                                            foreach (var k4 in skintones)
                                            {
                                                if (k3.Value.TryGetValue(k4, out var value))
                                                {
                                                    filesHum.Add(new ResourceKeyRef((uint)CommonFileTypes.SKINTONE, value.mGroup, k4, null, null, k1.Key));
                                                    skinTonesFound.Add(k4);
                                                }
                                            }
                                        }
                                        continue;

                                    // lot objects and decorations
                                    case (uint)CommonFileTypes.FENCE:
                                    case (uint)CommonFileTypes.BLOCK:
                                    case (uint)CommonFileTypes.RAILING:
                                    case (uint)CommonFileTypes.COLUMN_PILLAR:
                                    case (uint)CommonFileTypes.FENCE_PATTERN:
                                    case (uint)CommonFileTypes.OBJCATALOG:
                                    case (uint)CommonFileTypes.CEILING_RAILING:
                                    case (uint)CommonFileTypes.FLOOR_TRIM:
                                    case (uint)CommonFileTypes.WALL:
                                    case (uint)CommonFileTypes.ROOF:
                                    case (uint)CommonFileTypes.STAIRS:
                                    case (uint)CommonFileTypes.STYLE:
                                    case 0xA0451CBD:
                                    case (uint)CommonFileTypes.FRIEZE:
                                    case (uint)CommonFileTypes.POOL_TRIM:
                                    case (uint)CommonFileTypes.HALFWALL_TRIM:
                                    case (uint)CommonFileTypes.ROOF_TRIM:
                                    case (uint)CommonFileTypes.FLOOR_PATTERN:
                                    case (uint)CommonFileTypes.WALL_PATTERN:
                                    case (uint)CommonFileTypes.FENCE_TRIM:
                                    case (uint)CommonFileTypes.ROOF_PATTERN:
                                    case (uint)CommonFileTypes.WALL_TRIM:
                                    case (uint)CommonFileTypes.TERRAIN_PATTERN:
                                        if (!hasPropsOrDecos) break;
                                        // Lot object ids are looked up only in the OBJCATALOG and
                                        // COLUMN_PILLAR groups. The other build and decoration
                                        // types are matched only through resourceKeys.
                                        if (hasLotObjects && (fileType == (uint)CommonFileTypes.OBJCATALOG || fileType == (uint)CommonFileTypes.COLUMN_PILLAR))
                                        {
                                            foreach (var k4 in lot_objects)
                                            {
                                                if (k3.Value.TryGetValue(k4, out var value))
                                                {
                                                    filesProp.Add(new ResourceKeyRef(value.mType, value.mGroup, k4, null, null, k1.Key));
                                                    lotObjectsFound.Add(k4);
                                                }
                                            }
                                        }
                                        if (hasResourceKeys)
                                        {
                                            for (int i = 0; i < resourceKeys2Count; i++)
                                            {
                                                var ks = resourceKeys2[i];
                                                // The instance finds the candidate, and the full
                                                // type, group and instance comparison then rejects
                                                // an entry whose group or type differs.
                                                var foundValue = k3.Value.TryGetValue(ks.Instance, out var v1);
                                                if (foundValue && v1.Equals(ks.Type, ks.Group, ks.Instance))
                                                {
                                                    filesProp.Add(new ResourceKeyRef(ks, null, null, k1.Key));
                                                    resourceKeysFound.Add(ks);

                                                    // After the removal, stepping back i and the count
                                                    // keeps the loop on the key that slid into this
                                                    // slot.
                                                    resourceKeys2.RemoveAt(i--);
                                                    resourceKeys2Count--;
                                                }
                                            }
                                        }
                                        continue;
                                }
                            }
                        }
                        catch { }
                    }
                }

                if (hasHuman)
                {
                    if (filesHum.Count > 0)
                    {
                        // Among game-origin matches, a key found in more than one package is
                        // reduced to one copy. User matches are never removed, so a user override
                        // and a game original can both appear.
                        var duplicatedPackFiles = filesHum.Where(k => k.Origin >= FolderOrigin.Common && k.Origin <= FolderOrigin.Deltas).GroupBy(k => k.Key).Where(k => k.Count() > 1);

                        var file0 = new List<ResourceKeyRef>();
                        foreach (var k in duplicatedPackFiles)
                        {
                            // will order highest priority files first
                            file0.AddRange(k.OrderByDescending(k2 => GetPriority(k2)).Skip(1));
                        }

                        // The lower-priority copies picked above are removed by ResourceKeyRef's
                        // == comparison with each of them.
                        foreach (var k in file0)
                        {
                            filesHum.RemoveAll(k2 => k2 == k);
                        }
                    }

                    // Example: casParts {10, 20, 30}, of which only 10 and 30 were found. The
                    // counts differ, Except yields 20, and a CASPART reference with group 0 and no
                    // file is appended for it.
                    if (hasCasParts && includeOrphans && casPartsFound.Count != casParts.Length)
                    {
                        var except = casParts.Except(casPartsFound);
                        filesHum.AddRange(except.Select(k => new ResourceKeyRef((uint)CommonFileTypes.CASPART, 0, k, null, null)));
                    }

                    if (hasSkinTones && includeOrphans && skinTonesFound.Count != skintones.Length)
                    {
                        var except = skintones.Except(skinTonesFound);
                        filesHum.AddRange(except.Select(k => new ResourceKeyRef((uint)CommonFileTypes.SKINTONE, 0, k, null, null)));
                    }

                    if (filesHum.Count > 0)
                    {
                        files.AddRange(filesHum);
                    }
                }

                if (hasPropsOrDecos)
                {
                    if (filesProp.Count > 0)
                    {
                        // For lot and decoration matches, the duplicate filter covers every origin
                        // from Common upward, with no upper bound as in the human branch.
                        var duplicatedPackFiles = filesProp.Where(k => k.Origin >= FolderOrigin.Common).GroupBy(k => k.Key).Where(k => k.Count() > 1);

                        var file0 = new List<ResourceKeyRef>();
                        foreach (var k in duplicatedPackFiles)
                        {
                            // will order highest priority files first
                            file0.AddRange(k.OrderByDescending(k2 => GetPriority(k2)).Skip(1));
                        }

                        foreach (var k in file0)
                        {
                            filesProp.RemoveAll(k2 => k2 == k);
                        }
                    }

                    if (hasLotObjects && includeOrphans && lotObjectsFound.Count != lot_objects.Length)
                    {
                        var except = lot_objects.Except(lotObjectsFound);
                        filesProp.AddRange(except.Select(k => new ResourceKeyRef((uint)CommonFileTypes.OBJCATALOG, 0, k, null, null)));
                    }

                    // Except compares keys by ResourceKey equality, so a requested key counts as
                    // found only if exactly that key was matched.
                    if (hasResourceKeys && includeOrphans && resourceKeysFound.Count != resourceKeys.Count)
                    {
                        var except = resourceKeys.Except(resourceKeysFound);
                        filesProp.AddRange(except.Select(k => new ResourceKeyRef(k, null, null)));
                    }

                    if (filesProp.Count > 0)
                    {
                        files.AddRange(filesProp);
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Single call point used by FindCC; it forwards unchanged to BuildPackageListNEW4.
        /// </summary>
        List<ResourceKeyRef> BuildPackageList(string[] customFolders, ulong[] casParts, ulong[] skintones, ulong[] lot_objects, List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey> resourceKeys)
        {
            return BuildPackageListNEW4(customFolders, casParts, skintones, lot_objects, resourceKeys);
        }

        /// <summary>
        /// Ranks game-folder copies of one key so BuildPackageListNEW4 keeps the highest. The file
        /// name gives the low bits (client delta 4, client full 3, simulation delta 2, simulation
        /// full 1, anything else 0), and (5 - origin) &lt;&lt; 8 gives the high bits. Because the
        /// name part is at most 4, a lower origin value always outranks a higher one. Example:
        /// origin value 3 with a ClientDeltaBuild file gives 4 | (2 &lt;&lt; 8) = 516.
        /// </summary>
        int GetPriority(ResourceKeyRef keyRef)
        {   
            var filePriority = 0;

            if (keyRef.Origin >= FolderOrigin.Common)
            {
                // A null Location becomes an empty name, which matches no prefix and keeps the
                // name part at 0.
                var fileName = Path.GetFileName(keyRef.Location ?? "");

                if (fileName.StartsWith("SimulationDeltaBuild", StringComparison.InvariantCultureIgnoreCase)) filePriority = 2;
                else if (fileName.StartsWith("SimulationFullBuild", StringComparison.InvariantCultureIgnoreCase)) filePriority = 1;
                else if (fileName.StartsWith("ClientDeltaBuild", StringComparison.InvariantCultureIgnoreCase)) filePriority = 4;
                else if (fileName.StartsWith("ClientFullBuild", StringComparison.InvariantCultureIgnoreCase)) filePriority = 3;
            }

            filePriority |= (5 - (int)keyRef.Origin) << 8;

            return filePriority;
        }

        /// <summary>
        /// Collects the content ids used by the tray item's household, building and room parts. It
        /// runs a package search for each part that is present, then resolves the files the found
        /// CAS parts depend on. A failure inside one part drops only that part's results.
        /// </summary>
        public List<ResourceKeyRef> FindCC(Sims4.UserData.TrayItem trayItem)
        {
            var fileAll = Sims4.UserData.TrayContentFileAll.FromTrayItem(trayItem);

            var resRefs = new List<ResourceKeyRef>(32);
            
            // household
            if (fileAll.HhContent != null)
            {
                var skintones = new HashSet<ulong>();
                var casarts = new List<ulong>(20);

                try
                {
                    // If walking the sims throws, for example on a missing outfit list, the ids
                    // gathered up to that point are still searched.
                    foreach (var k0 in fileAll.HhContent.HhMetadata.FamilyAccount.Sim)
                    {
                        if (k0.Outfits != null)
                        {
                            foreach (var k1 in k0.Outfits.Outfits)
                            {
                                if (k1.Parts != null)
                                {
                                    casarts.AddRange(k1.Parts.Ids);
                                }

                            }
                        }

                        if (k0.SkinTone != 0) skintones.Add(k0.SkinTone);
                    }
                }
                catch { }

                // The sorted set removes repeated part ids and orders them before the search.
                var casPartsSorted = new SortedSet<ulong>(casarts);

                // The household search passes no lot objects and no resource keys, only parts and
                // skin tones.
                resRefs.AddRange(BuildPackageList(customSearchFolders, casPartsSorted.ToArray(), skintones.ToArray(), null, null));
            }

            // building
            if (fileAll.BpContent != null)
            {
                try
                {
                    var metadata = fileAll.BpContent.BpMetadata;

                    var lot_objects = new SortedSet<ulong>();

                    // lot objects
                    lot_objects.UnionWith(metadata.LotObjectList.LotObjects.Select(k => k.ObjectDefGuid64));

                    List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey> sortedKeys;

                    // archi object and resource keys
                    try
                    {
                        var bpArch = new Sims4.UserData.BPArchitecture();
                        // If parsing the architecture fails, the catch leaves sortedKeys null, and
                        // only the LotObjectList ids and mannequin data are searched.
                        bpArch.Parse(metadata.Unknown, metadata.Architecture);
                        if (bpArch.ObjectIDList != null) lot_objects.UnionWith(bpArch.ObjectIDList.Indices.Select(k => k.Id));

                        // STYLE and WALL keys are left out of the key set, so neither is matched
                        // through the resource key path for buildings.
                        sortedKeys = new List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>(bpArch.ResourceKeys2.ResourceKeys.Where(k => k.Type != (uint)CommonFileTypes.STYLE && k.Type != (uint)CommonFileTypes.WALL));
                    }
                    catch
                    {
                        sortedKeys = null;
                    }

                    // Mannequin outfits supply the CAS parts and skin tones for a building; both
                    // are null when there are none.
                    var mannequinSkin = GetMannequinsCASPartIds(trayItem, metadata.LotObjectList, out var mannequinSkinData);

                    // filter what is got from dependencies
                    var rkh = new HashSet<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>(sortedKeys ?? new List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>());
                    // An all-zero key carries no resource, so it is not searched.
                    rkh.Remove(new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey(0, 0, 0));

                    if (lot_objects != null) lot_objects.RemoveWhere(k => null != rkh.FirstOrDefault(k1 => k1.Instance == k));

                    resRefs.AddRange(BuildPackageList(customSearchFolders, mannequinSkin, mannequinSkinData, metadata == null ? null : lot_objects.ToArray(), rkh.ToList()));
                }
                catch { }
            }

            // room
            if (fileAll.RoContent != null)
            {
                try
                {
                    var resourceKeys = new List<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>(20);
                    
                    var metadata = fileAll.RoContent.RoMetadata;

                    // decorations
                    resourceKeys.AddRange(metadata.BuildBuyUnlockList.ResourceKeys);

                    // rooms' terrain, objs, 
                    try
                    {
                        var archi = new Sims4.UserData.RoomArchitecture();
                        bool success = false;
                        // A parse failure leaves success false, so only the unlock-list keys,
                        // mannequins and lot objects are used.
                        try
                        {
                            archi.Parse(metadata.Architecture);
                            success = true;
                        }
                        catch { }

                        if (success)
                        {
                            foreach (var k0 in archi.section1)
                            {
                                foreach (var k in k0.resourceKeys.values)
                                {
                                    // All-zero keys are skipped, and Contains keeps each key once,
                                    // even when the key appears in both sections.
                                    if (k.instance == 0 && k.type == 0 && k.group == 0) continue;

                                    var resKey = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey()
                                    {
                                        Instance = k.instance,
                                        Type = k.type,
                                        Group = k.group
                                    };
                                    if (!resourceKeys.Contains(resKey))
                                    {
                                        resourceKeys.Add(resKey);
                                    }
                                }
                            }

                            foreach (var k2 in archi.section4)
                            {
                                foreach (var k in k2.resourceKeys.values)
                                {
                                    if (k.instance == 0 && k.type == 0 && k.group == 0) continue;

                                    var resKey = new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey()
                                    {
                                        Instance = k.instance,
                                        Type = k.type,
                                        Group = k.group
                                    };
                                    if (!resourceKeys.Contains(resKey))
                                    {
                                        resourceKeys.Add(resKey);
                                    }
                                }
                            }

                            // object list
                            if (archi.objectIDList != null)
                            {
                                foreach (var k in archi.objectIDList.Indices)
                                {
                                    // Every object id is turned into a key with this fixed type
                                    // and group 0. These are added without the duplicate check,
                                    // and the HashSet below removes the repeats.
                                    resourceKeys.Add(new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey(0x319E4F1D, 0, k.Id));
                                }
                            }
                        }
                    }
                    catch { }

                    // mannequins
                    var mannequinSkin = GetMannequinsCASPartIds(trayItem, metadata.LotObjectList, out var mannequinSkinData);

                    // lot objects
                    var lot_objects = metadata.LotObjectList == null ? null : new SortedSet<ulong>(metadata.LotObjectList.LotObjects.Select(k => k.ObjectDefGuid64));

                    // filter what is got from dependencies
                    var rkh = new HashSet<DRASANEX.Sims4.Network.ResourceKeys.ResourceKey>(resourceKeys);
                    rkh.Remove(new DRASANEX.Sims4.Network.ResourceKeys.ResourceKey(0, 0, 0));

                    if (lot_objects != null) lot_objects.RemoveWhere(k => null != rkh.FirstOrDefault(k1 => k1.Instance == k));

                    resRefs.AddRange(BuildPackageList(customSearchFolders, mannequinSkin, mannequinSkinData, lot_objects == null ? null : lot_objects.ToArray(), rkh.ToList()));
                }
                catch { }
            }

            // Dependency resolution runs once over the combined results of all three tray parts.
            Pass2(resRefs);

            return resRefs;
        }

        /// <summary>
        /// Reads CAS part ids and skin tones from the mannequins placed in a lot. Only lot objects
        /// whose definition id is in the fixed list are read; each is deserialized, and its
        /// mannequin component's outfits and skin tone are collected. With zero mannequins, or on
        /// any failure, both results are null.
        /// </summary>
        public ulong[] GetMannequinsCASPartIds(Sims4.UserData.TrayItem trayItem, LotObjectList buildObjectList, out ulong[] skintones)
        {
            uint mannequinCount = trayItem.Metadata.MannequinCount;

            if (mannequinCount > 0)
            {
                var casarts = new List<ulong>(20);
                var skintonesStore = new HashSet<ulong>();

                try
                {
                    var mann_ids = new List<ulong> { 71052, 71054, 75024, 75025, 75033, 75034, 75042, 75045, 75050, 75051, 78613, 78628 };
                    // The mannequin count comes from the tray metadata, but the objects are taken
                    // from buildObjectList. If that list is null, the exception lands in the catch
                    // and both results are null.
                    var mles     = buildObjectList.LotObjects.Where(k => mann_ids.Contains(k.ObjectDefGuid64));

                    foreach (var k in mles) // found mannequins
                    {
                        var persistable = new DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster();
                        persistable.Deserialize(k.Attributes);

                        foreach (var k1 in persistable.Data)
                        {
                            // Persisted data entries without a mannequin component are skipped.
                            if (k1.PersistableData_PersistableMannequinComponent == null) continue;

                            var simInfoData = k1.PersistableData_PersistableMannequinComponent.SimInfoData;

                            foreach (var k2 in simInfoData.Outfits.Outfits)
                            {
                                if (k2.Parts != null)
                                {
                                    casarts.AddRange(k2.Parts.Ids);
                                }
                            }

                            // A skin tone of zero is not collected.
                            if (simInfoData.SkinTone != 0) skintonesStore.Add(simInfoData.SkinTone);
                        }
                    }

                    skintones = skintonesStore.ToArray();
                    // Distinct removes part ids repeated across outfits and mannequins; the order
                    // of first appearance is kept.
                    return casarts.Distinct().ToArray();
                }
                catch
                {
                    // something failed
                }
            }

            skintones = null;
            return null;
        }

        /// <summary>
        /// Returns the full index of one user package from _cache4Ex, or null when the file or its
        /// origin is not cached. Game packages always give null, since their sections are never
        /// filled.
        /// </summary>
        public Dictionary<CommonFileTypes, Dictionary<ResourceKey, IndexEntry>> GetFileFromCache(FileSource file)
        {
            if (_cache4Ex.TryGetValue(file.Origin, out var fileSources))
            {
                if (fileSources.TryGetValue(file, out var fileData))
                {
                    return fileData;
                }
            }

            return null;
        }

        /// <summary>
        /// For every CAS part matched in a user package, reads the part's key table from that
        /// package. Each referenced key that the same package's CASPART group does not already hold
        /// becomes a child reference under the part. The children are then passed to Pass3, which
        /// finds their package or drops them.
        /// </summary>
        public void Pass2(List<ResourceKeyRef> resourceKeyRefs)
        {
            var files = new List<ResourceKeyRef>();

            // Only user-origin references with a file are processed; orphans and game matches are
            // ignored. Grouping by file opens each package once for all of its parts.
            foreach (var k0 in resourceKeyRefs.Where(k => k.Origin < FolderOrigin.Common && k.FileSource != null).GroupBy(k => k.FileSource))
            {
                try
                {
                    var cacheEntry = GetFileFromCache(k0.Key);

                    // A file with no full index in _cache4Ex is skipped, because there is nothing
                    // to compare its key table against.
                    if (cacheEntry == null)
                    {
                        continue;
                    }

                    using (var package = Package.Open(k0.Key.FullName))
                    {
                        foreach (var k in k0)
                        {
                            var k2 = k.Key;
                            switch (k2.Type)
                            {
                                case (uint)CommonFileTypes.CASPART:
                                    try
                                    {
                                        // Each CASPART reference is read from the package on its
                                        // own; a part that fails to read or parse is skipped
                                        // without affecting the other parts.
                                        var rc = new PartDataResource(package.GetResource(k2.Type, k2.Group, k2.Instance));

                                        if (rc.KeyTable.count > 0)
                                        {
                                            foreach (var k01 in rc.KeyTable.key)
                                            {
                                                try
                                                {
                                                    // Empty keys in the key table are not followed.
                                                    if (k01.IsEmpty) continue;

                                                    // is already working entry?
                                                    if (cacheEntry.TryGetValue((CommonFileTypes)k2.Type, out var v1) &&
                                                        v1.TryGetValue(new ResourceKey(k01.Type, k01.Group, k01.Instance), out var v2))
                                                    {
                                                        // The referenced key is looked up only in this
                                                        // package's CASPART group, the type of the part
                                                        // being read.
                                                        continue;
                                                    }

                                                    // The child gets the part as its parent and no file
                                                    // yet. It is added both to the parent's list and to
                                                    // the batch for Pass3, which may later remove it
                                                    // from the parent.
                                                    var k3 = new ResourceKeyRef(k01.Type, k01.Group, k01.Instance, null, k);
                                                    k.ResourceKeyRefs.Add(k3);
                                                    files.Add(k3);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                    catch { }
                                    break;
                            }
                        }
                    }
                }
                catch { }
            }

            if (files.Count > 0)
            {
                Pass3(files);
            }
        }

        /// <summary>
        /// Has no body; calling it leaves the list unchanged.
        /// </summary>
        public void Pass2Extras(List<ResourceKeyRef> resourceKeyRefs)
        {
        }

        /// <summary>
        /// Resolves each dependency reference against every cached user package. A reference found
        /// in its parent part's own package, or in the file it already names, is removed from the
        /// parent's list. Otherwise the first other package that holds it becomes its file.
        /// References that no package holds stay attached with a null file.
        /// </summary>
        public void Pass3(List<ResourceKeyRef> resourceKeyRefs)
        {
            // The copy is changed by Remove below, while the caller's list stays intact.
            var files = new List<ResourceKeyRef>(resourceKeyRefs);

            foreach (var cache4 in _cache4Ex)
            {
                foreach (var packCache in cache4.Value)
                {
                    // GroupBy builds its lookup as soon as enumeration starts, so the removals
                    // made inside this loop do not disturb it. It is rebuilt from the shrinking
                    // list for each package.
                    foreach (var k0 in files.GroupBy(k => k.Key.Type))
                    {
                        if (packCache.Value.TryGetValue((CommonFileTypes)k0.Key, out var value))
                        {
                            // The inner loop scans the whole remaining list, not just the current
                            // group. Because the dictionary holds only one type and the key
                            // includes the type, only references of that type can match.
                            for (int i = 0; i < files.Count; i++)
                            {
                                var f = files[i];
                                if (value.ContainsKey(new ResourceKey(f.Key.Type, f.Key.Group, f.Key.Instance)))
                                {
                                    if (packCache.Key == f.Parent.FileSource || packCache.Key == f.FileSource)
                                    {
                                        // Stepping i back after Remove keeps the loop on the
                                        // element that slid into this slot.
                                        files.Remove(f);
                                        i--;

                                        if (f.FileSource != null) f.FileSource = null;
                                        // A dependency found in the part's own package is dropped
                                        // from the result tree entirely.
                                        f.Parent.ResourceKeyRefs.Remove(f);
                                    }
                                    else if (f.FileSource == null)
                                    {
                                        // Only an unassigned reference takes this package, so the
                                        // first holder met in the cache's enumeration order wins,
                                        // and later holders leave it unchanged.
                                        f.FileSource = packCache.Key;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
