/*
 * Carries a zone id and the chosen advertisement number as a two-field protobuf message, with the
 * zone id written as eight fixed bytes.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessAdvertisementUpdate : ProtoMessageBaseReduce<BusinessAdvertisementUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint AdvertisementChosen { get; set; }
	}
}
