/*
 * Top-level employee dialog message: the required hiring sim id followed by a repeated list of
 * ManageEmployeeJobData entries.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class ManageEmployeesDialog : ProtoMessageBaseReduce<ManageEmployeesDialog>
	{
		[ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong HiringSimId { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ManageEmployeeJobData[] Jobs { get; set; }
	}
}
