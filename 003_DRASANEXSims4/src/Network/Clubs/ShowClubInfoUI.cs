/*
 * Names the club whose info UI is to be shown, by an id that is zero when unset.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Clubs
{
	public class ShowClubInfoUI : ProtoMessageBaseReduce<ShowClubInfoUI>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong ClubId { get; set; }
	}
}
