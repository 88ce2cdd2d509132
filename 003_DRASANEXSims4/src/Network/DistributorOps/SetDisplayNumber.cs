/*
 * Holds a list of unsigned numbers sent packed, as one length-delimited block instead of one
 * tagged entry per value.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetDisplayNumber : ProtoMessageBaseReduce<SetDisplayNumber>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] Number
		{
			get;
			set;
		}
	}
}
