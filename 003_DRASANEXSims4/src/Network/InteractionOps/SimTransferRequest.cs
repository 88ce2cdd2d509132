/*
 * Protobuf message naming a source household, a target household and an active sim. Each is an
 * optional eight-byte fixed64 id that defaults to zero.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class SimTransferRequest : ProtoMessageBaseReduce<SimTransferRequest>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SourceHouseholdId { get; set; }

		[ProtoMember(2, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong TargetHouseholdId { get; set; }

		[ProtoMember(3, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ActiveSimId { get; set; }


		#endregion //Public Fields



	}
}
