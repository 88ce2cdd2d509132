/*
 * Lists Sim life stages as unsigned codes, with each stage other than None taking its own bit, so
 * stages can be OR-ed into masks.
 */
namespace Sims4.UserData.Simulation
{
	public enum SimAge : uint
	{
		None = 0,
		Baby = 1,
		Toddler_Unused = 2,
		Child = 4,
		Teen = 8,
		YoungAdult = 16,
		Adult = 32,
		Elder = 64
	}
}
