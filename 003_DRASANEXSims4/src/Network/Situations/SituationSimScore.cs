/*
 * Protobuf message with one sim's required id and score, an optional job icon and an optional
 * version id that defaults to 0.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationSimScore : ProtoMessageBaseReduce<SituationSimScore>
	{
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Score { get; set; }

		[ProtoMember(3, ValueTypes.Message)]
		[DefaultValue(null)]
		public IconInfo JobIconInfo { get; set; }

		/// <summary>
		/// VersionId is not compared or incremented here; it is only carried.
		/// </summary>
		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint VersionId { get; set; }
	}
}
