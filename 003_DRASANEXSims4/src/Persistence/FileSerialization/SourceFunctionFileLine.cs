/*
 * Records one source location as a function name, file name and line number, all optional;
 * FeedbackContext.SourceLines repeats it, and ErrorFeedback carries the same three fields at tags
 * 3 to 5.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SourceFunctionFileLine : ProtoMessageBaseReduce<SourceFunctionFileLine>
	{
		[ProtoMember(1, ValueTypes.String), DefaultValue((string)null)]
		public string Function
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.String), DefaultValue((string)null)]
		public string Filename
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
		public uint Linenumber
		{
			get;
			set;
		}
	}
}
