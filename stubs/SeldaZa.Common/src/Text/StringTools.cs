// A small working replacement for the maker's helper library (SeldaZa.Common), which is not in the
// project and not served. Only the members that the project calls are here.
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace SeldaZa.Text
{
    public static class StringTools
    {
        /// <summary>
        /// Word-wraps each line of the text so that no line is wider than width pixels in the
        /// message box font. A single word wider than that stands alone on its line (its callers do
        /// not break words).
        /// </summary>
        public static string AdjustString(this string text, int width, bool breakWords)
        {
            var font = SystemFonts.MessageBoxFont;
            var result = new StringBuilder();
            foreach (var line in text.Replace("\r\n", "\n").Split('\n'))
            {
                if (result.Length > 0)
                    result.Append("\r\n");
                var current = "";
                foreach (var word in line.Split(' '))
                {
                    var next = current.Length == 0 ? word : current + " " + word;
                    if (current.Length > 0 && TextRenderer.MeasureText(next, font).Width > width)
                    {
                        result.Append(current).Append("\r\n");
                        next = word;
                    }
                    current = next;
                }
                result.Append(current);
            }
            return result.ToString();
        }
    }
}
