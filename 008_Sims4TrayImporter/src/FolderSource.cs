using Sims4.GameInfos;
using Sims4TrayImporter.Helpers;
using Sims4.UserData;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Sims4TrayImporter
{
    /// <summary>
    /// A node in a folder tree that builds its path from its parents and takes the parent's origin
    /// and timestamp when its own is not set.
    /// </summary>
    [DebuggerDisplay("{Name}, Origin = {Origin}, FullName = {FullName}")]
    internal class FolderSource
    {
        private FolderOrigin _origin;

        private DateTime timeStamp;

        /// <summary>
        /// The parent must not be null, because its origin is read right away.
        /// </summary>
        public FolderSource(string name, FolderSource parent)
        {
            Name = name;
            _origin = parent.Origin;
            Parent = parent;
        }

        public FolderSource(string name, FolderOrigin origin)
        {
            Name = name;
            _origin = origin;
        }

        public string FullName
        {
            get
            {
                // Parents are joined with the platform separator. For example, a parent "Mods" and
                // the name "Hair" give "Mods\Hair" on Windows.
                if (Parent != null)
                {
                    string fullName = Parent.FullName;
                    char directorySeparatorChar = Path.DirectorySeparatorChar;
                    return string.Concat(fullName, directorySeparatorChar.ToString(), Name);
                }
                return Name;
            }
        }

        /// <summary>
        /// Equals is not overridden, so hash containers still compare by reference. The hash only
        /// narrows the buckets.
        /// </summary>
        public override int GetHashCode()
        {
            return FullName.GetHashCode();
        }

        /// <summary>
        /// When path lies under this folder, returns a child node for the remaining part of the
        /// path. Otherwise it returns a new root with no origin. The comparison goes by whole
        /// folder names and ignores case, so "Mods2" does not lie under "Mods".
        /// </summary>
        public FolderSource Intersect(string path)
        {
            string fullName = FullName;
            if (!PathComparer.ComparePathRelation(path, fullName, out int relation) || relation < 0)
            {
                return new FolderSource(path, FolderOrigin.None);
            }
            if (relation == 0)
            {
                return this;
            }
            // The remainder loses its leading separator. For example, "C:\Mods\Hair" under
            // "C:\Mods" gives the name "Hair".
            return new FolderSource(path.Substring(fullName.Length).TrimStart('\\', '/'), this);
        }

        public string Name { get; }

        public FolderOrigin Origin
        {
            get
            {
                // An origin of 0 means "not set" and defers to the parent. Only a root can report
                // 0.
                if (_origin == 0 && Parent != null)
                {
                    return Parent.Origin;
                }
                return _origin;
            }
        }

        public FolderSource Parent { get; }

        /// <summary>
        /// Returns null for a root folder, not the folder itself.
        /// </summary>
        public FolderSource Root
        {
            get
            {
                FolderSource parent = Parent;
                FolderSource folderSource = parent;
                while (folderSource != null)
                {
                    parent = folderSource;
                    folderSource = parent.Parent;
                }
                return parent;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                // Zero ticks (DateTime.MinValue) means "not set" and inherits the parent's
                // timestamp.
                if (timeStamp.Ticks == 0L && Parent != null)
                {
                    return Parent.TimeStamp;
                }
                return timeStamp;
            }
            set
            {
                timeStamp = value;
            }
        }
    }
}
