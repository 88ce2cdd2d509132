/*
 * Protobuf message grouping ZoneInfo entries under one world, with a plain name, a localized
 * default name and a world id. CASAvailableZonesInfo holds an array of these, giving a two-level
 * layout of worlds and then zones.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class WorldZonesInfo : ProtoMessageBaseReduce<WorldZonesInfo>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.String)]
		[DefaultValue(null)]
		public string Name { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString DefaultName { get; set; }

		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public ZoneInfo[] Zones { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint WorldId { get; set; }


		#endregion //Public Fields



	}
}
