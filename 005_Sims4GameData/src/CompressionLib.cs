namespace Sims4.GameData {
    /// <summary>
    /// Chooses the zlib implementation used by PackageWriter when compressing ZLIB entries.
    /// </summary>
    public enum CompressionLib {
        /// <summary>
        /// Default compression library, which currently is <see cref="Enhanced"/>.
        /// </summary>
        Default = 0,

        /// <summary>
        /// <para>Library used by The Sims 4. It has issues when the data is large and will fail to decompress correctly.</para>
        /// Currently not supported for compression.
        /// </summary>
        Internal,

        /// <summary>
        /// <para>New compression library. Compress all valid data correctly.</para>
        /// </summary>
        Enhanced,

        /// <summary>
        /// <para>Library used by the first version of Sims4.GameData. It is broken and does not compress
        /// correctly in any situation.</para>
        /// </summary>
        Bugged,
    }
}
