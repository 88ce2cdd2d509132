/*
 * Message with one optional unsigned 64-bit mask value whose declared default is 0.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetVFXMask : ProtoMessageBaseReduce<SetVFXMask>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong VfxMask
		{
			get;
			set;
		}
	}
}
