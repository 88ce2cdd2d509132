/*
 * Describes one installed game product: its name, display name, version, locale, product GUID,
 * install folders, executable path and whether it counts as installed. An instance is filled in
 * one of two ways. Init reads the vendor registry key, using the real registry on Windows or a
 * registry wrapper built from an install log on macOS, and falls back to GameFinder when nothing
 * is found. LoadFromXml instead reads a settings file whose explicit executable path overrides the
 * computed one. Load and LoadFromXml hand out an instance only when it is judged installed,
 * although LoadFromXml returns it in any case once the file is parsed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Microsoft.Win32;
using Sims4.GameInfos.OSX;
using RegistryWrapperMac = Sims4.GameInfos.OSX.RegistryWrapperMac;

namespace Sims4.GameInfos {
    public sealed class ProductInfo {
        /// <summary>
        /// Set by LoadFromXml or TestGameExplorerInfo; when non-null it wins over the path ExePath
        /// derives from InstallDir.
        /// </summary>
        string _exePathOverride;

        internal ProductInfo() {
        }
        internal ProductInfo(string productname) {
            Init(productname);
        }

        public GamePlatform Platform => GameInstallation.Platform;

        public static ProductInfo Current => GameInstallation.BaseGame;

        public string Name { get; private set; }
        public string DisplayName { get; private set; }
        public Version Version { get; private set; }
        public string Locale { get; private set; }
        public string ProductGuid { get; private set; }
        public bool IsInstalled { get; private set; }

        public string InstallDir { get; private set; }
        public string InstallDirRoot { get; private set; }
        /// <summary>
        /// Gives the override if present, otherwise a platform-specific path under InstallDir, or
        /// null when InstallDir is blank. Any platform other than macOS uses the Windows layout.
        /// </summary>
        public string ExePath {
            get {
                if (_exePathOverride != null) {
                    return _exePathOverride;
                }
                if (!string.IsNullOrWhiteSpace(InstallDir)) {
                    switch (Platform) {
                    case GamePlatform.Windows:
                    default:
                        return Path.Combine(InstallDir, "Game", "Bin", "TS4.exe");
                    case GamePlatform.MacOSX:
                        // On macOS InstallDir already points at the bundle's Contents folder, so
                        // the executable sits under its MacOS subfolder.
                        return Path.Combine(InstallDir, "MacOS", "The Sims 4");
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Only the demo product computes its own folder: Documents, then the publisher folder,
        /// then a locale-dependent name from GameInstallation.GetUserDataLocale. Every other
        /// product uses the shared GameInstallation.UserDataDir. It returns null when no personal
        /// folder can be found.
        /// </summary>
        public string GetUserDataDir() {
            if (this.Name == "The Sims 4 Create A Sim Demo") {
                string personalDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // An empty Personal folder on Windows triggers the Shell Folders registry lookup;
                // the else-if binds to this test, so Documents is appended on macOS only when
                // Personal was found.
                if (personalDir == "") {
                    if (this.Platform == GamePlatform.Windows) {
                        personalDir = GetUserDataDirXPFix();
                    }
                }
                else if (Platform == GamePlatform.MacOSX) {
                    personalDir = Path.Combine(personalDir, "Documents");
                }
                if (personalDir != "") {
                    string udd = GameInstallation.GetUserDataLocale(this.Name, this.Locale);
                    return Path.Combine(personalDir, "Electronic Arts", udd);
                }
                return null;
            }
            else {
                return GameInstallation.UserDataDir;
            }
        }

        /// <summary>
        /// Reads the current user's "Personal" Shell Folders value; it returns "" when the key is
        /// missing, which GetUserDataDir treats as not found.
        /// </summary>
        private string GetUserDataDirXPFix() {
            string explorerRegistryKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders\\";
            using (RegistryKey explorerKey = Registry.CurrentUser.OpenSubKey(explorerRegistryKey)) {
                if (explorerKey != null) {
                    return (explorerKey.GetValue("Personal", "") as string);
                }
            }
            return "";
        }

        void Init(string productname) {
            // The platform choice comes from GameInstallation.Platform, not from Platform on this
            // instance, though both read the same value.
            switch(GameInstallation.Platform)
            {
            case GamePlatform.Windows:
                InitWin(productname);
                break;
            case GamePlatform.MacOSX:
                InitMac(productname);
                break;
            default:
                // Only Windows and macOS have a native lookup path; any other platform reports the
                // product as not installed, so that the XML settings decide.
                IsInstalled = false;
                break;
            }
        }

        /// <summary>
        /// Fills the product from the vendor key in the 32-bit registry view; on 64-bit Windows
        /// this view reads the redirected 32-bit branch. If nothing is installed and no folder is
        /// known, it tries GameFinder's registry search and then its common paths.
        /// </summary>
        void InitWin(string productname) {
            this.Name = productname;

            using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey maxisKey = hklm.OpenSubKey("SOFTWARE\\Maxis\\" + productname)) {
                if (maxisKey != null) {
                    // A non-breaking space in the stored display name is turned into a normal
                    // space.
                    this.DisplayName = (maxisKey.GetValue("DisplayName", "The Sims™ 4") as string).Replace('\xA0', ' ');
                    this.Locale = (maxisKey.GetValue("Locale", "en_US") as string);
                    // On Windows the install folder and its root are the same value, unlike on
                    // macOS where Contents is appended.
                    this.InstallDir = this.InstallDirRoot = (maxisKey.GetValue("Install Dir") as string);

                    this.ProductGuid = maxisKey.GetValue("Product GUID", "") as string;
                    if (!string.IsNullOrWhiteSpace(this.ProductGuid)) {
                        // The uninstall entry is looked up in the same 32-bit view as the vendor
                        // key; only when it exists is the version read and the executable checked.
                        using (RegistryKey clientKey = hklm.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + this.ProductGuid, false)) {
                            if (clientKey != null) {
                                this.Version = Version.Parse(clientKey.GetValue("DisplayVersion", "1.0.0.0") as string);
                                // The ?? "" keeps Path.Combine from receiving null when the vendor
                                // key has no "Install Dir".
                                this.IsInstalled = File.Exists(Path.Combine(this.InstallDir ?? "", @"Game\Bin\TS4.exe"));
                            }
                        }
                    }

                    if (!this.IsInstalled) {
                        // NoGameCheck accepts any existing folder; otherwise GameUX data may set
                        // the executable override and InstallDir, and the File.Exists check
                        // further down then tests that override.
                        if (GameInstallation.XmlSettings.NoGameCheck) {
                            IsInstalled = Directory.Exists(this.InstallDir);
                        }
                        else {
                            TestGameExplorerInfo();
                        }
                    }
                }
                else {
                    // Demo
                    this.DisplayName = this.Name;
                    this.Locale = "en_US";
                    this.InstallDir = null;
                    this.ProductGuid = null;
                }

                // Version is still null if the GUID was blank or its uninstall entry was missing,
                // so it is defaulted before any return.
                if(Version == null) {
                    Version = new Version(1, 0, 0, 0);
                }

                if(!IsInstalled) {
                    IsInstalled = File.Exists(ExePath);
                }
            }

            if (!IsInstalled && (InstallDir == null)) {
                // Try to find in registry
                GameFinder.RegistryResult res = GameFinder.FindFromRegistryEx();
                if (res != null) {
                    this.InstallDir = res.Path;
                    this.ProductGuid = Path.GetFileName(res.KeyName);
                    this.IsInstalled = true;
                    return;
                }

                // Try to find in Common Paths
                string commonPath;
                if (GameFinder.FindFromCommonPath(out commonPath)) {
                    InstallDir = commonPath;
                    this.IsInstalled = true;
                }
            }
        }

        /// <summary>
        /// The macOS variant reads the same registry layout from a wrapper built from the install
        /// log; TryFindInstallLog's return value is not checked, so whatever string it produced is
        /// passed on.
        /// </summary>
        void InitMac(string productname) {
            String installString;
            GameInstallation.TryFindInstallLog(out installString);
            RegistryWrapperMac regi = OSX.RegistryWrapperMac.FromInstallLog(installString);
            Name = productname;
            RegistryWrapperMac.RegistryKey hklm = regi.OpenBaseKey("HKEY_LOCAL_MACHINE");
            using (RegistryWrapperMac.RegistryKey maxisKey = hklm.OpenSubKey("SOFTWARE\\Maxis\\" + productname)) {
                if (maxisKey != null) {
                    DisplayName = (maxisKey.GetValue("DisplayName", "The Sims™ 4") as string).Replace('\xA0', ' ');
                    Locale = maxisKey.GetValue("Locale", "en_US") as string;
                    InstallDir = InstallDirRoot = maxisKey.GetValue("Install Dir", "") as string;
                    ProductGuid = maxisKey.GetValue("Product GUID", "") as string;
                    // The bundle path gets Contents appended unless it already ends there, e.g.
                    // "/Applications/Game.app" becomes "/Applications/Game.app/Contents";
                    // InstallDirRoot keeps the bundle path.
                    if (!string.IsNullOrWhiteSpace(InstallDir) && 
                        !"Contents".Equals(Path.GetFileName(InstallDir), StringComparison.OrdinalIgnoreCase)) {
                        InstallDir = Path.Combine(InstallDir, "Contents");
                    }

                    if (!string.IsNullOrWhiteSpace(ProductGuid)) {
                        using (RegistryWrapperMac.RegistryKey clientKey = hklm.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + ProductGuid)) {
                            if (clientKey != null) {
                                Version = Version.Parse(clientKey.GetValue("DisplayVersion", "1.0.0.0") as string);
                                // On macOS an existing uninstall entry alone marks the product
                                // installed, with no executable check.
                                IsInstalled = true;
                            }
                        }
                    }
                    else {
                        Version = new Version(1, 0, 0, 0);
                    }
                }
                else {
                    // Demo
                    DisplayName = Name;
                    Locale = "en_US";
                    InstallDir = null;
                    ProductGuid = null;
                    Version = new Version(1, 0, 0, 0);
                }

                if (!IsInstalled) {
                    IsInstalled = File.Exists(ExePath);
                }
            }
        }

        /// <summary>
        /// Returns null for a product that is not installed, so callers never see an uninstalled
        /// registry-based instance.
        /// </summary>
        internal static ProductInfo Load(string productname) {
            ProductInfo result = new ProductInfo(productname);
            if (result.IsInstalled) return result;
            return null;
        }

        /// <summary>
        /// Reads the GameInstallation element of an XML settings file. Environment variables are
        /// expanded, the macOS Contents folder is added, a missing or placeholder locale is
        /// resolved, and the "[InstallDir]" token in ExePath is replaced. The executable path is
        /// stored as an override. It returns null when the file or element is missing or when any
        /// step throws.
        /// </summary>
        internal static ProductInfo LoadFromXml(string filename) {
            try {
                if (File.Exists(filename)) {
                    XElement xmlRoot = XElement.Load(filename);
                    if (xmlRoot != null) {
                        XElement e = xmlRoot.Element("GameInstallation");
                        if (e != null) {
                            ProductInfo pi = new ProductInfo();
                            pi.Name = XElementGetValue(e.Element("Name"), "The Sims 4");
                            pi.DisplayName = XElementGetValue(e.Element("DisplayName"), "The Sims™ 4");
                            string installDir = XElementGetValue(e.Element("InstallDir"));
                            string exePath = XElementGetValue(e.Element("ExePath"));

                            if (!string.IsNullOrWhiteSpace(installDir)) {
                                installDir = Environment.ExpandEnvironmentVariables(installDir);
                            }
                            // The root is captured before Contents is appended, mirroring InitMac.
                            string installDirRoot = installDir;

                            if (GameInstallation.Platform == GamePlatform.MacOSX && 
                                !string.IsNullOrWhiteSpace(installDir) && 
                                !"Contents".Equals(Path.GetFileName(installDir), StringComparison.OrdinalIgnoreCase)) {
                                installDir = Path.Combine(installDir, "Contents");
                            }

                            string locale = XElementGetValue(e.Element("Locale"));
                            // A locale starting with "[" is an unfilled placeholder. For example,
                            // a German UI gives "de" and then "de_DE"; if the install only ships
                            // ENG and FRE string packages, MatchLocalizedStrings returns "en" and
                            // the locale becomes "en_US".
                            if (string.IsNullOrWhiteSpace(locale) || locale.StartsWith("[")) {
                                locale = GetGameLocale(CultureInfo.InstalledUICulture.TwoLetterISOLanguageName.ToLower());
                                if (!string.IsNullOrWhiteSpace(installDir)) {
                                    string matchedLocale = MatchLocalizedStrings(installDir ?? @"%ProgramFiles1%\Origin Games\The Sims 4\", locale.Substring(0, 2).ToLower());
                                    if (matchedLocale != null) {
                                        locale = GetGameLocale(matchedLocale);
                                    }
                                }
                            }

                            pi.Locale = locale;

                            if (!string.IsNullOrWhiteSpace(exePath)) {
                                // Only the "[InstallDir]" prefix is replaced, with leading slashes
                                // of the rest trimmed: "[InstallDir]\Game\x.exe" with folder
                                // "C:\G" gives "C:\G\Game\x.exe". With no folder, just the token
                                // is removed. Any other bracket token is left as written.
                                if (exePath[0] == '[') {
                                    int index = exePath.IndexOf(']', 1);
                                    if (index != -1) {
                                        index++;
                                        if (exePath.Substring(0, index).Equals("[InstallDir]", StringComparison.OrdinalIgnoreCase)) {
                                            string installDir2 = installDir;
                                            if (!string.IsNullOrWhiteSpace(installDir2)) {
                                                exePath = Path.Combine(installDir2, exePath.Substring(index).TrimStart('\\', '/'));
                                            }
                                            else {
                                                exePath = exePath.Substring(index);
                                            }
                                        }
                                    }
                                }
                                else {
                                    // Paths without a token get environment-variable expansion,
                                    // e.g. "%ProgramFiles%\...".
                                    exePath = Environment.ExpandEnvironmentVariables(exePath);
                                }
                            }

                            pi.InstallDir = installDir;
                            pi.InstallDirRoot = installDirRoot;

                            // A null exePath leaves ExePath to be derived from InstallDir.
                            pi._exePathOverride = exePath;

                            Version ver;
                            if (!Version.TryParse(XElementGetValue(e.Element("Version"), "1.0.0.0"), out ver))
                                ver = new Version(1, 0, 0, 0);
                            pi.Version = ver;

                            // NoGameCheck trusts the file without looking at disk; otherwise
                            // GameUX may supply the executable, and the final File.Exists decides,
                            // though the instance is returned either way.
                            if (GameInstallation.XmlSettings.NoGameCheck) {
                                pi.IsInstalled = true;
                            }
                            else {
                                pi.TestGameExplorerInfo();
                            }
                            if(!pi.IsInstalled) {
                                pi.IsInstalled = File.Exists(pi.ExePath);
                            }
                            return pi;
                        }
                    }
                }
            }
            catch {}
            return null;
        }

        /// <summary>
        /// Returns the element's text, or defaultValue only when the element itself is missing; an
        /// empty element yields "" rather than the default.
        /// </summary>
        static string XElementGetValue(XElement el, string defaultValue = null) {
            if (el != null) {
                return el.Value;
            }
            return defaultValue;
        }

        /// <summary>
        /// Looks for the game's GameUX registration and, if its AppExePath file exists, sets the
        /// executable override and, when present, InstallDir. It returns whether that happened and
        /// always returns false off Windows or below OS version 5.2.
        /// </summary>
        bool TestGameExplorerInfo() {
            if (this.Platform != GamePlatform.Windows)
                return false;

            if(Environment.OSVersion.Version.CompareTo(new Version(5, 2)) == -1)
                return false; // GameExplorer isn't supported

            bool use64BitBase = false;
            RegistryKey regBase = null;
            try {
                // A 32-bit process on a 64-bit OS opens the 64-bit view explicitly so the lookup
                // is not redirected to the 32-bit branch; only this opened base key is disposed,
                // never the shared Registry.LocalMachine.
                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess) {
                    regBase = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    use64BitBase = true;
                } else {
                    regBase = Registry.LocalMachine;
                }
                using (RegistryKey key = regBase.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\GameUX\Games\{DBAC7549-846F-46D5-809B-1C833805B8A4}", false)) {
                    if (key != null) {
                        string exePath = key.GetValue("AppExePath", null) as string;
                        string insDir = key.GetValue("ConfigApplicationPath") as string;

                        // A missing AppExePath is null, and File.Exists returns false for it, so
                        // nothing is changed.
                        if (File.Exists(exePath)) {
                            _exePathOverride = exePath;
                            if (insDir != null) {
                                InstallDir = insDir;
                            }
                            return true;
                        }
                    }
                }
            } finally {
                if (use64BitBase && (regBase != null)) {
                    regBase.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Maps a two-letter language code to the game's locale name, choosing one region per
        /// language (e.g. "pt" gives "pt_BR"); any unknown code gives "en_US".
        /// </summary>
        static string GetGameLocale(string locale) {
            switch (locale) {
            case "en": return "en_US";
            case "es": return "es_ES";
            case "fr": return "fr_FR";
            case "it": return "it_IT";
            case "de": return "de_DE";
            case "nl": return "nl_NL";
            case "no": return "no_NO";
            case "da": return "da_DK";
            case "sv": return "sv_SE";
            case "fi": return "fi_FI";
            case "pt": return "pt_BR";
            case "zh": return "zh_TW";
            case "ja": return "ja_JP";
            case "ko": return "ko_KR";
            case "ru": return "ru_RU";
            case "pl": return "pl_PL";
            case "cs": return "cs_CZ";
            default: return "en_US";
            }
        }

        /// <summary>
        /// Lists the string packages under Data\Client and turns each three-letter code after
        /// "Strings_" into a language code, e.g. "Strings_FRE_FR" gives "FRE" and then "fr". With
        /// one package its language is returned whatever was asked. With several, it returns the
        /// desired language if present, else "en", else the first. It returns null on a blank
        /// folder, a missing directory or any exception.
        /// </summary>
        static string MatchLocalizedStrings(string installDir, string desiredLocale) {
            if (!string.IsNullOrWhiteSpace(installDir)) {
                try {
                    string fullPath = Environment.ExpandEnvironmentVariables(installDir);
                    if (Directory.Exists(fullPath)) {
                        var strs = Directory.EnumerateFiles(Path.Combine(fullPath, "Data", "Client"), 
                            @"Strings_???_??.package", SearchOption.TopDirectoryOnly);
                        
                        List<string> langs = new List<string>(17);
                        foreach (var s2 in strs) {
                            string grabbed = Path.GetFileNameWithoutExtension(s2).Substring(8, 3).ToUpper();
                            switch(grabbed) {
                                case "ENG": langs.Add("en"); break;
                                case "CZE": langs.Add("cs"); break;
                                case "DAN": langs.Add("da"); break;
                                case "GER": langs.Add("de"); break;
                                case "SPA": langs.Add("es"); break;
                                case "FIN": langs.Add("fi"); break;
                                case "FRE": langs.Add("fr"); break;
                                case "ITA": langs.Add("it"); break;
                                case "JPN": langs.Add("ja"); break;
                                case "KOR": langs.Add("ko"); break;
                                case "DUT": langs.Add("nl"); break;
                                case "NOR": langs.Add("no"); break;
                                case "POL": langs.Add("pl"); break;
                                case "POR": langs.Add("pt"); break;
                                case "RUS": langs.Add("ru"); break;
                                case "SWE": langs.Add("sv"); break;
                                case "CHT": langs.Add("zh"); break;
                                // An unrecognized code counts as English, so every package adds
                                // one entry.
                                default: langs.Add("en"); break;
                            }
                        }
                        if (langs.Count > 0) {
                            if (langs.Count > 1) {
                                int index = langs.IndexOf(desiredLocale);
                                if (index != -1) {
                                    return desiredLocale;
                                }

                                index = langs.IndexOf("en");
                                if (index != -1) {
                                    return langs[index];
                                }
                            }

                            return langs[0];
                        }
                    }
                }
                catch {}
            }
            return null;
        }

        /// <summary>
        /// Returns the product name, which is null on an instance built by the parameterless
        /// constructor until Name is set.
        /// </summary>
        public override string ToString() {
            return Name;
        }
    }
}
