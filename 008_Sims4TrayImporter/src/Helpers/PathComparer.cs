/*
 * Compares file-system paths segment by segment, ignoring letter case and treating backslash and
 * forward slash alike. Empty segments from repeated or trailing separators are dropped.
 * ComparePath tests whether two paths are equal; ComparePathRelation tests whether one path is a
 * leading part of the other and reports how much deeper the first one is.
 */
using System;

namespace Sims4TrayImporter.Helpers
{
    internal static class PathComparer
    {
        public static bool ComparePath(string path1, string path2)
        {
            string[] parts1 = path1.Split(new char[]{'\\', '/'},
                StringSplitOptions.RemoveEmptyEntries);
            string[] parts2 = path2.Split(new char[]{'\\', '/'},
                StringSplitOptions.RemoveEmptyEntries);
            int sharedCount = Math.Min(parts1.Length, parts2.Length);
            // Index of the last matching leading segment. It ends at sharedCount - 1 only when
            // every compared segment matched.
            int lastMatch = -1;

            for (int i = 0; i < sharedCount; i++)
            {
                if (!parts1[i].Equals(parts2[i], StringComparison.OrdinalIgnoreCase))
                    break;
                lastMatch++;
            }
            // Example: "C:\Games\" and "c:/games" both split into two matching segments, so they
            // count as equal.
            if (lastMatch == sharedCount-1 && parts1.Length == parts2.Length)
                return true;
            return false;
        }

        public static bool ComparePathRelation(string path1, string path2, out int relation)
        {
            string[] parts1 = path1.Split(new char[]{'\\', '/'},
                StringSplitOptions.RemoveEmptyEntries);
            string[] parts2 = path2.Split(new char[]{'\\', '/'},
                StringSplitOptions.RemoveEmptyEntries);
            int sharedCount = Math.Min(parts1.Length, parts2.Length);
            int lastMatch = -1;

            for (int i = 0; i < sharedCount; i++)
            {
                if (!parts1[i].Equals(parts2[i], StringComparison.OrdinalIgnoreCase))
                    break;
                lastMatch++;
            }
            // Every shared segment matched, so one path is a prefix of the other, or the two are
            // equal.
            if (lastMatch == sharedCount - 1)
            {
                // A positive value means path1 is deeper: "a/b/c" against "A\b" gives 3 - 2 = 1.
                // An empty path has no segments, so it counts as a prefix of any path.
                relation = parts1.Length - parts2.Length;
                return true;
            }

            relation = 0;
            return false;
        }
    }
}
