/*
 * Holds one customer's id, their buff ids, per-bucket buff totals and the id of the last buff.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class CustomerBusinessData : ProtoMessageBaseReduce<CustomerBusinessData>
	{

		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong CustomerId { get; set; }

		/// <summary>
		/// Packed, so all buff ids go into one length-delimited field; three ids take 24 bytes of
		/// payload because each Fixed64 is eight bytes.
		/// </summary>
		[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] CustomerBuffs { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public BusinessBuffBucketTotal[] BuffBucketTotals { get; set; }

		[ProtoMember(4, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong LastBuffId { get; set; }
	}
}
