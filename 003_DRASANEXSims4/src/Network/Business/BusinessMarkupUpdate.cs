/*
 * Reports the markup a zone's business has chosen as a 32-bit float; SetBusinessData carries the
 * same value under field 9.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessMarkupUpdate : ProtoMessageBaseReduce<BusinessMarkupUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.Float)]
		[DefaultValue(0)]
		public float MarkupChosen { get; set; }
	}
}
