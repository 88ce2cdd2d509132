/*
 * Lets the user pick between auto-detected and user-edited game paths and locale, then hands the
 * chosen profile back to the owning ConfigPathDialog2. On load it builds an auto profile from the
 * game's registry key and a user profile from the first XML settings file found. It then shows
 * whichever profile the auto-detect check box selects. Edits to the locale or install folder are
 * written into the user profile through UpdateProfile. ValidateValues checks every shown path on
 * disk, records the failing controls and repaints coloured frames around them. The OK button
 * follows TestInstallDir on the install folder text, and paths may hold environment variables or
 * bracketed templates that ExpandVariables resolves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Sims4.GameInfos;
using Sims4TrayImporter.Controls;

namespace Sims4TrayImporter.Dialogs
{
    internal class ConfigPathForm2 : Form, IUpdateLocale
    {
        /// <summary>
        /// Owner object that supplies Games and Locales and receives AutoDetect, SelectedProfile
        /// and SaveMode.
        /// </summary>
        private ConfigPathDialog2 _dlg;
        /// <summary>
        /// Points at either autoProfile or userProfile, never a copy, so widgets, validation and
        /// template expansion all read whichever profile is active.
        /// </summary>
        private ConfigPathDialog2.GameProfile currentProfile;
        /// <summary>
        /// Built from the registry and named "AUTO"; the reset and Auto buttons copy values out of
        /// it.
        /// </summary>
        private ConfigPathDialog2.GameProfile autoProfile;
        /// <summary>
        /// Built from the XML settings and named "USER"; UpdateProfile writes only this profile, so
        /// manual edits survive switching auto-detect off and on.
        /// </summary>
        private ConfigPathDialog2.GameProfile userProfile;
        /// <summary>
        /// Set at the end of OnLoad; the check box handler ignores changes before then because
        /// OnLoad sets Checked before any profile exists.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Controls that failed the latest ValidateValues; null means nothing has been checked yet
        /// and everything passes.
        /// </summary>
        private List<Control> _invalidatedControls;
        /// <summary>
        /// Locale combo and install folder box: they are locked or unlocked with auto-detect and
        /// framed red or orange when invalid.
        /// </summary>
        private List<Control> _editableControls;
        /// <summary>
        /// Controls that are only warned about with an orange frame and are never unlocked.
        /// </summary>
        private List<Control> _checkableControls;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel layoutDialog;
        private TableLayoutPanel layoutDialogFooter;
        private Button buttonOk;
        private LinkLabel linkAdvanced;
        private Button buttonCancel;
        private LinkLabel linkHelp;
        private Label labelGame;
        private Label labelLocale;
        private Label labelGameDisplayName;
        private TextBox textGameDisplayName;
        private TableLayoutPanel layoutDialogHeader;
        private Label labelDialogInstruction;
        private Label labelDialogDescription;
        private Label labelGameVersion;
        private Label labelGameInstallDir;
        private Label labelGameExecutablePath;
        private TextBox textGameVersion;
        private TextBox textGameInstallDir;
        private TextBox textGameExePath;
        private Button buttonGameInstallDir;
        private Button buttonGameExePath;
        private ComboBox choicesLocale;
        private CheckBox checkAutoDetect;
        private BindingSource configPathDialogBindingSource;
        private ComboBox choicesGame;
        private Label labelGameUserDataDir;
        private TextBox textGameUserDataDir;
        private Button buttonGameUserDataDir;
        private SeldaZa.Windows.Forms.SelectFolderDialog selectFolderDialog1;
        private Label labelPersonal;
        private TextBox textPersonal;
        private Button buttonPersonal;
        private Label labelMoreInstruction;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button buttonTest;
        private Button buttonExpand;
        private OpenFileDialog openFileDialog1;
        private Button btnResetGame;
        private Button btnResetLocale;
        private Button btnResetInstallDir;
        private Button btnResetExePath;
        private Button btnResetVersion;
        private Button btnResetPersonal;
        private Button btnResetDataDir;
        private Button buttonAuto;
        private Label labelLang;
        private Label labelInstallPath;
        private Label labelTitle;
        private Label labelSavePath;
        private Label labelDocsPath;
        private Label labelLauncherPath;
        private Button btnResetDisplayName;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton rbSaveModeXML;
        private RadioButton rbSaveModeREG;
        private RadioButton rbSaveModeSHORTCUT;

        /// <summary>
        /// Stores the owner before InitializeComponent, then enlarges the two instruction labels
        /// and localizes all texts inside one suspended layout pass, so the form is laid out once.
        /// </summary>
        public ConfigPathForm2(ConfigPathDialog2 dialog)
        {
            _dlg = dialog;

            InitializeComponent();

            var labelFont = labelDialogInstruction.Font;
            this.SuspendLayout();
            // Keeps the label's style but adds 3 points; for example an 8.25pt label becomes
            // 11.25pt, and on a modern OS the family is switched to Segoe UI.
            var f = new Font((SeldaZa.SeldaZaEnvironment.OSVersion.IsModernOS) ? "Segoe UI" : labelFont.FontFamily.Name, labelFont.Size + 3f, labelFont.Style);
            labelDialogInstruction.SuspendLayout();
            labelMoreInstruction.SuspendLayout();
            labelDialogInstruction.Font = f;
            labelMoreInstruction.Font = f;

            // Runs after the font change so the localized texts are measured with the final fonts
            // when layout resumes.
            UpdateLocale();

            Themes.ControlColors.ReplaceAllControlsColors(this, true);
            labelDialogInstruction.ResumeLayout();
            labelDialogInstruction.PerformLayout();
            labelMoreInstruction.ResumeLayout();
            labelMoreInstruction.PerformLayout();
            this.ResumeLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the caption, instructions, link and button texts and the row labels from
        /// StringsLocale, as the IUpdateLocale contract requires. Layout is suspended on the form
        /// and its three tables and resumed with true, so the changed text lengths are laid out
        /// once.
        /// </summary>
        public void UpdateLocale()
        {
            this.SuspendLayout();
            layoutDialog.SuspendLayout();
            layoutDialogHeader.SuspendLayout();
            layoutDialogFooter.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();

            //
            // Form (GAME PATHS)
            //
            this.Text = StringsLocale.DlgPaths_Caption;
            labelDialogInstruction.Text = StringsLocale.DlgPaths_Inst1;
            labelDialogDescription.Text = StringsLocale.DlgPaths_Desc1;
            labelMoreInstruction.Text = StringsLocale.DlgPaths_Inst2;

            //
            // Auto
            //
            this.checkAutoDetect.Text = StringsLocale.DlgPaths_AutoDetect;
            // Utility.FormatLink is used instead of plain Text assignment for the two link labels.
            Utility.FormatLink(this.linkAdvanced, StringsLocale.Cmd_Advanced);
            Utility.FormatLink(this.linkHelp, StringsLocale.Cmd_Help);
            this.buttonAuto.Text = StringsLocale.Dlg_BtnAuto;

            //
            // Dialog buttons
            //
            this.buttonOk.Text = StringsLocale.Dlg_BtnOk;
            this.buttonCancel.Text = StringsLocale.Dlg_BtnCancel;

            //
            // Labels
            //
            this.labelGame.Text = StringsLocale.DlgPaths_Game;
            this.labelLang.Text = StringsLocale.DlgPaths_Language;
            this.labelTitle.Text = StringsLocale.DlgPaths_Title;
            this.labelInstallPath.Text = StringsLocale.DlgPaths_InstallPath;
            this.labelLauncherPath.Text = StringsLocale.DlgPaths_LauncherPath;
            this.labelDocsPath.Text = StringsLocale.DlgPaths_DocsPath;
            this.labelSavePath.Text = StringsLocale.DlgPaths_SavePath;

            // Resumed with performLayout true so label widths grown by the translated texts take
            // effect immediately.
            layoutDialog.ResumeLayout(true);
            layoutDialogHeader.ResumeLayout(true);
            layoutDialogFooter.ResumeLayout(true);
            tableLayoutPanel1.ResumeLayout(true);
            this.ResumeLayout(true);

            //
            // Localized widgets
            OpenFileDialog fd = this.openFileDialog1;
            // The file dialog is a component, not a control, so its filter is localized outside
            // the suspended layout block.
            fd.Filter = StringsLocale.FilterApp;
        }

        /// <summary>
        /// Builds the combo text of every locale as native name, padding, "(English name)", an
        /// optional "**" marker and an optional recommended suffix. The first pass measures each
        /// native name with two trailing spaces to find the widest; the second pads the narrower
        /// ones with spaces so the English names line up in a column.
        /// </summary>
        private void PrepareLocaleDisplayText()
        {
            int count = _dlg.Locales.Count;
            string[] texts = new string[count];
            int[] textWidths = new int[count];
            int columnWidth = 0;
            for (int i = 0; i < count; i++)
            {
                // The two spaces are part of the measured text, so even the widest entry keeps a
                // gap before its parenthesis.
                textWidths[i] = TextRenderer.MeasureText(texts[i] = _dlg.Locales[i].NativeName + "  ", this.choicesLocale.Font).Width;
                if (textWidths[i] > columnWidth) columnWidth = textWidths[i];
            }
            for (int i = 0; i < count; i++)
            {
                if (textWidths[i] < columnWidth)
                {
                    // Stops too when a space adds no width (Mono measures no trailing spaces).
                    int width;
                    // Pads while the next space keeps the text narrower than the widest; with
                    // widest 120px, current 100px and 3px per space, it stops at 118px because
                    // 121px would reach the column.
                    while ((width = TextRenderer.MeasureText(texts[i] + " ", this.choicesLocale.Font).Width) < columnWidth && width > textWidths[i])
                    {
                        texts[i] += " ";
                        textWidths[i] = width;
                    }
                }
                texts[i] += "(" + _dlg.Locales[i].EnglishName + ")";
                // Any failure while checking the install folder, such as a null InstallDir
                // reaching ExpandVariables, is swallowed and only the marker is dropped.
                try
                {
                    // currentProfile is still null during the first call from OnLoad, so markers
                    // appear only after UpdateLocaleDisplayText runs later. The marker means this
                    // locale's Strings package exists in the current install folder.
                    if (currentProfile != null && LocalizedStringsFileExists(ExpandVariables(currentProfile.InstallDir), _dlg.Locales[i].Name))
                    {
                        texts[i] += "**";
                    }
                }
                catch
                {
                }
                // Both the preferred locale and the system locale get the recommended suffix, so
                // two entries can carry it.
                if (_dlg.Locales[i].IsPreferred == true || _dlg.Locales[i].IsSystemLocale)
                {
                    texts[i] += "  -  " + StringsLocale.DlgPaths_Recommended;
                }
                // DisplayText is stored on the shared locale objects, so every list bound to
                // _dlg.Locales sees the new text.
                _dlg.Locales[i].DisplayText = texts[i];
            }
        }

        /// <summary>
        /// Recomputes the locale texts and rebinds the combo so they are redrawn, keeping the
        /// selected index. The change handler is detached meanwhile, so rebinding does not write a
        /// locale into userProfile or reload the widgets.
        /// </summary>
        private void UpdateLocaleDisplayText()
        {
            this.choicesLocale.SelectedValueChanged -= this.choicesLocale_SelectedValueChanged;
            try
            {
                this.choicesLocale.BeginUpdate();
                var index = this.choicesLocale.SelectedIndex;
                PrepareLocaleDisplayText();
                // Clearing the data source first forces the combo to re-read every item, because
                // reassigning the same list would be ignored.
                this.choicesLocale.DataSource = null;
                this.choicesLocale.DataSource = _dlg.Locales;
                this.choicesLocale.SelectedIndex = index;
                this.choicesLocale.EndUpdate();
            }
            catch
            {
            }
            this.choicesLocale.SelectedValueChanged += this.choicesLocale_SelectedValueChanged;
        }

        /// <summary>
        /// Must run after OnLoad has set checkAutoDetect, because the check box decides which of
        /// the two freshly built profiles becomes currentProfile.
        /// </summary>
        private void LoadProfiles()
        {
            //
            // Default (installation setup) Profile
            //
            string locale, installDir;
            ReadRegistry(out locale, out installDir);
            // The game list is filled here; LoadProfile later forces index 0, so it needs at least
            // one game.
            choicesGame.Items.AddRange(_dlg.Games.ToArray());
            choicesLocale.DataSource = _dlg.Locales;
            choicesLocale.DisplayMember = "DisplayName";
            // A blank registry locale counts as missing, so the auto profile falls back to the
            // name of the first known locale.
            if (locale != null && string.IsNullOrWhiteSpace(locale))
                locale = null;
            // Indexing Locales[0] assumes the owner supplies at least one locale.
            autoProfile = new ConfigPathDialog2.GameProfile(locale ?? _dlg.Locales[0].Name)
            {
                Name = "AUTO",
                InstallDir = installDir,
            };

            //
            // Read user's saved settings (profile) from configuration xml file
            //
            userProfile = LoadFromXML();

            //
            // Restore last (check box) selection
            //
            if (checkAutoDetect.Checked)
            {
                currentProfile = autoProfile;
            }
            else
            {
                currentProfile = userProfile;
            }

            //
            // Hook Locale choice changed event by settings currentProfile.Locale value
            //            
            choicesLocale.SelectedItem = (currentProfile.Locale ?? _dlg.SelectedLocale);

            //
            // Load Paths into widgets
            //
            LoadProfile();
        }

        /// <summary>
        /// Reads the game's locale and install folder from both registry views of HKLM. On a 64-bit
        /// OS the 64-bit view is the primary source for both 64-bit and 32-bit processes, and the
        /// 32-bit view only fills its gaps; a 32-bit OS has one view and is read once. Blank
        /// results come back as null.
        /// </summary>
        private void ReadRegistry(out string locale, out string installDir)
        {
            locale = null;
            installDir = null;
            string _locale = null, _install_dir = null;

            //
            // The most authoritative registry key must be at the position of the latest 
            // one and the weakest must be behind the others
            //
            if (Environment.Is64BitOperatingSystem)
            {
                if (Environment.Is64BitProcess)
                {
                    ReadRegistryCommon(Registry.LocalMachine, out locale, out installDir);
                    try
                    {
                        // Opening the alternate view is wrapped in try, so a failure leaves the
                        // fallback values null instead of aborting detection.
                        using (var baseKey32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                        {
                            if (baseKey32 != null)
                                ReadRegistryCommon(baseKey32, out _locale, out _install_dir);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        using (var baseKey64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                        {
                            if (baseKey64 != null)
                                ReadRegistryCommon(baseKey64, out locale, out installDir);
                        }
                    }
                    catch
                    {
                    }
                    // In a 32-bit process the default LocalMachine key is the 32-bit view, so it
                    // serves as the fallback here.
                    ReadRegistryCommon(Registry.LocalMachine, out _locale, out _install_dir);
                }
            }else
            {
                ReadRegistryCommon(Registry.LocalMachine, out locale, out installDir);
            }

            // Only a blank primary locale is replaced; a non-blank one is kept even if the other
            // view differs.
            if (string.IsNullOrWhiteSpace(locale) == true)
                locale = _locale;
            // The fallback folder replaces the primary one only when the primary is blank or
            // missing on disk and the fallback exists; if neither exists, the primary path is kept
            // as read.
            if (string.IsNullOrWhiteSpace(installDir) == true || !Directory.Exists(installDir))
            {
                if(!string.IsNullOrWhiteSpace(_install_dir) && Directory.Exists(_install_dir))
                    installDir = _install_dir;
            }

            if (locale != null && string.IsNullOrWhiteSpace(locale))
                locale = null;
            if (installDir != null && string.IsNullOrWhiteSpace(installDir))
                installDir = null;
        }

        /// <summary>
        /// Opens the game's key under Software and copies its "locale" and "install Dir" values;
        /// values that are not strings become null through the as cast. It returns true as soon as
        /// the key is found, even with empty values, and false when the key or its parent is
        /// missing or reading throws.
        /// </summary>
        private bool ReadRegistryCommon(RegistryKey baseKey, out string locale, out string installDir)
        {
            locale = null;
            installDir = null;

            if (baseKey != null)
            {
                try
                {
                    using (var swKey = baseKey.OpenSubKey(@"Software\Maxis"))
                    {
                        if (swKey != null)
                        {
                            using (var gameKey = swKey.OpenSubKey("The Sims 4"))
                            {
                                if (gameKey != null)
                                {
                                    locale = gameKey.GetValue("locale", null) as string;
                                    installDir = gameKey.GetValue("install Dir", null) as string;
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            return !string.IsNullOrWhiteSpace(locale) && !string.IsNullOrWhiteSpace(installDir);
        }

        /// <summary>
        /// Looks for the settings file in each search location and falls back to the bare file
        /// name, which resolves against the current directory. It returns a "USER" profile from the
        /// first GameInstallation element whose trimmed Name matches case-insensitively, or a
        /// default profile using the first locale. XElement.Load is outside any try, so a malformed
        /// file throws out to OnLoad.
        /// </summary>
        private ConfigPathDialog2.GameProfile LoadFromXML()
        {
            string xmlFile = null;
            foreach(var path in Sims4.GameInfos.GameInstallation.XmlSettings.SearchLocations)
            {
                if (File.Exists(Path.Combine(path, Sims4.GameInfos.GameInstallation.XmlSettings.FileName)))
                {
                    xmlFile = Path.Combine(path, Sims4.GameInfos.GameInstallation.XmlSettings.FileName);
                    break;
                }
            }
            if (xmlFile == null)
                xmlFile = Sims4.GameInfos.GameInstallation.XmlSettings.FileName;

            if (File.Exists(xmlFile))
            {
                var xml = System.Xml.Linq.XElement.Load(xmlFile);
                if (xml != null)
                {
                    var nodes = xml.Elements("GameInstallation");
                    if (nodes != null)
                    {
                        foreach (System.Xml.Linq.XElement node in nodes)
                        {
                            if (node != null)
                            {
                                var name = node.GetElementValue("Name", "The Sims 4").Trim();
                                if ("The Sims 4".Equals(name, StringComparison.OrdinalIgnoreCase))
                                {
                                    string localeStr = node.GetElementValue("Locale");
                                    string installDir = node.GetElementValue("InstallDir");
                                    string launcher = node.GetElementValue("ExePath");

                                    // Note: empty element values like "" result into null
                                    if (installDir != null && string.IsNullOrWhiteSpace(installDir))
                                        installDir = null;
                                    if (launcher != null && string.IsNullOrWhiteSpace(launcher))
                                        launcher = null;

                                    //
                                    // Convert to valid sys locale value
                                    //
                                    if (string.IsNullOrWhiteSpace(localeStr) || localeStr.StartsWith("["))
                                    {
                                        var oslocale = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
                                        // Matches the OS UI language prefix, for example "de"
                                        // picks the first locale whose Name starts with "de"; with
                                        // no match it becomes "en_US".
                                        var hit = _dlg.Locales.FirstOrDefault(k => k.Name.StartsWith(oslocale, StringComparison.OrdinalIgnoreCase));

                                        localeStr = (hit != null) ? hit.Name : "en_US";

                                        //
                                        // Try to match the language of installDir in the order to improve MTXS in VDM
                                        //
                                        if (!string.IsNullOrWhiteSpace(installDir))
                                        {
                                            var _locale_check = MatchLocalizedStrings(installDir ?? "%ProgramFiles1%\\Origin Games\\The Sims 4\\", localeStr.Substring(0,2).ToLower());
                                            if (_locale_check != null)
                                            {
                                                hit = _dlg.Locales.FirstOrDefault(k => k.Name.StartsWith(_locale_check, StringComparison.OrdinalIgnoreCase));
                                                if (hit != null)
                                                    localeStr = hit.Name;
                                            }
                                        }
                                    }

                                    return new ConfigPathDialog2.GameProfile(localeStr)
                                    {
                                        Name = "USER",
                                        InstallDir = installDir,
                                        Launcher = launcher,
                                    };
                                }
                            }
                        }
                    }
                }
            }

            // Failed to load or no record found
            return new ConfigPathDialog2.GameProfile(_dlg.Locales[0]) { Name = "USER", };
        }

        /// <summary>
        /// Expands the folder, lists Data\Client\Strings_???_??.package and turns each three-letter
        /// file code into a two-letter language. With several packages it prefers desiredLocale,
        /// then "en", then the first listed; with one package it returns that language. It returns
        /// null when the folder is blank or missing, no package exists, or anything throws.
        /// </summary>
        private string MatchLocalizedStrings(string installDir, string desiredLocale)
        {
            if (!string.IsNullOrWhiteSpace(installDir))
            {
                try
                {
                    var expaneded_dir = Environment.ExpandEnvironmentVariables(installDir);
                    if (Directory.Exists(expaneded_dir))
                    {
                        var full = Directory.EnumerateFiles(Path.Combine(expaneded_dir, @"Data\Client"), "Strings_???_??.package", SearchOption.TopDirectoryOnly);

                        //
                        // Convert to valid sys locale value
                        //
                        // https://msdn.microsoft.com/en-us/library/system.globalization.cultureinfo.twoletterisolanguagename(v=vs.110).aspx
                        //
                        var locales = new List<string>(4);
                        foreach (var path in full)
                        {
                            // The code sits right after the 8-character "Strings_" prefix, so
                            // "Strings_GER_DE" yields "GER", which maps to "de".
                            var uid = Path.GetFileNameWithoutExtension(path).Substring(8, 3).ToUpper();
                            switch (uid)
                            {
                                case "ENG": locales.Add("en"); break;
                                case "CZE": locales.Add("cs"); break;
                                case "DAN": locales.Add("da"); break;
                                case "GER": locales.Add("de"); break;
                                case "SPA": locales.Add("es"); break;
                                case "FIN": locales.Add("fi"); break;
                                case "FRE": locales.Add("fr"); break;
                                case "ITA": locales.Add("it"); break;
                                case "JPN": locales.Add("ja"); break;
                                case "KOR": locales.Add("ko"); break;
                                case "DUT": locales.Add("nl"); break;
                                case "NOR": locales.Add("no"); break;
                                case "POL": locales.Add("pl"); break;
                                case "POR": locales.Add("pt"); break;
                                case "RUS": locales.Add("ru"); break;
                                case "SWE": locales.Add("sv"); break;
                                case "CHT": locales.Add("zh"); break;
                                // Unknown codes count as English, so an unrecognised package still
                                // yields a usable language.
                                default: locales.Add("en"); break;
                            }
                        }
                        if (locales.Count > 0)
                        {
                            // With a single package, desiredLocale is not consulted.
                            if (locales.Count > 1)
                            {
                                // Multiple String files, check desiredLocale firstly
                                int i = locales.IndexOf(desiredLocale);
                                if (i != -1) return desiredLocale;

                                // If desiredLocale not found, check en (by default) next
                                i = locales.IndexOf("en");
                                if (i != -1) return locales[i];
                            }
                            // Return the only one locale
                            return locales[0];
                        }
                    }
                }
                catch
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Maps the first two letters of a locale to the package suffix and tests whether
        /// installDir\Data\Client\Strings_&lt;suffix&gt;.package exists. The match is
        /// case-sensitive, and each language has one fixed region, so "pt_PT" still checks
        /// Strings_POR_BR.package. Null, one-letter or unmapped locales return false.
        /// </summary>
        private bool LocalizedStringsFileExists(string installDir, string desiredLocale)
        {
            // EA initially uses Strings_ENG_US.package instead of Strings_EN_US.package so the latest guessing doesn't work
            if (desiredLocale == null || desiredLocale.Length < 2)
                return false;

            string locale;
            switch(desiredLocale.Substring(0, 2))
            {
                case "en": locale = "ENG_US"; break;
                case "cs": locale = "CZE_CZ"; break;
                case "da": locale = "DAN_DK"; break;
                case "de": locale = "GER_DE"; break;
                case "es": locale = "SPA_ES"; break;
                case "fi": locale = "FIN_FI"; break;
                case "fr": locale = "FRE_FR"; break;
                case "it": locale = "ITA_IT"; break;
                case "ja": locale = "JPN_JP"; break;
                case "ko": locale = "KOR_KR"; break;
                case "nl": locale = "DUT_NL"; break;
                case "no": locale = "NOR_NO"; break;
                case "pl": locale = "POL_PL"; break;
                case "pt": locale = "POR_BR"; break;
                case "ru": locale = "RUS_RU"; break;
                case "sv": locale = "SWE_SE"; break;
                case "zh": locale = "CHT_CN"; break;
                default:
                    return false;
            }

            // installDir is used as given; callers pass it already expanded.
            var path = Path.Combine(installDir, @"Data\Client", string.Format("Strings_{0}.package", locale.ToUpperInvariant()));
            return File.Exists(path);
        }

        /// <summary>
        /// Order matters. The control lists must exist before EnabledEditableControls and painting
        /// use them. Checked is set before LoadProfiles because that choice selects the profile,
        /// and its event only toggles the Auto button while _isLoaded is false. Locale texts are
        /// built once without markers, then rebuilt after the profiles exist.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            _editableControls = new List<Control>(4) { this.choicesLocale, this.textGameInstallDir };
            _checkableControls = new List<Control>() { this.textGameUserDataDir};
            // Auto-detect starts on only when no XML settings were loaded.
            checkAutoDetect.Checked = !Sims4.GameInfos.GameInstallation.XmlSettings.IsLoaded;
            EnabledEditableControls(checkAutoDetect.Checked);
            PrepareLocaleDisplayText();
            LoadProfiles();
            UpdateLocaleDisplayText();
            // Leave-time validation is attached only in manual mode; the check box handler
            // attaches and detaches it afterwards.
            if (!checkAutoDetect.Checked)
                StartPathsValidation();

            _isLoaded = true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        /// <summary>
        /// Walks the visible controls of the main table by column. In column 1 only the editable
        /// list reacts: text boxes through ReadOnly, the locale combo through Enabled. Columns 2
        /// and 3 hold the browse and reset buttons and are enabled as a whole. The argument is the
        /// auto-detect state, so true locks everything.
        /// </summary>
        private void EnabledEditableControls(bool enabled)
        {
            for (int i = 0; i < layoutDialog.Controls.Count; i++)
            {
                var ctrl = layoutDialog.Controls[i];
                if (!ctrl.Visible)
                    continue;
                var pos = layoutDialog.GetCellPosition(ctrl);
                if (pos.Column == 1)
                {
                    if (_editableControls.Contains(ctrl))
                    {
                        if(ctrl is TextBoxBase)
                            (ctrl as TextBoxBase).ReadOnly = enabled;
                        else
                            ctrl.Enabled = !enabled;
                    }
                }
                else if (pos.Column == 2 || pos.Column == 3)
                {
                    ctrl.Enabled = !enabled;
                }
            }
        }

        private void checkAutoDetect_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = checkAutoDetect.Checked;
            // Runs even before load, so the Auto button is enabled only in manual mode from the
            // first display.
            this.buttonAuto.Enabled = !isChecked;
            if (!_isLoaded)
                return;

            // Widgets: locale
            EnabledEditableControls(isChecked);
                        
            // Bind profile
            if (isChecked) currentProfile = autoProfile;
            else currentProfile = userProfile;

            // Fallback locale selection
            if (choicesLocale.SelectedItem != currentProfile.Locale)
                choicesLocale.SelectedItem = currentProfile.Locale;

            // Update widgets
            LoadProfile();

            // Validation
            if (!checkAutoDetect.Checked)
                StartPathsValidation();
            else
                StopPathsValidation();
        }

        /// <summary>
        /// Occurs when current (system) locale is changed by choosing a new one.
        /// </summary>
        private void choicesLocale_SelectedValueChanged(object sender, EventArgs e)
        {
            if (checkAutoDetect.Checked)
                return;
            if (choicesLocale.SelectedIndex == -1)
                return;
            if (userProfile == null)
                return;

            // Locale
            userProfile.Locale = choicesLocale.SelectedItem as ConfigPathDialog2.GameLocale;

            // Locale-aware UserDataDir
            {
                var item = userProfile.UserDataDir;
                if(!item.StartsWith("["))
                {
                    var UserDir = Path.GetFileName(Path.GetDirectoryName(item));
                    var BindedDir = Path.GetFileName(item);
                    if("Electronic Arts".Equals(UserDir, StringComparison.OrdinalIgnoreCase))
                    {
                        // Cover non-en-US candidates
                        List<string> cands;
                        if (userProfile.Product == ConfigPathDialog2.Product.TheSims4)
                        {
                            cands = new List<string>() { "The Sims 4", "Die Sims 4", "Los Sims 4", "Les\u00A0Sims\u00A04", "De Sims 4" };
                        }
                        else if (userProfile.Product == ConfigPathDialog2.Product.TheSims4Demo)
                        {
                            cands = new List<string>() { "The Sims 4 Create A Sim Demo",
                                                        "The Sims 4 Vytvořit Simíka – demo",
                                                        "The Sims 4 Lav en simmer-demo",
                                                        "Die Sims 4 Erstelle einen Sim-Demo",
                                                        "Los Sims 4 Crea un Sim Demo",
                                                        "The Sims 4 Siminluonti - Demo",
                                                        "Les Sims 4 Démo Créer un Sim",
                                                        "The Sims 4 Demo di Crea un Sim",
                                                        "De Sims 4 Creëer-een-Sim Demo",
                                                        "The Sims 4 Simskaperen - Demo",
                                                        "The Sims 4 Demo Stwórz Sima",
                                                        "The Sims 4 Demo Criar um Sim",
                                                        "The Sims 4 Редактор создания персонажа",
                                                        "The Sims 4 Skapa en sim-demo" };
                        }
                        else throw new NotSupportedException();

                        // Compared with the invariant culture ignoring case, so folder names
                        // differing only in letter case still match.
                        if (cands.Contains(BindedDir, StringComparer.InvariantCultureIgnoreCase))
                        {
                            userProfile.UserDataDir = Path.Combine(Path.GetDirectoryName(item),
                                                                   ConfigPathDialog2.GameProfile.GetLocaleUserDataDirName(ConfigPathDialog2.Product.TheSims4, userProfile.Locale.Name));
                        }
                    }
                }
            }
            LoadProfile();
        }

        /// <summary>
        /// Paths are validated when focus leaves the two boxes; Stop removes the same handlers when
        /// auto-detect is turned on.
        /// </summary>
        private void StartPathsValidation()
        {
            textGameInstallDir.Leave += Paths_Leave;
            textGameUserDataDir.Leave += Paths_Leave;
        }

        private void StopPathsValidation()
        {
            textGameInstallDir.Leave -= Paths_Leave;
            textGameUserDataDir.Leave -= Paths_Leave;
        }

        /// <summary>
        /// Validates first and only then writes the box into userProfile, so this pass still uses
        /// the previous profile InstallDir for the tooltip and locale check. Only a box that is
        /// enabled and not read-only is written back; the user data box stays read-only, so in
        /// practice only the install folder updates the profile and refreshes the "**" markers.
        /// </summary>
        private void Paths_Leave(object sender, EventArgs e)
        {
            if (!checkAutoDetect.Checked)
            {
                ValidateValues();
                var textbox = sender as TextBox;
                if (textbox != null)
                {
                    if (textbox.Enabled && !textbox.ReadOnly)
                    {
                        UpdateProfile(textbox.Tag as string);
                        UpdateLocaleDisplayText();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the active profile into the widgets and revalidates. It is skipped with no locale
        /// selected, because ValidateValues reads the profile locale. The game index is forced to 0
        /// and the version text is fixed.
        /// </summary>
        private void LoadProfile()
        {
            if (choicesLocale.SelectedIndex == -1)
                return;

            choicesGame.SelectedIndex = 0;
            textGameDisplayName.Text = currentProfile.ProductTitle;
            textGameVersion.Text = "1.0.0.0";
            textGameInstallDir.Text = currentProfile.InstallDir;
            textGameExePath.Text = currentProfile.Launcher;
            textPersonal.Text = currentProfile.UserPersonalDir;
            textGameUserDataDir.Text = currentProfile.UserDataDir;

            ValidateValues();
        }

        /// <summary>
        /// Writes one userProfile field picked by a control Tag, storing blank text as null. Only
        /// "Locale", "InstallDir" and "UserDataDir" are written and "Game" does nothing; any other
        /// tag throws NotSupportedException, and the buttons tagged with those other sections are
        /// hidden in the designer.
        /// </summary>
        private void UpdateProfile(string section)
        {
            switch (section)
            {
                case "Locale":
                    userProfile.Locale = choicesLocale.SelectedValue as ConfigPathDialog2.GameLocale;
                    break;

                case "InstallDir":
                    userProfile.InstallDir = string.IsNullOrWhiteSpace(textGameInstallDir.Text) ? null : textGameInstallDir.Text;
                    break;

                case "UserDataDir":
                    userProfile.UserDataDir = string.IsNullOrWhiteSpace(textGameUserDataDir.Text) ? null : textGameUserDataDir.Text;
                    break;

                case "Personal":
                case "UserTrayDir":
                case "UserModsDir":
                case "DisplayName":
                case "ExePath":
                case "Version":
                default:
                    throw new NotSupportedException();

                case "Game":
                    break;
            }
        }

        /// <summary>
        /// Rebuilds the invalid-control list from scratch, sets expanded paths as tooltips, then
        /// repaints and updates the OK button. An empty list is reused and a non-empty one
        /// replaced, so earlier entries never linger.
        /// </summary>
        private void ValidateValues()
        {
            if (choicesLocale.SelectedIndex == -1)
                return;

            if (_invalidatedControls == null || _invalidatedControls.Count > 0)
                _invalidatedControls = new List<Control>(5);

            var installDir = currentProfile.InstallDir;
            // A 64-bit process expands %ProgramFiles% to the 64-bit folder, so a leading
            // "%ProgramFiles%" is rewritten. For example "%ProgramFiles%\Games\X" becomes
            // "%ProgramFiles(x86)%\Games\X"; this affects only the tooltip and locale check, not
            // the box text.
            if (Environment.Is64BitProcess)
            {
                if (installDir.IndexOf("%ProgramFiles%", 0, StringComparison.OrdinalIgnoreCase) == 0)
                    installDir = "%ProgramFiles(x86)%" + installDir.Substring("%ProgramFiles%".Length);
            }
            this.toolTip1.SetToolTip(textGameInstallDir, installDir = ExpandVariables(installDir));
            this.toolTip1.SetToolTip(textGameExePath, ExpandVariables(textGameExePath.Text));
            this.toolTip1.SetToolTip(textPersonal, ExpandVariables(textPersonal.Text));
            this.toolTip1.SetToolTip(textGameUserDataDir, ExpandVariables(textGameUserDataDir.Text));

            // The locale combo is flagged when the active install folder has no Strings package
            // for the profile locale; it is framed orange.
            if (!LocalizedStringsFileExists(installDir, currentProfile.Locale.Name))
                _invalidatedControls.Add(choicesLocale);

            // The install folder is flagged when it is missing or when the executable path does
            // not name a file, so a bad launcher also turns it red.
            if (!Directory.Exists(ExpandVariables(textGameInstallDir.Text)) ||
                !File.Exists(ExpandVariables(textGameExePath.Text)))
                _invalidatedControls.Add(textGameInstallDir);

            if (!File.Exists(ExpandVariables(textGameExePath.Text)))
                _invalidatedControls.Add(textGameExePath);

            if (!Directory.Exists(ExpandVariables(textPersonal.Text)))
                _invalidatedControls.Add(textPersonal);

            if (!Directory.Exists(ExpandVariables(textGameUserDataDir.Text)))
                _invalidatedControls.Add(textGameUserDataDir);

            // Invalidate triggers layoutDialog_Paint, which draws the frames from the list just
            // built.
            layoutDialog.Invalidate();
            ToggleApply();
        }

        /// <summary>
        /// The OK button depends only on TestInstallDir for the install box text, not on the frames
        /// drawn for other fields.
        /// </summary>
        private void ToggleApply()
        {
            var installDir = ExpandVariables(textGameInstallDir.Text);
            bool isValid = TestInstallDir(installDir, currentProfile.Product);

            this.buttonOk.Enabled = isValid;
        }
        
        /// <summary>
        /// Each check result is stored in br before the next runs, so br ends false at the first
        /// missing piece. The order is executable (TS4CAS.exe for the demo, TS4.exe otherwise) in
        /// Game\Bin, then Data\Client, the two build-0 packages, and finally at least one Strings
        /// package.
        /// </summary>
        private bool TestInstallDir(string installDir, ConfigPathDialog2.Product product = ConfigPathDialog2.Product.TheSims4)
        {
            bool br;
            if (br = File.Exists(Path.Combine(installDir, "Game", "Bin",
                                             (product == ConfigPathDialog2.Product.TheSims4Demo) ? @"TS4CAS.exe" : @"TS4.exe")))
            {
                string clientDir = Path.Combine(installDir, @"Data\Client");
                if (br = Directory.Exists(clientDir))
                {
                    // Delta build 0 should be presented in any circumstances
                    if (br = File.Exists(Path.Combine(clientDir, "ClientDeltaBuild0.package")))
                    {
                        // Full build 0 should be presented in any circumstances
                        if(br = File.Exists(Path.Combine(clientDir, "ClientFullBuild0.package")))
                        {
                            // But, anyway find any available String file in game installation directory
                            br = (Directory.EnumerateFiles(clientDir,  "Strings_???_??.package", SearchOption.TopDirectoryOnly)
                                  .FirstOrDefault() != null);
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Resolves a leading "[section]" template, then expands environment variables.
        /// "installdir" and "personal" prefix the rest with the profile InstallDir or My Documents.
        /// "auto" and "oslocale" return the locale name plus the rest with no further expansion.
        /// Unknown sections or a missing "]" pass through unchanged.
        /// </summary>
        private string ExpandVariables(string name)
        {
            if (name.StartsWith("["))
            {
                // Parse template
                const string terminator = "]";
                var idx = name.IndexOf(terminator[0], 1);
                if(idx != -1)
                {
                    // The section is lowercased, so "[InstallDir]" and "[installdir]" behave the
                    // same.
                    var section = name.Substring(1, idx-1).ToLowerInvariant();
                    switch(section)
                    {
                        case "installdir":
                            // Leading separators are trimmed because Path.Combine would discard
                            // the base for a rooted second part; for example "[personal]\Games"
                            // becomes "<My Documents>\Games".
                            name = Path.Combine(currentProfile.InstallDir, name.Substring(idx+1).TrimStart(new char[]{ ' ','/','\\','\t','\r','\n'}));
                            break;
                        case "personal":
                            name = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name.Substring(idx+1).TrimStart(new char[] { ' ', '/', '\\', '\t', '\r', '\n' }));
                            break;
                        case "auto":
                        case "oslocale":
                            return currentProfile.Locale.Name + name.Substring(idx + 1);
                    }
                }
            }
            // Also reached by installdir and personal results, so an InstallDir that itself holds
            // %variables% is expanded too.
            return Environment.ExpandEnvironmentVariables(name);
        }

        /// <summary>
        /// Opens a file dialog for the executable button and a folder dialog for the others. On OK
        /// the target box is found by swapping the "button" prefix for "text", for example
        /// buttonGameInstallDir becomes textGameInstallDir. The box receives the folder dialog's
        /// path and is written to the profile by its Tag.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            var dialogResult = System.Windows.Forms.DialogResult.None;
            //
            // Show FileDialog
            //
            if (btn == buttonGameExePath)
            {
                // Game index 1 suggests the demo executable name; any other index suggests the
                // full game's.
                this.openFileDialog1.FileName = (choicesGame.SelectedIndex == 1) ? "TS4CAS.exe" : "TS4.exe";
                dialogResult = this.openFileDialog1.ShowDialog(this);
            }
            else
            {
                if (btn == buttonGameInstallDir)
                {
                    // Removed before adding so repeated browsing never stacks handlers; it is
                    // removed again after the dialog, so other folder browses skip install
                    // validation.
                    this.selectFolderDialog1.FolderOk -= this.selectFolderDialog1_FolderOk;
                    this.selectFolderDialog1.FolderOk += this.selectFolderDialog1_FolderOk;
                    this.selectFolderDialog1.ShowNewFolderButton = false; 
                }
                dialogResult = this.selectFolderDialog1.ShowDialog(this);
                this.selectFolderDialog1.FolderOk -= this.selectFolderDialog1_FolderOk;
            }

            //
            // Refresh UI and rebind new value to profile
            //
            if (dialogResult == DialogResult.OK)
            {
                if(btn.Name.IndexOf("button") == 0)
                {
                    //
                    // Update picked path
                    //
                    var textboxName = "text" + btn.Name.Substring("button".Length);
                    var textbox = this.Controls.Find(textboxName, true).FirstOrDefault() as TextBox;
                    textbox.Text = selectFolderDialog1.SelectedPath;
                    UpdateProfile(textbox.Tag as string);

                    //
                    // Fallback exePath to discard possible manual modification
                    //
                    if (textboxName == "textGameInstallDir")
                    {
                        textGameExePath.Text = userProfile.Launcher;
                        UpdateLocaleDisplayText();
                    }
                    ValidateValues();
                }
                else
                {
                    // Reached only for a browse button whose name lacks the "button" prefix.
                    throw new Exception();
                }
            }
        }


        /// <summary>
        /// Keeps the folder dialog open when the picked folder fails TestInstallDir, listing the
        /// files the test expects; e.Cancel stops the dialog from closing.
        /// </summary>
        private void selectFolderDialog1_FolderOk(object sender, CancelEventArgs e)
        {
            if(!TestInstallDir(selectFolderDialog1.SelectedPath, this.currentProfile.Product))
            {
                var files = "- 'Game\\Bin\\TS4" + ((currentProfile.Product == ConfigPathDialog2.Product.TheSims4Demo) ? "CAS" : "") + ".exe'" + Environment.NewLine +
                            "- 'Data\\Client\\ClientDeltaBuild?.package'" + Environment.NewLine +
                            "- 'Data\\Client\\ClientFullBuild?.package'" + Environment.NewLine +
                            "- 'Data\\Client\\Strings_???_??.package'" + Environment.NewLine +
                            "- ...";
                MessageBox.Show(this, String.Format(StringsLocale.DlgPaths_FileOK, files), Path.GetFileNameWithoutExtension(Application.ExecutablePath));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Restores one field from autoProfile by sender, then validates and writes the button's
        /// Tag section into userProfile. Resetting the install folder also resets the launcher and
        /// refreshes the locale markers. The locale reset selects the first preferred locale, or
        /// null if none is preferred.
        /// </summary>
        private void btnResets_Click(object sender, EventArgs e)
        {
            if (sender == btnResetLocale)
            {
                choicesLocale.SelectedItem = _dlg.Locales.FirstOrDefault(k => k.IsPreferred == true);
            }
            else if (sender == btnResetInstallDir) // Reset action also applied to ExePath
            {
                textGameInstallDir.Text = autoProfile.InstallDir;
                textGameExePath.Text = autoProfile.Launcher;
            }
            else if (sender == btnResetExePath)
            {
                textGameExePath.Text = autoProfile.Launcher;
            }
            else if (sender == btnResetDataDir)
            {
                textGameUserDataDir.Text = autoProfile.UserDataDir;
            }
            ValidateValues();
            UpdateProfile((sender as Button).Tag as string);
            if (sender == btnResetInstallDir)
                UpdateLocaleDisplayText();
        }

        /// <summary>
        /// Copies the auto locale and install folder into the widgets and into currentProfile; the
        /// button is enabled only in manual mode, so the copy lands in userProfile. Selecting the
        /// preferred locale also raises the locale handler.
        /// </summary>
        private void buttonAuto_Click(object sender, EventArgs e)
        {
            // settings manual & auto
            var prefered = _dlg.Locales.FirstOrDefault(k => k.IsPreferred == true);
            choicesLocale.SelectedItem = prefered;
            textGameInstallDir.Text = this.autoProfile.InstallDir;
            textGameExePath.Text = autoProfile.Launcher;
            currentProfile.InstallDir = this.autoProfile.InstallDir;
            currentProfile.Locale = autoProfile.Locale;
            ValidateValues();
            UpdateLocaleDisplayText();
        }

        /// <summary>
        /// Fills a rectangle 2px larger than each invalid control on the panel behind it; the
        /// control covers the middle, leaving a 2px frame. For a 368x20 box the fill is 372x24,
        /// starting 2px up and left. The locale combo and checkable controls get orange and the
        /// install folder red.
        /// </summary>
        private void layoutDialog_Paint(object sender, PaintEventArgs e)
        {
            foreach (var ctrl in _editableControls)
            {
                if (!IsEditableValidated(ctrl))
                {
                    var rect = ctrl.Bounds;
                    rect.Inflate(2, 2);
                    var brush = (ctrl == choicesLocale) ? Brushes.DarkOrange : Brushes.Red;
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
            foreach(var ctrl in _checkableControls)
            {
                if(!IsEditableValidated(ctrl))
                {
                    var rect = ctrl.Bounds;
                    rect.Inflate(2, 2);
                    var brush = Brushes.DarkOrange;// Warning(Orange)
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }

        /// <summary>
        /// True while no validation has run, otherwise true unless the control was flagged in the
        /// latest pass.
        /// </summary>
        private bool IsEditableValidated(Control control)
        {
            // Null - all pass
            if (_invalidatedControls == null)
                return true;
            return (!_invalidatedControls.Contains(control));
        }

        /// <summary>
        /// Hands the auto-detect flag and the active profile reference to the owner, then sets
        /// DialogResult to OK, which closes the modal form with that result.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            _dlg.AutoDetect = checkAutoDetect.Checked;
            _dlg.SelectedProfile = this.currentProfile;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void rbSaveMode_CheckedChanged(object sender, EventArgs e)
        {
            // Both the unchecked and the newly checked radio raise this event; only the checked
            // one updates SaveMode, and an unknown tag leaves it unchanged.
            var rb = sender as RadioButton;
            if(rb.Checked)
            {
                switch (rb.Tag as string)
                {
                    case "XML":
                        _dlg.SaveMode = ConfigPathDialog2.PathSaveMode.Default;
                        break;

                    case "REG":
                        _dlg.SaveMode = ConfigPathDialog2.PathSaveMode.Registry;
                        break;

                    case "SHORTCUT":
                        _dlg.SaveMode = ConfigPathDialog2.PathSaveMode.Shortcut;
                        break;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the main table has four columns, labels, values, browse buttons and
        /// reset buttons, which EnabledEditableControls relies on. The Tag on each value control
        /// and its buttons names the profile section that UpdateProfile and the Leave handler use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigPathForm2));
            this.layoutDialog = new TableLayoutPanel();
            this.layoutDialogFooter = new TableLayoutPanel();
            this.buttonOk = new Button();
            this.linkAdvanced = new LinkLabel();
            this.buttonCancel = new Button();
            this.linkHelp = new LinkLabel();
            this.buttonGameUserDataDir = new Button();
            this.textGameUserDataDir = new TextBox();
            this.buttonPersonal = new Button();
            this.textPersonal = new TextBox();
            this.labelMoreInstruction = new Label();
            this.buttonGameExePath = new Button();
            this.textGameExePath = new TextBox();
            this.buttonGameInstallDir = new Button();
            this.textGameInstallDir = new TextBox();
            this.textGameVersion = new TextBox();
            this.labelGameVersion = new Label();
            this.textGameDisplayName = new TextBox();
            this.choicesLocale = new ComboBox();
            this.choicesGame = new ComboBox();
            this.labelGame = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.checkAutoDetect = new CheckBox();
            this.buttonTest = new Button();
            this.buttonExpand = new Button();
            this.buttonAuto = new Button();
            this.layoutDialogHeader = new TableLayoutPanel();
            this.labelDialogInstruction = new Label();
            this.labelDialogDescription = new Label();
            this.btnResetGame = new Button();
            this.btnResetLocale = new Button();
            this.btnResetInstallDir = new Button();
            this.btnResetDisplayName = new Button();
            this.btnResetExePath = new Button();
            this.btnResetVersion = new Button();
            this.btnResetPersonal = new Button();
            this.btnResetDataDir = new Button();
            this.labelLocale = new Label();
            this.labelLang = new Label();
            this.labelGameDisplayName = new Label();
            this.labelTitle = new Label();
            this.labelGameInstallDir = new Label();
            this.labelInstallPath = new Label();
            this.labelGameExecutablePath = new Label();
            this.labelLauncherPath = new Label();
            this.labelPersonal = new Label();
            this.labelDocsPath = new Label();
            this.labelGameUserDataDir = new Label();
            this.labelSavePath = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.rbSaveModeXML = new RadioButton();
            this.rbSaveModeREG = new RadioButton();
            this.rbSaveModeSHORTCUT = new RadioButton();
            this.toolTip1 = new ToolTip(this.components);
            this.openFileDialog1 = new OpenFileDialog();
            this.selectFolderDialog1 = new SeldaZa.Windows.Forms.SelectFolderDialog();
            this.configPathDialogBindingSource = new BindingSource(this.components);
            this.layoutDialog.SuspendLayout();
            this.layoutDialogFooter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.layoutDialogHeader.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.configPathDialogBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutDialog
            // 
            this.layoutDialog.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.layoutDialog.AutoSize = true;
            this.layoutDialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutDialog.ColumnCount = 4;
            this.layoutDialog.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialog.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutDialog.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialog.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialog.Controls.Add(this.layoutDialogFooter, 0, 18);
            this.layoutDialog.Controls.Add(this.buttonGameUserDataDir, 2, 15);
            this.layoutDialog.Controls.Add(this.textGameUserDataDir, 1, 15);
            this.layoutDialog.Controls.Add(this.buttonPersonal, 2, 13);
            this.layoutDialog.Controls.Add(this.textPersonal, 1, 13);
            this.layoutDialog.Controls.Add(this.labelMoreInstruction, 0, 12);
            this.layoutDialog.Controls.Add(this.buttonGameExePath, 2, 10);
            this.layoutDialog.Controls.Add(this.textGameExePath, 1, 10);
            this.layoutDialog.Controls.Add(this.buttonGameInstallDir, 2, 8);
            this.layoutDialog.Controls.Add(this.textGameInstallDir, 1, 8);
            this.layoutDialog.Controls.Add(this.textGameVersion, 1, 7);
            this.layoutDialog.Controls.Add(this.labelGameVersion, 0, 7);
            this.layoutDialog.Controls.Add(this.textGameDisplayName, 1, 5);
            this.layoutDialog.Controls.Add(this.choicesLocale, 1, 3);
            this.layoutDialog.Controls.Add(this.choicesGame, 1, 2);
            this.layoutDialog.Controls.Add(this.labelGame, 0, 2);
            this.layoutDialog.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.layoutDialog.Controls.Add(this.layoutDialogHeader, 0, 0);
            this.layoutDialog.Controls.Add(this.btnResetGame, 3, 2);
            this.layoutDialog.Controls.Add(this.btnResetLocale, 3, 3);
            this.layoutDialog.Controls.Add(this.btnResetInstallDir, 3, 8);
            this.layoutDialog.Controls.Add(this.btnResetDisplayName, 3, 5);
            this.layoutDialog.Controls.Add(this.btnResetExePath, 3, 10);
            this.layoutDialog.Controls.Add(this.btnResetVersion, 3, 7);
            this.layoutDialog.Controls.Add(this.btnResetPersonal, 3, 13);
            this.layoutDialog.Controls.Add(this.btnResetDataDir, 3, 15);
            this.layoutDialog.Controls.Add(this.labelLocale, 0, 4);
            this.layoutDialog.Controls.Add(this.labelLang, 0, 3);
            this.layoutDialog.Controls.Add(this.labelGameDisplayName, 0, 6);
            this.layoutDialog.Controls.Add(this.labelTitle, 0, 5);
            this.layoutDialog.Controls.Add(this.labelGameInstallDir, 0, 9);
            this.layoutDialog.Controls.Add(this.labelInstallPath, 0, 8);
            this.layoutDialog.Controls.Add(this.labelGameExecutablePath, 0, 11);
            this.layoutDialog.Controls.Add(this.labelLauncherPath, 0, 10);
            this.layoutDialog.Controls.Add(this.labelPersonal, 0, 14);
            this.layoutDialog.Controls.Add(this.labelDocsPath, 0, 13);
            this.layoutDialog.Controls.Add(this.labelGameUserDataDir, 0, 16);
            this.layoutDialog.Controls.Add(this.labelSavePath, 0, 15);
            this.layoutDialog.Controls.Add(this.flowLayoutPanel1, 0, 19);
            this.layoutDialog.Location = new Point(9, 9);
            this.layoutDialog.Name = "layoutDialog";
            this.layoutDialog.RowCount = 20;
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.RowStyles.Add(new RowStyle());
            this.layoutDialog.Size = new Size(516, 428);
            this.layoutDialog.TabIndex = 0;
            this.layoutDialog.Paint += new PaintEventHandler(this.layoutDialog_Paint);
            // 
            // layoutDialogFooter
            // 
            this.layoutDialogFooter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.layoutDialogFooter.AutoSize = true;
            this.layoutDialogFooter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutDialogFooter.ColumnCount = 5;
            this.layoutDialog.SetColumnSpan(this.layoutDialogFooter, 4);
            this.layoutDialogFooter.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialogFooter.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialogFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.layoutDialogFooter.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialogFooter.ColumnStyles.Add(new ColumnStyle());
            this.layoutDialogFooter.Controls.Add(this.buttonOk, 3, 0);
            this.layoutDialogFooter.Controls.Add(this.linkAdvanced, 0, 0);
            this.layoutDialogFooter.Controls.Add(this.buttonCancel, 4, 0);
            this.layoutDialogFooter.Controls.Add(this.linkHelp, 1, 0);
            this.layoutDialogFooter.Location = new Point(0, 365);
            this.layoutDialogFooter.Margin = new Padding(0, 10, 0, 3);
            this.layoutDialogFooter.Name = "layoutDialogFooter";
            this.layoutDialogFooter.RowCount = 1;
            this.layoutDialogFooter.RowStyles.Add(new RowStyle());
            this.layoutDialogFooter.Size = new Size(516, 31);
            this.layoutDialogFooter.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new Point(347, 3);
            this.buttonOk.MinimumSize = new Size(80, 0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(80, 25);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
            // 
            // linkAdvanced
            // 
            this.linkAdvanced.Anchor = AnchorStyles.Left;
            this.linkAdvanced.AutoSize = true;
            this.linkAdvanced.Enabled = false;
            this.linkAdvanced.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkAdvanced.LinkColor = SystemColors.HotTrack;
            this.linkAdvanced.Location = new Point(3, 9);
            this.linkAdvanced.Margin = new Padding(3, 4, 3, 4);
            this.linkAdvanced.Name = "linkAdvanced";
            this.linkAdvanced.Size = new Size(56, 13);
            this.linkAdvanced.TabIndex = 2;
            this.linkAdvanced.TabStop = true;
            this.linkAdvanced.Text = "Advanced";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new Point(433, 3);
            this.buttonCancel.MinimumSize = new Size(80, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(80, 25);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // linkHelp
            // 
            this.linkHelp.Anchor = AnchorStyles.Left;
            this.linkHelp.AutoSize = true;
            this.linkHelp.Enabled = false;
            this.linkHelp.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkHelp.LinkColor = SystemColors.HotTrack;
            this.linkHelp.Location = new Point(65, 9);
            this.linkHelp.Margin = new Padding(3, 4, 3, 4);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new Size(29, 13);
            this.linkHelp.TabIndex = 3;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "Help";
            // 
            // buttonGameUserDataDir
            // 
            this.buttonGameUserDataDir.Anchor = AnchorStyles.Left;
            this.buttonGameUserDataDir.AutoSize = true;
            this.buttonGameUserDataDir.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGameUserDataDir.Enabled = false;
            this.buttonGameUserDataDir.Location = new Point(458, 322);
            this.buttonGameUserDataDir.Margin = new Padding(0, 2, 3, 2);
            this.buttonGameUserDataDir.Name = "buttonGameUserDataDir";
            this.layoutDialog.SetRowSpan(this.buttonGameUserDataDir, 2);
            this.buttonGameUserDataDir.Size = new Size(26, 23);
            this.buttonGameUserDataDir.TabIndex = 30;
            this.buttonGameUserDataDir.Tag = "UserDataDir";
            this.buttonGameUserDataDir.Text = "...";
            this.buttonGameUserDataDir.UseVisualStyleBackColor = true;
            this.buttonGameUserDataDir.Visible = false;
            this.buttonGameUserDataDir.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // textGameUserDataDir
            // 
            this.textGameUserDataDir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textGameUserDataDir.Location = new Point(87, 323);
            this.textGameUserDataDir.Name = "textGameUserDataDir";
            this.textGameUserDataDir.ReadOnly = true;
            this.layoutDialog.SetRowSpan(this.textGameUserDataDir, 2);
            this.textGameUserDataDir.Size = new Size(368, 20);
            this.textGameUserDataDir.TabIndex = 29;
            this.textGameUserDataDir.Tag = "UserDataDir";
            // 
            // buttonPersonal
            // 
            this.buttonPersonal.Anchor = AnchorStyles.Left;
            this.buttonPersonal.AutoSize = true;
            this.buttonPersonal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonPersonal.Enabled = false;
            this.buttonPersonal.Location = new Point(458, 295);
            this.buttonPersonal.Margin = new Padding(0, 2, 3, 2);
            this.buttonPersonal.Name = "buttonPersonal";
            this.layoutDialog.SetRowSpan(this.buttonPersonal, 2);
            this.buttonPersonal.Size = new Size(26, 23);
            this.buttonPersonal.TabIndex = 26;
            this.buttonPersonal.Tag = "Personal";
            this.buttonPersonal.Text = "...";
            this.buttonPersonal.UseVisualStyleBackColor = true;
            this.buttonPersonal.Visible = false;
            this.buttonPersonal.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // textPersonal
            // 
            this.textPersonal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textPersonal.Location = new Point(87, 296);
            this.textPersonal.Name = "textPersonal";
            this.textPersonal.ReadOnly = true;
            this.layoutDialog.SetRowSpan(this.textPersonal, 2);
            this.textPersonal.Size = new Size(368, 20);
            this.textPersonal.TabIndex = 25;
            this.textPersonal.Tag = "Personal";
            // 
            // labelMoreInstruction
            // 
            this.labelMoreInstruction.AutoSize = true;
            this.layoutDialog.SetColumnSpan(this.labelMoreInstruction, 3);
            this.labelMoreInstruction.ForeColor = SystemColors.HotTrack;
            this.labelMoreInstruction.Location = new Point(3, 274);
            this.labelMoreInstruction.Margin = new Padding(3, 9, 3, 6);
            this.labelMoreInstruction.Name = "labelMoreInstruction";
            this.labelMoreInstruction.Size = new Size(40, 13);
            this.labelMoreInstruction.TabIndex = 23;
            this.labelMoreInstruction.Text = "More...";
            // 
            // buttonGameExePath
            // 
            this.buttonGameExePath.Anchor = AnchorStyles.Left;
            this.buttonGameExePath.AutoSize = true;
            this.buttonGameExePath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGameExePath.Location = new Point(458, 240);
            this.buttonGameExePath.Margin = new Padding(0, 2, 3, 2);
            this.buttonGameExePath.Name = "buttonGameExePath";
            this.layoutDialog.SetRowSpan(this.buttonGameExePath, 2);
            this.buttonGameExePath.Size = new Size(26, 23);
            this.buttonGameExePath.TabIndex = 21;
            this.buttonGameExePath.Tag = "ExePath";
            this.buttonGameExePath.Text = "...";
            this.buttonGameExePath.UseVisualStyleBackColor = true;
            this.buttonGameExePath.Visible = false;
            this.buttonGameExePath.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // textGameExePath
            // 
            this.textGameExePath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textGameExePath.Location = new Point(87, 241);
            this.textGameExePath.Name = "textGameExePath";
            this.textGameExePath.ReadOnly = true;
            this.layoutDialog.SetRowSpan(this.textGameExePath, 2);
            this.textGameExePath.Size = new Size(368, 20);
            this.textGameExePath.TabIndex = 20;
            this.textGameExePath.Tag = "ExePath";
            this.textGameExePath.Visible = false;
            // 
            // buttonGameInstallDir
            // 
            this.buttonGameInstallDir.Anchor = AnchorStyles.Left;
            this.buttonGameInstallDir.AutoSize = true;
            this.buttonGameInstallDir.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGameInstallDir.Location = new Point(458, 213);
            this.buttonGameInstallDir.Margin = new Padding(0, 2, 3, 2);
            this.buttonGameInstallDir.Name = "buttonGameInstallDir";
            this.layoutDialog.SetRowSpan(this.buttonGameInstallDir, 2);
            this.buttonGameInstallDir.Size = new Size(26, 23);
            this.buttonGameInstallDir.TabIndex = 17;
            this.buttonGameInstallDir.Tag = "InstallDir";
            this.buttonGameInstallDir.Text = "...";
            this.buttonGameInstallDir.UseVisualStyleBackColor = true;
            this.buttonGameInstallDir.Click += new EventHandler(this.buttonBrowse_Click);
            // 
            // textGameInstallDir
            // 
            this.textGameInstallDir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textGameInstallDir.Location = new Point(87, 214);
            this.textGameInstallDir.Name = "textGameInstallDir";
            this.layoutDialog.SetRowSpan(this.textGameInstallDir, 2);
            this.textGameInstallDir.Size = new Size(368, 20);
            this.textGameInstallDir.TabIndex = 16;
            this.textGameInstallDir.Tag = "InstallDir";
            // 
            // textGameVersion
            // 
            this.textGameVersion.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textGameVersion.Location = new Point(87, 187);
            this.textGameVersion.Name = "textGameVersion";
            this.textGameVersion.ReadOnly = true;
            this.textGameVersion.Size = new Size(368, 20);
            this.textGameVersion.TabIndex = 13;
            this.textGameVersion.Tag = "Version";
            this.textGameVersion.Visible = false;
            // 
            // labelGameVersion
            // 
            this.labelGameVersion.Anchor = AnchorStyles.Right;
            this.labelGameVersion.AutoSize = true;
            this.labelGameVersion.ForeColor = Color.Gray;
            this.labelGameVersion.Location = new Point(39, 191);
            this.labelGameVersion.Margin = new Padding(3, 4, 3, 4);
            this.labelGameVersion.Name = "labelGameVersion";
            this.labelGameVersion.Size = new Size(42, 13);
            this.labelGameVersion.TabIndex = 12;
            this.labelGameVersion.Text = "Version";
            this.labelGameVersion.Visible = false;
            // 
            // textGameDisplayName
            // 
            this.textGameDisplayName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textGameDisplayName.Location = new Point(87, 160);
            this.textGameDisplayName.Name = "textGameDisplayName";
            this.textGameDisplayName.ReadOnly = true;
            this.layoutDialog.SetRowSpan(this.textGameDisplayName, 2);
            this.textGameDisplayName.Size = new Size(368, 20);
            this.textGameDisplayName.TabIndex = 10;
            this.textGameDisplayName.Tag = "DisplayName";
            this.textGameDisplayName.Visible = false;
            // 
            // choicesLocale
            // 
            this.choicesLocale.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.choicesLocale.DropDownStyle = ComboBoxStyle.DropDownList;
            this.choicesLocale.FormattingEnabled = true;
            this.choicesLocale.Location = new Point(87, 133);
            this.choicesLocale.Name = "choicesLocale";
            this.layoutDialog.SetRowSpan(this.choicesLocale, 2);
            this.choicesLocale.Size = new Size(368, 21);
            this.choicesLocale.TabIndex = 7;
            this.choicesLocale.Tag = "Locale";
            this.choicesLocale.SelectedValueChanged += new EventHandler(this.choicesLocale_SelectedValueChanged);
            // 
            // choicesGame
            // 
            this.choicesGame.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.choicesGame.DropDownStyle = ComboBoxStyle.DropDownList;
            this.choicesGame.Enabled = false;
            this.choicesGame.FormattingEnabled = true;
            this.choicesGame.Location = new Point(87, 106);
            this.choicesGame.Name = "choicesGame";
            this.choicesGame.Size = new Size(368, 21);
            this.choicesGame.TabIndex = 4;
            this.choicesGame.Tag = "Game";
            // 
            // labelGame
            // 
            this.labelGame.Anchor = AnchorStyles.Right;
            this.labelGame.AutoSize = true;
            this.labelGame.ForeColor = Color.Gray;
            this.labelGame.Location = new Point(46, 110);
            this.labelGame.Margin = new Padding(3, 4, 3, 4);
            this.labelGame.Name = "labelGame";
            this.labelGame.Size = new Size(35, 13);
            this.labelGame.TabIndex = 3;
            this.labelGame.Text = "Game";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.layoutDialog.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkAutoDetect, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonTest, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonExpand, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonAuto, 1, 0);
            this.tableLayoutPanel1.Location = new Point(0, 70);
            this.tableLayoutPanel1.Margin = new Padding(0, 0, 0, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(516, 29);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // checkAutoDetect
            // 
            this.checkAutoDetect.Anchor = AnchorStyles.Left;
            this.checkAutoDetect.AutoSize = true;
            this.checkAutoDetect.Location = new Point(6, 6);
            this.checkAutoDetect.Margin = new Padding(6, 3, 3, 3);
            this.checkAutoDetect.Name = "checkAutoDetect";
            this.checkAutoDetect.Size = new Size(126, 17);
            this.checkAutoDetect.TabIndex = 0;
            this.checkAutoDetect.Text = "Auto Detect (Default)";
            this.checkAutoDetect.UseVisualStyleBackColor = true;
            this.checkAutoDetect.CheckedChanged += new EventHandler(this.checkAutoDetect_CheckedChanged);
            // 
            // buttonTest
            // 
            this.buttonTest.Enabled = false;
            this.buttonTest.Location = new Point(357, 3);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new Size(75, 23);
            this.buttonTest.TabIndex = 2;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Visible = false;
            // 
            // buttonExpand
            // 
            this.buttonExpand.Enabled = false;
            this.buttonExpand.Location = new Point(438, 3);
            this.buttonExpand.Name = "buttonExpand";
            this.buttonExpand.Size = new Size(75, 23);
            this.buttonExpand.TabIndex = 3;
            this.buttonExpand.Text = "Expand";
            this.buttonExpand.UseVisualStyleBackColor = true;
            this.buttonExpand.Visible = false;
            // 
            // buttonAuto
            // 
            this.buttonAuto.Location = new Point(276, 3);
            this.buttonAuto.Name = "buttonAuto";
            this.buttonAuto.Size = new Size(75, 23);
            this.buttonAuto.TabIndex = 1;
            this.buttonAuto.Text = "Auto";
            this.buttonAuto.UseVisualStyleBackColor = true;
            this.buttonAuto.Click += new EventHandler(this.buttonAuto_Click);
            // 
            // layoutDialogHeader
            // 
            this.layoutDialogHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.layoutDialogHeader.AutoSize = true;
            this.layoutDialogHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutDialogHeader.ColumnCount = 1;
            this.layoutDialog.SetColumnSpan(this.layoutDialogHeader, 4);
            this.layoutDialogHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.layoutDialogHeader.Controls.Add(this.labelDialogInstruction, 0, 0);
            this.layoutDialogHeader.Controls.Add(this.labelDialogDescription, 0, 1);
            this.layoutDialogHeader.Location = new Point(0, 0);
            this.layoutDialogHeader.Margin = new Padding(0, 0, 0, 6);
            this.layoutDialogHeader.Name = "layoutDialogHeader";
            this.layoutDialogHeader.RowCount = 2;
            this.layoutDialogHeader.RowStyles.Add(new RowStyle());
            this.layoutDialogHeader.RowStyles.Add(new RowStyle());
            this.layoutDialogHeader.Size = new Size(516, 64);
            this.layoutDialogHeader.TabIndex = 1;
            // 
            // labelDialogInstruction
            // 
            this.labelDialogInstruction.AutoSize = true;
            this.labelDialogInstruction.ForeColor = SystemColors.HotTrack;
            this.labelDialogInstruction.Location = new Point(3, 0);
            this.labelDialogInstruction.Name = "labelDialogInstruction";
            this.labelDialogInstruction.Size = new Size(65, 13);
            this.labelDialogInstruction.TabIndex = 0;
            this.labelDialogInstruction.Text = "Game Paths";
            // 
            // labelDialogDescription
            // 
            this.labelDialogDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelDialogDescription.AutoSize = true;
            this.labelDialogDescription.Location = new Point(3, 19);
            this.labelDialogDescription.Margin = new Padding(3, 6, 3, 6);
            this.labelDialogDescription.Name = "labelDialogDescription";
            this.labelDialogDescription.Size = new Size(510, 39);
            this.labelDialogDescription.TabIndex = 1;
            this.labelDialogDescription.Text = resources.GetString("labelDialogDescription.Text");
            // 
            // btnResetGame
            // 
            this.btnResetGame.Anchor = AnchorStyles.Left;
            this.btnResetGame.AutoSize = true;
            this.btnResetGame.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetGame.Image = ((Image)(resources.GetObject("btnResetGame.Image")));
            this.btnResetGame.Location = new Point(487, 105);
            this.btnResetGame.Margin = new Padding(0, 2, 3, 2);
            this.btnResetGame.Name = "btnResetGame";
            this.btnResetGame.Size = new Size(26, 23);
            this.btnResetGame.TabIndex = 5;
            this.btnResetGame.Tag = "Game";
            this.btnResetGame.Text = "   ";
            this.btnResetGame.UseVisualStyleBackColor = true;
            this.btnResetGame.Visible = false;
            this.btnResetGame.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetLocale
            // 
            this.btnResetLocale.Anchor = AnchorStyles.Left;
            this.btnResetLocale.AutoSize = true;
            this.btnResetLocale.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetLocale.FlatAppearance.BorderSize = 0;
            this.btnResetLocale.FlatStyle = FlatStyle.Flat;
            this.btnResetLocale.Image = ((Image)(resources.GetObject("btnResetLocale.Image")));
            this.btnResetLocale.Location = new Point(487, 132);
            this.btnResetLocale.Margin = new Padding(0, 2, 3, 2);
            this.btnResetLocale.Name = "btnResetLocale";
            this.layoutDialog.SetRowSpan(this.btnResetLocale, 2);
            this.btnResetLocale.Size = new Size(26, 23);
            this.btnResetLocale.TabIndex = 8;
            this.btnResetLocale.Tag = "Locale";
            this.btnResetLocale.Text = "   ";
            this.btnResetLocale.UseVisualStyleBackColor = true;
            this.btnResetLocale.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetInstallDir
            // 
            this.btnResetInstallDir.Anchor = AnchorStyles.Left;
            this.btnResetInstallDir.AutoSize = true;
            this.btnResetInstallDir.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetInstallDir.FlatAppearance.BorderSize = 0;
            this.btnResetInstallDir.FlatStyle = FlatStyle.Flat;
            this.btnResetInstallDir.Image = ((Image)(resources.GetObject("btnResetInstallDir.Image")));
            this.btnResetInstallDir.Location = new Point(487, 213);
            this.btnResetInstallDir.Margin = new Padding(0, 2, 3, 2);
            this.btnResetInstallDir.Name = "btnResetInstallDir";
            this.layoutDialog.SetRowSpan(this.btnResetInstallDir, 2);
            this.btnResetInstallDir.Size = new Size(26, 23);
            this.btnResetInstallDir.TabIndex = 18;
            this.btnResetInstallDir.Tag = "InstallDir";
            this.btnResetInstallDir.Text = "   ";
            this.btnResetInstallDir.UseVisualStyleBackColor = true;
            this.btnResetInstallDir.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetDisplayName
            // 
            this.btnResetDisplayName.Anchor = AnchorStyles.Left;
            this.btnResetDisplayName.AutoSize = true;
            this.btnResetDisplayName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetDisplayName.Image = ((Image)(resources.GetObject("btnResetDisplayName.Image")));
            this.btnResetDisplayName.Location = new Point(487, 159);
            this.btnResetDisplayName.Margin = new Padding(0, 2, 3, 2);
            this.btnResetDisplayName.Name = "btnResetDisplayName";
            this.layoutDialog.SetRowSpan(this.btnResetDisplayName, 2);
            this.btnResetDisplayName.Size = new Size(26, 23);
            this.btnResetDisplayName.TabIndex = 11;
            this.btnResetDisplayName.Tag = "DisplayName";
            this.btnResetDisplayName.Text = "   ";
            this.btnResetDisplayName.UseVisualStyleBackColor = true;
            this.btnResetDisplayName.Visible = false;
            this.btnResetDisplayName.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetExePath
            // 
            this.btnResetExePath.Anchor = AnchorStyles.Left;
            this.btnResetExePath.AutoSize = true;
            this.btnResetExePath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetExePath.FlatAppearance.BorderSize = 0;
            this.btnResetExePath.FlatStyle = FlatStyle.Flat;
            this.btnResetExePath.Image = ((Image)(resources.GetObject("btnResetExePath.Image")));
            this.btnResetExePath.Location = new Point(487, 240);
            this.btnResetExePath.Margin = new Padding(0, 2, 3, 2);
            this.btnResetExePath.Name = "btnResetExePath";
            this.layoutDialog.SetRowSpan(this.btnResetExePath, 2);
            this.btnResetExePath.Size = new Size(26, 23);
            this.btnResetExePath.TabIndex = 22;
            this.btnResetExePath.Tag = "ExePath";
            this.btnResetExePath.Text = "   ";
            this.btnResetExePath.UseVisualStyleBackColor = true;
            this.btnResetExePath.Visible = false;
            this.btnResetExePath.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetVersion
            // 
            this.btnResetVersion.Anchor = AnchorStyles.Left;
            this.btnResetVersion.AutoSize = true;
            this.btnResetVersion.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetVersion.Image = ((Image)(resources.GetObject("btnResetVersion.Image")));
            this.btnResetVersion.Location = new Point(487, 186);
            this.btnResetVersion.Margin = new Padding(0, 2, 3, 2);
            this.btnResetVersion.Name = "btnResetVersion";
            this.btnResetVersion.Size = new Size(26, 23);
            this.btnResetVersion.TabIndex = 14;
            this.btnResetVersion.Tag = "Version";
            this.btnResetVersion.Text = "   ";
            this.btnResetVersion.UseVisualStyleBackColor = true;
            this.btnResetVersion.Visible = false;
            this.btnResetVersion.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetPersonal
            // 
            this.btnResetPersonal.Anchor = AnchorStyles.Left;
            this.btnResetPersonal.AutoSize = true;
            this.btnResetPersonal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetPersonal.FlatAppearance.BorderSize = 0;
            this.btnResetPersonal.FlatStyle = FlatStyle.Flat;
            this.btnResetPersonal.Image = ((Image)(resources.GetObject("btnResetPersonal.Image")));
            this.btnResetPersonal.Location = new Point(487, 295);
            this.btnResetPersonal.Margin = new Padding(0, 2, 3, 2);
            this.btnResetPersonal.Name = "btnResetPersonal";
            this.layoutDialog.SetRowSpan(this.btnResetPersonal, 2);
            this.btnResetPersonal.Size = new Size(26, 23);
            this.btnResetPersonal.TabIndex = 27;
            this.btnResetPersonal.Tag = "Personal";
            this.btnResetPersonal.Text = "   ";
            this.btnResetPersonal.UseVisualStyleBackColor = true;
            this.btnResetPersonal.Visible = false;
            this.btnResetPersonal.Click += new EventHandler(this.btnResets_Click);
            // 
            // btnResetDataDir
            // 
            this.btnResetDataDir.Anchor = AnchorStyles.Left;
            this.btnResetDataDir.AutoSize = true;
            this.btnResetDataDir.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnResetDataDir.FlatAppearance.BorderSize = 0;
            this.btnResetDataDir.FlatStyle = FlatStyle.Flat;
            this.btnResetDataDir.Image = ((Image)(resources.GetObject("btnResetDataDir.Image")));
            this.btnResetDataDir.Location = new Point(487, 322);
            this.btnResetDataDir.Margin = new Padding(0, 2, 3, 2);
            this.btnResetDataDir.Name = "btnResetDataDir";
            this.layoutDialog.SetRowSpan(this.btnResetDataDir, 2);
            this.btnResetDataDir.Size = new Size(26, 23);
            this.btnResetDataDir.TabIndex = 31;
            this.btnResetDataDir.Tag = "UserDataDir";
            this.btnResetDataDir.Text = "   ";
            this.btnResetDataDir.UseVisualStyleBackColor = true;
            this.btnResetDataDir.Visible = false;
            this.btnResetDataDir.Click += new EventHandler(this.btnResets_Click);
            // 
            // labelLocale
            // 
            this.labelLocale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelLocale.AutoSize = true;
            this.labelLocale.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelLocale.ForeColor = Color.DarkGray;
            this.labelLocale.Location = new Point(47, 143);
            this.labelLocale.Margin = new Padding(3, 0, 5, 0);
            this.labelLocale.Name = "labelLocale";
            this.labelLocale.Size = new Size(32, 12);
            this.labelLocale.TabIndex = 6;
            this.labelLocale.Text = "Locale";
            // 
            // labelLang
            // 
            this.labelLang.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLang.AutoSize = true;
            this.labelLang.Location = new Point(26, 130);
            this.labelLang.Name = "labelLang";
            this.labelLang.Size = new Size(55, 13);
            this.labelLang.TabIndex = 7;
            this.labelLang.Text = "Language";
            // 
            // labelGameDisplayName
            // 
            this.labelGameDisplayName.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelGameDisplayName.AutoSize = true;
            this.labelGameDisplayName.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelGameDisplayName.ForeColor = Color.DarkGray;
            this.labelGameDisplayName.Location = new Point(18, 170);
            this.labelGameDisplayName.Margin = new Padding(3, 0, 5, 0);
            this.labelGameDisplayName.Name = "labelGameDisplayName";
            this.labelGameDisplayName.Size = new Size(61, 12);
            this.labelGameDisplayName.TabIndex = 9;
            this.labelGameDisplayName.Text = "DisplayName";
            this.labelGameDisplayName.Visible = false;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelTitle.AutoSize = true;
            this.labelTitle.ForeColor = Color.Gray;
            this.labelTitle.Location = new Point(54, 157);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(27, 13);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Title";
            this.labelTitle.Visible = false;
            // 
            // labelGameInstallDir
            // 
            this.labelGameInstallDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelGameInstallDir.AutoSize = true;
            this.labelGameInstallDir.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelGameInstallDir.ForeColor = Color.DarkGray;
            this.labelGameInstallDir.Location = new Point(37, 224);
            this.labelGameInstallDir.Margin = new Padding(3, 0, 5, 0);
            this.labelGameInstallDir.Name = "labelGameInstallDir";
            this.labelGameInstallDir.Size = new Size(42, 12);
            this.labelGameInstallDir.TabIndex = 15;
            this.labelGameInstallDir.Text = "InstallDir";
            // 
            // labelInstallPath
            // 
            this.labelInstallPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelInstallPath.AutoSize = true;
            this.labelInstallPath.Location = new Point(3, 211);
            this.labelInstallPath.Name = "labelInstallPath";
            this.labelInstallPath.Size = new Size(78, 13);
            this.labelInstallPath.TabIndex = 0;
            this.labelInstallPath.Text = "Install Location";
            // 
            // labelGameExecutablePath
            // 
            this.labelGameExecutablePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelGameExecutablePath.AutoSize = true;
            this.labelGameExecutablePath.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelGameExecutablePath.ForeColor = Color.DarkGray;
            this.labelGameExecutablePath.Location = new Point(39, 251);
            this.labelGameExecutablePath.Margin = new Padding(3, 0, 5, 0);
            this.labelGameExecutablePath.Name = "labelGameExecutablePath";
            this.labelGameExecutablePath.Size = new Size(40, 12);
            this.labelGameExecutablePath.TabIndex = 19;
            this.labelGameExecutablePath.Text = "ExePath";
            this.labelGameExecutablePath.Visible = false;
            // 
            // labelLauncherPath
            // 
            this.labelLauncherPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelLauncherPath.AutoSize = true;
            this.labelLauncherPath.ForeColor = Color.DimGray;
            this.labelLauncherPath.Location = new Point(29, 238);
            this.labelLauncherPath.Name = "labelLauncherPath";
            this.labelLauncherPath.Size = new Size(52, 13);
            this.labelLauncherPath.TabIndex = 0;
            this.labelLauncherPath.Text = "Launcher";
            this.labelLauncherPath.Visible = false;
            // 
            // labelPersonal
            // 
            this.labelPersonal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelPersonal.AutoSize = true;
            this.labelPersonal.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelPersonal.ForeColor = Color.DarkGray;
            this.labelPersonal.Location = new Point(38, 306);
            this.labelPersonal.Margin = new Padding(3, 0, 5, 0);
            this.labelPersonal.Name = "labelPersonal";
            this.labelPersonal.Size = new Size(41, 12);
            this.labelPersonal.TabIndex = 24;
            this.labelPersonal.Text = "Personal";
            // 
            // labelDocsPath
            // 
            this.labelDocsPath.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelDocsPath.AutoSize = true;
            this.labelDocsPath.ForeColor = Color.Gray;
            this.labelDocsPath.Location = new Point(20, 293);
            this.labelDocsPath.Name = "labelDocsPath";
            this.labelDocsPath.Size = new Size(61, 13);
            this.labelDocsPath.TabIndex = 0;
            this.labelDocsPath.Text = "Documents";
            // 
            // labelGameUserDataDir
            // 
            this.labelGameUserDataDir.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelGameUserDataDir.AutoSize = true;
            this.labelGameUserDataDir.Font = new Font("Microsoft Sans Serif", 6.25F);
            this.labelGameUserDataDir.ForeColor = Color.DarkGray;
            this.labelGameUserDataDir.Location = new Point(22, 333);
            this.labelGameUserDataDir.Margin = new Padding(3, 0, 5, 0);
            this.labelGameUserDataDir.Name = "labelGameUserDataDir";
            this.labelGameUserDataDir.Size = new Size(57, 12);
            this.labelGameUserDataDir.TabIndex = 28;
            this.labelGameUserDataDir.Text = "UserDataDir";
            // 
            // labelSavePath
            // 
            this.labelSavePath.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.labelSavePath.AutoSize = true;
            this.labelSavePath.ForeColor = Color.DimGray;
            this.labelSavePath.Location = new Point(17, 320);
            this.labelSavePath.Name = "labelSavePath";
            this.labelSavePath.Size = new Size(64, 13);
            this.labelSavePath.TabIndex = 0;
            this.labelSavePath.Text = "Save Folder";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.layoutDialog.SetColumnSpan(this.flowLayoutPanel1, 4);
            this.flowLayoutPanel1.Controls.Add(this.rbSaveModeXML);
            this.flowLayoutPanel1.Controls.Add(this.rbSaveModeREG);
            this.flowLayoutPanel1.Controls.Add(this.rbSaveModeSHORTCUT);
            this.flowLayoutPanel1.Location = new Point(3, 402);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(510, 23);
            this.flowLayoutPanel1.TabIndex = 32;
            this.flowLayoutPanel1.Visible = false;
            // 
            // rbSaveModeXML
            // 
            this.rbSaveModeXML.AutoSize = true;
            this.rbSaveModeXML.Checked = true;
            this.rbSaveModeXML.Location = new Point(3, 3);
            this.rbSaveModeXML.Name = "rbSaveModeXML";
            this.rbSaveModeXML.Size = new Size(110, 17);
            this.rbSaveModeXML.TabIndex = 0;
            this.rbSaveModeXML.TabStop = true;
            this.rbSaveModeXML.Tag = "XML";
            this.rbSaveModeXML.Text = "Use XML (default)";
            this.toolTip1.SetToolTip(this.rbSaveModeXML, "Store new paths to 'Sims4.GameInfos.Settings.xml'.");
            this.rbSaveModeXML.UseVisualStyleBackColor = true;
            this.rbSaveModeXML.CheckedChanged += new EventHandler(this.rbSaveMode_CheckedChanged);
            // 
            // rbSaveModeREG
            // 
            this.rbSaveModeREG.AutoSize = true;
            this.rbSaveModeREG.Location = new Point(119, 3);
            this.rbSaveModeREG.Name = "rbSaveModeREG";
            this.rbSaveModeREG.Size = new Size(101, 17);
            this.rbSaveModeREG.TabIndex = 1;
            this.rbSaveModeREG.Tag = "REG";
            this.rbSaveModeREG.Text = "Update Registry";
            this.toolTip1.SetToolTip(this.rbSaveModeREG, "Update the Registry key 'HKLM\\SOFTWARE\\Maxis\\The Sims 4'.");
            this.rbSaveModeREG.UseVisualStyleBackColor = true;
            this.rbSaveModeREG.CheckedChanged += new EventHandler(this.rbSaveMode_CheckedChanged);
            // 
            // rbSaveModeSHORTCUT
            // 
            this.rbSaveModeSHORTCUT.AutoSize = true;
            this.rbSaveModeSHORTCUT.Enabled = false;
            this.rbSaveModeSHORTCUT.Location = new Point(226, 3);
            this.rbSaveModeSHORTCUT.Name = "rbSaveModeSHORTCUT";
            this.rbSaveModeSHORTCUT.Size = new Size(96, 17);
            this.rbSaveModeSHORTCUT.TabIndex = 2;
            this.rbSaveModeSHORTCUT.Tag = "SHORTCUT";
            this.rbSaveModeSHORTCUT.Text = "Patch Shortcut";
            this.rbSaveModeSHORTCUT.UseVisualStyleBackColor = true;
            this.rbSaveModeSHORTCUT.Visible = false;
            this.rbSaveModeSHORTCUT.CheckedChanged += new EventHandler(this.rbSaveMode_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "exe";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Application|*.exe";
            // 
            // configPathDialogBindingSource
            // 
            this.configPathDialogBindingSource.DataSource = typeof(ConfigPathDialog2);
            // 
            // ConfigPathForm2
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(534, 461);
            this.Controls.Add(this.layoutDialog);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigPathForm2";
            this.Padding = new Padding(6, 6, 6, 3);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Path Settings";
            this.layoutDialog.ResumeLayout(false);
            this.layoutDialog.PerformLayout();
            this.layoutDialogFooter.ResumeLayout(false);
            this.layoutDialogFooter.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.layoutDialogHeader.ResumeLayout(false);
            this.layoutDialogHeader.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.configPathDialogBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
