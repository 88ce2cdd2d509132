/*
 * Protobuf message describing one zone: its id, names, world id, lot template id and lot
 * description id, all optional with zero or null defaults.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class ZoneInfo : ProtoMessageBaseReduce<ZoneInfo>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Id { get; set; }

		/// <summary>
		/// Field number 2 is skipped and Name is field 3. Changing these numbers would break
		/// decoding against the other side.
		/// </summary>
		[ProtoMember(3, ValueTypes.String)]
		[DefaultValue(null)]
		public string Name { get; set; }

		[ProtoMember(4, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString DefaultName { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint WorldId { get; set; }

		[ProtoMember(6, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint LotTemplateId { get; set; }

		[ProtoMember(7, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong LotDescriptionId { get; set; }


		#endregion //Public Fields



	}
}
