/*
 * Forms one node of the relationship graph: a required NodeId, the sim id, genus and names, and
 * the edges leaving the node. Each SimRelationshipEdge names its target by id, so edges refer to
 * other nodes instead of embedding them.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SimRelationshipNode : ProtoMessageBaseReduce<SimRelationshipNode>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong NodeId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
		public ulong SimId
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message), DefaultValue((string)null)]
		public GenusData Genus
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.String), DefaultValue((string)null)]
		public string FirstName
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.String), DefaultValue((string)null)]
		public string LastName
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimRelationshipEdge[] OutgoingEdges
		{
			get;
			set;
		}
	}
}
