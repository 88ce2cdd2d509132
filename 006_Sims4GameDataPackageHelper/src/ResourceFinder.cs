/*
 * Locates resource index entries by optional type, group and instance id across game package
 * files, and looks up localized strings. Find and FindAll first use what is already known: a
 * per-type map to the package that last produced a hit, then the index arrays cached per file
 * path. After that they open only files that are not yet cached and not marked broken, from the
 * install's Data/Client folder, pack folders, Delta folders and the user mods folder. Each opened
 * file's index is added to the cache whether or not it matched. FindLocaleString loads the base
 * string table once and falls back to delta packs' tables. ResetCache drops the resource caches or
 * the base string cache, so later lookups reopen those files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sims4.GameData.Resources;

using Sims4.GameInfos;

namespace Sims4.GameData.PackageHelper
{

	public class ResourceFinder
	{
		/// <summary>
		/// Index entries of every package opened so far, keyed by full file path. Entries found
		/// here produce references that carry the path but no open Package.
		/// </summary>
		Dictionary<string, Package.IndexEntry[]> cache = new Dictionary<string, Package.IndexEntry[]>();
		/// <summary>
		/// Maps a resource type to the last package in which a disk search found an entry of that
		/// type, so a repeat lookup of that type tries that package first.
		/// </summary>
		Dictionary<uint, Package> byTypeCache = new Dictionary<uint, Package>();
		/// <summary>
		/// Base string table, loaded on the first FindLocaleString call. It is null until then, and
		/// again after ResetCache with stringsCache set.
		/// </summary>
		Dictionary<uint, string> localeStrings;

		/// <summary>
		/// String tables from delta packs, keyed by file path. Created on the first delta lookup
		/// and not cleared by ResetCache.
		/// </summary>
		Dictionary<string, Dictionary<uint, string>> cachedDeltaLocales;

		ResourceFinderSearchOption options;
		public ResourceFinder(ResourceFinderSearchOption options)
		{
			this.options = options;
			cache_broken = new Dictionary<string, string>();
		}

		public ResourceFinder()
		{
			cache_broken = new Dictionary<string, string>();
		}

		public ResourceFinderSearchOption Options
		{
			get
			{
				return options;
			}
			set
			{
				options = value;
			}
		}

		static ResourceFinder s_default;
		/// <summary>
		/// Created on first access with the parameterless constructor, so its Options start at
		/// their default value.
		/// </summary>
		public static ResourceFinder Default
		{
			get
			{
				if (s_default == null)
				{
					s_default = new ResourceFinder();
				}
				return s_default;
			}
		}

		/// <summary>
		/// Paths of package files that threw on open. They are skipped by every later search and
		/// are kept even by ResetCache.
		/// </summary>
		Dictionary<string, string> cache_broken;
		/// <summary>
		/// Returns the first matching, non-deleted entry, or null when no searched location holds
		/// one. It searches in three stages: the package remembered for the type, then the cached
		/// indexes in dictionary order, then disk searches ordered by SearchPriority.
		/// </summary>
		public ResourceReference Find(uint? type, uint? group, ulong? id)
		{
			Package pack;
			if (type.HasValue && byTypeCache.TryGetValue(type.Value, out pack))
			{
				// The remembered package may not hold this group or id, in which case the search
				// falls through to the cached indexes.
				var entry = pack.Find(type, group, id);
				if (entry.HasValue)
				{
					return new ResourceReference(entry.Value, pack);
				}
			}

			bool byType = type.HasValue;
			bool byGroup = group.HasValue;
			bool byId = id.HasValue;
			// A filter left null is ignored, but with all three null nothing matches here because
			// success never becomes true.
			foreach (var s in this.cache)
			{
				// The lambda captures success and sets it to the result for the last entry tested.
				// After FirstOrDefault it is true only if a match stopped the scan, which tells a
				// real match apart from the default entry returned on a miss. An empty array
				// leaves it false.
				bool success = false;

				var match = s.Value.FirstOrDefault(
					entry =>
					{
						if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
							return success = false;
						if (byType)
						{
							success = entry.mType == type.Value;
							if (!success && (byGroup || byId))
								return success = false;
						}
						if (byGroup)
						{
							success = entry.mGroup == group.Value;
							if (!success && byId)
								return success = false;
						}
						if (byId)
						{
							// The 64-bit id puts mInstanceEx in the high half and mInstance in the
							// low half: mInstanceEx 0x1 and mInstance 0x2 give 0x100000002.
							success = (((ulong)entry.mInstanceEx) << 32 | entry.mInstance) == id.Value;
						}
						return success;
					});

				if (success)
				{
					// Cached-index hits carry the file path instead of a Package, so the file is
					// not reopened here.
					return new ResourceReference(match, null, s.Key);
				}
			}

			ResourceReference result;
			// Default priority searches game data before mods, and any other value reverses the
			// order. Each stage returns null when its SearchPath flag is off.
			if (options.SearchPriority == SearchPriority.Default)
			{
				result = FindInDataClient(type, group, id);
				if (result == null)
					result = FindInUserDataMods(type, group, id);
			}
			else
			{
				result = FindInUserDataMods(type, group, id);
				if (result == null)
					result = FindInDataClient(type, group, id);
			}

			return result;
		}

		ResourceReference FindInDataClient(uint? type, uint? group, ulong? id)
		{
			// SearchPath.Default enables this search whatever the flags are; otherwise the
			// DataClient bit must be set.
			if (options.SearchPath == SearchPath.Default || (options.SearchPath & SearchPath.DataClient) == SearchPath.DataClient)
			{

				// Here ? matches exactly one character, so this pattern is narrower than the
				// Client*Build*.package pattern FindAll uses.
				foreach (var z in Directory.EnumerateFiles(Path.Combine(GameInstallation.InstallDir, "Data", "Client"), "Client*Build?.package"))
				{
					// Files already cached were covered by Find's cached-index scan, and broken
					// files are never retried.
					if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
					{
						Sims4.GameData.Package pk;
						try
						{
							pk = Sims4.GameData.Package.Open(z);
						}
						catch
						{
							// Marks the file broken and appends a timestamped line naming it to
							// ResourceFinderLog.txt on the desktop, then moves on to the next
							// file.
							cache_broken[z] = "failed to load!";
							Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
							using (var sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "ResourceFinderLog.txt")))
							{
								sw.WriteLine(string.Format("{0}:  '{1}' {2}", DateTime.Now, z, "failed to load!"));
							}
							continue;
						}

						// The index is cached before matching, so a file with no match is still
						// searched from memory by later calls.
						cache[z] = pk.Entries;

						var entr = pk.Find(type, group, id);
						if (entr.HasValue)
						{
							// Remembers this package for the entry's type so the next lookup of
							// that type tries it first.
							byTypeCache[entr.Value.mType] = pk;
							return new ResourceReference(entr.Value, pk, SourceLocation.DataClient);
						}
					}
				}

				// Pack folders are searched under Delta first, then directly under the install
				// folder. The pattern takes four-character names with P0 in the middle. A missing
				// Delta folder makes EnumerateDirectories throw DirectoryNotFoundException.
				foreach (var f in Directory.EnumerateDirectories(Path.Combine(GameInstallation.InstallDir, @"Delta"), "?P0?").Concat(Directory.EnumerateDirectories(GameInstallation.InstallDir, "?P0?")))
				{
					foreach (var z in Directory.EnumerateFiles(f, "Client*Build?.package"))
					{
						if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
						{
							Sims4.GameData.Package pk;
							try
							{
								pk = global::Sims4.GameData.Package.Open(z);
							}
							catch
							{
								cache_broken[z] = "failed to load!";
								Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
								using (var sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "ResourceFinderLog.txt")))
								{
									sw.WriteLine(string.Format("{0}:  '{1}' {2}", DateTime.Now, z, "failed to load!"));
								}
								continue;
							}


							cache[z] = pk.Entries;

							var entr = pk.Find(type, group, id);
							if (entr.HasValue)
							{
								byTypeCache[entr.Value.mType] = pk;
								return new ResourceReference(entr.Value, pk, SourceLocation.DataClient);
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Searches every .package file below the user mods folder, recursively, with the same
		/// caching, logging and type remembering as the game data search.
		/// </summary>
		ResourceReference FindInUserDataMods(uint? type, uint? group, ulong? id)
		{
			if (options.SearchPath == SearchPath.Default || (options.SearchPath & SearchPath.UserDataMods) == SearchPath.UserDataMods)
			{
				foreach (var z in Directory.EnumerateFiles(GameInstallation.UserDataModsDir, "*.package", SearchOption.AllDirectories))
				{
					if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
					{
						Sims4.GameData.Package pk;
						try
						{
							pk = global::Sims4.GameData.Package.Open(z);
						}
						catch
						{
							cache_broken[z] = "failed to load!";
							Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
							using (var sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "ResourceFinderLog.txt")))
							{
								sw.WriteLine(string.Format("{0}:  '{1}' {2}", DateTime.Now, z, "failed to load!"));
							}
							continue;
						}


						cache[z] = pk.Entries;
						var entr = pk.Find(type, group, id);
						if (entr.HasValue)
						{
							byTypeCache[entr.Value.mType] = pk;
							return new ResourceReference(entr.Value, pk, SourceLocation.UserDataMods);
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Lazily yields every matching, non-deleted entry. No file is touched until the caller
		/// enumerates, and stopping early leaves later files unopened.
		/// </summary>
		public IEnumerable<ResourceReference> FindAll(uint? type, uint? group = null, ulong? id = null)
		{
			bool outside_success;
			bool inside_success = false;

			Package pack;
			// The remembered package's match is yielded first; the same entry can be yielded again
			// by the cached-index loop when its file is cached.
			if (type.HasValue && byTypeCache.TryGetValue(type.Value, out pack))
			{
				var found = pack.Find(type, group, id);
				if (found.HasValue)
				{
					yield return new ResourceReference(found.Value, pack);
				}
			}

			// This loop finishes before any disk loop adds to cache, so the dictionary is not
			// changed while this loop enumerates it.
			foreach (var s in this.cache)
			{
				Package.IndexEntry entry;

				foreach (var ent in s.Value)
				{
					bool success = false;
					if (ent.mnCompressionType == Package.CompressionType.DeletedRecord)
						continue;
					if (type.HasValue)
					{
						success = ent.mType == type.Value;
						if (!success && (group.HasValue || id.HasValue))
							continue;
					}
					if (group.HasValue)
					{
						success = ent.mGroup == group.Value;
						if (!success && id.HasValue)
							continue;
					}
					if (id.HasValue)
					{
						success = (((ulong)ent.mInstanceEx) << 32 | ent.mInstance) == id.Value;
					}
					if (!success)
					{
						continue;
					}
					else
					{
						entry = ent;
					}

					// As in Find, cached entries are returned with the file path and no Package.
					yield return new ResourceReference(entry, null, s.Key);
				}
			}

			// As in Find, a file that fails to open is marked broken and passed over. Unlike Find,
			// SearchPath and SearchPriority are ignored.
			foreach (var z in Directory.EnumerateFiles(Path.Combine(GameInstallation.InstallDir, "Data", "Client"), "Client*Build*.package"))
			{
				if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
				{
					Sims4.GameData.Package pk;
					try
					{
						pk = Sims4.GameData.Package.Open(z);
					}
					catch
					{
						cache_broken[z] = "failed to load!";
						continue;
					}

					cache[z] = pk.Entries;
					outside_success = false;

					foreach (var entry in pk.Entries)
					{
						// Deleted records are skipped, as in the cached-index loop above.
						if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
							continue;

						bool success = false;
						if (type.HasValue)
						{
							success = entry.mType == type.Value;
							if (!success && (group.HasValue || id.HasValue))
								continue;
						}
						if (group.HasValue)
						{
							success = entry.mGroup == group.Value;
							if (!success && id.HasValue)
								continue;
						}
						if (id.HasValue)
						{
							success = (((ulong)entry.mInstanceEx) << 32 | entry.mInstance) == id.Value;
						}
						if (!success)
						{
							continue;
						}

						if (!outside_success)
						{
							outside_success = true;
							cache[z] = pk.Entries;
						}

						yield return new ResourceReference(entry, pk, SourceLocation.DataClient);
					}
				}
			}

			// Every Client*Build*.package anywhere below Delta is searched, not only those in ?P0?
			// folders.
			foreach (var z in Directory.EnumerateFiles(Path.Combine(GameInstallation.InstallDir, "Delta"), "Client*Build*.package", SearchOption.AllDirectories))
			{
				if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
				{
					Sims4.GameData.Package pk;
					try
					{
						pk = Sims4.GameData.Package.Open(z);
					}
					catch
					{
						cache_broken[z] = "failed to load!";
						continue;
					}

					cache[z] = pk.Entries;

					outside_success = false;

					foreach (var entry in pk.Entries)
					{
						if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
							continue;

						bool success = false;
						if (type.HasValue)
						{
							success = entry.mType == type.Value;
							if (!success && (group.HasValue || id.HasValue))
								continue;
						}
						if (group.HasValue)
						{
							success = entry.mGroup == group.Value;
							if (!success && id.HasValue)
								continue;
						}
						if (id.HasValue)
						{
							success = (((ulong)entry.mInstanceEx) << 32 | entry.mInstance) == id.Value;
						}
						if (!success)
						{
							continue;
						}

						if (!outside_success)
						{
							outside_success = true;
							cache[z] = pk.Entries;
						}

						yield return new ResourceReference(entry, pk, SourceLocation.DataClient);
					}
				}
			}

			// Pack folders directly under the install folder are then searched recursively.
			foreach (var f in Directory.EnumerateDirectories(GameInstallation.InstallDir, "?P0?"))
			{
				foreach (var z in Directory.EnumerateFiles(f, "Client*Build*.package", SearchOption.AllDirectories))
				{
					if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
					{
						Sims4.GameData.Package pk;
						try
						{
							pk = Sims4.GameData.Package.Open(z);
						}
						catch
						{
							cache_broken[z] = "failed to load!";
							continue;
						}

						cache[z] = pk.Entries;

						outside_success = false;

						foreach (var entry in pk.Entries)
						{
							if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
								continue;

							bool success = false;
							if (type.HasValue)
							{
								success = entry.mType == type.Value;
								if (!success && (group.HasValue || id.HasValue))
									continue;
							}
							if (group.HasValue)
							{
								success = entry.mGroup == group.Value;
								if (!success && id.HasValue)
									continue;
							}
							if (id.HasValue)
							{
								success = (((ulong)entry.mInstanceEx) << 32 | entry.mInstance) == id.Value;
							}
							if (!success)
							{
								continue;
							}

							if (!outside_success)
							{
								outside_success = true;
								cache[z] = pk.Entries;
							}

							yield return new ResourceReference(entry, pk, SourceLocation.DataClient);
						}
					}
				}
			}

			// Mods are searched last. Their references are tagged UserDataMods, while every
			// earlier disk hit is tagged DataClient.
			foreach (var z in Directory.EnumerateFiles(GameInstallation.UserDataModsDir, "*.package", SearchOption.AllDirectories))
			{
				if (!cache.ContainsKey(z) && !cache_broken.ContainsKey(z))
				{
					Sims4.GameData.Package pk;
					try
					{
						pk = Sims4.GameData.Package.Open(z);
					}
					catch
					{
						cache_broken[z] = "failed to load!";
						continue;
					}

					cache[z] = pk.Entries;
					inside_success = false;

					foreach (var entry in cache[z])
					{
						if (entry.mnCompressionType == Package.CompressionType.DeletedRecord)
							continue;

						bool success = false;
						if (type.HasValue)
						{
							success = entry.mType == type.Value;
							if (!success && (group.HasValue || id.HasValue))
								continue;
						}
						if (group.HasValue)
						{
							success = entry.mGroup == group.Value;
							if (!success && id.HasValue)
								continue;
						}
						if (id.HasValue)
						{
							success = (((ulong)entry.mInstanceEx) << 32 | entry.mInstance) == id.Value;
						}
						if (!success)
						{
							continue;
						}

						if (!inside_success)
						{
							inside_success = true;
							cache[z] = pk.Entries;
						}

						yield return new ResourceReference(entry, pk, SourceLocation.UserDataMods);
					}
				}
			}
		}

		/// <summary>
		/// Returns the string for key from the base locale package, then from delta packs when
		/// allowDelta is set, or null when none has it. The first call opens the package at
		/// LocaleStringsPath and reads rap.Value without a check, so it throws
		/// InvalidOperationException if no entry of the requested type exists.
		/// </summary>
		public string FindLocaleString(uint key, bool allowDelta = true)
		{
			if (localeStrings == null)
			{
				var pk = Sims4.GameData.Package.Open(GameInstallation.LocaleStringsPath);
				var rap = pk.Find(570775514U, null, null);
				var tbl = Sims4.GameData.Resources.StringTable.Open(pk.GetResource(rap.Value));
				localeStrings = tbl.Entries;
				string outp;
				if (tbl.Entries.TryGetValue(key, out outp))
				{
					return outp;
				}
			}
			else
			{
				string outp;
				if (localeStrings.TryGetValue(key, out outp))
				{
					return outp;
				}
			}

			if (allowDelta)
			{
				if (cachedDeltaLocales == null)
				{
					cachedDeltaLocales = new Dictionary<string, Dictionary<uint, string>>(10);
				}
				string str = Path.Combine(GameInstallation.InstallDir, "Delta");
				string fn = Path.GetFileName(GameInstallation.LocaleStringsPath);
				// Delta subfolders with four-character names whose second letter is P are tried in
				// enumeration order, and the first table holding key wins.
				foreach (var oute in Directory.EnumerateDirectories(str, "?P??"))
				{
					string path = Path.Combine(oute, fn);
					// Folders without a locale file of the same name are skipped. Each table found
					// is opened once and kept in cachedDeltaLocales.
					if (System.IO.File.Exists(path))
					{
						Dictionary<uint, string> ents;
						string outp;
						if (!cachedDeltaLocales.TryGetValue(path, out ents))
						{
							var pk = Sims4.GameData.Package.Open(Path.Combine(oute, fn));
							var rap = pk.Find(570775514U, null, null);
							var tbl = Sims4.GameData.Resources.StringTable.Open(pk.GetResource(rap.Value));
							cachedDeltaLocales[path] = ents = tbl.Entries;
						}

						if (ents.TryGetValue(key, out outp))
						{
							return outp;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// A resource reset drops the indexes and remembered packages but keeps the broken-file
		/// list. A string reset drops only the base table, so delta tables stay cached.
		/// </summary>
		public void ResetCache(bool resourcesCache, bool stringsCache = false)
		{
			if (resourcesCache)
			{
				cache = new Dictionary<string, Package.IndexEntry[]>();
				byTypeCache = new Dictionary<uint, Package>();
			}
			if (stringsCache)
			{
				localeStrings = null;
			}
		}
	}
}
