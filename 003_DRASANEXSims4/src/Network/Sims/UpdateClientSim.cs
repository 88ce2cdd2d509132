/*
 * Protobuf message carrying a sim's id, active flag, plumbbob visibility and optional plumbbob
 * color; the class passes itself as the type argument of ProtoMessageBaseReduce.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Sims
{
	public class UpdateClientSim : ProtoMessageBaseReduce<UpdateClientSim>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Id { get; set; }

		[ProtoMember(2, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Active { get; set; }

		[ProtoMember(3, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool PlumbbobVisible { get; set; }

		[ProtoMember(4, ValueTypes.Enum)]
		[DefaultValue(0)]
		public UpdateClientSim.PB_Color PlumbbobColor { get; set; }

		public enum PB_Color
		{
			Green = 1,
			/// <summary>
			/// Blue takes the value 2 by C# enum numbering, and the declared default 0 is neither
			/// member.
			/// </summary>
			Blue
		}
	}
}
