/*
 * Holds a list of command arguments encoded as protobuf; each Arg entry has one slot per scalar
 * type, at tags 1 through 7, and each slot has the default given on its attribute.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Commands
{
	public class RemoteArgs : ProtoMessageBaseReduce<RemoteArgs>
	{
		public class Arg : ProtoMessageBaseReduce<RemoteArgs.Arg>
		{
			[ProtoMember(1, ValueTypes.Bool), DefaultValue(false)]
			public bool Bool
			{
				get;
				set;
			}
			[ProtoMember(2, ValueTypes.Int32), DefaultValue(0)]
			public int Int32
			{
				get;
				set;
			}
			[ProtoMember(3, ValueTypes.Int64), DefaultValue(0)]
			public long Int64
			{
				get;
				set;
			}
			[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
			public uint Uint32
			{
				get;
				set;
			}
			[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
			public ulong Uint64
			{
				get;
				set;
			}
			[ProtoMember(6, ValueTypes.Float), DefaultValue(0)]
			public float Float
			{
				get;
				set;
			}
			[ProtoMember(7, ValueTypes.String), DefaultValue((string)null)]
			public string String
			{
				get;
				set;
			}
		}
		/// <summary>
		/// Repeated tag 1: each element is written as its own embedded Arg message, and the array
		/// order is the order the arguments appear on the wire.
		/// </summary>
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public RemoteArgs.Arg[] Args
		{
			get;
			set;
		}
	}
}
