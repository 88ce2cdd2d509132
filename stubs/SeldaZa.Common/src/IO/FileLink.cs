// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;

namespace SeldaZa.IO
{
    /// <summary>A file on disk, or an entry (filename) inside an archive (source). Equal when both parts are equal.</summary>
    public class FileLink : IEquatable<FileLink>
    {
        public readonly string filename;
        public readonly string source;

        public FileLink(string filename)
            : this(filename, null)
        {
        }

        public FileLink(string filename, string source)
        {
            this.filename = filename;
            this.source = source;
        }

        public bool IsFromArchive => source != null;

        public bool Equals(FileLink other) => other != null && other.filename == filename && other.source == source;

        public override bool Equals(object obj) => Equals(obj as FileLink);

        public override int GetHashCode() => (filename?.GetHashCode() ?? 0) ^ (source?.GetHashCode() ?? 0);
    }
}
