/*
 * Retail-specific business data, nested as field 16 of SetBusinessData; it carries only the zone
 * id.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class RetailBusinessDataUpdate : ProtoMessageBaseReduce<RetailBusinessDataUpdate>
	{

		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }
	}
}
