/*
 * Builds the choices for a game-path settings dialog and then writes the chosen setting out. The
 * constructor reads each game subkey under the vendor key in the 32-bit local-machine registry
 * view. It picks the main game's entry, attaches it to one profile per supported locale, and marks
 * the locale that matches the registry or OS language. ShowDialog hands this object to
 * ConfigPathForm2 and, on OK, copies the chosen profile's locale into SelectedLocale. SaveChanges
 * then routes by SaveMode to an XML settings file under the common app data folder or to the
 * registry, and a failed registry write can fall back to XML.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SeldaZa.Windows.Forms;

namespace Sims4TrayImporter.Dialogs
{
    /// <summary>
    /// Holds the dialog's state and save logic while ConfigPathForm2 draws the UI. SelectedProfile
    /// must be set before SaveChanges, because both save paths read it without a null check.
    /// </summary>
    internal class ConfigPathDialog2
    {
        /// <summary>
        /// Default titles: GetLocaleGameTitle returns these for en_us and for any code it has no
        /// translation for, and UpdateXML writes the main one into a newly created entry.
        /// </summary>
        const string default_ts4_title = @"The Sims™ 4";
        const string default_ts4demo_title = @"The Sims™ 4 Create A Sim Demo";

        /// <summary>
        /// Fallback folders for GameProfile.InstallDir when neither an explicit value nor a
        /// registry value exists; the %ProgramFiles% variable is kept as text and is not expanded
        /// anywhere in this file.
        /// </summary>
        const string default_ts4_installdir = @"%ProgramFiles%\Origin Games\The Sims 4\";
        const string default_ts4demo_installdir = @"%ProgramFiles%\Origin Games\The Sims 4 Create A Sim Demo\";

        /// <summary>
        /// Launcher paths begin with an [InstallDir] token instead of a real folder; nothing in
        /// this file replaces the token, so callers receive the template.
        /// </summary>
        const string default_ts4_launcher = @"[InstallDir]Game\Bin\TS4.exe";
        const string default_ts4_x64_launcher = @"[InstallDir]Game\Bin\TS4_x64.exe";
        const string default_ts4demo_launcher = @"[InstallDir]Game\Bin\TS4CAS.exe";
        const string default_ts4demo_x64_launcher = @"[InstallDir]Game\Bin\TS4CAS.exe";

        /// <summary>
        /// Retry counter for TrySaveXML; UpdateXML resets it to zero before each save so earlier
        /// failures do not eat into the limit.
        /// </summary>
        int numTry = 0;
        /// <summary>
        /// With a limit of 20 the save is tried at most 20 times: attempts run while numTry is 0 to
        /// 19, and the call reached after the twentieth Yes returns false without prompting.
        /// </summary>
        int maxTry = 20;

        public ConfigPathDialog2()
        {
            // Auto-detection starts on; in UpdateXML it means the Locale element is removed
            // instead of written.
            AutoDetect = true;

            // Profiles and locales are built once here, so registry changes made after
            // construction are not seen by this instance.
            CreateProfiles();
        }

        public bool AutoDetect { get; set; }

        public List<string> Games { get; private set; }

        public List<GameLocale> Locales { get; private set; }

        public GameLocale SelectedLocale { get; private set; }

        public List<GameProfile> Profiles { get; private set; }

        public GameProfile SelectedProfile { get; set; }

        /// <summary>
        /// Returns one GameEnvironment per subkey of the vendor key in HKLM, read through the
        /// 32-bit view so a 64-bit process sees the same keys a 32-bit one would. A subkey lacking
        /// the values still yields an entry with nulls, and a missing vendor key gives an empty
        /// array rather than null.
        /// </summary>
        private GameEnvironment[] ReadGameEnvironments()
        {
            // If the subkey is absent baseKey is null; a using statement skips disposing a null
            // resource, so the null check below is enough.
            using (RegistryKey rootKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey baseKey = rootKey.OpenSubKey(@"Software\Maxis"))
            {
                if (baseKey != null)
                {
                    var environments = new List<GameEnvironment>(2);
                    string[] names = baseKey.GetSubKeyNames();

                    foreach (var name in names)
                    {
                        using (RegistryKey gameKey = baseKey.OpenSubKey(name))
                        {
                            if (gameKey != null)
                            {
                                // The 'as string' cast turns a missing value, or one stored with a
                                // non-string registry type such as DWORD, into null.
                                string locale = gameKey.GetValue("Locale", null) as string;
                                string installDir = gameKey.GetValue("Install Dir", null) as string;

                                // Whitespace-only text is treated like an absent value so the
                                // later fallbacks (OS culture, default folder) apply.
                                if (locale != null && string.IsNullOrWhiteSpace(locale))
                                    locale = null;

                                if (installDir != null && string.IsNullOrWhiteSpace(installDir))
                                    installDir = null;

                                environments.Add(new GameEnvironment(name, locale, installDir));
                            }
                        }
                    }

                    return environments.ToArray();
                }
            }

            return new GameEnvironment[0];
        }

        /// <summary>
        /// Fills Games, Locales and Profiles and chooses SelectedLocale from the registry locale,
        /// then the OS UI language, then "en".
        /// </summary>
        private void CreateProfiles()
        {
            Games = new List<string>() { "The Sims 4", "The Sims 4 Create A Sim Demo" };

            // The 17 codes match the Profiles list below; they are separate GameLocale objects,
            // but GameLocale.Equals compares by code, so a profile's Locale equals the matching
            // entry here.
            Locales = new List<GameLocale>()
            {
                new GameLocale("en_US"), new GameLocale("cs_CZ"),new GameLocale("da_DK"),
                new GameLocale("de_DE"),new GameLocale("es_ES"),new GameLocale("fi_FI"),
                new GameLocale("fr_FR"),new GameLocale("it_IT"),new GameLocale("ja_JP"),
                new GameLocale("ko_KR"),new GameLocale("nl_NL"),new GameLocale("no_NO"),
                new GameLocale("pl_PL"),new GameLocale("pt_BR"),new GameLocale("ru_RU"),
                new GameLocale("sv_SE"),new GameLocale("zh_TW")
            };

            // Subkey names are matched against the main game name ignoring case; env is null when
            // no such subkey exists, and every profile then falls back to default folders.
            GameEnvironment env = ReadGameEnvironments()
                    .FirstOrDefault(k => "The Sims 4".Equals(k.Name, StringComparison.OrdinalIgnoreCase));

            // Every profile gets the same env object and the one-argument constructor, so each is
            // for the main product; a change to env.InstallDir shows through every profile without
            // its own value.
            Profiles = new List<GameProfile>(17)
            {
                new GameProfile("en_US") { GameEnvironment = env},
                new GameProfile("cs_CZ") { GameEnvironment = env},
                new GameProfile("da_DK") { GameEnvironment = env},
                new GameProfile("de_DE") { GameEnvironment = env},
                new GameProfile("es_ES") { GameEnvironment = env},
                new GameProfile("fi_FI") { GameEnvironment = env},
                new GameProfile("fr_FR") { GameEnvironment = env},
                new GameProfile("it_IT") { GameEnvironment = env},
                new GameProfile("ja_JP") { GameEnvironment = env},
                new GameProfile("ko_KR") { GameEnvironment = env},
                new GameProfile("nl_NL") { GameEnvironment = env},
                new GameProfile("no_NO") { GameEnvironment = env},
                new GameProfile("pl_PL") { GameEnvironment = env},
                new GameProfile("pt_BR") { GameEnvironment = env},
                new GameProfile("ru_RU") { GameEnvironment = env},
                new GameProfile("sv_SE") { GameEnvironment = env},
                new GameProfile("zh_TW") { GameEnvironment = env},
            };

            // The registry Locale is tried first, cut to its first two characters: a stored
            // "de_DE" becomes "de".
            var systemLocale = env?.Locale;
            if (systemLocale != null && !string.IsNullOrWhiteSpace(systemLocale))
                systemLocale = systemLocale.Substring(0, 2);

            // Without a registry locale the installed OS UI language is used, for example "fr" on
            // a French system.
            if (string.IsNullOrWhiteSpace(systemLocale))
                systemLocale = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;

            if (string.IsNullOrWhiteSpace(systemLocale))
                systemLocale = "en";

            GameLocale selected = null;
            // Every locale gets IsPreferred set: with "pt" only pt_BR starts with it, so pt_BR is
            // true and the rest false. The loop does not stop at a match, so a later match would
            // replace selected.
            for (int i = 0; i < Locales.Count; i++)
            {
                if (Locales[i].Name.StartsWith(systemLocale))
                {
                    Locales[i].IsPreferred = true;
                    selected = Locales[i];
                }
                else
                {
                    Locales[i].IsPreferred = false;
                }
            }

            // No match, e.g. a Greek system giving "el", selects the first entry (en_US) and sets
            // IsPreferred to null to mark a fallback rather than a real preference.
            if (selected == null)
            {
                selected = Locales[0];
                selected.IsPreferred = null;
            }

            this.SelectedLocale = selected;
        }

        /// <summary>
        /// Shows ConfigPathForm2 modally with this object. Only OK with a selected profile replaces
        /// SelectedLocale with that profile's locale; Cancel, or OK without a profile, keeps the
        /// constructor's choice. The form's result is returned unchanged.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(IWin32Window owner)
        {
            var dlg = new ConfigPathForm2(this);
            var retVal = dlg.ShowDialog(owner);

            if (retVal == DialogResult.OK && this.SelectedProfile != null)
            {
                this.SelectedLocale = this.SelectedProfile.Locale;
            }

            return retVal;
        }

        /// <summary>
        /// Default (alias Xml) is zero, so an unset SaveMode saves to XML.
        /// </summary>
        public PathSaveMode SaveMode { get; set; }

        /// <summary>
        /// Returns true only when the chosen store was written. Shortcut mode and undefined enum
        /// values throw NotSupportedException, and Xml shares Default's value, so it lands in the
        /// first case.
        /// </summary>
        public bool SaveChanges()
        {
            bool ok = false;
            switch (SaveMode)
            {
                case PathSaveMode.Default:
                    ok = UpdateXML();
                    break;
                case PathSaveMode.Registry:
                    ok = UpdateRegistry();
                    break;
                case PathSaveMode.Shortcut:
                    ok = UpdateShortcut();
                    break;
                default:
                    throw new NotSupportedException();
            }

            return ok;
        }

        /// <summary>
        /// Creates or updates the GameInstallation element whose Name child equals the selected
        /// product name, then saves the file. A missing file starts a new root, while a file that
        /// exists but is not valid XML makes XElement.Load throw out of this method.
        /// </summary>
        private bool UpdateXML()
        {
            string xmlfile = Path.Combine(ApplicationHelper.CommonAppDataPath, "Sims4.GameInfos.Settings.xml");

            XElement xml = File.Exists(xmlfile) ? XElement.Load(xmlfile) : new XElement("Sims4.GameInfos.Settings");
            var ginstallations = xml.Elements("GameInstallation");
            // FirstOrDefault takes only the first entry with that name; any later entries with the
            // same name are left untouched.
            XElement ginst = ginstallations.Where(k => k.Element("Name")?.Value == SelectedProfile.ProductName).FirstOrDefault();

            // A new entry is seeded with defaults that fix the child order; the SetElementValue
            // calls below then overwrite or remove most of them.
            if (ginst == null)
            {
                ginst = new XElement("GameInstallation",
                                  new XElement("Name", SelectedProfile.ProductName),
                                  new XElement("Locale", "[Auto]"),
                                  new XElement("DisplayName", default_ts4_title),
                                  new XElement("InstallDir", default_ts4_installdir),
                                  new XElement("Version", "1.0.0.0"),
                                  new XElement("ExePath", default_ts4_launcher));

                xml.Add(ginst);
            }

            ginst.SetElementValue("Name", SelectedProfile.ProductName);
            ginst.SetElementValue("DisplayName", SelectedProfile.ProductTitle);
            // SetElementValue with null removes the child element, so Version is always dropped
            // from the saved entry.
            ginst.SetElementValue("Version", null);


            // Auto-detect removes Locale; manual mode stores the selected code such as "de_DE".
            // Both branches write InstallDir, which can be the %ProgramFiles% template when
            // nothing else was found, and both remove ExePath.
            if (AutoDetect)
            {
                ginst.SetElementValue("Locale", null);
                ginst.SetElementValue("InstallDir", SelectedProfile.InstallDir);
                ginst.SetElementValue("ExePath", null);
            }
            else
            {
                ginst.SetElementValue("Locale", SelectedLocale.Name);
                ginst.SetElementValue("InstallDir", SelectedProfile.InstallDir);
                ginst.SetElementValue("ExePath", null);
            }

            // Reset before each save so the attempt limit applies per call of UpdateXML.
            this.numTry = 0;
            if (!TrySaveXML(xml, xmlfile))
            {
                // The first open form, if any, becomes the message box owner so the box appears
                // over the application.
                MessageBox.Show(System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0] : null, StringsLocale.DlgPaths_NotSaved, StringsLocale.DlgPaths_NotSaved_Title);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves once and, on any exception, asks whether to retry: Yes recurses with numTry
        /// increased, No returns false. The exception itself is dropped, so the user sees only the
        /// localized prompt.
        /// </summary>
        bool TrySaveXML(XElement xml, string path)
        {
            if (numTry >= maxTry)
                return false;

            try
            {
                xml.Save(path);
                return true;
            }
            catch
            {
            }

            if (MessageBox.Show(System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0] : null,
                StringsLocale.DlgPaths_CantSave, StringsLocale.DlgPaths_CantSave_Title, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                numTry++;
                return TrySaveXML(xml, path);
            }

            return false;
        }

        /// <summary>
        /// Writes Locale and Install Dir into the selected product's existing subkey, opened for
        /// writing. SelectedLocale is written regardless of AutoDetect. Any exception, from missing
        /// rights or from a subkey that does not exist, ends in a prompt that can redirect the save
        /// to UpdateXML.
        /// </summary>
        private bool UpdateRegistry()
        {
            RegistryKey rootKey = null;
            try
            {
                // A 64-bit process opens the 32-bit view explicitly to reach the keys
                // ReadGameEnvironments reads; a 32-bit process uses Registry.LocalMachine, which
                // already maps to that view.
                rootKey = Environment.Is64BitProcess ?
                    RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32) : Registry.LocalMachine;

                using (RegistryKey key = rootKey.OpenSubKey(@"SOFTWARE\Maxis\" + SelectedProfile.ProductName + @"\", true))
                {
                    key.SetValue("Locale", SelectedLocale.Name);
                    key.SetValue("Install Dir", SelectedProfile.InstallDir);
                }

                return true;
            }
            catch
            {
            }
            finally
            {
                // Only the key opened by OpenBaseKey is disposed; Registry.LocalMachine is a
                // shared static key that other code keeps using.
                if (Environment.Is64BitProcess)
                    rootKey.Dispose();
            }

            if (System.Windows.Forms.MessageBox.Show(
                                  System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0] : null,
                                  "An error occure while updating the Windows registry." +
                                  "Note: You may not have the rights to apply changes to the Windows registry." + Environment.NewLine + Environment.NewLine +
                                  "Would you like to save them to XML?",
                                  "Error saving to registry",
                                  MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The XML fallback applies its own rules, including AutoDetect, and may show its
                // own retry and failure messages.
                return UpdateXML();
            }

            return false;
        }

        private bool UpdateShortcut()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A locale code with English and native display names; the code is its identity for
        /// equality and lookups.
        /// </summary>
        public class GameLocale
        {
            string name;
            string mDisplayText;

            public GameLocale(string locale)
            {
                // The code must be non-null because Name, the name lookups and the hash all read
                // it.
                if (locale == null)
                    throw new ArgumentNullException("locale");

                name = locale;
            }

            public string Name
            {
                get { return name; }
            }

            public string EnglishName
            {
                get { return GetLocaleName(Name, true); }
            }

            public string NativeName
            {
                get { return GetLocaleName(Name); }
            }

            /// <summary>
            /// Maps the 17 known codes to an English or native name by exact, case-sensitive match,
            /// so "de_de" or an unlisted code comes back unchanged.
            /// </summary>
            private static string GetLocaleName(string locale, bool englishName = false)
            {
                if (englishName)
                {
                    switch (locale)
                    {
                        case "en_US": return ("English");
                        case "cs_CZ": return ("Czech");
                        case "da_DK": return ("Danish");
                        case "de_DE": return ("German");
                        case "es_ES": return ("Spanish");
                        case "fi_FI": return ("Finnish");
                        case "fr_FR": return ("French");
                        case "it_IT": return ("Italian");
                        case "ja_JP": return ("Japanese");
                        case "ko_KR": return ("Korean");
                        case "nl_NL": return ("Dutch");
                        case "no_NO": return ("Norwegian");
                        case "pl_PL": return ("Polish");
                        case "pt_BR": return ("Portuguese");
                        case "ru_RU": return ("Russian");
                        case "sv_SE": return ("Swedish");
                        case "zh_TW": return ("Chinese");
                    }
                }
                else
                {
                    switch (locale)
                    {
                        case "en_US": return ("English");
                        case "cs_CZ": return ("Čeština");
                        case "da_DK": return ("Dansk");
                        case "de_DE": return ("Deutsch");
                        case "es_ES": return ("Español");
                        case "fi_FI": return ("Suomi");
                        case "fr_FR": return ("Français");
                        case "it_IT": return ("Italiano");
                        case "ja_JP": return ("日本語");
                        case "ko_KR": return ("한국어");
                        case "nl_NL": return ("Nederlands");
                        case "no_NO": return ("Norsk");
                        case "pl_PL": return ("Polski");
                        case "pt_BR": return ("Português");
                        case "ru_RU": return ("Русский");
                        case "sv_SE": return ("Svenska");
                        case "zh_TW": return ("中文");
                    }
                }

                return locale;
            }

            public string DisplayText
            {
                // Falls back to the English name until a text is set; setting null restores that
                // fallback.
                get { return mDisplayText ?? EnglishName; }
                set { mDisplayText = value; }
            }

            /// <summary>
            /// Tri-state set by CreateProfiles: true for the locale matching the preferred
            /// language, false for the others, and null when nothing matched and the first locale
            /// was taken by default.
            /// </summary>
            public bool? IsPreferred { get; set; }

            /// <summary>
            /// Checks only the OS UI language, not the registry locale used for IsPreferred, so the
            /// two can differ: registry "de_DE" on an English system marks de_DE preferred but
            /// en_US as system locale. Any exception yields false.
            /// </summary>
            public bool IsSystemLocale
            {
                get
                {
                    try
                    {
                        var systemLocale = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
                        if (systemLocale != null)
                            return Name.StartsWith(systemLocale);
                    }
                    catch { }

                    return false;
                }
            }

            /// <summary>
            /// Without a set DisplayText this gives the native then the English name, e.g. "Deutsch
            /// (German)" with two spaces; an unlisted code "xx_YY" gives "xx_YY  (xx_YY)".
            /// </summary>
            public override string ToString()
            {
                if (mDisplayText == null)
                    return NativeName + "  (" + EnglishName + ")";

                return mDisplayText;
            }

            /// <summary>
            /// Two locales are equal when their codes match ignoring case under invariant culture,
            /// so "en_US" equals "en_us"; other object types fall to the base reference comparison.
            /// </summary>
            public override bool Equals(object obj)
            {
                var e = obj as GameLocale;

                if (e != null)
                {
                    if (name != null)
                        return name.Equals(e.name, StringComparison.InvariantCultureIgnoreCase);
                    else
                        return this.name == e.name;
                }

                return base.Equals(obj);
            }

            public override int GetHashCode()
            {
                return Name.GetHashCode();
            }
        }

        /// <summary>
        /// One game setup for a locale: product, registry snapshot and optional explicit folders.
        /// Each path getter returns the explicit value when set and otherwise derives a default
        /// from product, locale or registry.
        /// </summary>
        public class GameProfile
        {
            string _profileName;

            string _installDir;
            string _launcher;
            string _personalDir;
            string _userDataDir;

            public GameProfile(string locale)
                : this(new GameLocale(locale))
            {
            }

            public GameProfile(string locale, Product product)
                : this(new GameLocale(locale), product)
            {
            }

            /// <summary>
            /// Product defaults to TheSims4 when none is given.
            /// </summary>
            public GameProfile(GameLocale locale)
            {
                this.Locale = locale;

                this.Product = Product.TheSims4;
            }

            public GameProfile(GameLocale locale, Product product)
            {
                this.Locale = locale;
                this.Product = product;
            }

            public string Name { get { return _profileName; } set { _profileName = value; } }

            public Product Product { get; private set; }

            public GameEnvironment GameEnvironment { get; set; }

            #region Locale

            public GameLocale Locale { get; set; }

            #endregion

            #region Product

            /// <summary>
            /// Name used both as the registry subkey and as the XML Name value; Unknown throws.
            /// </summary>
            public string ProductName
            {
                get
                {
                    switch (this.Product)
                    {
                        case Product.TheSims4: return "The Sims 4";
                        case Product.TheSims4Demo: return "The Sims 4 Create A Sim Demo";
                        default: throw new Exception("Invalid Product!");
                    }
                }
            }

            public string ProductTitle
            {
                get
                {
                    // Needs Locale set; a profile whose Locale was assigned null throws here.
                    return GetLocaleGameTitle(this.Product, this.Locale.Name);
                }
            }

            /// <summary>
            /// Looks up the lowercased code, so "DE_DE" and "de_DE" both match. The main product
            /// has five titles and gives the default for the rest, e.g. "it_it"; the demo has
            /// fourteen, with ja, ko and zh falling to its default. Unknown throws
            /// ArgumentException.
            /// </summary>
            public static string GetLocaleGameTitle(Product product, string locale)
            {
                if (product == Product.TheSims4)
                {
                    switch (locale.ToLowerInvariant())
                    {
                        case "en_us": return default_ts4_title;
                        case "de_de": return "Die Sims™ 4";
                        case "es_es": return "Los Sims™ 4";
                        case "fr_fr": return "Les Sims™ 4";
                        case "nl_nl": return "De Sims™ 4";
                        default: return default_ts4_title;
                    }
                }
                else if (product == Product.TheSims4Demo)
                {
                    switch (locale.ToLowerInvariant())
                    {
                        case "en_us": return default_ts4demo_title;
                        case "cs_cz": return "The Sims™ 4 Vytvořit Simíka – demo";
                        case "da_dk": return "The Sims™ 4 Lav en simmer-demo";
                        case "de_de": return "Die Sims™ 4 Erstelle einen Sim-Demo";
                        case "es_es": return "Los Sims™ 4 Crea un Sim Demo";
                        case "fi_fi": return "The Sims™ 4 Siminluonti - Demo";
                        case "fr_fr": return "Les Sims™ 4 Démo Créer un Sim";
                        case "it_it": return "The Sims™ 4 Demo di Crea un Sim";
                        case "nl_nl": return "De Sims™ 4 Creëer-een-Sim Demo";
                        case "no_no": return "The Sims™ 4 Simskaperen - Demo";
                        case "pl_pl": return "The Sims™ 4 Demo Stwórz Sima";
                        case "pt_br": return "The Sims™ 4 Demo Criar um Sim";
                        case "ru_ru": return "The Sims™ 4 Редактор создания персонажа";
                        case "sv_se": return "The Sims™ 4 Skapa en sim-demo";
                        default: return default_ts4demo_title;
                    }
                }

                throw new ArgumentException("This product is not supported.", nameof(product));
            }

            #endregion

            /// <summary>
            /// Resolution order: a non-blank explicit value, then the registry Install Dir, then
            /// the product default with %ProgramFiles% unexpanded; an Unknown product without
            /// either throws.
            /// </summary>
            public string InstallDir
            {
                get
                {
                    if (string.IsNullOrWhiteSpace(_installDir))
                    {
                        if (this.GameEnvironment != null && !string.IsNullOrWhiteSpace(this.GameEnvironment.InstallDir))
                            return this.GameEnvironment.InstallDir;

                        if (this.Product == Product.TheSims4)
                            return default_ts4_installdir;

                        if (this.Product == Product.TheSims4Demo)
                            return default_ts4demo_installdir;

                        throw new Exception();
                    }

                    return _installDir;
                }
                set { _installDir = value; }
            }

            public string Launcher
            {
                get
                {
                    // Uses IsNullOrEmpty rather than the whitespace check in InstallDir, so a
                    // whitespace-only launcher is returned as set; the default is an [InstallDir]
                    // template.
                    if (string.IsNullOrEmpty(_launcher))
                    {
                        if (this.Product == Product.TheSims4)
                            return default_ts4_launcher;

                        if (this.Product == Product.TheSims4Demo)
                            return default_ts4demo_launcher;

                        throw new Exception();
                    }

                    return _launcher;
                }
                set { _launcher = value; }
            }

            public string UserPersonalDir
            {
                get
                {
                    // Falls back to the current user's Documents folder, resolved on each read.
                    if (string.IsNullOrEmpty(_personalDir))
                        return Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    return _personalDir;
                }
                set
                {
                    _personalDir = value;
                }
            }

            public string UserDataDir
            {
                get
                {
                    // The default starts with the [Personal] token and ends with the folder name
                    // for the profile's product and locale; a de_DE profile gets the de_de entry
                    // from GetLocaleUserDataDirName.
                    if (string.IsNullOrEmpty(_userDataDir))
                        return Path.Combine(@"[Personal]Electronic Arts\", GetLocaleUserDataDirName(this.Product, this.Locale.Name));

                    return _userDataDir;
                }
                set
                {
                    _userDataDir = value;
                }
            }

            /// <summary>
            /// Folder name matched on the lowercased code; unlisted codes get the product's English
            /// name, and an Unknown product gets an empty string rather than an exception, unlike
            /// the title lookup.
            /// </summary>
            public static string GetLocaleUserDataDirName(Product product, string locale)
            {
                if (product == Product.TheSims4)
                {
                    switch (locale.ToLowerInvariant())
                    {
                        case "en_us": return "The Sims 4";
                        case "de_de": return "Die Sims 4";
                        case "es_es": return "Los Sims 4";
                        // This name uses no-break spaces (U+00A0), not ordinary ones, so it only
                        // matches a folder named with those characters.
                        case "fr_fr": return "Les\u00A0Sims\u00A04";
                        case "nl_nl": return "De Sims 4";
                        default: return "The Sims 4";
                    }
                }
                else if (product == Product.TheSims4Demo)
                {
                    switch (locale.ToLowerInvariant())
                    {
                        case "en_us": return "The Sims 4 Create A Sim Demo";
                        case "cs_cz": return "The Sims 4 Vytvořit Simíka – demo";
                        case "da_dk": return "The Sims 4 Lav en simmer-demo";
                        case "de_de": return "Die Sims 4 Erstelle einen Sim-Demo";
                        case "es_es": return "Los Sims 4 Crea un Sim Demo";
                        case "fi_fi": return "The Sims 4 Siminluonti - Demo";
                        case "fr_fr": return "Les Sims 4 Démo Créer un Sim";
                        case "it_it": return "The Sims 4 Demo di Crea un Sim";
                        case "nl_nl": return "De Sims 4 Creëer-een-Sim Demo";
                        case "no_no": return "The Sims 4 Simskaperen - Demo";
                        case "pl_pl": return "The Sims 4 Demo Stwórz Sima";
                        case "pt_br": return "The Sims 4 Demo Criar um Sim";
                        case "ru_ru": return "The Sims 4 Редактор создания персонажа";
                        case "sv_se": return "The Sims 4 Skapa en sim-demo";
                        default: return "The Sims 4 Create A Sim Demo";
                    }
                }

                return "";
            }

            /// <summary>
            /// Both paths are templates on the [UserDataDir] token and are not joined with
            /// UserDataDir here.
            /// </summary>
            public string UserDataTrayDir
            {
                get { return "[UserDataDir]Tray"; }
            }

            public string UserDataModsDir
            {
                get { return "[UserDataDir]Mods"; }
            }

            public string StringsFile { get; }

            /// <summary>
            /// The demo is checked first: ja_jp, ko_kr and zh_tw get the English strings file
            /// before the general table would return their own. Every other case, for any product
            /// including Unknown, uses the table, and unlisted codes get the English file.
            /// </summary>
            public static string GetLocaleStringsFileName(Product product, string locale)
            {
                if (product == Product.TheSims4Demo)
                {
                    switch (locale.ToLowerInvariant())
                    {
                        case "ja_jp":
                        case "ko_kr":
                        case "zh_tw":
                            return "Strings_ENG_US.package";

                        default:
                            break;
                    }
                }

                switch (locale.ToLowerInvariant())
                {
                    case "en_us": return "Strings_ENG_US.package";
                    case "cs_cz": return "Strings_CZE_CZ.package";
                    case "da_dk": return "Strings_DAN_DK.package";
                    case "de_de": return "Strings_GER_DE.package";
                    case "es_es": return "Strings_SPA_ES.package";
                    case "fi_fi": return "Strings_FIN_FI.package";
                    case "fr_fr": return "Strings_FRE_FR.package";
                    case "it_it": return "Strings_ITA_IT.package";
                    case "ja_jp": return "Strings_JPN_JP.package";
                    case "ko_kr": return "Strings_KOR_KR.package";
                    case "nl_nl": return "Strings_DUT_NL.package";
                    case "no_no": return "Strings_NOR_NO.package";
                    case "pl_pl": return "Strings_POL_PL.package";
                    case "pt_br": return "Strings_POR_BR.package";
                    case "ru_ru": return "Strings_RUS_RU.package";
                    case "sv_se": return "Strings_SWE_SE.package";
                    case "zh_tw": return "Strings_CHT_CN.package";
                    default: return "Strings_ENG_US.package";
                }
            }

            /// <summary>
            /// Free slot for the caller; nothing in this class reads it.
            /// </summary>
            public object Tag { get; set; }

            /// <summary>
            /// List controls show the localized title; this throws when Product is Unknown.
            /// </summary>
            public override string ToString()
            {
                return this.ProductTitle;
            }
        }

        /// <summary>
        /// Values read from one registry subkey; Locale and InstallDir are null when the value was
        /// missing or blank.
        /// </summary>
        public class GameEnvironment
        {
            public GameEnvironment(string name, string locale, string installDir)
            {
                this.Name = name;
                this.Locale = locale;
                this.InstallDir = installDir;
            }

            public string Name { get; set; }

            public string Locale { get; set; }

            public string InstallDir { get; set; }
        }

        /// <summary>
        /// Unknown is the zero default; ProductName and GetLocaleGameTitle throw for it.
        /// </summary>
        public enum Product
        {
            Unknown = 0,
            TheSims4,
            TheSims4Demo,
        }

        /// <summary>
        /// Default and Xml share the value 0 and are one and the same mode in the switch in
        /// SaveChanges.
        /// </summary>
        public enum PathSaveMode
        {
            Default = 0,
            Xml = 0,
            Registry = 1,
            Shortcut = 2,
        }
    }
}
