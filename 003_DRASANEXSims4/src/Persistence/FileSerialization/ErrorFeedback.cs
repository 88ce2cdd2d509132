/*
 * Describes one failure as a protobuf message: a required failure code, optional element,
 * function, file and line fields, and two numeric error codes.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class ErrorFeedback : ProtoMessageBaseReduce<ErrorFeedback>
	{
		/// <summary>
		/// Sets FailureCode to None, matching its DefaultValue, so a new instance already holds a
		/// value for the required tag 1.
		/// </summary>
		public ErrorFeedback()
		{
			this.FailureCode = ActionFailureCodes.None;
		}
		[ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required), DefaultValue(ActionFailureCodes.None)]
		public ActionFailureCodes FailureCode
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.String), DefaultValue((string)null)]
		public string ElementName
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.String), DefaultValue((string)null)]
		public string Function
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.String), DefaultValue((string)null)]
		public string Filename
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.UInt32), DefaultValue(0)]
		public uint Linenumber
		{
			get;
			set;
		}
		/// <summary>
		/// LastError and SystemErrorCode are plain unsigned integers at tags 6 and 7, and zero is
		/// the default for both.
		/// </summary>
		[ProtoMember(6, ValueTypes.UInt32), DefaultValue(0)]
		public uint LastError
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.UInt32), DefaultValue(0)]
		public uint SystemErrorCode
		{
			get;
			set;
		}
	}
}
