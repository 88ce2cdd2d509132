/*
 * Names three override-search modes; None comes first, so it is the zero default.
 */
namespace Sims4.GameData.PackageHelper
{
	public enum SearchForOverride
	{
		None,
		First,
		MultiInUserDataMods
	}
}
