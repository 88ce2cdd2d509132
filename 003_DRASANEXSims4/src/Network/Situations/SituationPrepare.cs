/*
 * Protobuf message for preparing a situation session, carrying picker entries for sims, optional
 * target and sim ids, and packed situation resource ids.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationPrepare : ProtoMessageBaseReduce<SituationPrepare>
	{
		/// <summary>
		/// The constructor sets IsTargeted to false, the same value its DefaultValue declares.
		/// </summary>
		public SituationPrepare()
		{
			IsTargeted = false;
		}

		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint SituationSessionId { get; set; }

		[ProtoMember(2, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsTargeted { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimPickerItem[] Sims { get; set; }

		/// <summary>
		/// TargetId and SimId are Fixed64, so each is written as eight bytes.
		/// </summary>
		[ProtoMember(4, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong TargetId { get; set; }

		[ProtoMember(5, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] SituationResourceId { get; set; }
	}
}
