/*
 * Locates a game install folder on Windows by two independent searches, each confirming a
 * candidate only when the game executable exists under it. FindFromCommonPath probes a fixed grid
 * of base folders and folder names. FindFromRegistryEx scans the Uninstall keys of the current
 * user and then the local machine, filtering on publisher and product name. When several
 * candidates survive, both pick the one whose executable has the latest last-write time. No state
 * is kept between calls.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace Sims4.GameInfos {
    class GameFinder {
        /// <summary>
        /// Immutable record of one registry hit: the full name of the Uninstall subkey, which value
        /// held the folder ("InstallLocation" or "InstallDir"), and the folder itself.
        /// </summary>
        public class RegistryResult {
            public RegistryResult(string keyName, string valueName, string path) {
                this.KeyName = keyName;
                this.ValueName = valueName;
                this.Path = path;
            }

            public string KeyName { get; }
            public string ValueName { get; }
            public string Path { get; }
        }

        /// <summary>
        /// Relative path of the executable that confirms a candidate folder; every search joins it
        /// onto the folder and tests File.Exists.
        /// </summary>
        const string appExe = @"Game\Bin\TS4.exe";
        const string publicherName = "Electronic Arts";

        public static bool FindFromCommonPath(out string path) {
            // On a 64-bit OS the 32-bit Program Files folder is searched, which is where a 32-bit
            // installer puts its files.
            string programFiles = Environment.GetFolderPath(Environment.Is64BitOperatingSystem ? Environment.SpecialFolder.ProgramFilesX86 : Environment.SpecialFolder.ProgramFiles);

            // The empty segment leaves the base folder unchanged, and GetDirectoryName goes one
            // level up, so games placed directly under Program Files or under its parent (e.g.
            // "C:\Program Files (x86)" gives "C:\") are also found.
            string[] commonPaths = new string[] { 
                Path.Combine(programFiles, @"Origin Games"),
                Path.Combine(programFiles, publicherName),
                Path.Combine(programFiles, @"Origin\Games"),
                Path.Combine(programFiles, @""),
                Path.GetDirectoryName(programFiles),
            };
            string[] commonGameNames = new string[] {
                "The Sims 4",
                "The Sims 4 Deluxe Edition",
            };

            List<string> paths = new List<string>();
            // Candidates are added base-folder-first, so when write times tie, the earlier base
            // folder in the list wins.
            for (int j = 0; j < commonPaths.Length; j++) {
                for (int i = 0; i < commonGameNames.Length; i++) {
                    // A failure on one combination, such as an invalid path, only skips that
                    // candidate.
                    try {
                        string p = Path.Combine(commonPaths[j], commonGameNames[i]);
                        if (File.Exists(Path.Combine(p, appExe))) {
                            paths.Add(p);
                        }
                    }
                    catch {}
                }
            }

            if (paths.Count > 0) {
                if (paths.Count > 1) {
                    // new DateTime() is DateTime.MinValue, so the first readable time replaces it;
                    // CompareTo returning 1 means strictly later, so on a tie the lower index
                    // stays, and if every read throws the result is index 0.
                    int index = 0;
                    DateTime latestTime = new DateTime();
                    for (int i = 0; i < paths.Count; i++) {
                        try {
                            DateTime time = File.GetLastWriteTime(Path.Combine(paths[i], appExe));
                            if (time.CompareTo(latestTime) == 1) {
                                index = i;
                                latestTime = time;
                            }
                        } catch {}
                    }
                    path = paths[index];
                }
                else {
                    path = paths[0];
                }
                return true;
            }

            // No candidate had the executable, so callers get null and false.
            path = null;
            return false;
        }

        /// <summary>
        /// Keeps only the folder from FindFromRegistryEx and turns a null result into false.
        /// </summary>
        public static bool FindFromRegistry(out string path) {
            RegistryResult result = FindFromRegistryEx();
            if (result == null) {
                path = null;
                return false;
            }
            path = result.Path;
            return true;
        }

        /// <summary>
        /// Current-user entries are gathered before local-machine ones, so with equal executable
        /// times the current-user entry is returned.
        /// </summary>
        public static RegistryResult FindFromRegistryEx() {
            List<RegistryResult> results = new List<RegistryResult>();
            FindFromRegistryCore(Registry.CurrentUser, results);
            FindFromRegistryCore(Registry.LocalMachine, results);

            if (results.Count > 0) {
                if (results.Count > 1) {
                    int index = 0;
                    DateTime latestTime = new DateTime();
                    // Same newest-executable choice as in FindFromCommonPath, keeping the lower
                    // index on ties.
                    for (int i = 0; i < results.Count; i++) {
                        try {
                            DateTime time = File.GetLastWriteTime(Path.Combine(results[i].Path, appExe));
                            if (time.CompareTo(latestTime) == 1) {
                                index = i;
                                latestTime = time;
                            }
                        } catch {
                        }
                    }
                    return results[index];
                }
                else {
                    return results[0];
                }
            }
            return null;
        }

        /// <summary>
        /// Appends to list, and never clears it, one RegistryResult for each Uninstall subkey under
        /// rootKey whose publisher and name match and whose folder holds the executable; a missing
        /// Uninstall key adds nothing.
        /// </summary>
        static void FindFromRegistryCore(RegistryKey rootKey, List<RegistryResult> list) {
            using (RegistryKey uninstallKey = rootKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall")) {
                if (uninstallKey == null) {
                    return;
                }
                string[] subKeyNames = uninstallKey.GetSubKeyNames();
                for (int j = 0; j < subKeyNames.Length; j++) {
                    // A subkey that cannot be opened or read throws inside this try and is skipped
                    // without stopping the scan.
                    try {
                        using (RegistryKey subKey = uninstallKey.OpenSubKey(subKeyNames[j])) {
                            string publisher = subKey.GetValue("Publisher") as string;

                            const StringComparison ordinalIgnoreCase = StringComparison.InvariantCultureIgnoreCase;
                            // The publisher must equal the publisher constant or start with it,
                            // ignoring case; a missing or non-string value is null and fails both
                            // tests.
                            if (publicherName.Equals(publisher, ordinalIgnoreCase) || (publisher != null && publisher.StartsWith(publicherName, ordinalIgnoreCase))) {
                                string displayName = subKey.GetValue("DisplayName") as string;
                                // Either the subkey name or the display name must contain the
                                // product title and must not contain "Demo"; the display-name test
                                // also accepts the spelling with the trademark sign.
                                if (((subKeyNames[j].StartsWith("The Sims 4", ordinalIgnoreCase) || (subKeyNames[j].IndexOf("Sims 4", ordinalIgnoreCase) != -1))
                                        && (subKeyNames[j].IndexOf("Demo", ordinalIgnoreCase) == -1))
                                    || ((displayName != null) && (displayName.StartsWith("The Sims 4", ordinalIgnoreCase) || (displayName.IndexOf("Sims™ 4", ordinalIgnoreCase) != -1))
                                        && (displayName.IndexOf("Demo", ordinalIgnoreCase) == -1))) {
                                    string installLocation = subKey.GetValue("InstallLocation") as string;
                                    // InstallDir is read only when InstallLocation is absent; an
                                    // InstallLocation that exists but is blank rejects the entry
                                    // at the next check.
                                    string alternativeLocation = (installLocation == null) ? subKey.GetValue("InstallDir") as string : null;

                                    if (!string.IsNullOrWhiteSpace(installLocation ?? alternativeLocation)) {
                                        if (File.Exists(Path.Combine(installLocation ?? alternativeLocation, appExe))) {
                                            // subKey.Name is the full registry path of the entry,
                                            // and the value name records which of the two values
                                            // supplied the folder.
                                            RegistryResult result = new RegistryResult(subKey.Name, (installLocation == null ? "InstallDir" : "InstallLocation"), installLocation ?? alternativeLocation);
                                            list.Add(result);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch {}
                }
            }
        }
    }
}
