// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;

namespace SeldaZa.IO
{
    /// <summary>
    /// Points at a file on disk, or at an entry (filename = the entry's key) inside an archive
    /// (source = the archive's path). Two links are equal when both parts are equal.
    /// </summary>
    public class FileLink : IEquatable<FileLink>
    {
        public readonly string filename;
        public readonly string source;

        public FileLink(string filename) : this(filename, null) { }

        public FileLink(string filename, string source)
        {
            this.filename = filename;
            this.source = source;
        }

        public bool IsFromArchive => source != null;

        /// <summary>The file's path, or "archive|entry" for an archive entry.</summary>
        public string FullPath => IsFromArchive ? source + "|" + filename : filename;

        public bool Equals(FileLink other) => other != null && other.filename == filename && other.source == source;

        public override bool Equals(object obj) => Equals(obj as FileLink);

        public override int GetHashCode() => (filename?.GetHashCode() ?? 0) * 31 + (source?.GetHashCode() ?? 0);
    }
}
