/*
 * Lazily decodes three background images from embedded resources in the Images folder, one per
 * property, on the first read of each. Each decoded image is then kept in a static field for the
 * life of the process.
 */
using Sims4TrayImporter;
using System.Drawing;

namespace Sims4TrayImporter.Helpers
{
    static class BGImages
    {
        private static Image _small;
        private static Image _medium;
        private static Image _large;

        public static Image Small
        {
            get
            {
                // Later reads return the same Image instance, so all callers share it and
                // disposing it would affect every other user.
                if (_small == null)
                    _small = Image.FromStream(Utility.GetManifestResource("Images", "bg0.png"));
                return _small;
            }
        }

        public static Image Medium
        {
            get
            {
                if (_medium == null)
                    _medium = Image.FromStream(Utility.GetManifestResource("Images", "bg1.png"));
                return _medium;
            }
        }

        public static Image Large
        {
            get
            {
                if (_large == null)
                    _large = Image.FromStream(Utility.GetManifestResource("Images", "bg2.png"));
                return _large;
            }
        }
    }
}
