/*
 * Reports a zone's available funds and a separate VfxAmount. Both are signed Int32, so negative
 * values are representable; protobuf writes a negative int32 varint in ten bytes.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessFundsUpdate : ProtoMessageBaseReduce<BusinessFundsUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int AvailableFunds { get; set; }

		[ProtoMember(3, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int VfxAmount { get; set; }
	}
}
