/*
 * Bundles a full SetBusinessData snapshot with repeated summary lines and employee rows for one
 * summary dialog.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessSummaryDialog : ProtoMessageBaseReduce<BusinessSummaryDialog>
	{
		[ProtoMember(1, ValueTypes.Message)]
		[DefaultValue(null)]
		public SetBusinessData BusinessData { get; set; }

		/// <summary>
		/// Each array element is written as its own field entry, so the order of elements on the
		/// wire follows array order.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public BusinessSummaryEntry[] LinesEntries { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ManageEmployeeRowData[] Employees { get; set; }
	}
}
