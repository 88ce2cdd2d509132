/*
 * Carries the reply to a command as a protobuf message: a required success flag at tag 1 and
 * optional result text at tag 2.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
namespace DRASANEX.Sims4.Commands
{
	public class CommandResponse : ProtoMessageBaseReduce<CommandResponse>
	{
		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Resultcode
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.String), System.ComponentModel.DefaultValue((string)null)]
		public string ResultString
		{
			get;
			set;
		}
	}
}
