/*
 * Lists commands as protobuf messages; each Command carries a required name at tag 1 plus optional
 * description and usage text at tags 2 and 3.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Commands
{
	public class RemoteUpdate : ProtoMessageBaseReduce<RemoteUpdate>
	{
		public class Command : ProtoMessageBaseReduce<RemoteUpdate.Command>
		{
			/// <summary>
			/// Required: a Command must have Name set to be a complete message, while Desc and
			/// Usage may stay null.
			/// </summary>
			[ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
			public string Name
			{
				get;
				set;
			}
			[ProtoMember(2, ValueTypes.String), DefaultValue((string)null)]
			public string Desc
			{
				get;
				set;
			}
			[ProtoMember(3, ValueTypes.String), DefaultValue((string)null)]
			public string Usage
			{
				get;
				set;
			}
		}
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public RemoteUpdate.Command[] Commands
		{
			get;
			set;
		}
	}
}
