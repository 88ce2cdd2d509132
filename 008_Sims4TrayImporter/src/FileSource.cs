/*
 * Names one file inside a tree of FolderSource nodes. Its full path, origin and time stamp are
 * worked out on demand. FullName joins the parent's FullName and Name with the platform separator,
 * while Origin and TimeStamp fall back to the parent's values when the file's own are unset.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Sims4TrayImporter
{
    [DebuggerDisplay("{Name}, Origin = {Origin}, FullName = {FullName}")]
    internal class FileSource
    {
        private FolderOrigin _origin;

        private DateTime timeStamp;

        /// <summary>
        /// Copies the parent's effective origin at construction, so a null parent throws here.
        /// </summary>
        public FileSource(string name, FolderSource parent)
        {
            Name = name;
            _origin = parent.Origin;
            Parent = parent;
        }

        public FileSource(string name, FolderOrigin origin, FolderSource parent)
        {
            Name = name;
            _origin = origin;
            Parent = parent;
        }

        public string FullName
        {
            get
            {
                // For example, parent FullName C:\Mods and Name a.package give C:\Mods\a.package
                // on Windows.
                if (Parent != null)
                {
                    string fullName = Parent.FullName;
                    char directorySeparatorChar = Path.DirectorySeparatorChar;
                    return string.Concat(fullName, directorySeparatorChar.ToString(), Name);
                }
                return Name;
            }
        }

        public override int GetHashCode()
        {
            return FullName.GetHashCode();
        }

        public string Name { get; }

        public FolderOrigin Origin
        {
            get
            {
                // A stored origin equal to the enum's zero value counts as unset.
                if (_origin == 0 && Parent != null)
                {
                    return Parent.Origin;
                }
                return _origin;
            }
        }

        public FolderSource Parent { get; }

        /// <summary>
        /// Returns the topmost folder above the file, or null when the file has no parent.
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
                // A default DateTime with zero ticks counts as unset.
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
