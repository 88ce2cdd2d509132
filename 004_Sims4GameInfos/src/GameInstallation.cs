using System;
using Sims4.GameInfos;

namespace Sims4.GameInfos
{
	/// <summary>
	/// Provides information about the installation of the Sims 4.
	/// </summary>
	public static class GameInstallation
	{
		internal const string productbasename = "The Sims 4";
		internal const string productdemoname = "The Sims 4 Create A Sim Demo";

		private static ProductInfo baseGame;

		/// <summary>
		/// Initializes the <see cref="GameInstallation"/> class.
		/// </summary>
		static GameInstallation()
		{
			// Platform is fixed once, before any other member runs, because UserDataDir and
			// GetInstalledProduct branch on it and nothing resets it later.
			Platform = PlatformDetect.Detect();
		}
		
		/// <summary>
		/// Gets the game's code name.
		/// </summary>
		public static string Name
		{
			get
			{
				return BaseGame.Name;
			}
		}

		/// <summary>
		/// Gets the game's user visible name.
		/// </summary>
		public static string DisplayName
		{
			get
			{
				return BaseGame.DisplayName;
			}
		}

		/// <summary>
		/// Gets the game's version.
		/// </summary>
		public static Version Version
		{
			get
			{
				return BaseGame.Version;
			}
		}

		/// <summary>
		/// Gets the game's locale.
		/// </summary>
		public static string Locale
		{
			get
			{
				return BaseGame.Locale;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the game is installed.
		/// </summary>
		public static bool IsInstalled
		{
			get
			{
				return BaseGame.IsInstalled;
			}
		}

		/// <summary>
		/// Gets the directory where the game is installed.
		/// </summary>
		public static string InstallDir
		{
			get
			{
				return BaseGame.InstallDir;
			}
		}

		/// <summary>
		/// Gets the game install's root directory where the game is installed.
		/// </summary>
		public static string InstallDirRoot
		{
			get
			{
				return BaseGame.InstallDirRoot;
			}
		}

		/// <summary>
		/// Gets the complete path to the game's executable.
		/// </summary>
		public static string ExePath
		{
			get
			{
				return BaseGame.ExePath;
			}
		}

		/// <summary>
		/// Gets the game's platform.
		/// </summary>
		public static GamePlatform Platform { get; private set; }
		
		/// <summary>
		/// Gets information about The Sims 4.
		/// </summary>
		public static ProductInfo BaseGame
		{
			get
			{
				// The result is cached until Update, SetNoGameCheck or SetUseXmlSetting clears it.
				// Later calls do not look at the registry or install log again.
				if (baseGame == null)
				{
					baseGame = new ProductInfo(productbasename);
					// The XML settings are only a fallback. They are consulted only when the
					// normal lookup finds no install and CanUseXmlSettings is on.
					if (!baseGame.IsInstalled && XmlSettings.CanUseXmlSettings) {
						ProductInfo xmlProduct = GetProductInfoFromXml();
						if (xmlProduct != null && xmlProduct.IsInstalled) {
							baseGame = xmlProduct;
							// IsLoaded becomes true only when the XML product replaced the
							// detected one, so callers can tell which source supplied the install.
							XmlSettings.IsLoaded = true;
						}
					}
				}
				return baseGame;
			}
		}

		private static string userDataDir;

		/// <summary>
		/// Gets the game's custom content and mods directory.
		/// </summary>
		public static string UserDataDir
		{
			get
			{
				if (userDataDir == null)
				{
					// Personal is an empty string on some Windows setups. On the Mac it is the
					// home folder, so Documents is appended to reach the same place as on Windows.
					string documentsDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					if (documentsDir == "") {
						if (Platform == GamePlatform.Windows) {
							// This falls back to the Shell Folders registry value. The result
							// stays empty when that value is missing, so the later check skips
							// building a path.
							documentsDir = GetUserDataDirXPFix();
						}
					} else if (Platform == GamePlatform.MacOSX) {
						documentsDir = System.IO.Path.Combine(documentsDir, "Documents");
					}
					if (documentsDir != "") {
						string userDataLocale = GetUserDataLocale(Name, Locale);
						// A null result is returned without being cached, so the next call tries
						// again.
						if (userDataLocale == null) {
							return null;
						} else {
							// For example, de_DE gives "<Documents>/Electronic Arts/Die Sims 4".
							userDataDir = System.IO.Path.Combine(documentsDir, @"Electronic Arts", userDataLocale);
						}
					}
				}
				return userDataDir;
			}
		}

		private static string GetUserDataDirXPFix()
		{
			string regkey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders\";
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(regkey))
			{
				if (key != null)
				{
					// The "" default keeps the empty-string convention that UserDataDir checks
					// for.
					return key.GetValue("Personal", "") as string;
				}
			}
			return "";
		}
		
		/// <summary>
		/// Gets the directory containing the game's shared game data. This directory is relative to <see cref="UserDataDir"/>
		/// </summary>
		/// <value>A <b>null</b> value is returned if this value is currently unknown.</value>
		public static string UserDataTrayDir
		{
			get
			{
				// The directory is recomputed on each call from UserDataDir, so it follows any
				// cache reset.
				if (!string.IsNullOrWhiteSpace(UserDataDir))
				{
					return System.IO.Path.Combine(UserDataDir, "Tray");
				} 
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Gets the directory containing the game's scripting mods (python). This directory is relative to <see cref="UserDataDir"/>
		/// </summary>
		/// <value>A <b>null</b> value is returned if this value is currently unknown.</value>
		public static string UserDataModsDir
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(UserDataDir))
				{
					return System.IO.Path.Combine(UserDataDir, "Mods");
				} 
				else
				{
					return null;
				}
			}
		}
		
