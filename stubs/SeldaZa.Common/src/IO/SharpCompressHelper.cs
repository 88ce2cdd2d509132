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
        /// <summary>The archive's entry with this key ('/' and '\' alike), or null.</summary>
        public static IArchiveEntry GetEntry(this IArchive archive, string key, bool ignoreCase)
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            return archive.Entries.FirstOrDefault(e => string.Equals(e.Key.Replace('\\', '/'), key.Replace('\\', '/'), comparison));
        }

        /// <summary>Opens the entry's data for reading.</summary>
        public static Stream Open(this IArchiveEntry entry)
        {
            return entry.OpenEntryStream();
        }

        /// <summary>The entry's file name without its folders.</summary>
        public static string GetName(this IArchiveEntry entry)
        {
            return entry.Key.Substring(entry.Key.Replace('\\', '/').LastIndexOf('/') + 1);
        }
    }
}
