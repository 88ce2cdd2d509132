/*
 * Protobuf message for a travel menu: a required sim id, plus an optional selected lot id, world
 * id, lot name and friend account string. Unset numbers default to zero and unset strings to null.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class TravelMenuCreate : ProtoMessageBaseReduce<TravelMenuCreate>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SelectedLotId { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint SelectedWorldId { get; set; }

		[ProtoMember(4, ValueTypes.String)]
		[DefaultValue(null)]
		public string SelectedLotName { get; set; }

		[ProtoMember(5, ValueTypes.String)]
		[DefaultValue(null)]
		public string FriendAccount { get; set; }


		#endregion //Public Fields



	}
}
