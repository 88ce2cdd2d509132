/*
 * Fills game string-table text: brace placeholders are resolved by sim gender or by numeric
 * values, and literal backslash-n sequences become real line breaks. Both Format overloads call
 * GetRanges to find placeholders, copy the text between them, replace or drop each one, then
 * expand lines. Any exception during this makes them fall back to the original string with only
 * line expansion. SimInfo and ObjInfo carry the names, gender and plurality used for such text.
 */
using DRASANEX.Sims4.Persistence.FileSerialization;
using Sims4.UserData.Simulation;
using System;
using System.Collections.Generic;
using System.Text;

namespace Sims4TrayImporter.Helpers {
	internal static class StringTableFormater {
		public static string Format(string s, params SimInfo[] sims) {
			if (string.IsNullOrWhiteSpace(s))
				return s;
			// Only the first brace is checked; a doubled brace there skips placeholder parsing
			// entirely.
			if (s.IndexOf('{') != -1 && s[s.IndexOf('{') + 1] != '{') {
				try {
					List<TextRangeIndexed> ranges = GetRanges(s);
					StringBuilder sb = new StringBuilder();
					int last = 0;
					for (int i = 0; i < ranges.Count; i++) {
						if (ranges[i].start != last)
							sb.Append(s.Substring(last, ranges[i].start - last));
						// Example "{M0.he}": start 0, gender 'M', index 0, end 7, so Substring(4,
						// 2) appends "he". Placeholders with any other letter emit nothing.
						char gender = s[ranges[i].start + 1];
						if (gender == 'M') {
							// A null sims array makes every masculine variant appear.
							if (sims == null || sims[ranges[i].index].Gender == SimGender.Male)
								sb.Append(s.Substring(ranges[i].start + 4, ranges[i].end - 1 - (ranges[i].start + 4)));
						} else if (gender == 'F') {
							if (sims[ranges[i].index].Gender == SimGender.Female)
								sb.Append(s.Substring(ranges[i].start + 4, ranges[i].end - 1 - (ranges[i].start + 4)));
						}
						last = ranges[i].end;
					}
					if (last < s.Length)
						sb.Append(s.Substring(last, s.Length - last));
					// Line expansion runs after substitution, so it also applies to the inserted
					// text.
					return ExpandLines(sb).ToString();
				} catch { }
			}
			return ExpandLines(s);
		}

		public static string Format(string s, params long[] values) {
			if (s.IndexOf('{') != -1 && s[s.IndexOf('{') + 1] != '{') {
				try {
					List<TextRangeIndexed> ranges = GetRanges(s);
					StringBuilder sb = new StringBuilder();
					int last = 0;
					for (int i = 0; i < ranges.Count; i++) {
						if (ranges[i].start != last)
							sb.Append(s.Substring(last, ranges[i].start - last));
						// Example "{0.Number}": index 0 comes from the digit at start+1, and
						// "Number" starts at start+3. A missing value prints -1, and other
						// placeholders are dropped.
						if (s[ranges[i].start + 3] == 'N' && s.Substring(ranges[i].start + 3, 6) == "Number") {
							if (values != null && ranges[i].index < values.Length)
								sb.Append(values[ranges[i].index]);
							else
								sb.Append("-1");
						}
						last = ranges[i].end;
					}
					if (last < s.Length)
						sb.Append(s.Substring(last, s.Length - last));
					return ExpandLines(sb).ToString();
				} catch { }
			}
			return ExpandLines(s);
		}

		/// <summary>
		/// Replaces the two-character sequence backslash-n, not an existing newline.
		/// </summary>
		public static string ExpandLines(string s) {
			if (!string.IsNullOrWhiteSpace(s))
				return s.Replace("\\n", Environment.NewLine);
			return s;
		}

		public static StringBuilder ExpandLines(StringBuilder sb) {
			return sb.Replace("\\n", Environment.NewLine);
		}

		private static List<TextRangeIndexed> GetRanges(string s) {
			int brace = s.IndexOf('{');
			if (brace != -1 && s[brace + 1] != '{') {
				List<TextRangeIndexed> ranges = new List<TextRangeIndexed>(2);
				for (int i = brace; i < s.Length; i++) {
					if (s[i] == '{') {
						for (int j = i + 1; j < s.Length; j++) {
							// A brace right after the opening one is a "{{" escape and is skipped
							// by moving i past it. A later brace inside a placeholder is ignored.
							if (s[j] == '{') { if (j == i + 1) { i = j; break; } else continue; }
							if (s[j] == '}') {
								// The index is the digit right after the brace, or else the
								// character after that. A value below '0' makes the constructor
								// throw, which Format catches.
								if (s[i + 1] >= 0x30 && s[i + 1] <= 0x39)
									ranges.Add(new TextRangeIndexed(s[i + 1] - 0x30, i, j + 1));
								else
									ranges.Add(new TextRangeIndexed(s[i + 2] - 0x30, i, j + 1));
								i = j;
								break;
							}
						}
					}
				}
				return ranges;
			}
			return new List<TextRangeIndexed>(0);
		}

		/// <summary>
		/// Holds a placeholder's argument index and its span in the string, where end is exclusive.
		/// </summary>
		private struct TextRangeIndexed {
			public int index, start, end;
			public TextRangeIndexed(int index, int start, int end) {
				if (index < 0)
					throw new ArgumentOutOfRangeException("index");
				this.index = index;
				this.start = start;
				this.end = end;
			}
			public int Lenght => end - start;
			public string GetText(string s) {
				return s.Substring(start, end - start);
			}
		}

		public class SimInfo {
			private SimData _simData;
			public SimInfo(SimData simData) {
				_simData = simData;
			}

			public string Name => _simData == null ? "<none>" : _simData.HouseholdName;
			public string LastName => _simData == null ? "<none>" : _simData.LastName;
			public string FirstName => _simData == null ? "<none>" : _simData.FirstName;
			/// <summary>
			/// Without SimData, Gender defaults to Male and Age to YoungAdult.
			/// </summary>
			public SimGender Gender => (SimGender)(_simData?.Gender ?? (uint)SimGender.Male);
			public SimAge Age => (SimAge)(_simData?.Age ?? (uint)SimAge.YoungAdult);
		}

		public class ObjInfo {
			public ObjInfo(string objName) {
				if (objName != null) {
					// "lamp|FV" gives Name "lamp", Female and plural. "lamp|X" keeps the whole
					// string as Name.
					int l = objName.LastIndexOf('|');
					int sub = objName.Length - l;
					// sub includes the bar, so only suffixes of at most two characters are parsed.
					if (l != -1 && sub <= 3) {
						bool defined = false;
						if (sub > 1) {
							switch (objName[l + 1]) {
								case 'F': Gender = SimGender.Female; defined = true; break;
								case 'M': Gender = SimGender.Male; defined = true; break;
								default: Gender = SimGender.Male; break;
							}
						}
						if (sub == 3 && objName[l + 2] == 'V') {
							defined = true;
							IsPlural = true;
						}
						if (defined) {
							Name = objName.Substring(0, l);
							return;
						}
					}
				}
				Name = objName;
			}

			public string Name { get; }
			public SimGender Gender { get; }
			public bool IsSingle => !IsPlural;
			public bool IsPlural { get; }
		}
	}
}
