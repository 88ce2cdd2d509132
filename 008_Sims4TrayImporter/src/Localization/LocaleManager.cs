using System;
using System.IO;

namespace Sims4TrayImporter.Localization
{
    /// <summary>
    /// Finds the translation file of a culture. A user's own translations lie in CustomLocalePath
    /// as "{culture}.locale" (see LocaleFile); any other culture uses the built-in texts.
    /// </summary>
    class LocaleManager
    {
        public enum LocaleLocation
        {
            Internal,
            External_Custom
        }

        public class LocaleItem
        {
            public string Name { get; set; }
            public string FileName { get; set; }
            public LocaleLocation Location { get; set; }
        }

        public static LocaleManager Default { get; } = new LocaleManager();

        public string CustomLocalePath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Sims4TrayImporter", "Locales");

        public LocaleItem FindLocale(string name)
        {
            string fileName = name + ".locale";
            bool custom = Directory.Exists(CustomLocalePath) && File.Exists(Path.Combine(CustomLocalePath, fileName));
            return new LocaleItem
            {
                Name = name,
                FileName = fileName,
                Location = custom ? LocaleLocation.External_Custom : LocaleLocation.Internal
            };
        }
    }
}
