/*
 * Combinable location flags: each nonzero member is a distinct power of two.
 */
using System;

namespace Sims4.GameData.PackageHelper
{
	[Flags]
	public enum SearchPath
	{
		/// <summary>
		/// Being zero, Default equals a combination with no flags set.
		/// </summary>
		Default = 0,
		DataClient = 1,
		DataSimulation = 2,
		UserData = 4,
		UserDataMods = 8,
		Delta = 16,
		Custom = 32
	}
}
