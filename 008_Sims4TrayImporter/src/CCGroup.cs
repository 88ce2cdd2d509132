/*
 * Builds a group of content items for one category and derives its fixed internal name and its
 * localized display name from that category. It also flattens the nested items for callers. The
 * hash code comes from Name alone, so the keyed collections in CCList treat two groups with the
 * same name as one entry.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Sims4TrayImporter
{
	[System.Diagnostics.DebuggerDisplay("Name = {Name}, Items.Count = {Items?.Count ?? 0}")]
	class CCGroup
	{
		public const string InternalsName = "Internals";

		public CCGroup(CCGroupCategory category)
		{
			// GetName ignores its second argument, and any category outside the seven it lists
			// throws NotSupportedException here, so construction fails for that category.
			Name = GetName(category, category.ToString());
			DisplayName = GetDisplayName(category, Name);
			Category = category;
			Items = new CCList.CCItemCollection();
		}

		public CCGroupCategory Category { get; }
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public CCList.CCItemCollection Items { get; set; }
		public ListViewGroup View { get; set; }

		private static string GetName(CCGroupCategory category, string defaultName)
		{
			 switch (category) {
				case CCGroupCategory.Internals: return "Internals";
				case CCGroupCategory.ModsMatched: return "Mods - Matched";
				case CCGroupCategory.ModsOverrides: return "Mods - Overrides";
				case CCGroupCategory.ModsNotFound: return "Mods - Missing";
				case CCGroupCategory.Externals: return "Custom Paths";
				case CCGroupCategory.DLCsNotFound: return "Packs - Missing";
				case CCGroupCategory.Originals: return "Originals";
				default: throw new System.NotSupportedException();
			}
		}

		private static string GetDisplayName(CCGroupCategory category, string defaultName)
		{
			switch (category) {
				case CCGroupCategory.ModsMatched: return StringsLocale.CC_Matched;
				case CCGroupCategory.ModsOverrides: return StringsLocale.CC_Overrides;
				case CCGroupCategory.ModsNotFound: return StringsLocale.CC_Missing;
				case CCGroupCategory.Externals: return StringsLocale.CC_Customs;
				case CCGroupCategory.DLCsNotFound: return StringsLocale.CC_Packs;
				case CCGroupCategory.Originals: return StringsLocale.CC_Originals;
				case CCGroupCategory.Internals: return StringsLocale.CC_Internals;
				default: return defaultName;
			}
		}

		public override int GetHashCode()
		{
			// A null Name hashes like an empty string; if Name changes after the group is stored
			// in a CCGroupCollection, that collection still holds the old hash.
			return (Name ?? "").GetHashCode();
		}

		/// <summary>
		/// Yields depth-first to three levels: each item, then its children, then their children;
		/// anything deeper is not returned, and a null or empty child list is skipped.
		/// </summary>
		public IEnumerable<CCItem> EnumerateAllItems()
		{
			foreach (var item in Items) {
				yield return item;
				if (item.Items?.Count > 0) {
					foreach (var subitem in item.Items) {
						yield return subitem;
						if (subitem.Items?.Count > 0) {
							foreach (var subsubitem in subitem.Items) {
								yield return subsubitem;
							}
						}
					}
				}
			}
		}
	}
}
