/*
 * Holds restaurant state: an ingredient quality enum value, a queue of per-meal profits, a dining
 * spot count and an advertising type.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class RestaurantSaveData : ProtoMessageBaseReduce<RestaurantSaveData>
	{
		[ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint IngredientQualityEnum { get; set; }

		/// <summary>
		/// Packed unsigned varints: profits of 5, 200 and 300 take 1, 2 and 2 bytes, five payload
		/// bytes in one length-delimited field.
		/// </summary>
		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] ProfitPerMealQueue { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint DiningSpotCount { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint AdvertisingType { get; set; }
	}
}
