/*
 * Protobuf message listing the sims for one job resource in a situation session. The sims appear
 * both as a packed array of raw ids and as SituationJobSim messages. The message also has an
 * optional lock flag and requirements text.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationJobSims : ProtoMessageBaseReduce<SituationJobSims>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint SituationSessionId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong JobResourceId { get; set; }

		/// <summary>
		/// SimIds and Sims are separate fields, and this class does not keep them in step.
		/// </summary>
		[ProtoMember(3, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SimIds { get; set; }

		[ProtoMember(4, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool LockSelection { get; set; }

		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SituationJobSim[] Sims { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString Requirements { get; set; }
	}
}
