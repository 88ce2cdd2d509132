// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.IO;
using System.Linq;
using SharpCompress.Archives;

namespace SeldaZa.IO
{
    public static class SharpCompressHelper
    {
        /// <summary>
        /// Returns the entry's data as a seekable stream at position 0 (entry streams are not
        /// seekable, and readers such as ArchiveFactory.Open need to seek).
        /// </summary>
        public static Stream Open(this IArchiveEntry entry)
        {
            var ms = new MemoryStream();
            using (var stream = entry.OpenEntryStream())
                stream.CopyTo(ms);
            ms.Position = 0;
            return ms;
        }

        /// <summary>The first file entry whose key is the given key in any case (its callers ignore case), or null.</summary>
        public static IArchiveEntry GetEntry(this IArchive archive, string key, bool ignoreCase)
        {
            return archive.Entries.FirstOrDefault(k => !k.IsDirectory && string.Equals(k.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The entry's name without its folders ('/' or '\' separate them).</summary>
        public static string GetName(this IArchiveEntry entry)
        {
            return entry.Key.Substring(entry.Key.LastIndexOfAny(new[] { '/', '\\' }) + 1);
        }
    }
}
