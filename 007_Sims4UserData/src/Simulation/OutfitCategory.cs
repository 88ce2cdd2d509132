/*
 * Enumerates outfit categories numbered 0 through 10.
 */
namespace Sims4.UserData.Simulation
{

	public enum OutfitCategory
	{
		/// <summary>
		/// A negative value outside the 0–10 range.
		/// </summary>
		CurrentOutfit = -1,
		Everyday = 0,
		Formal = 1,
		Athletic = 2,
		Sleep = 3,
		Party = 4,
		Bathing = 5,
		Career = 6,
		Situation = 7,
		Special = 8,
		Swimsuit = 9,
		Reserved = 10,
	}
}
