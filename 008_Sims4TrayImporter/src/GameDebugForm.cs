/*
 * Builds a plain-text diagnostic report about the application, the OS, the .NET Framework, the
 * game's registry entries, its XML settings file and its user folders, and shows it read-only in
 * the text box. ReadData drives the report in a fixed order, appending everything to one
 * StringBuilder that it passes to ReadNETData, ReadMaxisData and ReadXmlData, then assigns the
 * finished text to the box in one step. Each helper catches its own exceptions, so a failure
 * inside one of those sections does not stop the later ones. Several displayed paths pass through
 * HideUserName first, and the Copy and Save buttons export the box text with CRLF line endings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using SeldaZa;
using SeldaZa.Utils;

namespace Sims4TrayImporter {
    /// <summary>
    /// Fenetre de debuggage des infos du jeu/installation
    /// </summary>
    public partial class GameDebugForm : Form {

        /// <summary>
        /// Sets up the font, the context menu and the localized button captions; the report itself
        /// is built later, in OnShown.
        /// </summary>
        public GameDebugForm() {
            InitializeComponent();

            // A monospaced font one point larger than the default keeps the space-padded "name =
            // value" columns from ReadMaxisData and ReadXmlData lined up.
            richTextBox1.Font = new System.Drawing.Font("Consolas", richTextBox1.Font.Size + 1.0f);

            // Menu contextuel (TextBox)
            RTBContextMenuGenerator.GenerateSystem(richTextBox1, 0, 0, StringsLocale.RTB_menu.Split('|'));

            // Culture
            btnSave.Text = StringsLocale.Dlg_BtnSave;
            btnCopy.Text = StringsLocale.Copy;
            btnClose.Text = StringsLocale.DlgAbout_btnOk;

            // On recupere l'icone de l'app si possible
            if (Application.OpenForms.Count > 0) {
                // Borrows the icon of the first open form; the Count check keeps the index from
                // throwing when no form is open.
                Icon = Application.OpenForms[0].Icon;
            }
        }

        /// <summary>
        /// Shown fires only the first time a form is displayed, so the report is built once per
        /// form instance, after the window is on screen; ReadData runs on the UI thread, so the
        /// window does not respond until it returns.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);

            ReadData();
        }

        /// <summary>
        /// Lecture des infos de jeux
        /// </summary>
        void ReadData() {
            // All sections append to this single builder and the text box only receives it at the
            // end, so a half-built report is never displayed.
            var sb = new StringBuilder();

            sb.AppendLine("Begin Reading");
            sb.AppendLine();
            sb.AppendLine();

            sb.AppendLine("App infos...");
            sb.AppendLine("------------------------------");
            sb.AppendLine();

            sb.Append("Version  : ").Append(AppInfo.FullVersion).AppendLine();

            sb.AppendLine();
            sb.AppendLine();

            sb.AppendLine("OS infos...");
            sb.AppendLine("------------------------------");
            sb.AppendLine();

            sb.Append("OSName   : ").Append(SeldaZaEnvironment.OSVersion.GetOSName() ?? StringsLocale.unknown).AppendLine();
            sb.Append("OSVersion: ").Append(Environment.OSVersion.Version).AppendLine();
            sb.Append("OSType   : ").Append((SeldaZaEnvironment.Is64BitOperatingSystem ? "64" : "32") + "-bit").AppendLine();
            sb.Append("Process  : ").Append((Environment.Is64BitProcess ? "64" : "32") + "-bit").AppendLine();

            sb.AppendLine();
            sb.AppendLine();

            // localMachine ends up as the 32-bit registry view and localMachine2 as the 64-bit
            // view, or null on a 32-bit OS: a 64-bit process needs OpenBaseKey with Registry32 to
            // reach the 32-bit view, while a 32-bit process sees that view by default and needs
            // Registry64 for the other one.
            RegistryKey localMachine = null;
            RegistryKey localMachine2 = null;

            if (Environment.Is64BitProcess) {
                localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                localMachine2 = Microsoft.Win32.Registry.LocalMachine;
            } else {
                localMachine = Microsoft.Win32.Registry.LocalMachine;
                localMachine2 = Environment.Is64BitOperatingSystem ? RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64) : null;
            }

            // Both keys are disposed when the registry section ends; a using over a null
            // localMachine2 is allowed and disposes nothing.
            using (localMachine) {
                using (localMachine2) {
                    sb.AppendLine("Opening Registry...");
                    sb.AppendLine("------------------------------");
                    sb.AppendLine();

                    sb.AppendLine("Reading .NET Framework version...");
                    // The .NET check reads only the 32-bit view held in localMachine.
                    ReadNETData(sb, localMachine);

                    // Each expected assembly is checked by file name in the executable's folder; a
                    // missing one adds an error line but the report carries on.
                    if (!File.Exists(Path.Combine(Application.StartupPath, "Sims4.GameInfos.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'Sims4.GameInfos.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "Sims4.Package.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'Sims4.Package.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "Sims4.PackageHelper.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'Sims4.PackageHelper.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "Sims4.Resources.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'Sims4.Resources.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "Sims4.UserData.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'Sims4.UserData.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "SeldaZa.Common.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'SeldaZa.Common.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "SeldaZa.Import.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'SeldaZa.Import.dll'");
                    }
                    if (!File.Exists(Path.Combine(Application.StartupPath, "ProtoBuffer.dll"))) {
                        sb.AppendLine(">>>> [Error] Missing assembly 'ProtoBuffer.dll'");
                    }

                    sb.AppendLine();
                    sb.AppendLine("Opening Registry...");
                    sb.AppendLine("------------------------------");
                    sb.AppendLine();

                    sb.AppendLine("Listing keys for 'HKLM\\SOFTWARE\\Maxis':");
                    if (localMachine != null) {
                        sb.AppendLine("// note: 32-bit node");
                        ReadMaxisData(sb, localMachine, @"SOFTWARE\Maxis");
                    }
                    // localMachine2 is null on a 32-bit OS, so there only the 32-bit listing
                    // appears.
                    if (localMachine2 != null) {
                        sb.AppendLine("// note: 64-bit node");
                        ReadMaxisData(sb, localMachine2, @"SOFTWARE\Maxis");
                    }
                }
            }

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Reading 'Sims4.GameInfos.Settings.xml'...");
            sb.AppendLine("------------------------------");
            sb.AppendLine();

            ReadXmlData(sb);

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Reading Game infos...");
            sb.AppendLine("------------------------------");
            sb.AppendLine();

            sb.AppendLine("[The Sims 4 Installation]");
            // Any exception in this block appends the single error line in the catch and skips the
            // lines not yet written; lines already appended stay in the report.
            try {
                sb.AppendLine("Name            : " + Sims4.GameInfos.GameInstallation.Name);
                sb.AppendLine("Version         : " + Sims4.GameInfos.GameInstallation.Version);
                sb.AppendLine("DisplayName     : " + Sims4.GameInfos.GameInstallation.DisplayName);
                sb.AppendLine("Locale          : " + Sims4.GameInfos.GameInstallation.Locale);
                sb.AppendLine("InstallDir      : " + Sims4.GameInfos.GameInstallation.InstallDir);
                sb.AppendLine("IsInstalled     : " + Sims4.GameInfos.GameInstallation.IsInstalled);
                sb.AppendLine("IsLoadedFromXml : " + Sims4.GameInfos.GameInstallation.XmlSettings.IsLoaded);
                sb.AppendLine();
                sb.AppendLine("ExePath         : " + HideUserName(Sims4.GameInfos.GameInstallation.ExePath));
                // ExeExists is false for a null, empty or blank path without touching the file
                // system.
                sb.AppendLine("ExeExists       : " + (!string.IsNullOrWhiteSpace(Sims4.GameInfos.GameInstallation.ExePath) && File.Exists(Sims4.GameInfos.GameInstallation.ExePath)));
                sb.AppendLine();

                string myDocs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                sb.AppendLine("MyDocuments     : " + HideUserName(myDocs));
                sb.AppendLine("MyDocsExists    : " + (!string.IsNullOrWhiteSpace(myDocs) && Directory.Exists(myDocs)));
                // The registry fallback runs only when GetFolderPath returned an empty string; the
                // 'Personal' value under the current user's Shell Folders key is read with an
                // empty default, and the extra lines appear only when it yields a non-blank path.
                if (myDocs == "") {
                    sb.AppendLine(">>>> [Note] Reading 'MyDocs' path from registry!");
                    const string regPath = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders\";
                    using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regPath)) {
                        if (key != null) {
                            // "Personal" name is better?! = Mes Documents (works for en/fr)
                            myDocs = key.GetValue("Personal", "") as string;
                            if (!string.IsNullOrWhiteSpace(myDocs)) {
                                sb.AppendLine("reMyDocuments   : " + HideUserName(myDocs));
                                sb.AppendLine("reMyDocsExists  : " + (!string.IsNullOrWhiteSpace(myDocs) && Directory.Exists(myDocs)));
                            }
                        }
                    }
                }

                // userDataDir holds the masked path used for display, while every existence check
                // below uses the unmasked GameInstallation.UserDataDir.
                var userDataDir = Sims4.GameInfos.GameInstallation.UserDataDir;
                userDataDir = HideUserName(userDataDir); // caché pour screen
                bool userDataExists = Directory.Exists(Sims4.GameInfos.GameInstallation.UserDataDir ?? "");
                sb.AppendLine("UserData        : " + userDataDir);
                sb.AppendLine("UserDataExists  : " + Directory.Exists(Sims4.GameInfos.GameInstallation.UserDataDir));
                // The && short-circuit keeps Path.Combine from running when the user data folder
                // is missing, including when UserDataDir is null.
                bool trayDirExists = userDataExists && Directory.Exists(Path.Combine(Sims4.GameInfos.GameInstallation.UserDataDir, "Tray"));
                sb.AppendLine();

                sb.AppendLine("Checking Tray folder...");
                sb.AppendLine("TrayDir         : " + Path.Combine(userDataDir, "Tray"));
                sb.AppendLine("TrayDirExists   : " + trayDirExists);
                if (trayDirExists) {
                    // Counts only *.trayitem files directly inside Tray, not those in subfolders.
                    sb.AppendLine("FileCount       : " + Directory.EnumerateFiles(Path.Combine(Sims4.GameInfos.GameInstallation.UserDataDir, "Tray"), "*.trayitem").Count());
                }
            } catch {
                sb.AppendLine(">>>> [Error] Something goes wrong while detecting your game installation");
            }

            sb.AppendLine();
            sb.AppendLine();
            sb.AppendLine("Done!");

            richTextBox1.Text = sb.ToString();
            // Select(0, 0) leaves the caret at the start of the text with nothing selected.
            richTextBox1.Select(0, 0);
        }

        /// <summary>
        /// Lecture des infos de registre pour la version de .net framework
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="localMachine"></param>
        void ReadNETData(StringBuilder sb, RegistryKey localMachine) {
            // .NET 4.0
            try {
                // Looks for the 'v4' key under NDP and falls back to 'v4.0' when it is absent;
                // inside it the 'Full' subkey is preferred over 'Client'.
                RegistryKey ndpKey;
                using (ndpKey = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4")) {
                    if (ndpKey == null) {
                        ndpKey = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4.0");
                    }
                    if (ndpKey != null) {
                        using (var subkey = ndpKey.OpenSubKey("Full") ?? ndpKey.OpenSubKey("Client")) {
                            // Only an 'Install' value of "1" counts as installed; a missing value
                            // defaults to "0" and skips to the not-installed message.
                            if (subkey != null && subkey.GetValue("Install", "0").ToString() == "1") {
                                int releaseValue;
                                try {
                                    // The cast succeeds only for a DWORD value; a missing Release
                                    // gives the default 0, and a value of another type throws and
                                    // is also turned into 0, both ending in "4.0" below.
                                    releaseValue = (int)subkey.GetValue("Release", 0);
                                } catch {
                                    releaseValue = 0;
                                }

                                string versionStr;
                                // The high 16 bits of Release pick the 4.5, 4.6, 4.7 or 4.8+ family. For
                                // example, 394802 >> 16 is 6, since 6 * 65536 = 393216. Any value
                                // below 327680, including 0, falls through to "4.0".
                                if (releaseValue >> 16 >= 8) {
                                    // Reached for Release values of 524288 (8 * 65536) and above.
                                    versionStr = "4.8 or later";
                                } else if (releaseValue >> 16 == 7) {
                                    versionStr = "4.7 or later";
                                } else if (releaseValue >> 16 == 6) {
                                    // .NET 4.6+
                                    if (releaseValue > 394802)
                                        versionStr = "4.6.2 or later";
                                    else if (releaseValue == 394802)
                                        versionStr = "4.6.2";
                                    else if (releaseValue >= 394254)
                                        versionStr = "4.6.1";
                                    else if (releaseValue >= 393295)
                                        versionStr = "4.6";
                                    else
                                        versionStr = "4.6 or later";
                                } else if (releaseValue >> 16 == 5) {
                                    // .NET 4.5
                                    if (releaseValue >= 379893)
                                        versionStr = "4.5.2";
                                    else if (releaseValue >= 378675)
                                        versionStr = "4.5.1";
                                    else if (releaseValue >= 378389)
                                        versionStr = "4.5";
                                    else
                                        versionStr = "4.5 or later";
                                } else {
                                    versionStr = "4.0";
                                }
                                // One branch of the chain above always sets versionStr; for
                                // example a Release of 379893 gives 379893 >> 16 = 5 and then
                                // "4.5.2", since it is at least 379893.
                                sb.AppendLine(".NET Framework Version: " + versionStr);
                                sb.AppendLine();
                                // Returning here skips the not-installed message, which is reached
                                // when there is no v4 key, no Full or Client subkey, or no Install
                                // value of "1".
                                return;
                            }
                        }
                    }

                    sb.AppendLine(".NET Framework not installed or read error!");
                    sb.AppendLine();
                }
            } catch {
                // Covers exceptions from opening or reading any of the keys; the report continues
                // after this line.
                sb.AppendLine(">>>> [Error] Problem reading .NET Framework information.");
                sb.AppendLine();
            }
        }

        /// <summary>
        /// Lecture des infos de registre pour Sims 4
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="localMachine"></param>
        /// <param name="keyName"></param>
        void ReadMaxisData(StringBuilder sb, RegistryKey localMachine, string keyName) {
            // Opens keyName in the given registry view and reports each subkey whose name starts
            // with "The Sims 4", ignoring case, with all its values and a few checks on them.
            try {
                using (var key = localMachine.OpenSubKey(keyName)) {
                    if (key != null) {
                        int found = 0;
                        foreach (var item in key.GetSubKeyNames()) {
                            // The per-subkey try lets one unreadable subkey add an error line
                            // while the loop moves on to the next; found has already been counted
                            // for it by then.
                            try {
                                if (!item.StartsWith("The Sims 4", StringComparison.OrdinalIgnoreCase)) {
                                    continue;
                                }
                                ++found;
                                sb.AppendLine(@"[\" + item + "]");
                                using (var subKey = key.OpenSubKey(item)) {
                                    string locale = null;
                                    string installDir = null;
                                    string productGuid = null;

                                    foreach (var name in subKey.GetValueNames()) {
                                        // Each value is printed as its name padded with spaces to
                                        // 12 characters, then " = " and the value; "Locale" gets 6
                                        // spaces, and names of 12 characters or more get none.
                                        sb.AppendLine(string.Format(" {0} = {1}", name + new string(' ', Math.Max(0, 12 - name.Length)), subKey.GetValue(name)));

                                        // Only the first value whose name matches, ignoring case,
                                        // is kept; a value that is not a string becomes null
                                        // through the as cast and then triggers the matching
                                        // warning.
                                        if (locale == null && "Locale".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                                            locale = subKey.GetValue(name) as string;
                                        if (installDir == null && "Install Dir".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                                            installDir = subKey.GetValue(name) as string;
                                        if (productGuid == null && "Product GUID".Equals(name, StringComparison.InvariantCultureIgnoreCase))
                                            productGuid = subKey.GetValue(name) as string;
                                    }

                                    // Verifications
                                    if (string.IsNullOrWhiteSpace(locale)) {
                                        sb.AppendLine(">>>> [Warning] 'Locale' not found !");
                                    }
                                    // A missing or blank 'Install Dir' and a directory that does
                                    // not exist on disk each produce their own warning.
                                    if (!string.IsNullOrWhiteSpace(installDir)) {
                                        bool dirExists = Directory.Exists(installDir);
                                        if (!dirExists) {
                                            sb.AppendLine(">>>> [Warning] Directory not found! '" + installDir + "'");
                                        }
                                    } else {
                                        sb.AppendLine(">>>> [Warning] 'Install Dir' not found !");
                                    }
                                    if (!string.IsNullOrWhiteSpace(productGuid)) {
                                        RegistryKey uninstallKey;
                                        // The uninstall entry is looked up by the 'Product GUID'
                                        // value in the same view; the WOW6432Node path is tried
                                        // only when that lookup fails on a 64-bit OS and the key's
                                        // View reports Registry64.
                                        using (uninstallKey = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + productGuid)) {
                                            if (uninstallKey == null && Environment.Is64BitOperatingSystem && localMachine.View == RegistryView.Registry64) {
                                                // try on 32-bit
                                                uninstallKey = localMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" + productGuid);
                                            }

                                            // debug test (pas d'usage actuellement)
                                            if (uninstallKey != null) {
                                                // The full key name is shortened by replacing the
                                                // HKEY_LOCAL_MACHINE prefix with HKLM.
                                                sb.AppendLine(" UninstallKey = " + uninstallKey.Name.Replace("HKEY_LOCAL_MACHINE", "HKLM"));
                                            } else {
                                                sb.AppendLine(">>>> [Warning] Can't find uninstall key !");
                                            }
                                        }
                                    } else {
                                        sb.AppendLine(">>>> [Warning] 'Product GUID' not found !");
                                    }
                                }
                            } catch {
                                sb.AppendLine(">>>> [Error] Something goes wrong while reading registry");
                            }
                        }
                        // found counts the matching subkeys, so this warns when the key exists but
                        // none of its subkeys starts with "The Sims 4".
                        if (found == 0) {
                            sb.AppendLine(">>>> [Warning] No key found!");
                        }
                    } else {
                        // The key itself is absent in this view.
                        sb.AppendLine(">>>> [Error] key not found !");
                    }
                }
            } catch {
                // Catches failures while opening the key or listing its subkeys.
                sb.AppendLine(">>>> [Error] Something goes wrong while reading registry");
            }
        }

        /// <summary>
        /// Lecture de l'état du fichier Xml:QuickSettings
        /// </summary>
        /// <param name="sb"></param>
        void ReadXmlData(StringBuilder sb) {
            // Any exception here, such as malformed XML, is swallowed without an error line,
            // leaving the section with whatever it had appended so far.
            try {
                var file = Sims4.GameInfos.GameInstallation.XmlSettings.GetFile();
                // A null or nonexistent path makes File.Exists return false and gives "File not
                // found!".
                if (File.Exists(file)) {
                    sb.AppendLine("Source: " + HideUserName(file));
                    // root
                    foreach (var node in XElement.Load(file).Elements("GameInstallation")) {
                        // Each GameInstallation child of the root gets a bracketed header from its
                        // Name element, unless that value is blank.
                        string name = node.GetElementValue("Name", "UNDEFINED", false);
                        if (!string.IsNullOrWhiteSpace(name)) {
                            sb.AppendLine("[" + name + "]");
                        }
                        foreach (var sub in node.Elements()) {
                            // Every other child element is printed as its name padded to 11
                            // characters, " = " and its text; Name is skipped because it already
                            // forms the header.
                            if (!"Name".Equals(sub.Name.ToString(), StringComparison.OrdinalIgnoreCase)) {
                                sb.AppendLine(" " + sub.Name + new string(' ', Math.Max(0, 11 - sub.Name.ToString().Length)) + " = " + sub.Value);
                            }
                        }
                    }
                } else {
                    sb.AppendLine("File not found!");
                }
            } catch {
            }
        }

        string HideUserName(string path) {
            // Trailing separators are trimmed so homeDir.Length stops at the user folder and the
            // remainder of path keeps its leading separator.
            string homeDir = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).TrimEnd('/', '\\');
            string userName = Environment.UserName;
            // LastIndexOf takes the user name's last occurrence in the profile path, which is
            // where it sits at the end, rather than an earlier match inside a parent folder name.
            int index = homeDir.LastIndexOf(userName);
            if (index != -1) {
                int index2 = path.IndexOf(homeDir, StringComparison.InvariantCultureIgnoreCase);
                if (index2 != -1) {
                    return homeDir.Substring(0, index) + new string('*', userName.Length) + path.Substring(index2 + homeDir.Length);
                }
            }
            return path;
        }

        /// <summary>
        /// Escape also fires this, because the designer makes this button the form's CancelButton.
        /// </summary>
        void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        void btnCopy_Click(object sender, EventArgs e) {
            // Replacing "\n" with "\r\n" gives the copied text Windows line endings.
            Clipboard.SetText(richTextBox1.Text.Replace("\n", "\r\n"));
        }

        void btnSave_Click(object sender, EventArgs e) {
            // The dialog proposes a fixed file name on the desktop and asks before overwriting;
            // the text is written as UTF-8 with CRLF line endings, and a failed write shows a
            // message instead of throwing.
            var dlg = new SaveFileDialog();
            dlg.FileName = "S4TI_GameInfo.txt";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog(this) == DialogResult.OK) {
                try {
                    File.WriteAllText(dlg.FileName, richTextBox1.Text.Replace("\n", "\r\n"), Encoding.UTF8);
                } catch {
                    MessageBox.Show(this, "GameInfo not saved!");
                }
            }
        }
    }
}
