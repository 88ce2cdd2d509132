/*
 * Writes per-user registry values under the Internet Explorer FeatureControl key, switching web
 * browser control features on or off for the running executable. Each public entry point first
 * resolves the executable's file name, which becomes the registry value name, and returns silently
 * when it cannot. EnableBrowserFeatureControls and DisableBrowserFeatureControls open the parent
 * key once. For every flag set in the FeatureControls mask, they pass the flag's name to the
 * writer as the subkey, and the writer stores a DWORD or deletes the value. Browser emulation
 * takes its DWORD from GetBrowserEmulationMode, which reads the installed browser version from the
 * machine hive on every call.
 */
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;

namespace Sims4TrayImporter.Helpers
{
    static class WebBrowserHelper
    {
        /// <summary>
        /// This path is relative to HKEY_CURRENT_USER. The trailing backslash lets the first writer
        /// overload append a feature name directly to form a full subkey path.
        /// </summary>
        private const string featureControlKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\";

        /// <summary>
        /// Bit flags, so several features can be passed in one mask. Each member's name becomes the
        /// registry subkey name through ToString, so renaming a member changes which subkey is
        /// touched.
        /// </summary>
        [Flags]
        public enum FeatureControls
        {
            /// <summary>
            /// Passing None writes or deletes nothing, although both methods still create the
            /// parent key.
            /// </summary>
            None = 0,

            /// <summary>
            /// Flags are tested one by one in both methods rather than iterated. A new member only
            /// takes effect once it has its own branch in EnableBrowserFeatureControls and in
            /// DisableBrowserFeatureControls.
            /// </summary>
            FEATURE_BROWSER_EMULATION = 1 << 0,// Web Browser Control Emulation
            FEATURE_AJAX_CONNECTIONEVENTS = 1 << 1,
            FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION = 1 << 2,
            FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS = 1 << 3,
            FEATURE_DOMSTORAGE = 1 << 4,
            FEATURE_GPU_RENDERING = 1 << 5,// GPU Rendering
            FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI = 1 << 6,
            FEATURE_DISABLE_LEGACY_COMPRESSION = 1 << 7,
            FEATURE_LOCALMACHINE_LOCKDOWN = 1 << 8,
            FEATURE_BLOCK_LMZ_OBJECT = 1 << 9,
            FEATURE_BLOCK_LMZ_SCRIPT = 1 << 10,
            FEATURE_DISABLE_NAVIGATION_SOUNDS = 1 << 11,// Navigation Sound
            FEATURE_SCRIPTURL_MITIGATION = 1 << 12,
            FEATURE_SPELLCHECKING = 1 << 13,
            FEATURE_STATUS_BAR_THROTTLING = 1 << 14,
            FEATURE_TABBED_BROWSING = 1 << 15,// Tabbed Browsing
            FEATURE_VALIDATE_NAVIGATE_URL = 1 << 16,
            FEATURE_WEBOC_DOCUMENT_ZOOM = 1 << 17,
            FEATURE_WEBOC_POPUPMANAGEMENT = 1 << 18,
            FEATURE_WEBOC_MOVESIZECHILD = 1 << 19,
            FEATURE_ADDON_MANAGEMENT = 1 << 20,
            FEATURE_WEBSOCKET = 1 << 21,
            FEATURE_WINDOW_RESTRICTIONS = 1 << 22,
            FEATURE_XMLHTTP = 1 << 23,
        }

        /// <summary>
        /// Writes directly under HKEY_CURRENT_USER using the concatenated parent path and feature
        /// name, creating both keys as needed. It always stores a DWORD and never deletes, unlike
        /// the mainKey overload. SetCommonBrowserFeatureControls is its only caller.
        /// </summary>
        private static void SetBrowserFeatureControlKey(string feature, string appName, uint value)
        {
            // CreateSubKey opens the key if it already exists, so repeated calls overwrite the
            // same value instead of failing.
            using (var key = Registry.CurrentUser.CreateSubKey(featureControlKey + feature,
                RegistryKeyPermissionCheck.ReadWriteSubTree))
                if (key != null)
                {
                    // The value name is the executable's file name, so each executable gets its
                    // own entry inside the shared feature subkey.
                    key.SetValue(appName, value, RegistryValueKind.DWord);
                }
        }

        /// <summary>
        /// Creates the feature subkey when writing a value, but only opens it when removing, so
        /// removing from a feature whose subkey does not yet exist is silently skipped. A value of
        /// zero removes the entry instead of writing 0, and a missing entry is not an error.
        /// </summary>
        private static void SetBrowserFeatureControlKey(RegistryKey mainKey, string feature, string appName, uint value)
        {
            using (var key = value == 0u ? mainKey.OpenSubKey(feature,
                RegistryKeyPermissionCheck.ReadWriteSubTree) : mainKey.CreateSubKey(feature,
                RegistryKeyPermissionCheck.ReadWriteSubTree))
                if (key != null && !string.IsNullOrWhiteSpace(feature))
                {
                    if (value == 0u)
                        key.DeleteValue(appName, false);
                    else
                        key.SetValue(appName, value, RegistryValueKind.DWord);
                }
        }

