/*
 * Parses a translation file into a header and a dictionary from name to text. Load splits each
 * line at its first '=', sends names starting with '#' to the header and puts the rest in Entries.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sims4TrayImporter.Localization
{
    /// <summary>
    /// A translation file: UTF-8 lines "Name=Text" ("\n" in a text stands for a line break); header
    /// lines start with '#', as "#Version=1.4".
    /// </summary>
    class LocaleFile
    {
        public class LocaleHeader
        {
            public string Version { get; set; }
        }

        public LocaleHeader Header { get; } = new LocaleHeader();

        public Dictionary<string, string> Entries { get; } = new Dictionary<string, string>();

        public static LocaleFile Load(string path)
        {
            var file = new LocaleFile();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                // Lines without an '=' or starting with one, such as blank lines, are skipped. A
                // text may itself contain '=', because only the first one splits the line.
                if (index <= 0)
                    continue;
                string name = line.Substring(0, index).Trim();
                string value = line.Substring(index + 1);
                if (name.StartsWith("#"))
                {
                    // Only the Version header is kept; other '#' lines are dropped.
                    if (name.Substring(1).Trim().Equals("Version", System.StringComparison.OrdinalIgnoreCase))
                        file.Header.Version = value.Trim();
                }
                else
                {
                    // A later line with the same name overwrites the earlier text.
                    file.Entries[name] = value.Replace("\\n", "\n");
                }
            }
            return file;
        }
    }
}
