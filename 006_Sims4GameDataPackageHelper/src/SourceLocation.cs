/*
 * Plain sequential values, not flags, so their numbers do not match SearchPath's.
 */
namespace Sims4.GameData.PackageHelper
{
	public enum SourceLocation
	{
		/// <summary>
		/// Being zero, Unknown is what an unset value holds.
		/// </summary>
		Unknown,
		DataClient,
		DataSimulation,
		UserData,
		UserDataMods,
		UserDataOthers,
		Custom
	}
}
