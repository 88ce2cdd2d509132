/*
 * Protobuf message type declaring no fields of its own.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class MoveInMoveOutInfo : ProtoMessageBaseReduce<MoveInMoveOutInfo>
	{
	}
}
