/*
 * Single-field message naming one sim by its 64-bit id, written as a fixed eight-byte value.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessCustomerUpdate : ProtoMessageBaseReduce<BusinessCustomerUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }
	}
}
