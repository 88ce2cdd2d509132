/*
 * Finds resources inside the game's package files by their type, group and instance.
 * GetGameDirectories turns a set of flags into folders under the install and user data locations,
 * and GetPackageFiles expands those folders into package files. The Find, FindAll and mask
 * overloads then open each file and test its index entries against the requested values. The
 * nullable-filter FindAll keeps each file's index array in an instance cache, so a file is opened
 * only the first time it is searched; the key and mask overloads reopen every file on each call.
 * All searches are lazy iterators, so files are opened only as results are pulled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sims4.GameData.Component;
using Sims4.GameInfos;

namespace Sims4.GameData.PackageHelper
{
    public class ResourceFinder2
    {
        /// <summary>
        /// Backing field for Default; it is created on the first read and then shared by every
        /// caller.
        /// </summary>
        private static ResourceFinder2 _default;

        /// <summary>
        /// Key with public mutable type, group and instance fields; the conversions below copy the
        /// three values field by field to or from the other two key types.
        /// </summary>
        public class ResourceKey
        {
            public uint type;
            public uint group;
            public ulong instance;
            public ResourceKey() { }
            public ResourceKey(uint type, uint group, ulong id)
            {
                this.type = type;
                this.group = group;
                this.instance = id;
            }

            /// <summary>
            /// True only when all three fields are zero, as for a key built with the parameterless
            /// constructor.
            /// </summary>
            public bool IsEmpty
            {
                get { return type == 0 && group == 0 && instance == 0; }
            }

            #region Operators for ResourceKey, ResourceKeyInverted
            public static implicit operator ResourceKey(ResourceKeyInverted other)
            {
                return new ResourceKey(other.Type, other.Group, other.Instance);
            }

            /// <summary>
            /// The arguments go in instance, group, type order, the reverse of this class's own
            /// constructor.
            /// </summary>
            public static implicit operator ResourceKeyInverted(ResourceKey other)
            {
                return new ResourceKeyInverted(other.instance, other.group, other.type);
            }

            public static implicit operator ResourceKey(Sims4.GameData.Component.ResourceKey other)
            {
                return new ResourceKey(other.Type, other.Group, other.Instance);
            }

            public static implicit operator Sims4.GameData.Component.ResourceKey(ResourceKey other)
            {
                return new Sims4.GameData.Component.ResourceKey(other.type, other.group, other.instance);
            }
            #endregion
        }

        /// <summary>
        /// Combinable bit flags; Default is zero, so it cannot be tested with &amp; and
        /// GetGameDirectories handles it as its own case.
        /// </summary>
        [Flags]
        public enum GameDirectories
        {
            Default = 0,
            Common = 1,
            Deltas = 2,
            GamePacks = 4,
            UserDir = 8,
            UserMods = 16
        };

        public static ResourceFinder2 Default
        {
            get
            {
                if (_default == null)
                {
                    _default = new ResourceFinder2();
                }
                return _default;
            }
        }

        /// <summary>
        /// Paths always come in a fixed order: Data/Client, the delta folders, the pack folders,
        /// the user data folder, then the mods folder, whichever flags are set. Default yields all
        /// of these except the user data folder. The "?P0?" pattern matches four-character folder
        /// names whose middle two characters are P and 0, such as "AP05". If the Delta folder is
        /// missing, EnumerateDirectories throws when that step is reached.
        /// </summary>
        public static IEnumerable<string> GetGameDirectories(GameDirectories gameDirectories = GameDirectories.Default)
        {
            if (gameDirectories == GameDirectories.Default)
            {
                yield return Path.Combine(GameInstallation.InstallDir, "Data", "Client");

                foreach (string dir in Directory.EnumerateDirectories(Path.Combine(GameInstallation.InstallDir, "Delta"), "?P0?"))
                {
                    yield return dir;
                }

                foreach (string dir in Directory.EnumerateDirectories(GameInstallation.InstallDir, "?P0?"))
                {
                    yield return dir;
                }

                yield return GameInstallation.UserDataModsDir;
                yield break;
            }

            if ((gameDirectories & GameDirectories.Common) == GameDirectories.Common)
            {
                yield return Path.Combine(GameInstallation.InstallDir, "Data", "Client");
            }

            if ((gameDirectories & GameDirectories.Deltas) == GameDirectories.Deltas)
            {
                foreach (string dir in Directory.EnumerateDirectories(Path.Combine(GameInstallation.InstallDir, "Delta"), "?P0?"))
                {
                    yield return dir;
                }
            }

            if ((gameDirectories & GameDirectories.GamePacks) == GameDirectories.GamePacks)
            {
                foreach (string dir in Directory.EnumerateDirectories(GameInstallation.InstallDir, "?P0?"))
                {
                    yield return dir;
                }
            }

            if ((gameDirectories & GameDirectories.UserDir) == GameDirectories.UserDir)
            {
                yield return GameInstallation.UserDataDir;
            }

            if ((gameDirectories & GameDirectories.UserMods) == GameDirectories.UserMods)
            {
                yield return GameInstallation.UserDataModsDir;
            }
        }

        /// <summary>
        /// Lists files for each path in turn, in the order the paths arrive; with the default
        /// TopDirectoryOnly, packages in subfolders are not found.
        /// </summary>
        public static IEnumerable<string> GetPackageFiles(IEnumerable<string> paths, SearchOption searchOption = SearchOption.TopDirectoryOnly, string searchPattern = "*.package")
        {
            foreach (var path in paths)
            {
                foreach(var file in Directory.EnumerateFiles(path, searchPattern, searchOption))
                {
                    yield return file;
                }
            }
        }

        /// <summary>
        /// A null argument accepts any value for that field, and at least one must be set or
        /// nothing is yielded. At most one reference is yielded per file, in file order. Searches
        /// with different filters share one cache.
        /// </summary>
        public IEnumerable<ResourceReference> FindAll(IEnumerable<string> filenames, uint? type, uint? group, ulong? instance)
        {
            bool byType = type != null;
            bool byGroup = group != null;
            bool byInstance = instance != null;

            if (!(byType || byGroup || byInstance))
            {
                yield break;
            }

            // Unused filters become 0; the matching below ignores them because their flag is
            // false.
            var typeValue = byType ? type.Value : 0;
            var groupValue = byGroup ? group.Value : 0;
            var instanceValue = byInstance ? instance.Value : 0;

            // The cache lives as long as this instance, so Default's cache lasts for the process
            // and changes to a package file after its first read are not seen.
            if (this.cache == null)
            {
                this.cache = new Dictionary<string, Package.IndexEntry[]>();
            }

            foreach (var filename in filenames)
            {
                Package.IndexEntry[] entries;
                if (this.cache.TryGetValue(filename, out entries))
                {
                    // A field whose filter is null is ignored: when a flag is false, (false ==
                    // false) holds whatever the entry holds, and when it is true the values must
                    // be equal. Deleted entries never match. Only the first match in each file is
                    // returned.
                    var entry = entries.FirstOrDefault(e => (e.mnCompressionType != Package.CompressionType.DeletedRecord) && (((byType && (e.mType == typeValue)) == byType) && (((byGroup && (e.mGroup == groupValue)) == byGroup) && ((byInstance && (e.FullInstance == instanceValue)) == byInstance))));
                    // FirstOrDefault gives the default entry when nothing matches, and IsEmpty is
                    // checked to skip that file.
                    if (entry.IsEmpty) continue;

                    // A cache hit gives a reference with no open package, only the filename; a
                    // first read passes the open package instead.
                    yield return new ResourceReference(entry, null, filename);
                    continue;
                }

                // The null entry marks the file as being read before Package.Open runs; the index
                // array replaces it just after.
                this.cache[filename] = null;
                var package = Package.Open(filename);
                if (this.cache[filename] == null)
                {
                    this.cache[filename] = package.Entries;

                    // On a first read the match comes from package.Find rather than the
                    // cached-array predicate. The package is disposed here only when nothing
                    // matched; otherwise it stays open inside the returned reference.
                    Package.IndexEntry? entryFound = package.Find(type, group, instance);
                    if (!entryFound.HasValue) { package.Dispose(); continue; }
                    yield return new ResourceReference(entryFound.Value, package, SourceLocation.DataClient);
                }
            }
        }

        /// <summary>
        /// Searches the Default directory set, top-level .package files only. Because FindAll is
        /// lazy, files after the first match are not opened or cached.
        /// </summary>
        public ResourceReference Find(uint? type, uint? group, ulong? instance)
        {
            var filenames = GetPackageFiles(GetGameDirectories(GameDirectories.Default));

            return FindAll(filenames, type, group, instance).FirstOrDefault();
        }

        public ResourceReference Find(IEnumerable<string> filenames, uint? type, uint? group, ulong? instance)
        {
            return FindAll(filenames, type, group, instance).FirstOrDefault();
        }

        /// <summary>
        /// With every flag fixed to true, the test reduces to type, group and instance all being
        /// equal to one key. An entry equal to two of the given keys is yielded twice. Example: key
        /// (0x10, 0, 5) matches an entry with type 0x10, group 0 and instance 5, but not one in
        /// group 1.
        /// </summary>
        public IEnumerable<ResourceReference> FindAll(IEnumerable<string> filenames, params ResourceKey[] resourceKeys)
        {
            foreach (var path in filenames)
            {
                // References from this file carry this package, which the using disposes when
                // iteration moves to the next file or the enumerator is disposed.
                using (var package = Package.Open(path))
                {
                    var hashtable = new List<ResourceKey>(resourceKeys.Length);

                    bool byType = true;
                    bool byGroup = true;
                    bool byInstance = true;

                    foreach (var entry in package.Entries)
                    {
                        if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
                            continue;
                        foreach (var resourceKey in resourceKeys)
                        {
                            if ((hashtable.Contains(resourceKey)) || (((byType && (entry.mType == resourceKey.type)) != byType) || !((byGroup && (entry.mGroup == resourceKey.group)) == byGroup && ((byInstance && (entry.FullInstance == resourceKey.instance)) == byInstance))))
                                continue;
                            yield return new ResourceReference(entry, package);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The mask only chooses which fields are compared: a nonzero mask field turns that
        /// comparison on, zero turns it off, and its bits are never ANDed with the values. A null
        /// mask compares all three fields; an all-zero mask yields nothing. Example: mask (1, 0, 1)
        /// with key (0x10, 7, 5) matches type 0x10 and instance 5 in any group.
        /// </summary>
        public IEnumerable<ResourceReference> FindAllWithMask(IEnumerable<string> filenames, ResourceKey[] resourceKeys, ResourceKey resourceMask)
        {
            bool byType = resourceMask == null || resourceMask.type != 0;
            bool byGroup = resourceMask == null || resourceMask.group != 0;
            bool byInstance = resourceMask == null || resourceMask.instance != 0;

            if (!(byType || byGroup || byInstance))
            {
                yield break;
            }

            foreach (var path in filenames)
            {
                using (var package = Package.Open(path))
                {
                    var hashtable = new List<ResourceKey>(resourceKeys.Length);

                    foreach (var entry in package.Entries)
                    {
                        if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
                            continue;
                        foreach (var resourceKey in resourceKeys)
                        {
                            // Same test as the params FindAll, except that a field whose flag is
                            // false always passes.
                            if ((hashtable.Contains(resourceKey)) || (((byType && (entry.mType == resourceKey.type)) != byType) || !((byGroup && (entry.mGroup == resourceKey.group)) == byGroup && ((byInstance && (entry.FullInstance == resourceKey.instance)) == byInstance))))
                                continue;
                            yield return new ResourceReference(entry, package);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the single key in a one-element array; with the default null mask all three fields
        /// must match exactly.
        /// </summary>
        public IEnumerable<ResourceReference> FindAllWithMask(IEnumerable<string> filenames, ResourceKey resourceKey, ResourceKey resourceMask = null)
        {
            foreach (var reference in this.FindAllWithMask(filenames, new ResourceKey[] { resourceKey }, resourceMask))
            {
                yield return reference;
            }
        }

        /// <summary>
        /// Returns the first match or the default value; enumeration stops there, so later files
        /// are not opened.
        /// </summary>
        public ResourceReference FindWithMask(IEnumerable<string> filenames, ResourceKey resourceKey, ResourceKey resourceMask = null)
        {
            return FindAllWithMask(filenames, resourceKey, resourceMask).FirstOrDefault();
        }

        /// <summary>
        /// Index arrays keyed by filename for the nullable-filter FindAll. Keys are the strings as
        /// passed, so two spellings of one path are cached separately.
        /// </summary>
        private Dictionary<string, Package.IndexEntry[]> cache;
    }
}
