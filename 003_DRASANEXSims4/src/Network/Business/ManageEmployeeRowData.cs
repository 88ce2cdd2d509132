/*
 * Describes one sim's row in employee management: its id, localized satisfaction text, pay, skill
 * entries, and current and maximum career levels.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Business
{
	public class ManageEmployeeRowData : ProtoMessageBaseReduce<ManageEmployeeRowData>
	{
		/// <summary>
		/// SimId is the only required member; every other member is optional or repeated and falls
		/// back to zero or null.
		/// </summary>
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString SatisfactionString { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Pay { get; set; }

		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ManageEmployeeSkillData[] SkillData { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint CurrentCareerLevel { get; set; }

		[ProtoMember(6, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint MaxCareerLevel { get; set; }
	}
}
