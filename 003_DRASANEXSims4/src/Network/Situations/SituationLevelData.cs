/*
 * Protobuf message pairing a required localized description with a required maximum score
 * threshold for one situation level.
 */
using System;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationLevelData : ProtoMessageBaseReduce<SituationLevelData>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString Description { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint MaxThreshold { get; set; }
	}
}
