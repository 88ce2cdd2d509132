/*
 * Sets up throwaway game folders for tests. MakeInstall lays out an install tree with two small
 * package files. Use writes a settings XML naming that install and makes GameInstallation read
 * only that file. GameInstallation state is static, so a test calls Use after MakeInstall and
 * before anything that reads install or user paths.
 */
using System;
using System.IO;
using Sims4.GameData;
using Sims4.GameInfos;

namespace Sims4TrayImporter.Tests
{
    /// <summary>
    /// Makes a game folder and a user folder and points 004 at them
    /// through the settings XML.
    /// </summary>
    public static class TestGame
    {
        public static string NewTempDir()
        {
            // A GUID in N format keeps each folder unique under the temp path; nothing here
            // deletes them.
            string dir = Path.Combine(Path.GetTempPath(), "s4ti-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes an empty install under a new folder and returns it.</summary>
        public static string MakeInstall(Action<string> addPackages = null)
        {
            string dir = NewTempDir();
            Directory.CreateDirectory(Path.Combine(dir, "Game", "Bin"));
            File.WriteAllBytes(Path.Combine(dir, "Game", "Bin", "TS4.exe"), new byte[0]);
            Directory.CreateDirectory(Path.Combine(dir, "Data", "Client"));
            Directory.CreateDirectory(Path.Combine(dir, "Delta"));
            // Runs before the default packages are written, so a package it adds under Data/Client
            // with one of those names is kept instead of replaced.
            if (addPackages != null)
                addPackages(dir);
            foreach (string name in new[] { "ClientFullBuild0.package", "Strings_ENG_US.package" })
            {
                string path = Path.Combine(dir, "Data", "Client", name);
                if (!File.Exists(path))
                {
                    var writer = new PackageWriter(1);
                    // Each default package gets one entry of four zero bytes.
                    writer.AddEntry(0x0166038C, 0, 1, new MemoryStream(new byte[4]));
                    writer.Save(path);
                }
            }
            return dir;
        }

        /// <summary>Writes the settings XML for installDir into a new folder and makes 004 read it.</summary>
        public static string Use(string installDir, string locale = "en_US")
        {
            string settingsDir = NewTempDir();
            File.WriteAllText(Path.Combine(settingsDir, GameInstallation.XmlSettings.FileName),
                "<Settings><GameInstallation><InstallDir>" + installDir + "</InstallDir><Locale>" + locale +
                "</Locale><Version>1.2.3.4</Version></GameInstallation></Settings>");
            GameInstallation.SetUseXmlSetting(true);
            // Clearing the search locations means only the new folder's XML is found, and Update
            // must come after them to pick it up.
            GameInstallation.XmlSettings.SearchLocations.Clear();
            GameInstallation.XmlSettings.SearchLocations.Add(settingsDir);
            GameInstallation.Update();
            // The tray and mods folders are created from the paths Update just computed.
            Directory.CreateDirectory(GameInstallation.UserDataTrayDir);
            Directory.CreateDirectory(GameInstallation.UserDataModsDir);
            return settingsDir;
        }
    }
}
