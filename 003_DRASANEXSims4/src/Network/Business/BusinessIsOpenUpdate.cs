/*
 * Announces whether a zone's business is open and a 64-bit TimeOpened value, sent as a varint
 * rather than at fixed width like the zone id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessIsOpenUpdate : ProtoMessageBaseReduce<BusinessIsOpenUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsOpen { get; set; }

		[ProtoMember(3, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong TimeOpened { get; set; }
	}
}
