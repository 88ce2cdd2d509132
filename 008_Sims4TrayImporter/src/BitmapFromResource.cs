using System;
using System.Linq;
using Eto.Drawing;

namespace Sims4TrayImporter
{
	/// <summary>Loads the images embedded in the program (src/Resources/Eto, download.png).</summary>
	static class BitmapFromResource
	{
		/// <summary>The embedded image whose name ends with the given file name, from the assembly of type.</summary>
		public static Bitmap Get(string name, Type type)
		{
			var assembly = type.Assembly;
			string resource = assembly.GetManifestResourceNames().First(k => k.EndsWith("." + name, StringComparison.OrdinalIgnoreCase));
			using (var stream = assembly.GetManifestResourceStream(resource))
				return new Bitmap(stream);
		}
	}
}
