/*
 * Protobuf message for one situation goal, where only GoalId is required and the icon, texts,
 * iteration counts and audio sting may be left out.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Situations
{
	public class SituationGoal : ProtoMessageBaseReduce<SituationGoal>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint GoalId { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public IconInfo IconInfo { get; set; }

		[ProtoMember(3, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString GoalName { get; set; }

		/// <summary>
		/// Both iteration counts default to 0 when absent, and this class does not compare
		/// CurrentIterations with MaxIterations.
		/// </summary>
		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint MaxIterations { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CurrentIterations { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString GoalTooltip { get; set; }

		/// <summary>
		/// AudioSting is a ResourceKey message, null when not sent.
		/// </summary>
		[ProtoMember(7, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey AudioSting { get; set; }
	}
}
