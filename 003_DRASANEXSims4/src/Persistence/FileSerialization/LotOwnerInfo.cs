/*
 * Describes one lot in a neighborhood: its required description id, zone instance id, name and
 * description, template, venue key and eligibility, and the household-account pairs that own it.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class LotOwnerInfo : ProtoMessageBaseReduce<LotOwnerInfo>
	{
		/// <summary>
		/// LotDescriptionId is a varint at tag 1 and must be set, unlike ZoneInstanceId and
		/// VenueKey, which are fixed 64-bit and optional.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong LotDescriptionId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong ZoneInstanceId
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.String), DefaultValue((string)null)]
		public string LotName
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdAccountPair[] LotOwner
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.UInt32), DefaultValue(0)]
		public uint LotTemplateId
		{
			get;
			set;
		}
		/// <summary>
		/// The tags jump from 5 to 7; this class does not use tag 6.
		/// </summary>
		[ProtoMember(7, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong VenueKey
		{
			get;
			set;
		}
		[ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
		public bool VenueEligible
		{
			get;
			set;
		}
		[ProtoMember(9, ValueTypes.String), DefaultValue((string)null)]
		public string LotDescription
		{
			get;
			set;
		}
	}
}
