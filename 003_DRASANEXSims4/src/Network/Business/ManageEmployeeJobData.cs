/*
 * Describes one job category in employee management: current employees, candidate sims, open and
 * locked slot counts, a job type number, and a localized name with an icon.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.UI;

namespace DRASANEX.Sims4.Network.Business
{
	public class ManageEmployeeJobData : ProtoMessageBaseReduce<ManageEmployeeJobData>
	{
		/// <summary>
		/// Employees and AvailableSims share ManageEmployeeRowData, so only the field number tells
		/// a reader which list a row belongs to.
		/// </summary>
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ManageEmployeeRowData[] Employees { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ManageEmployeeRowData[] AvailableSims { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint OpenSlots { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint LockedSlots { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint JobType { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString JobName { get; set; }

		[ProtoMember(7, ValueTypes.Message)]
		[DefaultValue(null)]
		public IconInfo JobIcon { get; set; }
	}
}