        /// <summary>
        /// 启用特性
        /// </summary>
        public static void EnableBrowserFeatureControls(FeatureControls features, string appName)
        {
            // A null or blank appName falls back to the running executable's name. GetAppName
            // returns null inside the two excluded host processes, and the next check then skips
            // all registry work.
            if (string.IsNullOrWhiteSpace(appName))
                appName = GetAppName();
            if (string.IsNullOrWhiteSpace(appName))
                return;

            // The parent key is created here, and each feature subkey is created as needed when
            // its value is written.
            using (RegistryKey mainKey = Registry.CurrentUser.CreateSubKey(featureControlKey,
                RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                // Browser emulation is the only feature whose value is not 1; its DWORD depends on
                // the installed browser's major version, for example 11000 when that version is
                // 11. If GetBrowserEmulationMode throws ApplicationException, every feature
                // checked after this one is left unwritten.
                if ((features & FeatureControls.FEATURE_BROWSER_EMULATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BROWSER_EMULATION.ToString(), appName, GetBrowserEmulationMode());
                // Each other selected feature is switched on by writing DWORD 1. The order of
                // these checks does not matter, because each flag writes to its own subkey.
                if ((features & FeatureControls.FEATURE_AJAX_CONNECTIONEVENTS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_AJAX_CONNECTIONEVENTS.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_DOMSTORAGE) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DOMSTORAGE.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_GPU_RENDERING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_GPU_RENDERING.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_DISABLE_LEGACY_COMPRESSION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DISABLE_LEGACY_COMPRESSION.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_LOCALMACHINE_LOCKDOWN) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_LOCALMACHINE_LOCKDOWN.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_BLOCK_LMZ_OBJECT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BLOCK_LMZ_OBJECT.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_BLOCK_LMZ_SCRIPT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BLOCK_LMZ_SCRIPT.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_DISABLE_NAVIGATION_SOUNDS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DISABLE_NAVIGATION_SOUNDS.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_SCRIPTURL_MITIGATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_SCRIPTURL_MITIGATION.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_SPELLCHECKING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_SPELLCHECKING.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_STATUS_BAR_THROTTLING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_STATUS_BAR_THROTTLING.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_TABBED_BROWSING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_TABBED_BROWSING.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_VALIDATE_NAVIGATE_URL) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_VALIDATE_NAVIGATE_URL.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_WEBOC_DOCUMENT_ZOOM) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_DOCUMENT_ZOOM.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_WEBOC_POPUPMANAGEMENT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_POPUPMANAGEMENT.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_WEBOC_MOVESIZECHILD) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_MOVESIZECHILD.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_ADDON_MANAGEMENT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_ADDON_MANAGEMENT.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_WEBSOCKET) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBSOCKET.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_WINDOW_RESTRICTIONS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WINDOW_RESTRICTIONS.ToString(), appName, 1);
                if ((features & FeatureControls.FEATURE_XMLHTTP) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_XMLHTTP.ToString(), appName, 1);
            }
        }

        /// <summary>
        /// 禁用特性
        /// </summary>
        public static void DisableBrowserFeatureControls(FeatureControls features, string appName)
        {
            // Uses the same name fallback as EnableBrowserFeatureControls, so blank names and the
            // excluded hosts return before any registry access.
            if (string.IsNullOrWhiteSpace(appName))
                appName = GetAppName();
            if (string.IsNullOrWhiteSpace(appName))
                return;

            // The parent key is created even when only removing values. Feature subkeys are only
            // opened, though, so disabling a feature that was never enabled changes nothing
            // beneath the parent.
            using (RegistryKey mainKey = Registry.CurrentUser.CreateSubKey(featureControlKey,
                RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                // Passing 0 makes the writer delete the value rather than store 0. Unlike
                // enabling, this path never calls GetBrowserEmulationMode, so removal does not
                // depend on the browser version being in the registry.
                if ((features & FeatureControls.FEATURE_BROWSER_EMULATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BROWSER_EMULATION.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_AJAX_CONNECTIONEVENTS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_AJAX_CONNECTIONEVENTS.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_ENABLE_CLIPCHILDREN_OPTIMIZATION.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_MANAGE_SCRIPT_CIRCULAR_REFS.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_DOMSTORAGE) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DOMSTORAGE.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_GPU_RENDERING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_GPU_RENDERING.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_IVIEWOBJECTDRAW_DMLT9_WITH_GDI.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_DISABLE_LEGACY_COMPRESSION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DISABLE_LEGACY_COMPRESSION.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_LOCALMACHINE_LOCKDOWN) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_LOCALMACHINE_LOCKDOWN.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_BLOCK_LMZ_OBJECT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BLOCK_LMZ_OBJECT.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_BLOCK_LMZ_SCRIPT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_BLOCK_LMZ_SCRIPT.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_DISABLE_NAVIGATION_SOUNDS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_DISABLE_NAVIGATION_SOUNDS.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_SCRIPTURL_MITIGATION) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_SCRIPTURL_MITIGATION.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_SPELLCHECKING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_SPELLCHECKING.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_STATUS_BAR_THROTTLING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_STATUS_BAR_THROTTLING.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_TABBED_BROWSING) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_TABBED_BROWSING.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_VALIDATE_NAVIGATE_URL) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_VALIDATE_NAVIGATE_URL.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_WEBOC_DOCUMENT_ZOOM) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_DOCUMENT_ZOOM.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_WEBOC_POPUPMANAGEMENT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_POPUPMANAGEMENT.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_WEBOC_MOVESIZECHILD) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBOC_MOVESIZECHILD.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_ADDON_MANAGEMENT) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_ADDON_MANAGEMENT.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_WEBSOCKET) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WEBSOCKET.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_WINDOW_RESTRICTIONS) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_WINDOW_RESTRICTIONS.ToString(), appName, 0);
                if ((features & FeatureControls.FEATURE_XMLHTTP) != 0)
                    SetBrowserFeatureControlKey(mainKey, FeatureControls.FEATURE_XMLHTTP.ToString(), appName, 0);
            }
        }

        /// <summary>
        /// Returns only the file name of the main module, such as "MyApp.exe" from a full path,
        /// because both writers use it as the registry value name.
        /// </summary>
        private static string GetAppName()
        {
            var appName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
            // Compares case-insensitively against two host process names. Returning null for them
            // makes every public method in this class return before touching the registry.
            if (string.Compare(appName, "devenv.exe", true) == 0 || string.Compare(appName, "XDesProc.exe", true) == 0)
                return null;
            return appName;
        }

        /// <summary>
        /// 设置常用特性
        /// </summary>
        public static void SetCommonBrowserFeatureControls()
        {
            var appName = GetAppName();
            if (string.IsNullOrWhiteSpace(appName))
                return;

            // Uses the path-concatenating overload, so the parent key and each of these three
            // subkeys are created if missing. Values are only ever written here, never removed. If
            // the emulation lookup throws, the other two values are not set.
            SetBrowserFeatureControlKey("FEATURE_BROWSER_EMULATION", appName, GetBrowserEmulationMode());
            SetBrowserFeatureControlKey("FEATURE_GPU_RENDERING", appName, 1);
            SetBrowserFeatureControlKey("FEATURE_DISABLE_NAVIGATION_SOUNDS", appName, 1);
        }

        /// <summary>
        /// Maps the installed browser's major version to the browser emulation DWORD. svcVersion is
        /// read first, and Version only when svcVersion is absent. Only the text before the first
        /// dot is parsed.
        /// </summary>
        private static UInt32 GetBrowserEmulationMode()
        {
            int browserVersion = 7;
            // Opened for reading with query rights only, because this method reads the value and
            // never writes to the machine-wide hive.
            using (var ieKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer",
                RegistryKeyPermissionCheck.ReadSubTree, RegistryRights.QueryValues))
            {
                var version = ieKey.GetValue("svcVersion");
                if (null == version)
                {
                    version = ieKey.GetValue("Version");
                    // With neither value present there is no version to map, so the caller gets an
                    // ApplicationException instead of a guessed mode.
                    if (null == version)
                        throw new ApplicationException("Microsoft Internet Explorer is required!");
                }
                // TryParse assigns its out argument even when parsing fails, so an unparsable
                // major part leaves 0 and the default of 11000 applies. A value such as "9.5"
                // parses to 9 and maps to 9000.
                int.TryParse(version.ToString().Split('.')[0], out browserVersion);
            }

            // This default covers every major version not listed below: 11, anything higher,
            // anything below 7, and the 0 left by a failed parse.
            UInt32 mode = 11000; // Internet Explorer 11. Webpages are displayed in IE11 edge mode, regardless of the !DOCTYPE directive.
            switch (browserVersion)
            {
                case 7:
                    mode = 7000; // Webpages are displayed in IE7 Standards mode, regardless of the !DOCTYPE directive.
                    break;
                case 8:
                    mode = 8000; // Webpages are displayed in IE8 mode, regardless of the !DOCTYPE directive.
                    break;
                case 9:
                    mode = 9000; // Webpages are displayed in IE9 mode, regardless of the !DOCTYPE directive.
                    break;
                case 10:
                    mode = 10000; // Webpages are displayed in IE10 mode, regardless of the !DOCTYPE directive.
                    break;
            }

            return mode;
        }
    }
}
