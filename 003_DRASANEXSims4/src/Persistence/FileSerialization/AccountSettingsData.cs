/*
 * Wraps account settings as a single required string at protobuf tag 1, so leaving Data unset
 * makes the message incomplete.
 */
using DRASANEX.Sims4.Persistence;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class AccountSettingsData : ProtoMessageBaseReduce<AccountSettingsData>
	{
		[ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
		public string Data
		{
			get;
			set;
		}
	}
}
