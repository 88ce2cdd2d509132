/*
 * Sends the state of a relationship from an actor Sim to a target as one protobuf message: a
 * score, relationship bits, track bits, handshake bits and tracks, plus what is known of the
 * target's traits, career tracks and stats. Only the actor id is required. The target can be given
 * as a Sim id, a manager object id or an instance id, and all three are optional.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Commodities
{
	public class RelationshipUpdate : ProtoMessageBaseReduce<RelationshipUpdate>
	{
		[ProtoMember(1, ValueTypes.Float), DefaultValue(0)]
		public float Score { get; set; }

		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] BitIds { get; set; }

		/// <summary>
		/// Field number 5 is declared between fields 2 and 3; the tag numbers, not the order of the
		/// properties, set the wire layout, so renumbering any field breaks existing data.
		/// </summary>
		[ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] TrackBitIds { get; set; }

		[ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong ActorSimId { get; set; }

		[ProtoMember(4, ValueTypes.UInt64), DefaultValue(0)]
		public ulong TargetSimId { get; set; }

		[ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] HandshakeBitIds { get; set; }

		[ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public RelationshipTrack[] Tracks { get; set; }

		[ProtoMember(8, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] KnownTraitIds { get; set; }

		[ProtoMember(9, ValueTypes.Message), DefaultValue((Consts.ManagerObjectId)null)]
		public Consts.ManagerObjectId TargetId { get; set; }
		[ProtoMember(10, ValueTypes.UInt64), DefaultValue(0)]
		public ulong TargetInstanceId { get; set; }
		/// <summary>
		/// Fixed64, unlike the varint ids around it, so it always takes eight bytes.
		/// </summary>
		[ProtoMember(11, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong TargetSimSignificantOtherId { get; set; }

		/// <summary>
		/// A count held apart from KnownTraitIds; the code does not tie the two together.
		/// </summary>
		[ProtoMember(12, ValueTypes.UInt32), DefaultValue(0)]
		public uint NumTraits { get; set; }
		[ProtoMember(13, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] KnownCareertrackIds { get; set; }
		[ProtoMember(14, ValueTypes.UInt64), DefaultValue(0)]
		public ulong LastUpdateTime { get; set; }

		[ProtoMember(15, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public ulong[] KnownStatIds { get; set; }
	}
}
