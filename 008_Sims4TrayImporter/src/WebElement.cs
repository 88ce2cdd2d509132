/*
 * Holds the fields of a named web entry, such as its link, thumbnails, creator, date and level;
 * ToString returns its uri.
 */
using Eto.Forms;

namespace Sims4TrayImporter
{
    internal class WebElement
    {
        public string name;
        public string uri;
        public string thumb_uri;
        public string thumb_uri_temp;
        public string creator;
        public string date; // = "2015-07-22 15:26:31 UTC",
        public int level;

        public override string ToString()
        {
            return uri;
        }
    }
}
