/*
 * Describes one row of a business summary as a protobuf message: a localized name and value, and a
 * kind that marks the row as an ordinary entry, a total or a subtotal.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.Business
{
	public class BusinessSummaryEntry : ProtoMessageBaseReduce<BusinessSummaryEntry>
	{
		/// <summary>
		/// Sets EntryType to Normal, the zero value that its DefaultValue attribute also names.
		/// </summary>
		public BusinessSummaryEntry()
		{
			EntryType = BusinessSummaryEntryType.Normal;
		}

		public enum BusinessSummaryEntryType
		{
			Normal = 0,
			Total = 1,
			SubTotal = 2,
		}

		[ProtoMember(1, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString EntryName { get; set; }

		[ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString EntryValue { get; set; }

		[ProtoMember(3, ValueTypes.Enum), DefaultValue(BusinessSummaryEntryType.Normal)]
		public BusinessSummaryEntryType EntryType { get; set; }
	}
}
