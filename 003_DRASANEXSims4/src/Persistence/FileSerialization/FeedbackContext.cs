/*
 * Groups the outcome of a persistence action: a required response code, the ErrorFeedback entries
 * for it, the action that produced it and any number of source locations.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class FeedbackContext : ProtoMessageBaseReduce<FeedbackContext>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint ActionResponseCode
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ErrorFeedback[] ErrorList
		{
			get;
			set;
		}
		/// <summary>
		/// DefaultValue(0) on this enum property refers to the PersistenceActions member whose
		/// value is 0.
		/// </summary>
		[ProtoMember(3, ValueTypes.Enum), DefaultValue(0)]
		public PersistenceActions SourceAction
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SourceFunctionFileLine[] SourceLines
		{
			get;
			set;
		}
	}
}
