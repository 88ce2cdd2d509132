/*
 * Message carrying one optional 64-bit ensemble id with a default of 0, laid out like
 * StartEnsemble.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class EndEnsemble : ProtoMessageBaseReduce<EndEnsemble>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong EnsembleId
		{
			get;
			set;
		}
	}
}
