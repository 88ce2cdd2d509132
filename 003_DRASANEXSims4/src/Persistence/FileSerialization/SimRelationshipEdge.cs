/*
 * Points to a target node by its required id at tag 1 and carries an optional 64-bit EdgeData
 * value that is zero by default.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SimRelationshipEdge : ProtoMessageBaseReduce<SimRelationshipEdge>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong TargetNodeId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
		public ulong EdgeData
		{
			get;
			set;
		}
	}
}
