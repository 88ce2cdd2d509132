using System;
using System.IO;
using System.Linq;
using System.Text;
using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameInfos;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class PackageHelperTests
    {
        const uint T = 0x319E4F1D;

        /// <summary>Writes a package of the given entries (group 0); a null stream is a deleted record.</summary>
        static void Pack(string path, params (uint type, ulong instance, Stream data)[] entries)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var writer = new PackageWriter(entries.Length);
            foreach (var e in entries)
                writer.AddEntry(e.type, 0, e.instance, e.data);
            writer.Save(path);
        }

        static Stream Text(string s) { return new MemoryStream(Encoding.UTF8.GetBytes(s)); }

        static string Read(ResourceReference r) { return new StreamReader(r.GetResource()).ReadToEnd(); }

        /// <summary>
        /// Base: resource 1 and a deleted record of 2; Delta/EP01: resource 3; the user's Mods:
        /// resource 2 and, in a subfolder, a file that is no package.
        /// </summary>
        static string MakeGameWithMods()
        {
            TestGame.Use(TestGame.MakeInstall(dir =>
            {
                Pack(Path.Combine(dir, "Data", "Client", "ClientFullBuild0.package"), (T, 1, Text("base")), (T, 2, null));
                Pack(Path.Combine(dir, "Delta", "EP01", "ClientDeltaBuild0.package"), (T, 3, Text("delta")));
            }));
            string mod = Path.Combine(GameInstallation.UserDataModsDir, Guid.NewGuid().ToString("N") + ".package");
            Pack(mod, (T, 2, Text("mod")));
            Directory.CreateDirectory(mod + ".d");
            File.WriteAllText(Path.Combine(mod + ".d", "broken.package"), "not a package");
            return mod;
        }

        static void RemoveMod(string mod)
        {
            File.Delete(mod);
            Directory.Delete(mod + ".d", true);
        }

        [Fact]
        public void ResourceFinderFindsInGameFoldersAndMods()
        {
            string mod = MakeGameWithMods();
            try
            {
                var finder = new ResourceFinder();
                var found = finder.Find(T, 0, 1);
                Assert.Equal(SourceLocation.DataClient, found.SourceLocation);
                Assert.Equal("base", Read(found));
                Assert.Equal("delta", Read(finder.Find(T, null, 3)));

                // The base's deleted record of 2 is passed over, also once the base index is cached.
                var fromMods = finder.Find(T, 0, 2);
                Assert.Equal(SourceLocation.UserDataMods, fromMods.SourceLocation);
                Assert.Equal("mod", Read(fromMods));
                Assert.Equal("mod", Read(finder.Find(T, 0, 2)));
                // The broken file in Mods is passed over.
                Assert.Null(finder.Find(T, 0, 4));
                // FindAll passes over the broken file too, whether Find marked it or not.
                Assert.Equal(new[] { "base", "delta", "mod" }, finder.FindAll(T).Select(Read).Distinct().OrderBy(s => s));
                Assert.Equal(new[] { "base", "delta", "mod" }, new ResourceFinder().FindAll(T).Select(Read).Distinct().OrderBy(s => s));
            }
            finally { RemoveMod(mod); }
        }

        [Fact]
        public void ResourceFinder2FindsInGameFoldersAndMods()
        {
            string mod = MakeGameWithMods();
            try
            {
                var finder = new ResourceFinder2();
                Assert.Equal("delta", Read(finder.Find(T, null, 3)));
                Assert.Equal(mod, finder.Find(T, 0, 2).Source.Path);
                // The second search reads the cached indexes.
                Assert.Equal("mod", Read(finder.Find(T, 0, 2)));
                Assert.Null(finder.Find(T, 0, 4));

                // A masked search compares only the bits its mask holds.
                var masked = Helper.FindResource(Path.GetDirectoryName(mod), T, 0, 3, null, null, ~1UL, Helper.SearchDefaultPath.None);
                Assert.Equal(2UL, masked.indexEntry.FullInstance);
            }
            finally { RemoveMod(mod); }
        }

        [Fact]
        public void FindsLocaleStringsInBaseAndDelta()
        {
            Func<(uint, string)[], Stream> strings = e => ResourcesTests.Stbl(e);
            TestGame.Use(TestGame.MakeInstall(dir =>
            {
                foreach (string name in new[] { "Strings_ENG_US.package", "Strings_GER_DE.package" })
                {
                    Pack(Path.Combine(dir, "Data", "Client", name), (0x220557DA, 1, strings(new[] { (1u, "base one"), (2u, "base two") })));
                    Pack(Path.Combine(dir, "Delta", "EP01", name), (0x220557DA, 1, strings(new[] { (2u, "delta two"), (3u, "delta three") })));
                }
            }));

            var finder = new ResourceFinder();
            Assert.Equal("base one", finder.FindLocaleString(1));
            Assert.Equal("delta three", finder.FindLocaleString(3));
            Assert.Null(finder.FindLocaleString(3, false));
            Assert.Null(finder.FindLocaleString(4));

            // The delta's table is laid over the base's. (Its own locale: the cache is per process.)
            Assert.Equal(new[] { "base one", "delta two", "delta three", null },
                LocaleStringFinder2.GetStrings("de_DE", 1, 2, 3, 4));
        }

        [Fact]
        public void NamesResourceTypes()
        {
            Assert.Equal("OBJCATALOG", FileTypes.GetName(FileTypes.OBJCATALOG));
            Assert.Equal("305419896", FileTypes.GetName(0x12345678));
            Assert.Equal(CommonFileTypes.CASPART, FileTypes.FromKnownName("caspart"));
            Assert.Equal(CommonFileTypes.INVALID, FileTypes.FromKnownName("nothing"));
        }
    }
}
