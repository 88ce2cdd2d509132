/*
 * Protobuf message describing one menu entry, nested in PieMenuCreate.Items. A required id and
 * localized label identify the entry. The rest adds skills, target ids, icons, a score, mood data,
 * a priority and tooltips, and all of it is optional.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.UI;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class PieMenuItem : ProtoMessageBaseReduce<PieMenuItem>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Id { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString LocString { get; set; }

		/// <summary>
		/// Packed repeated field: all values go in one length-delimited block of varints rather
		/// than one tag per value.
		/// </summary>
		[ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] RelatedSkills { get; set; }

		/// <summary>
		/// Same packed varint encoding as RelatedSkills.
		/// </summary>
		[ProtoMember(4, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] TargetIds { get; set; }

		[ProtoMember(5, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey Icon { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString DisabledText { get; set; }

		[ProtoMember(7, ValueTypes.Message)]
		[DefaultValue(null)]
		public ResourceKey ScoreIcon { get; set; }

		/// <summary>
		/// Field number 8 is skipped, so 7 is followed by 9. Numbers on the wire must match the
		/// peer, so renumbering breaks decoding.
		/// </summary>
		[ProtoMember(9, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong CategoryKey { get; set; }

		[ProtoMember(10, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool IsSuper { get; set; }

		[ProtoMember(11, ValueTypes.Float)]
		[DefaultValue(0)]
		public float Score { get; set; }

		[ProtoMember(12, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ResourceKey[] Icons { get; set; }

		/// <summary>
		/// Fixed64, so it is written as eight bytes whatever its value, unlike the varint fields
		/// around it.
		/// </summary>
		[ProtoMember(13, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong Mood { get; set; }

		[ProtoMember(14, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint MoodIntensity { get; set; }

		[ProtoMember(15, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint PieMenuPriority { get; set; }

		[ProtoMember(16, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString SuccessTooltip { get; set; }

		[ProtoMember(17, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public IconInfo[] IconInfos { get; set; }


		#endregion //Public Fields



	}
}
