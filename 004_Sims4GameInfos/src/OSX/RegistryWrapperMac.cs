/*
 * Emulates a read-only part of the Windows registry on macOS by holding registry-export style
 * lines in memory: section headers such as "[KEY\PATH]", each followed by value lines such as
 * "Name"="text" or "Name"=dword:hex. FromInstallLog builds these lines from the game's install
 * log, giving HKEY_LOCAL_MACHINE plus one game key holding Locale, Install Dir and DisplayName
 * values; otherwise a source file is read lazily on first access. OpenBaseKey and
 * RegistryKey.OpenSubKey find header lines by case-insensitive prefix and return keys that
 * remember the header's path and line index, which FindValue and GetValue then rely on. Keys read
 * through the wrapper's Content, so closing the wrapper leaves them without lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Sims4.GameInfos.OSX {
	internal class RegistryWrapperMac : IDisposable {
		private bool _isDisposed;
		/// <summary>
		/// Lines in file order; keys store indexes into this list, so it must not be reordered or
		/// have lines inserted while keys are in use.
		/// </summary>
		private List<string> _content;
		private string _sourceFile;

		public RegistryWrapperMac() {
		}

		/// <summary>
		/// The file is not read here; Content loads it the first time it is needed.
		/// </summary>
		public RegistryWrapperMac(string filename) {
			this._sourceFile = filename;
		}

		public RegistryWrapperMac(List<string> registry) {
			this._content = registry;
		}

		public bool CanOpen {
			get {
				// True when lines are already held or the source file exists; OpenBaseKey and
				// OpenSubKey return null when this is false.
				return this._content != null || !string.IsNullOrEmpty(this.SourceFile) && File.Exists( this.SourceFile);
			}
		}

		private List<string> Content {
			get {
				if (this._content == null && File.Exists( this.SourceFile)) {
					this._content = new List<string>( File.ReadAllLines(this._sourceFile));
				}
				return this._content;
			}
		}

		private string SourceFile {
			get {
				return this._sourceFile;
			}
		}

		/// <summary>
		/// After this, Content returns null, so any key still open throws when it reads values or
		/// subkeys.
		/// </summary>
		public void CloseRegistry() {
			this._content = null;
			this._sourceFile = null;
		}

		public virtual void Dispose() {
			if (!this._isDisposed) {
				this.CloseRegistry();
				this._isDisposed = true;
			}
			GC.SuppressFinalize( this);
		}

		private void Save() {
			if (!this._isDisposed) {
				File.WriteAllLines(this.SourceFile, this.Content.ToArray());
			}
		}

		public RegistryWrapperMac.RegistryKey OpenBaseKey(string name) {
			if (!this.CanOpen) {
				return null;
			}
			// Expands the short form, e.g. "HKLM\SOFTWARE\Maxis" becomes
			// "HKEY_LOCAL_MACHINE\SOFTWARE\Maxis"; IndexOf with a count of 1 looks only at index
			// 4, so a name like "HKLMX" is left unchanged.
			if (name.StartsWith("HKLM", StringComparison.OrdinalIgnoreCase)) {
				if (name.Length > 4) {
					int separatorIndex = name.IndexOf('\\', 4, 1);
					if (separatorIndex != -1) {
						name = "HKEY_LOCAL_MACHINE\\" + name.Substring(separatorIndex + 1);
					}
				} else {
					name = "HKEY_LOCAL_MACHINE";
				}
			}
			// Trailing separators are removed so that "...\Maxis\" matches the header
			// "[...\Maxis]".
			name = name.TrimEnd(new char[]{' ', '\r', '\n', '\t', '\\', '/'});
			string prefix = string.Format("[{0}]", name);
			int index = 0;
			// First pass looks for the key's own header; the returned name takes the casing found
			// in the file.
			foreach (string line in this.Content) {
				if (line.StartsWith("[")) {
					if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) {
						return new RegistryWrapperMac.RegistryKey(this, line.Substring(1, Math.Max(0, prefix.Length - 2)), index);
					}
				}
				index++;
			}

			// Second pass accepts the first descendant header, e.g. "[HKEY_LOCAL_MACHINE\SOFTWARE"
			// matches "[HKEY_LOCAL_MACHINE\SOFTWARE\Maxis]". The key then points at the
			// descendant's line, so FindValue's header check fails and GetValue returns its
			// default, while GetSubKeyNames still works.
			prefix = string.Format("[{0}\\", name);
			index = 0;
			foreach (string line in Content) {
				if (line.StartsWith("[")) {
					if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) {
						return new RegistryWrapperMac.RegistryKey(this, line.Substring(1, Math.Max(0, prefix.Length - 2)), index);
					}
				}
				index++;
			}
			return null;
		}

		public static RegistryWrapperMac FromInstallLog(string filename) {
            List<string> logLines;
            if (File.Exists(filename)) {
                logLines = new List<string>(File.ReadAllLines(filename));
            } else {
                logLines = new List<string>();
            }
            // Only the last logging session in the file is used; entries written before it are
            // ignored.
            int sessionStart = logLines.LastIndexOf("Started logging");
            // The marker line may carry trailing whitespace, so fall back to a trimmed comparison.
            if (sessionStart == -1) {
                for (int i = logLines.Count - 1; i >= 0; i--) {
                    if (logLines[i].TrimEnd().EndsWith("Started logging")) {
                        sessionStart = i;
                        break;
                    }
                }
            }
            List<string> registryLines = new List<string>(new string[]{
				"[HKEY_LOCAL_MACHINE]"
			});
            // Without a session marker the result holds just the root header, so opening any key
            // below it returns null.
            if (sessionStart != -1) {
                registryLines.Add("[HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Maxis\\The Sims 4]");
                bool hasLocale;
                bool hasInstallPath;
                hasLocale = (hasInstallPath = false);
                System.Text.StringBuilder commandLineBuilder = new System.Text.StringBuilder();
                for (int j = sessionStart; j < logLines.Count; j++) {
                    // Each entry is taken as the text after the first double space, in the form
                    // "Key: value"; the key is lowercased so the comparisons below ignore case.
                    int separatorIndex = logLines[j].IndexOf("  ");
                    if (separatorIndex != -1) {
                        string entry = logLines[j].Substring(separatorIndex).Trim();
                        int colonIndex = entry.IndexOf(": ");
                        if (colonIndex != -1) {
                            string key = entry.Substring(0, colonIndex).ToLower();
                            // Command line arguments are joined with a space after each one, kept
                            // for the fallback below; the trailing space also lets
                            // ParseCommandLine's scans stop.
                            if (key.StartsWith("command line arg ")) {
                                commandLineBuilder.Append(entry.Substring(colonIndex+2).Trim().Trim(new char[]{' ', '\t'}) );
                                commandLineBuilder.Append(' ');
                                continue;
                            }
                            string value = entry.Substring(colonIndex+2).Trim().Trim(new char[]{' ', '\t', '"'});
                            if (key == "install locale") {
                                    registryLines.Add(string.Format("\"{0}\"=\"{1}\"", "Locale", value));
									hasLocale = true;
							} else if (key == "install path") {
								// This exact value is not recorded, so hasInstallPath stays false
								// and the command line can supply the path.
								if (value != "/Applications/The/") {
									registryLines.Add(string.Format("\"{0}\"=\"{1}\"", "Install Dir", value));
									hasInstallPath = true;
								}
							} else if (key == "(config)display game name") {
								registryLines.Add(string.Format("\"{0}\"=\"{1}\"", "DisplayName", value));
							}
						}
					}
				}
				// The fallback only adds what the log entries lacked; any exception inside it is
				// discarded, keeping the values already added.
				if (!hasInstallPath || !hasLocale) {
					try {
						RegistryWrapperMac.ParseCommandLine(registryLines, commandLineBuilder.ToString(), (!hasLocale), (!hasInstallPath));
					} catch {}
				}
				// A blank line ends the game key's value lines.
				registryLines.Add("");
			}
			return new RegistryWrapperMac(registryLines);
		}

		private static void ParseCommandLine(List<string> registry, string cmdline_str, bool loadLocale, bool loadPath) {
			// Options before the TouchUp invocation are skipped; 18 is the length of the searched
			// text, so the search resumes right after it.
			int searchStart = cmdline_str.IndexOf("_Installer/TouchUp");
			if (searchStart != -1) {
				searchStart += 18;
			} else {
				searchStart = 0;
			}
			int localeStart = cmdline_str.IndexOf("-locale ", searchStart, StringComparison.OrdinalIgnoreCase);
			if (localeStart != -1) {
				localeStart += 8;
			}
			if (localeStart != -1) {
				// The scans stop only on a space, which the builder's trailing space provides; a
				// scan that runs past the end throws IndexOutOfRangeException, which
				// FromInstallLog catches.
				while (cmdline_str[localeStart] == ' ') {
					localeStart++;
				}
				int localeEnd = localeStart;
				while (cmdline_str[localeEnd] != ' ') {
					localeEnd++;
				}
				string locale = cmdline_str.Substring(localeStart, localeEnd - localeStart);
				if (loadLocale) {
					registry.Add(string.Format("\"{0}\"=\"{1}\"", "Locale", locale));
				}
			}
			// The path is searched from the locale's position when one was found, so a
			// -installPath placed before -locale is not seen.
			int pathStart = cmdline_str.IndexOf("-installPath ", (localeStart != -1) ? localeStart : searchStart, StringComparison.OrdinalIgnoreCase);
			if (pathStart != -1) {
				pathStart += 13;
			}
			if (pathStart != -1) {
				while (cmdline_str[pathStart] == ' ') {
					pathStart++;
				}
				int pathEnd = pathStart;
				string installPath;
				// A quoted path may contain spaces: in "-installPath "/Applications/The Sims
				// 4.app" " the whole quoted text is taken, while an unquoted path ends at its
				// first space.
				if (cmdline_str[pathStart] == '"') {
					pathStart++;
					pathEnd++;
					while (cmdline_str[pathEnd] != '"') {
						pathEnd++;
					}
					installPath = cmdline_str.Substring(pathStart, pathEnd - pathStart).TrimEnd(new char[] { '\\', ' ', '\t' }).Trim();
				} else {
					while (cmdline_str[pathEnd] != ' ') {
						pathEnd++;
					}
					installPath = cmdline_str.Substring(pathStart, pathEnd - pathStart);
				}
				if (loadPath) {
					registry.Add(string.Format("\"{0}\"=\"{1}\"", "Install Dir", installPath));
				}
			}
		}

		/// <summary>
		/// A view onto the wrapper's lines, identified by the full key path and its header line
		/// index; it stores no values of its own.
		/// </summary>
		public class RegistryKey : IDisposable {
			#region Private Fields
			private bool disposed;
			private int parentIndex;
			private string parentName;
			private RegistryWrapperMac registry;
			#endregion

			#region Constructors
			private RegistryKey() {
			}

			internal RegistryKey(RegistryWrapperMac registry, string name, int index) {
				this.registry = registry;
				this.parentName = name;
				this.parentIndex = index;
			}
			#endregion
			#region Public Properties
			public string Name {
				get {
					return this.parentName;
				}
			}
			#endregion
			#region Public Methods
			public void Close() {
				this.parentIndex = -1;
				this.parentName = null;
				this.registry = null;
			}

			public virtual void Dispose() {
				if (!disposed) {
					Close();
					disposed = true;
				}
				GC.SuppressFinalize( this);
			}

			private int FindValue(string name, out string line) {
				// Values are read only if the stored index still points at this key's own header;
				// the scan below stops at the next header.
				if (this.registry.Content[this.parentIndex].StartsWith(string.Format( "[{0}]", this.parentName), StringComparison.OrdinalIgnoreCase)) {
					int i = this.parentIndex + 1;
					// An empty name selects the default value line, which begins with "@".
					if (name == "") {
						while (i < this.registry.Content.Count && !this.registry.Content[i].StartsWith("[")) {
							if (this.registry.Content[i].StartsWith("@")) {
								line = this.registry.Content[i];
								return i;
							}
							i++;
						}
					} else {
						// The closing quote is part of the prefix, so "Locale" does not match a
						// value named "LocaleX".
						string valuePrefix = string.Format("\"{0}\"", name);
						while (i < this.registry.Content.Count && !this.registry.Content[i].StartsWith("[")) {
							if (this.registry.Content[i].StartsWith(valuePrefix, StringComparison.OrdinalIgnoreCase)) {
								line = this.registry.Content[i];
								return i;
							}
							i++;
						}
					}
				}
				line = null;
				return -1;
			}

			/// <summary>
			/// Returns full paths for this key's own header and for every descendant at any depth,
			/// not just the direct children; for HKEY_LOCAL_MACHINE in FromInstallLog's output,
			/// both headers are returned.
			/// </summary>
			public string[] GetSubKeyNames() {
				return this.registry.Content
					.Where(line => {
						return line.StartsWith("[") && (line.StartsWith(string.Format("[{0}]", this.parentName), StringComparison.OrdinalIgnoreCase) || line.StartsWith(string.Format("{0}{1}\\", "[", this.parentName), StringComparison.OrdinalIgnoreCase));
					})
					.Select(line => line.Substring(1, line.IndexOf("]") - 1))
					.ToArray();
			}

			public object GetValue(string name, object defaultValue) {
				string line;
				if (this.FindValue(name, out line) != -1) {
					// Takes the text after the first "=", e.g. "Install Dir"="C:\\Games" gives
					// C:\Games once the doubled backslashes are collapsed.
					string value = line.Substring(line.IndexOf("=") + 1).Trim();
					if (value.StartsWith("\"")) {
						int valueStart = 1;
						// The backward search covers indexes 1 to the end, so the opening quote is
						// never taken as the closing one; without a closing quote the value runs
						// to the end.
						int valueEnd = value.LastIndexOf("\"", value.Length - 1, value.Length - valueStart);
						if (valueEnd == -1) {
							valueEnd = value.Length;
						}
						return value.Substring(valueStart, valueEnd - valueStart).Replace("\\\\", "\\");
					}
					if (value.StartsWith("dword:")) {
						// Hex is parsed, e.g. dword:0000001a gives 26; any other value type throws
						// NotSupportedException.
						return int.Parse(value.Substring(value.IndexOf("dword:") + 6), System.Globalization.NumberStyles.HexNumber);
					}
					throw new NotSupportedException();
				}
				return defaultValue;
			}

			public RegistryWrapperMac.RegistryKey OpenSubKey(string name) {
				if (!this.registry.CanOpen) {
					return null;
				}
				// Keys under SOFTWARE are also looked up below SOFTWARE\Wow6432Node.
				string altKey = null;
				// A name whose first segment is SOFTWARE is also tried under SOFTWARE\Wow6432Node
				// unless it already has that node, e.g. "SOFTWARE\Maxis\The Sims 4" also matches
				// FromInstallLog's Wow6432Node header.
				if (name.StartsWith("SOFTWARE", StringComparison.OrdinalIgnoreCase) && ( name.Length == 8 || name[8] == '\\')) {
					int wowNodeIndex = name.IndexOf("Wow6432Node");
					if (wowNodeIndex == -1 || wowNodeIndex > 9) {
						altKey = "SOFTWARE\\Wow6432Node";
					}
				}
				string prefix = string.Format("[{0}\\{1}]", this.parentName, name);
				string altPrefix = (altKey == null) ? null : string.Format("[{0}\\{1}]", this.parentName, altKey+name.Substring(8));
				int index = 0;
				// Both prefixes are tested on each line, so whichever matching header comes first
				// in the file is used.
				foreach (string line in this.registry.Content) {
					if (line.StartsWith("[")) {
						if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) {
							return new RegistryWrapperMac.RegistryKey (this.registry, line.Substring(1, Math.Max(0, prefix.Length - 2)), index);
						} else if (altPrefix != null && line.StartsWith(altPrefix, StringComparison.OrdinalIgnoreCase)) {
							return new RegistryWrapperMac.RegistryKey (this.registry, line.Substring(1, Math.Max(0, altPrefix.Length - 2)), index);
						}
					}
					index++;
				}

				// Descendant pass, as in OpenBaseKey; a key found here points at a descendant's
				// header, so its own values are not found.
				prefix = string.Format("[{0}\\{1}\\", this.parentName, name);
				altPrefix = (altKey == null) ? null : string.Format("[{0}\\{1}\\", this.parentName, altKey+name.Substring(8));
				index = 0;
				foreach (string line in this.registry.Content) {
					if (line.StartsWith("[")) {
						if (line.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) {
								return new RegistryWrapperMac.RegistryKey (this.registry, line.Substring(1, Math.Max(0, prefix.Length - 2)), index);
						} else if (altPrefix != null && line.StartsWith(altPrefix, StringComparison.OrdinalIgnoreCase)) {
								return new RegistryWrapperMac.RegistryKey (this.registry, line.Substring(1, Math.Max(0, altPrefix.Length - 2)), index);
						}
					}
					index++;
				}
				return null;
			}

			/// <summary>
			/// Keys are read-only; writing always throws.
			/// </summary>
			public void SetValue(string name, object newValue) {
				throw new NotSupportedException();
			}

			public override string ToString() {
				return this.parentName;
			}
		#endregion
		}
	}
}