		/// <summary>
		/// Gets the path to the game's string translations file (.package).
		/// </summary>
		public static string LocaleStringsPath
		{
			get {
				return GetLocaleStringsPath(Locale);
			}
		}
		
		/// <summary>
		/// Gets the path to the game's string translations file (.package) for a specific locale.
		/// </summary>
		/// <param name="locale">Locale to get the strings file of.</param>
		/// <returns>The path to the .package file for the given locale.</returns>
		public static string GetLocaleStringsPath(string locale)
		{
			// The table paths are rooted with "/". The leading separator is trimmed because
			// Path.Combine returns its second argument alone when that argument is rooted. For
			// example, "/Data/Client/Strings_GER_DE.package" becomes
			// "Data\Client\Strings_GER_DE.package" under InstallDir on Windows.
			string path = GetStringsLocale(productbasename, locale).Replace('/', System.IO.Path.DirectorySeparatorChar).TrimStart(new char[] { '/', '\\' });
			return System.IO.Path.Combine(InstallDir, path);
		}

		/// <summary>
		/// Gets information about all products of The Sims 4 installed on this computer.
		/// </summary>
		/// <returns>An array of <see cref="ProductInfo"/> containing all installed products including the main game.</returns>
		public static ProductInfo[] GetInstalledProducts()
		{
			System.Collections.Generic.List<ProductInfo> result = new System.Collections.Generic.List<ProductInfo>();
			bool skipbase;
			bool foundbase = false;

			// An already cached and installed base game goes first, and its registry key is then
			// skipped so it is not listed twice.
			if (baseGame != null && baseGame.IsInstalled)
			{
				skipbase = true;
				result.Add(baseGame);
			}
			else
			{
				skipbase = false;
			}

			// The 32-bit view is opened explicitly so a 64-bit process reads the same keys as a
			// 32-bit one.
			using (Microsoft.Win32.RegistryKey lm = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
			{
				using (Microsoft.Win32.RegistryKey maxis = lm.OpenSubKey(@"SOFTWARE\Maxis\"))
				{
					if (maxis != null)
					{
						foreach (string name in maxis.GetSubKeyNames())
						{
							if (name.StartsWith(productbasename, StringComparison.InvariantCultureIgnoreCase))
							{
								// foundbase limits the skip to the first exact "The Sims 4" key.
								// Every other matching key is loaded, and loads that return null
								// are dropped.
								if (skipbase && !foundbase && productbasename.Equals(name, StringComparison.InvariantCultureIgnoreCase))
								{
									foundbase = true;
								}
								else
								{
									ProductInfo info = ProductInfo.Load(name);
									if (info != null)
									{
										result.Add(info);
									}
								}
							}
						}
					}
				}
			}

			return result.ToArray();
		}

		/// <summary>
		/// Gets information about a product of The Sims 4 installed on this computer.
		/// </summary>
		/// <param name="name">Name of the product. Usually "The Sims 4" or "The Sims 4 Create A Sim Demo".</param>
		/// <returns>An instance of <see cref="ProductInfo"/> for the given product. Null reference is returned
		/// if the install was not found.</returns>
		public static ProductInfo GetInstalledProduct(string name)
		{
			// "BaseGame" and the full product name are aliases that return the cached BaseGame.
			// "Demo" is rewritten to the demo's product name before lookup.
			if (name.Equals(productbasename, StringComparison.OrdinalIgnoreCase) || name.Equals("BaseGame", StringComparison.OrdinalIgnoreCase))
			{
				return BaseGame;
			}
			else if (name.Equals("Demo", StringComparison.OrdinalIgnoreCase))
			{
				name = productdemoname;
			}

			if (Platform == GamePlatform.Windows)
			{
				return GetInstalledProductWin(name);
			} 
			else if (Platform == GamePlatform.MacOSX)
			{
				return GetInstalledProductMac(name);
			}
			// On an Unknown platform no lookup is attempted.
			return null;
		}

		private static ProductInfo GetInstalledProductWin(string name)
		{
			using (Microsoft.Win32.RegistryKey lm = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
			{
				using (Microsoft.Win32.RegistryKey maxis = lm.OpenSubKey(@"SOFTWARE\Maxis\"))
				{
					if (maxis != null)
					{
						foreach (string key in maxis.GetSubKeyNames())
						{
							// This comparison is ordinal and case-sensitive, unlike the
							// case-insensitive filter in GetInstalledProducts.
							if (key.StartsWith(productbasename) && key == name)
							{
								return ProductInfo.Load(key);
							}
						}
					}
				}
			}
			return null;
		}

		private static ProductInfo GetInstalledProductMac(string name)
		{
			string logpath;
			if (!TryFindInstallLog(out logpath)) {
				return null;
			}
			// The install log is turned into registry-style lines, so the Mac lookup walks the
			// same key path as the Windows one.
			using (Sims4.GameInfos.OSX.RegistryWrapperMac.RegistryKey maxis = Sims4.GameInfos.OSX.RegistryWrapperMac.FromInstallLog(logpath).OpenBaseKey(@"HKEY_LOCAL_MACHINE\SOFTWARE\Maxis\"))
			{
				if (maxis != null)
				{
					foreach (string key in maxis.GetSubKeyNames())
					{
						if (key.StartsWith(productbasename) && key == name)
						{
							return ProductInfo.Load(key);
						}
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Three locations are tried in order: the absolute Applications folder, a path relative to
		/// the current directory, then the one in the home folder. A line is written to the console for each
		/// miss. On failure logpath is "".
		/// </summary>
		internal static bool TryFindInstallLog(out string logpath)
		{
			logpath = "/Applications/The Sims 4.app/__Installer/InstallLog.txt";
			if (System.IO.File.Exists(logpath)) {
				return true;
			}
			Console.WriteLine(string.Format("Oops! Could not find '{0}' in '{1}'.", System.IO.Path.GetFileName(logpath), System.IO.Path.GetDirectoryName(logpath)));
			logpath = "./Applications/The Sims 4.app/__Installer/InstallLog.txt";
			if (System.IO.File.Exists(logpath)) {
				return true;
			}
			Console.WriteLine(string.Format("Oops! Could not find '{0}' in '{1}'.", System.IO.Path.GetFileName(logpath), System.IO.Path.GetDirectoryName(logpath)));
			logpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Applications/The Sims 4.app/__Installer/InstallLog.txt");
			if (System.IO.File.Exists(logpath)) {
				return true;
			}
			Console.WriteLine(string.Format("Oops! Could not find '{0}' in '{1}'.", System.IO.Path.GetFileName(logpath), System.IO.Path.GetDirectoryName(logpath)));
			logpath = "";
			return false;
		}

		/// <summary>
		/// This returns the folder name used under "Electronic Arts". An unknown locale falls back
		/// to the English product name, and an unknown product gives "".
		/// </summary>
		internal static string GetUserDataLocale(string productname, string locale)
		{
			if (productname == productbasename) {
				switch (locale) {
					case "de_DE": return "Die Sims 4";
					case "es_ES": return "Los Sims 4";
					// These separators are non-breaking spaces (U+00A0) and must stay as they are,
					// or the folder name will not match.
					case "fr_FR": return "Les\u00A0Sims\u00A04";
					case "nl_NL": return "De Sims 4";
					default: return productbasename;
				}
			} else if (productname == productdemoname) {
				switch (locale) {
					case "en_US": return productdemoname;
					case "cs_CZ": return "The Sims 4 Vytvořit Simíka – demo";
					case "da_DK": return "The Sims 4 Lav en simmer-demo";
					case "de_DE": return "Die Sims 4 Erstelle einen Sim-Demo";
					case "es_ES": return "Los Sims 4 Crea un Sim Demo";
					case "fi_FI": return "The Sims 4 Siminluonti - Demo";
					case "fr_FR": return "Les Sims 4 Démo Créer un Sim";
					case "it_IT": return "The Sims 4 Demo di Crea un Sim";
					case "nl_NL": return "De Sims 4 Creëer-een-Sim Demo";
					case "no_NO": return "The Sims 4 Simskaperen - Demo";
					case "pl_PL": return "The Sims 4 Demo Stwórz Sima";
					case "pt_BR": return "The Sims 4 Demo Criar um Sim";
					case "ru_RU": return "The Sims 4 Редактор создания персонажа";
					case "sv_SE": return "The Sims 4 Skapa en sim-demo";
					default: return productdemoname;
				}
			}
			return "";
		}
		
		/// <summary>
		/// The returned paths use "/" and start with a separator. GetLocaleStringsPath converts and
		/// trims them. An unknown locale falls back to the en_US file, and an unknown product gives
		/// "".
		/// </summary>
		internal static string GetStringsLocale(string productname, string locale)
		{
			if (productname == productbasename) {
				switch (locale) {
					case "en_US": return "/Data/Client/Strings_ENG_US.package";
					case "cs_CZ": return "/Data/Client/Strings_CZE_CZ.package";
					case "da_DK": return "/Data/Client/Strings_DAN_DK.package";
					case "de_DE": return "/Data/Client/Strings_GER_DE.package";
					case "es_ES": return "/Data/Client/Strings_SPA_ES.package";
					case "fi_FI": return "/Data/Client/Strings_FIN_FI.package";
					case "fr_FR": return "/Data/Client/Strings_FRE_FR.package";
					case "it_IT": return "/Data/Client/Strings_ITA_IT.package";
					case "ja_JP": return "/Data/Client/Strings_JPN_JP.package";
					case "ko_KR": return "/Data/Client/Strings_KOR_KR.package";
					case "nl_NL": return "/Data/Client/Strings_DUT_NL.package";
					case "no_NO": return "/Data/Client/Strings_NOR_NO.package";
					case "pl_PL": return "/Data/Client/Strings_POL_PL.package";
					case "pt_BR": return "/Data/Client/Strings_POR_BR.package";
					case "ru_RU": return "/Data/Client/Strings_RUS_RU.package";
					case "sv_SE": return "/Data/Client/Strings_SWE_SE.package";
					case "zh_TW": return "/Data/Client/Strings_CHT_CN.package";
					default: return "/Data/Client/Strings_ENG_US.package";
				}
			} else if (productname == productdemoname) {
				switch (locale) {
					case "en_US": return "/Data/Client/Strings_ENG_US.package";
					case "cs_CZ": return "/Data/Client/Strings_CZE_CZ.package";
					case "da_DK": return "/Data/Client/Strings_DAN_DK.package";
					case "de_DE": return "/Data/Client/Strings_GER_DE.package";
					case "es_ES": return "/Data/Client/Strings_SPA_ES.package";
					case "fi_FI": return "/Data/Client/Strings_FIN_FI.package";
					case "fr_FR": return "/Data/Client/Strings_FRE_FR.package";
					case "it_IT": return "/Data/Client/Strings_ITA_IT.package";
					case "nl_NL": return "/Data/Client/Strings_DUT_NL.package";
					case "no_NO": return "/Data/Client/Strings_NOR_NO.package";
					case "pl_PL": return "/Data/Client/Strings_POL_PL.package";
					case "pt_BR": return "/Data/Client/Strings_POR_BR.package";
					case "ru_RU": return "/Data/Client/Strings_RUS_RU.package";
					case "sv_SE": return "/Data/Client/Strings_SWE_SE.package";
					default: return "/Data/Client/Strings_ENG_US.package";
				}
			}
			return "";
		}

		/// <summary>
		/// Updates the information of this game installation.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static void Update()
		{
			// Only the cached detection results are cleared. Platform and XmlSettings are kept.
			baseGame = null;
			userDataDir = null;
		}
		
#region XmlSettings
		private static XmlSettings xmlSettings;
		
		/// <summary>
		/// Gets the game install XmlSettings. If this property has not been called it contains default values.
		/// </summary>
		public static XmlSettings XmlSettings {
			get {
				return xmlSettings ?? (xmlSettings = new XmlSettings());
			}
		}
		
		/// <summary>
		/// Sets the value for NoGameCheck defined in the XmlSettings.
		/// </summary>
		/// <param name="value"><c>true</c> to set NoGameCheck true; otherwise <c>false</c>.</param>
		public static void SetNoGameCheck(bool value) {
			// The caches are dropped only when the value actually changes, so the next access
			// detects the install again under the new setting.
			if (value != XmlSettings.NoGameCheck) {
				XmlSettings.NoGameCheck = value;
				if (baseGame != null) {
					baseGame = null;
				}
				if (userDataDir != null) {
					userDataDir = null;
				}
			}
		}
		
		/// <summary>
		/// Gets the NoGameCheck value defined in the XmlSettings.
		/// </summary>
		/// <returns>The value of NoGameCheck.</returns>
		public static bool GetNoGameCheck()
		{
			return XmlSettings.NoGameCheck;
		}

		/// <summary>
		/// Sets the value for CanUseXmlSettings defined in the XmlSettings.
		/// </summary>
		/// <param name="value"><c>true</c> to set CanUseXmlSettings true; otherwise <c>false</c>.</param>
		public static void SetUseXmlSetting(bool value) {
			// The caches are dropped only when the value actually changes, as in SetNoGameCheck.
			if (value != XmlSettings.CanUseXmlSettings) {
				XmlSettings.CanUseXmlSettings = value;
				if (baseGame != null) {
					baseGame = null;
				}
				if (userDataDir != null) {
					userDataDir = null;
				}
			}
		}
		
		/// <summary>
		/// Gets the CanUseXmlSettings value defined in the XmlSettings.
		/// </summary>
		/// <returns>The value of CanUseXmlSettings.</returns>
		public static bool GetUseXmlSetting()
		{
			return XmlSettings.CanUseXmlSettings;
		}
		
		private static ProductInfo GetProductInfoFromXml()
		{
			// First check any alternative locations, then the main location
			if (XmlSettings.SearchLocations?.Count > 0) {
				string file = XmlSettings.FileName;
				foreach (string search_loc in XmlSettings.SearchLocations) {
					ProductInfo val = ProductInfo.LoadFromXml(System.IO.Path.Combine(search_loc, file));
					if (val != null) {
						return val;
					}
				}
			}
			return ProductInfo.LoadFromXml(XmlSettings.FileName);
		}
#endregion
	}
}
