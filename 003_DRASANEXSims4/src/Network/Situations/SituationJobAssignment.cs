/*
 * Protobuf message tying a sim id to a job name and description, both required LocalizedString
 * messages, with an optional tooltip.
 */
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationJobAssignment : ProtoMessageBaseReduce<SituationJobAssignment>
	{
		/// <summary>
		/// Fixed64 always writes the sim id as eight bytes, whatever its size.
		/// </summary>
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString Name { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString Desc { get; set; }

		[ProtoMember(4, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString Tooltip { get; set; }
	}
}
