/*
 * Holds search settings for ResourceFinder: SearchPath flags for where to search, a SearchPriority
 * for which side goes first, an override mode, and an optional list of custom paths. The custom
 * paths are held either as folders or as files, never both.
 */
namespace Sims4.GameData.PackageHelper
{
	public struct ResourceFinderSearchOption
	{
		/// <summary>
		/// Holds the struct's zero value, with no custom paths, unless assigned.
		/// </summary>
		public static ResourceFinderSearchOption Default;

		string[] customFolders;
		string[] customFiles;

		SearchPath searchPath;
		SearchPriority priority;
		SearchForOverride searchForOverride;

		public string[] CustomPaths
		{
			get
			{
				// Files take precedence; when neither array is set this returns null.
				if (customFiles != null)
					return customFiles;
				else
					return customFolders;
			}
		}

		public bool IsFolders
		{
			get
			{
				// True only for a non-empty folder list, so an empty list or a file list gives
				// false.
				return (customFolders != null && customFolders.Length != 0);
			}
		}

		public SearchPath SearchPath { get { return searchPath; } }

		public SearchPriority SearchPriority { get { return priority; } }

		public SearchForOverride SearchForOverride { get { return searchForOverride; } }

		/// <summary>
		/// Treats every given path as a folder and limits the search to Custom.
		/// </summary>
		public ResourceFinderSearchOption(params string[] customPaths)
		{
			customFolders = customPaths;
			customFiles = null;
			searchPath = SearchPath.Custom;
			priority = SearchPriority.Default;
			searchForOverride = SearchForOverride.None;
		}

		public ResourceFinderSearchOption(string[] customPaths, bool isFolders, SearchPath searchPath) : this(customPaths, isFolders, searchPath, SearchPriority.Default, SearchForOverride.None)
		{ }

		public ResourceFinderSearchOption(string[] customPaths, bool isFolders, SearchPath searchPath, SearchPriority priority, SearchForOverride searchForOverride)
		{
			if (isFolders)
			{
				customFolders = customPaths;
				customFiles = null;
				this.searchPath = searchPath;
			}
			else
			{
				customFolders = null;
				customFiles = customPaths;
				this.searchPath = searchPath;
			}
			// A non-empty path list forces the Custom flag on: two folders with
			// SearchPath.DataClient end up as DataClient | Custom.
			if ((customPaths != null && customPaths.Length != 0) && (searchPath & SearchPath.Custom) == 0)
				this.searchPath |= SearchPath.Custom;

			this.priority = priority;
			this.searchForOverride = searchForOverride;
		}

		public ResourceFinderSearchOption(SearchPath searchPath) : this(searchPath, SearchPriority.Default, SearchForOverride.None) { }

		public ResourceFinderSearchOption(SearchPath searchPath, SearchPriority priority, SearchForOverride searchForOverride)
		{
			customFolders = null;
			customFiles = null;
			this.searchPath = searchPath;

			this.priority = priority;
			this.searchForOverride = searchForOverride;
		}
	}
}
