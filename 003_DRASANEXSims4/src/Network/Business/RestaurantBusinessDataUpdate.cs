/*
 * Restaurant-specific business data, nested as field 15 of SetBusinessData: the chosen ingredient
 * option, whether it is unlocked, and the chosen advertising option, beside the zone id.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Business
{
	public class RestaurantBusinessDataUpdate : ProtoMessageBaseReduce<RestaurantBusinessDataUpdate>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ZoneId { get; set; }

		[ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint IngredientChosen { get; set; }

		[ProtoMember(3, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsIngredientUnlocked { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint AdvertisingChosen { get; set; }
	}
}
