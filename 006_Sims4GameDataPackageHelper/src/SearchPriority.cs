/*
 * Names two search priorities; unset fields hold Default, which is zero.
 */
namespace Sims4.GameData.PackageHelper
{
	public enum SearchPriority
	{
		Default,
		UserDataMods
	}
}
