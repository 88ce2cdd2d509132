/*
 * Records one resource key together with where it was found: a package path or a FileSource, the
 * ref that led to it, the refs it leads to, and its folder origin. Equality and hashing combine
 * the key with the effective Location, so the same key in different packages counts as different
 * refs. Location and Origin are resolved lazily, first from the stored values and then from
 * FileSource, the parent chain or the key itself.
 */
using DRASANEX.Sims4.Network.ResourceKeys;
using System;
using System.Collections.Generic;

namespace Sims4TrayImporter
{
    internal class ResourceKeyRef
    {
        private ResourceKey _key;

        private string _location;

        private FolderOrigin? _origin;

        private ResourceKeyRef _parent;

        private List<ResourceKeyRef> _resourceKeyRefs;

        public ResourceKeyRef(ResourceKey key, string path, ResourceKeyRef parent)
        {
            _parent = parent;
            _key = key;
            _location = path;
        }

        public ResourceKeyRef(ResourceKey key, string path)
        {
            _key = key;
            _location = path;
        }

        public ResourceKeyRef(uint type, uint group, ulong id, string path, ResourceKeyRef parent) : this(new ResourceKey(type, group, id), path, parent)
        {
        }

        public ResourceKeyRef(uint type, uint group, ulong id, string path) : this(new ResourceKey(type, group, id), path, null)
        {
        }

        public ResourceKeyRef()
        {
        }

        /// <summary>
        /// Only this constructor stores an explicit origin; BuildPackageList uses it to tag refs as
        /// UserMods or Custom.
        /// </summary>
        public ResourceKeyRef(uint type, uint group, ulong id, string path, ResourceKeyRef parent, FolderOrigin? origin) : this(type, group, id, path, parent)
        {
            _origin = origin;
        }

        /// <summary>
        /// With a FileSource the stored path is null, so Location comes from fileSource.FullName.
        /// </summary>
        public ResourceKeyRef(uint type, uint group, ulong id, string path, ResourceKeyRef parent, FileSource fileSource) : this(type, group, id, null, parent)
        {
            FileSource = fileSource;
        }

        public ResourceKeyRef(ResourceKey key, string path, ResourceKeyRef parent, FileSource fileSource) : this(key, null, parent)
        {
            FileSource = fileSource;
        }

        public ResourceKey Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public string Location
        {
            get
            {
                // A path set directly takes precedence; FileSource is consulted only while no path
                // is stored.
                if (_location == null && FileSource != null)
                {
                    return FileSource.FullName;
                }
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        public FileSource FileSource { get; set; }

        public bool IsDuplicate { get; set; }

        public List<ResourceKeyRef> Duplicates { get; set; }

        public ResourceKeyRef DuplicateMaster { get; set; }

        public override int GetHashCode()
        {
            // GetHashCode uses Location, which can come from FileSource, ignoring case, as Equals
            // does.
            return _key.GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode(Location ?? "");
        }

        public override bool Equals(object obj)
        {
            ResourceKeyRef resourceKeyRef = obj as ResourceKeyRef;
            if (resourceKeyRef != null)
            {
                // The same key in two package files gives two refs; a ref with no location equals
                // any other ref with the same key and no location.
                if (_key.Equals(resourceKeyRef._key) && string.Equals(Location, resourceKeyRef.Location, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                return false;
            }
            return base.Equals(obj);
        }

        public override string ToString()
        {
            if (_key != null)
            {
                return _key.ToString();
            }
            return base.ToString();
        }

        /// <summary>
        /// The fallback order is the explicit origin, then FileSource, then the parent, then the
        /// key. By key, instance 1000 is below 196608 and gives Deltas, while instance 500000 gives
        /// None. A child made in Pass2 without an origin reports its parent's origin even after
        /// Pass3 sets its Location to a package in another folder.
        /// </summary>
        public FolderOrigin Origin
        {
            get
            {
                if (!_origin.HasValue)
                {
                    if (FileSource != null)
                    {
                        return FileSource.Origin;
                    }
                    if (_parent != null && _parent != this)
                    {
                        return _parent.Origin;
                    }
                    if (_key.Instance < 196608)
                    {
                        return FolderOrigin.Deltas;
                    }
                    return FolderOrigin.None;
                }
                return _origin.Value;
            }
        }

        public ResourceKeyRef Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        /// <summary>
        /// The list is created on first read, so callers can Add children without a null check.
        /// </summary>
        public List<ResourceKeyRef> ResourceKeyRefs
        {
            get
            {
                if (_resourceKeyRefs == null)
                {
                    _resourceKeyRefs = new List<ResourceKeyRef>();
                }
                return _resourceKeyRefs;
            }
        }
    }
}
