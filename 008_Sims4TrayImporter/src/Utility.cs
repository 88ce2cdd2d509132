/*
 * Helpers for WinForms link labels and for embedded resources. FormatLink turns a format string
 * with <a>…</a> markers into label text and a clickable range. GetManifestResources opens streams
 * for named resources in this assembly and falls back to a case-insensitive name match.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Sims4TrayImporter
{
    static class Utility
    {
        /// <summary>
        /// Makes the whole new text one link, dropping any links set before.
        /// </summary>
        public static void UpdateLink(LinkLabel linkLabel, string text)
        {
            linkLabel.Links.Clear();
            linkLabel.Text = text;
            linkLabel.LinkArea = new LinkArea(0, text.Length);
            linkLabel.UseCompatibleTextRendering = false;
        }
        /// <summary>
        /// With dolayout, layout is suspended on the label, its parent and its grandparent, and
        /// resumed after the update.
        /// </summary>
        public static void FormatLink(LinkLabel linkLabel, string format, string text = null, bool dolayout = false)
        {
            if (dolayout)
            {
                if (linkLabel.Parent != null)
                {
                    if (linkLabel.Parent.Parent != null)
                    {
                        linkLabel.Parent.Parent.SuspendLayout();
                    }
                    linkLabel.Parent.SuspendLayout();
                }
                linkLabel.SuspendLayout();
            }
            try
            {
                // Bold markers are removed and not rendered.
                format = format.Replace("<b>", "").Replace("</b>", "");
                var linkText = string.Format(format, text ?? string.Empty);
                // Example: format "Get {0} <a>here</a>" with text "mods" gives startPos 9. After
                // "<a>" is removed, "</a>" is at 13, so the link covers (9, 4), the word "here".
                var startPos = linkText.IndexOf("<a>");
                linkText = linkText.Replace("<a>", "");
                var endPos = linkText.LastIndexOf("</a>");
                linkText = linkText.Replace("</a>", "");
                linkLabel.Text = linkText;

                // A missing or out-of-range "</a>" makes the link run to the end of the text.
                if (endPos < 0) endPos = linkText.Length;
                endPos = Math.Min(endPos, linkText.Length);

                if (startPos < 0)
                {
                    linkLabel.Links.Clear();
                }
                else if (linkLabel.LinkArea.Start != startPos || linkLabel.LinkArea.Length != endPos - startPos)
                {
                    linkLabel.Links.Clear();
                    linkLabel.LinkArea = new LinkArea(startPos, endPos - startPos);
                }
            }
            catch { }
            // Layout resumes in the reverse of the suspend order, from the innermost control
            // outward.
            if (dolayout)
            {
                linkLabel.ResumeLayout(true);
                if (linkLabel.Parent != null)
                {
                    linkLabel.Parent.ResumeLayout(true);
                    if (linkLabel.Parent.Parent != null)
                    {
                        linkLabel.Parent.Parent.ResumeLayout(true);
                    }
                }
            }
        }
        public static Stream GetManifestResource(String path, String resourceName)
        {
            // Returns null when the resource is missing or the lookup fails.
            return GetManifestResources(path, resourceName).FirstOrDefault();
        }
        /// <summary>
        /// Each name resolves to "&lt;assembly name&gt;.&lt;path&gt;.&lt;resource name&gt;".
        /// </summary>
        public static Stream[] GetManifestResources(String path, params String[] resourceNames)
        {
            try
            {
                var assembly = Assembly.GetExecutingAssembly();
                var assemblyName = assembly.GetName().Name;
                if (resourceNames != null && resourceNames.Length > 0)
                {
                    var found = 0;
                    var streams = new Stream[resourceNames.Length];
                    for (var i = 0; i < resourceNames.Length; i++)
                    {
                        streams[i] = assembly.GetManifestResourceStream(assemblyName + "." + path + "." + resourceNames[i]);
                        if (streams[i] != null) found++;
                    }
                    // Names not found exactly are matched again against the manifest list,
                    // ignoring case.
                    if (found != resourceNames.Length)
                    {
                        var names = assembly.GetManifestResourceNames();
                        for (var i = 0; i < resourceNames.Length; i++)
                        {
                            if (streams[i] == null)
                            {
                                var name = names.FirstOrDefault((k) => { return k.Equals(assemblyName + "." + path + "." + resourceNames[i], StringComparison.InvariantCultureIgnoreCase); });
                                if (name != null && name != resourceNames[i])
                                {
                                    streams[i] = assembly.GetManifestResourceStream(name);
                                }
                            }
                        }
                    }
                    // Slots stay null for names that could not be found.
                    return streams;
                }
            }
            catch { }
            // Returned when no names are given or an exception occurs.
            return new Stream[0];
        }
    }
}
