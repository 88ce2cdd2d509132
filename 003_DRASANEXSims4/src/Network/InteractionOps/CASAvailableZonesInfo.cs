/*
 * Protobuf message wrapping a repeated list of WorldZonesInfo entries, which in turn hold zones
 * grouped by world.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class CASAvailableZonesInfo : ProtoMessageBaseReduce<CASAvailableZonesInfo>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public WorldZonesInfo[] Zones { get; set; }


		#endregion //Public Fields



	}
}
