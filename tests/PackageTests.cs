/*
 * These are round-trip tests of the package writer and reader. One package is written with a raw
 * entry, a ZLIB entry, a deleted record and an entry holding RefPack data stored as internally
 * compressed. It is reopened and each entry is looked up and read back. A text file and a package
 * cut short must both fail to open with InvalidPackageException.
 */
using System.IO;
using System.Linq;
using System.Text;
using Sims4.GameData;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class PackageTests
    {
        static MemoryStream Text(string s) { return new MemoryStream(Encoding.UTF8.GetBytes(s)); }

        static string ReadText(Stream s) { return new StreamReader(s).ReadToEnd(); }

        /// <summary>RefPack data: "abcabcabcX" as three literals, a short copy of 6 and one literal.</summary>
        static readonly byte[] RefPack = {
            0x10, 0xFB, 0x00, 0x00, 0x0A,
            0x0C | 0x03, 0x02, (byte)'a', (byte)'b', (byte)'c', // 3 literals, copy 6 from 3 back
            0xFD, (byte)'X' };

        [Fact]
        public void WritesAndReadsRawZlibDeletedAndInternalEntries()
        {
            string path = Path.Combine(TestGame.NewTempDir(), "test.package");
            var writer = new PackageWriter(4);
            writer.AddEntry(0x220557DA, 0, 1, Text("raw data"));
            writer.AddEntry(0x220557DA, 0, 2, Text(new string('z', 5000)), true, Package.CompressionType.ZLIB);
            writer.AddEntry(0x319E4F1D, 0x80000000, 3, null, false, Package.CompressionType.DeletedRecord);
            // The 64-bit instance keeps its high 32 bits as mInstanceEx, so 0x1234567890ABCDEF
            // gives 0x12345678.
            writer.AddEntry(0x319E4F1D, 0, 0x1234567890ABCDEFUL, new MemoryStream(RefPack), false, Package.CompressionType.InternalCompression);
            writer.Save(path);

            using (var package = Package.Open(path))
            {
                // The deleted record still counts among the 4 entries, but Find returns null for
                // it.
                Assert.Equal(4, package.Entries.Length);
                Assert.Equal(2, package.FindAll(0x220557DA).Count());
                // FindAll of this type returns one entry, leaving out the deleted record.
                Assert.Equal(2, package.FindAll(type: 0x319E4F1D).Count() + 1);
                Assert.Null(package.Find(0x319E4F1D, 0x80000000, 3));
                Assert.Equal("raw data", ReadText(package.GetResource(package.Find(0x220557DA, 0, 1).Value)));
                Assert.Equal(new string('z', 5000), ReadText(package.GetResource(0x220557DA, 0, 2)));
                var entry = package.Find(0x319E4F1D, null, 0x1234567890ABCDEFUL).Value;
                Assert.Equal(0x12345678U, entry.mInstanceEx);
                // Reading the entry decompresses the RefPack bytes into the full text.
                Assert.Equal("abcabcabcX", ReadText(package.GetResource(entry)));
            }
        }

        [Fact]
        public void FileThatIsNotDbpfIsRejected()
        {
            string path = Path.Combine(TestGame.NewTempDir(), "bad.package");
            File.WriteAllText(path, "this is not a package file at all");
            Assert.Throws<InvalidPackageException>(() => Package.Open(path));

            // A package cut short inside its index.
            var writer = new PackageWriter(2);
            writer.AddEntry(0x220557DA, 0, 1, Text("one"));
            writer.AddEntry(0x220557DA, 0, 2, Text("two"));
            writer.Save(path);
            byte[] data = File.ReadAllBytes(path);
            // Dropping the last 12 bytes leaves the index incomplete.
            File.WriteAllBytes(path, data.Take(data.Length - 12).ToArray());
            Assert.Throws<InvalidPackageException>(() => Package.Open(path));
        }
    }
}
