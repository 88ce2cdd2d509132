/*
 * Defines build metadata as a settable lot object list and a raw byte array named Architecture.
 */
namespace Sims4.UserData
{
	public interface IBuildMetaData
	{
		DRASANEX.Sims4.Network.LotTemplatePB.LotObjectList LotObjectList { get; set; }
		byte[] Architecture { get; set; }
	}
}
