/*
 * Protobuf message with a single required boolean, Reserved, under field number 1, the only
 * content the message carries.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class TravelMenuResponse : ProtoMessageBaseReduce<TravelMenuResponse>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool Reserved { get; set; }


		#endregion //Public Fields



	}
}
