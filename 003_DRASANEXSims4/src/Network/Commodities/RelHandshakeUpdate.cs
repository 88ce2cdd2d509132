using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Commodities
{
	/// <summary>
	/// For communicating handshakes on relationships, using bit-level handshakes
	/// </summary>
	public class RelHandshakeUpdate : ProtoMessageBaseReduce<RelHandshakeUpdate>
	{
		/// <summary>
		/// These numbers are what travels on the wire. Renumbering a value changes its meaning for
		/// the other side.
		/// </summary>
		public enum HandshakeStatus
		{
			None = 0,
			Pending = 1,
			Accepted = 2,
			Denied = 3,
			/// <summary>
			/// Pending, but maybe not from this client
			/// </summary>
			PendingReciever = 4,
		}


		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong ActorSimId { get; set; }
		[ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong TargetSimId { get; set; }
		/// <summary>
		/// BitIds are 32-bit here, unlike the 64-bit bit ids in RelationshipUpdate.
		/// </summary>
		[ProtoMember(3, ValueTypes.UInt32, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public uint[] BitIds { get; set; }

		[ProtoMember(4, ValueTypes.Enum, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
		public HandshakeStatus[] BitStatus { get; set; }
	}
}
