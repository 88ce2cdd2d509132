/*
 * Protobuf message pairing one bit id (varint field 1) with buff ids in field 2, which packed
 * encoding writes as a single length-delimited block.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
	public class BitAddedBuffList : ProtoMessageBaseReduce<BitAddedBuffList>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[System.ComponentModel.DefaultValue(0)]
		public ulong BitId
		{
			get;
			set;
		}

		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] BuffIds
		{
			get;
			set;
		}
	}
}
