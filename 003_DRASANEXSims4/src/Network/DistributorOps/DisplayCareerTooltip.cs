/*
 * Holds two optional 64-bit fields with zero defaults: a career uid sent as a varint, and a sim id
 * sent as fixed 64.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.S4Common;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class DisplayCareerTooltip : ProtoMessageBaseReduce<DisplayCareerTooltip>
	{
		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong CareerUid { get; set; }

		/// <summary>
		/// In protobuf encoding Fixed64 always takes eight bytes, while field 1 is a
		/// variable-length varint.
		/// </summary>
		[ProtoMember(2, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }
	}
}
