/*
 * Message with one required signed 32-bit profit value, so negative amounts can be represented.
 */
using DRASANEX.Sims4.Network.DistributorOps;
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetRetailDailyNetProfit : ProtoMessageBaseReduce<SetRetailDailyNetProfit>
	{
		[ProtoMember(1, ValueTypes.Int32, Kind = LabelKinds.Required)]
		public int DailyRetailNetProfit
		{
			get;
			set;
		}
	}
}
