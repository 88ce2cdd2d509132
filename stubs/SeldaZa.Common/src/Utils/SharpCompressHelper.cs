// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.IO;
using SharpCompress.Archives;

namespace SeldaZa.Utils
{
    /// <summary>
    /// Helpers for SharpCompress archive entries.
    /// </summary>
    public static class SharpCompressHelper
    {
        /// <summary>
        /// Opens the entry's data stream.
        /// </summary>
        public static Stream Open(IArchiveEntry entry)
        {
            return entry.OpenEntryStream();
        }
    }
}
