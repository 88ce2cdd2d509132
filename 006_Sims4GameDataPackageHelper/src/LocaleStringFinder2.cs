/*
 * Looks up text for numeric string keys in the game's string table resources, for a given locale
 * code or the installed locale. GetStrings loads every matching Strings package from the game
 * directories once per locale into a static dictionary array, answers from it, and retries keys
 * that came back empty in English. FindStrings reads string tables directly from a caller-supplied
 * list of package files and caches nothing. GetLocaleCode and GetLocaleName map the locale code to
 * a table slot and to a file name part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sims4.GameData.Resources;
using System.IO;

namespace Sims4.GameData.PackageHelper
{
	public static class LocaleStringFinder2
	{
		/// <summary>
		/// One slot per locale code from GetLocaleCode, so codes 0 to 21 fit; a slot stays null
		/// until a scan has loaded at least one table.
		/// </summary>
		static Dictionary<uint, string>[] _localeCache;
		/// <summary>
		/// Reassigned to the dictionary of the locale in use on every GetStrings call.
		/// </summary>
		static Dictionary<uint, string> _currentCache;
		static void InitCache()
		{
			if (_localeCache == null)
				_localeCache = new Dictionary<uint, string>[22];
		}

		public static string GetString(uint localeKey)
		{
			return GetStrings(null, localeKey).FirstOrDefault();
		}

		public static string[] GetStrings(params uint[] localeKeys)
		{
			return GetStrings(null, localeKeys);
		}

		public static string GetString(string locale, uint localeKey)
		{
			return GetStrings(locale, localeKey).FirstOrDefault();
		}

		public static string[] GetStrings(string locale, params uint[] localeKeys)
		{
			if (localeKeys == null || localeKeys.Length == 0)
				return new string[0];

			// When every key is zero, the result is all nulls and no package is read.
			if (localeKeys.FirstOrDefault(k => k != 0) == 0)
				return new string[localeKeys.Length];


			InitCache();
			int locale_code = GetLocaleCode(locale ?? Sims4.GameInfos.GameInstallation.Locale);
			// For example "de_DE" gives slot 8 and the pattern "Strings_GER_DE.package".
			if (_localeCache[locale_code] == null)
			{
				string locale_name = GetLocaleName(locale ?? Sims4.GameInfos.GameInstallation.Locale);
				string pattern = "Strings_" + locale_name + ".package";

				foreach (var path in ResourceFinder2.GetGameDirectories(ResourceFinder2.GameDirectories.Common | ResourceFinder2.GameDirectories.Deltas | ResourceFinder2.GameDirectories.GamePacks))
				foreach (string file in Directory.EnumerateFiles(path, pattern))
				try
				{
					// A file that fails to open or holds no table is skipped by the empty catch;
					// if none load, the slot stays null and the next call scans again.
					using (Package p = Package.Open(file))
					{
						var idx = p.Find(0x220557DA);
						var st = StringTable.Open(p.GetResource(idx.Value));
						// The first table's own dictionary becomes the cache; later files
						// overwrite matching keys, so the last file enumerated wins.
						if (_localeCache[locale_code] == null)
						{
							_currentCache = _localeCache[locale_code] = st.Entries;
						}
						else
						{
							_currentCache = _localeCache[locale_code];
							foreach (var entry in st.Entries)
								_currentCache[entry.Key] = entry.Value;
						}
					}
				}
				catch { }
			}
			_currentCache = _localeCache[locale_code];

			var strings = new string[localeKeys.Length];
			if (_currentCache != null)
			{
				int locale_key_length = localeKeys.Length;
				bool foundempty = false;
				// Zero keys are never filled; a key given twice fills both positions and counts
				// down twice.
				int remaining = localeKeys.Count(k => k != 0);
				// Walks the whole dictionary, testing each entry against every key, and stops
				// early once all non-zero keys are filled.
				foreach (KeyValuePair<uint, string> kvp in _currentCache)
				{
					for (int i = 0; i < locale_key_length; i++)
					{
						if (localeKeys[i] == 0)
							continue;
						else if ((strings[i] == null && localeKeys[i] == kvp.Key))
						{
							strings[i] = kvp.Value;
							remaining--;
							if (!foundempty && string.IsNullOrEmpty(kvp.Value))
								foundempty = true;
						}
					}
					if (remaining <= 0)
						break;
				}
				if (foundempty || remaining > 0)
				{
					// English is code 0, so an English lookup never recurses into itself.
					if (locale_code != 0)
					{
						List<uint> _findEN = new List<uint>(1);
						for (int i = 0; i < locale_key_length; i++)
						{
							// Only positions that came back as empty strings are retried; keys not
							// found at all stay null.
							if (localeKeys[i] != 0 && strings[i] == string.Empty)
								_findEN.Add(localeKeys[i]);
						}
						// translated is in _findEN order, so index advances in the same order as
						// the list was built.
						var translated = GetStrings("en_US", _findEN.ToArray());
						int index = 0;
						for (int i = 0; i < locale_key_length; i++)
						{
							if (localeKeys[i] != 0 && strings[i] == string.Empty)
							{
								if (translated[index] != null)
									strings[i] = translated[index];

								index++;
							}
						}

					}
				}
				
			}
			return strings;
		}

		public static string[] FindStrings(string[] ppfiles, params uint[] localeKeys)
		{
			return FindStrings(ppfiles, Sims4.GameInfos.GameInstallation.Locale, localeKeys);
		}

		public static string[] FindStrings(string[] ppfiles, string locale, params uint[] localeKeys)
		{
			if (localeKeys == null || localeKeys.Length == 0)
				return new string[0];

			string[] strings = new string[localeKeys.Length];
			
			if (ppfiles != null && ppfiles.Length != 0)
			{
				int locale_code = GetLocaleCode(locale);
				int toFind = localeKeys.Length;
				foreach (string ppf in ppfiles)
				using (Package p = Package.Open(ppf))
				{
					// 0x220557DA is the type searched for in every package here, and the one
					// GetStrings reads as a string table.
					var entries = p.FindAll(0x220557DA).OrderBy(k => k.mGroup).ToList();
					if (entries != null && entries.Count > 0)
					{
						// The top byte of mInstanceEx selects the locale: 0x08000000 shifts down
						// to 8, which is de_DE.
						Package.IndexEntry entry = entries.Where(k => ((k.mInstanceEx & 0xFF000000) >> 24) == locale_code).FirstOrDefault();
						// A default IndexEntry has mType 0, which marks "no match"; the search
						// falls back to code 0, then to the lowest-group table.
						if (entry.mType == 0)
						{
							entry = entries.Where(k => ((k.mInstanceEx & 0xFF000000) >> 24) == 0).FirstOrDefault();
							if (entry.mType == 0)
								entry = entries.FirstOrDefault();
						}
						if (entry.mType != 0)
						{
							var res = p.GetResource(entry);
							var st = StringTable.Open(res);
							foreach (var kvp in st.Entries)
							{
								for (int i = 0; i < localeKeys.Length; i++)
								{
									if ((strings[i] == null && localeKeys[i] == kvp.Key))
									{
										strings[i] = kvp.Value;
										toFind--;
									}
								}
								// toFind starts at the full key count, zeros included, so the scan
								// stops early only when every position was filled.
								if (toFind <= 0)
									break;
							}
							if (toFind <= 0)
								break;
						}
					}
				}
			}

			return strings;
		}

		/// <summary>
		/// An unknown or null locale gives 0, the English slot, so its lookups get no English
		/// fallback.
		/// </summary>
		static int GetLocaleCode(string locale)
		{ 
			switch (locale)
			{
				case "en_US":
					return 0;
				case "cs_CZ":
					return 3;
				case "da_DK":
					return 4;
				case "de_DE":
					return 8;
				case "es_ES":
					return 19;
				case "fi_FI":
					return 6;
				case "fr_FR":
					return 7;
				case "it_IT":
					return 11;
				case "ja_JP":
					return 12;
				case "ko_KR":
					return 13;
				case "nl_NL":
					return 5;
				case "no_NO":
					return 14;
				case "pl_PL":
					return 15;
				case "pt_BR":
					return 17;
				case "ru_RU":
					return 18;
				case "sv_SE":
					return 21;
				case "zh_TW":
					return 2;
			}
			return 0;
		}

		/// <summary>
		/// An unknown or null locale gives the English file name, matching slot 0 from
		/// GetLocaleCode.
		/// </summary>
		static string GetLocaleName(string locale)
		{ 
			switch (locale)
			{
				case "en_US":
					return "ENG_US";
				case "cs_CZ":
					return "CZE_CZ";
				case "da_DK":
					return "DAN_DK";
				case "de_DE":
					return "GER_DE";
				case "es_ES":
					return "SPA_ES";
				case "fi_FI":
					return "FIN_FI";
				case "fr_FR":
					return "FRE_FR";
				case "it_IT":
					return "ITA_IT";
				case "ja_JP":
					return "JPN_JP";
				case "ko_KR":
					return "KOR_KR";
				case "nl_NL":
					return "DUT_NL";
				case "no_NO":
					return "NOR_NO";
				case "pl_PL":
					return "POL_PL";
				case "pt_BR":
					return "POR_BR";
				case "ru_RU":
					return "RUS_RU";
				case "sv_SE":
					return "SWE_SE";
				case "zh_TW":
					return "CHT_CN";
			}
			return "ENG_US";
		}


	}
}
