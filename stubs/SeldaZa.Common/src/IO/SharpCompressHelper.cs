// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.IO;
using SharpCompress.Archives;

namespace SeldaZa.IO
{
    public static class SharpCompressHelper
    {
        /// <summary>Opens the entry's data for reading.</summary>
        public static Stream Open(this IArchiveEntry entry)
        {
            return entry.OpenEntryStream();
        }
    }
}
