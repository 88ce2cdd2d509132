/*
 * Pairs a buff bucket number with a 32-bit float total for that bucket; CustomerBusinessData holds
 * a repeated list of these pairs.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessBuffBucketTotal : ProtoMessageBaseReduce<BusinessBuffBucketTotal>
	{
		[ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint BuffBucket { get; set; }

		[ProtoMember(2, ValueTypes.Float)]
		[DefaultValue(0)]
		public float BuffBucketTotal { get; set; }
	}
}
