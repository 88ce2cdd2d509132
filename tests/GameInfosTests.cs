/*
 * Checks that GameInstallation reads the install folder, version and user-data paths from a
 * settings file, and reports the game as not installed when no settings file is found or the named
 * folder lacks the executable.
 */
using System;
using System.IO;
using Sims4.GameInfos;
using Xunit;

namespace Sims4TrayImporter.Tests
{
    public class GameInfosTests
    {
        [Fact]
        public void DetectsGameFromSettingsXml()
        {
            string install = TestGame.MakeInstall();
            TestGame.Use(install);

            Assert.True(GameInstallation.IsInstalled);
            Assert.Equal(install, GameInstallation.InstallDir);
            // Must match the version TestGame.MakeInstall writes.
            Assert.Equal(new Version(1, 2, 3, 4), GameInstallation.Version);
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // User data sits under the Personal folder in Electronic Arts/The Sims 4, apart from
            // the install folder.
            Assert.Equal(Path.Combine(home, "Electronic Arts", "The Sims 4", "Tray"), GameInstallation.UserDataTrayDir);
            Assert.Equal(Path.Combine(home, "Electronic Arts", "The Sims 4", "Mods"), GameInstallation.UserDataModsDir);
            Assert.Equal(Path.Combine(install, "Data", "Client", "Strings_ENG_US.package"), GameInstallation.LocaleStringsPath);
        }

        [Fact]
        public void MissingSettingsFileOrGameIsNotInstalled()
        {
            // Searching only an empty temp folder leaves Update with no settings file to read.
            GameInstallation.SetUseXmlSetting(true);
            GameInstallation.XmlSettings.SearchLocations.Clear();
            GameInstallation.XmlSettings.SearchLocations.Add(TestGame.NewTempDir());
            GameInstallation.Update();
            Assert.False(GameInstallation.IsInstalled);

            // The settings name a folder without the game's executable.
            TestGame.Use(TestGame.NewTempDir());
            Assert.False(GameInstallation.IsInstalled);
        }
    }
}
