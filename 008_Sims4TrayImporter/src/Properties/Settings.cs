/*
 * Declares the user-scoped settings as typed properties over the indexer of
 * ApplicationSettingsBase. Each property's indexer key must match its name, and the
 * DefaultSettingValue strings are what a new user starts with. Default is one synchronized
 * instance that other code changes and then saves.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace Sims4TrayImporter.Properties
{
    /// <summary>
    /// The user's settings, kept by the framework's settings provider.
    /// </summary>
    sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its values can be read and set from more than one
        /// thread.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SkipMods
        {
            get { return (bool)this["SkipMods"]; }
            set { this["SkipMods"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ShowReplaceImWelcome
        {
            get { return (bool)this["ShowReplaceImWelcome"]; }
            set { this["ShowReplaceImWelcome"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }

        /// <summary>
        /// With no default value this can be null, so callers such as SelectCCFolderDialog start a
        /// new collection when it is.
        /// </summary>
        [UserScopedSetting]
        public StringCollection CustomSearchFolders
        {
            get { return (StringCollection)this["CustomSearchFolders"]; }
            set { this["CustomSearchFolders"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CustomSearchEnabled
        {
            get { return (bool)this["CustomSearchEnabled"]; }
            set { this["CustomSearchEnabled"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool CustomSearchRecursive
        {
            get { return (bool)this["CustomSearchRecursive"]; }
            set { this["CustomSearchRecursive"] = value; }
        }
    }
}
