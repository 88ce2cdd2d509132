// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System;
using System.Collections.Generic;

namespace SeldaZa.IO
{
    /// <summary>
    /// Orders file names the way a file browser does: letters without regard to case, runs of
    /// digits by their number ("a2" before "a10"). A null name comes before any other; names that
    /// differ only in case are equal.
    /// </summary>
    public class FilenameComparer : IComparer<string>
    {
        public static FilenameComparer Comparer { get; } = new FilenameComparer();

        public int Compare(string x, string y)
        {
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string a = x.Substring(si, i - si).TrimStart('0'), b = y.Substring(sj, j - sj).TrimStart('0');
                    int diff = a.Length != b.Length ? a.Length - b.Length : string.CompareOrdinal(a, b);
                    if (diff != 0)
                        return Math.Sign(diff);
                }
                else
                {
                    int diff = string.Compare(x, i, y, j, 1, StringComparison.OrdinalIgnoreCase);
                    if (diff != 0)
                        return Math.Sign(diff);
                    i++; j++;
                }
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
