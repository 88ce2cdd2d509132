/*
 * Defines two unsigned gender codes, each a single bit (bits 12 and 13) that lies clear of every
 * SimAge bit.
 */
namespace Sims4.UserData.Simulation
{
	public enum SimGender : uint
	{
		Male = 4096,
		Female = 8192
	}
}
