/*
 * Holds the settings for an XML file that GameInstallation reads when the registry finds no
 * installed game: a fixed file name, optional search directories, flags set inside the library,
 * and a custom locale and install directory.
 */
using System.IO;
using System.Collections.Generic;

namespace Sims4.GameInfos
{
	public class XmlSettings
	{
		private const string fileName = "Sims4.GameInfos.Settings.xml";
		
		private List<string> searchLocations;
		
		public XmlSettings()
		{
		}
		
		public bool IsLoaded { get; internal set; }
		
		public string FileName {
			get { return XmlSettings.fileName; }
		}
		
		public bool CanUseXmlSettings { get; internal set; }
		public bool NoGameCheck { get; internal set; }
		
		public List<string> SearchLocations {
			get {
				return searchLocations ?? (searchLocations = new List<string>());
			}
			set {
				searchLocations = value;
			}
		}
		
		public string CustomLocale { get; set; }
		public string CustomInstallDir { get; set; }
		
		/// <summary>
		/// Returns the first search location that contains the file, skipping any location whose
		/// check throws; otherwise returns the bare name, which is resolved against the current
		/// directory.
		/// </summary>
		public string GetFile() {
				// First look in the SearchLocations, then the main location
				
			if (searchLocations?.Count > 0) {
				for (int i = 0; i < searchLocations.Count; i++) {
					try {
						if (File.Exists(Path.Combine(searchLocations[i], XmlSettings.fileName))) {
							return Path.Combine(searchLocations[i], XmlSettings.fileName);
						}
					} catch {}
				}
			}
			return XmlSettings.fileName;
		}
	}
}
