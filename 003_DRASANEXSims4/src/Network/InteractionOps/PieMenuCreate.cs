/*
 * Protobuf message that carries a menu for one sim: the required sim id, repeated PieMenuItem
 * entries, client and server reference ids, category tokens, a tooltip for the disabled state and
 * a flag to suppress the social front page.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class PieMenuCreate : ProtoMessageBaseReduce<PieMenuCreate>
	{


		#region Public Fields

		/// <summary>
		/// Required, so it is expected on the wire even when zero.
		/// </summary>
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Sim { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public PieMenuItem[] Items { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint ClientReferenceId { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint ServerReferenceId { get; set; }

		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedStringToken[] CategoryTokens { get; set; }

		[ProtoMember(6, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString DisabledTooltip { get; set; }

		[ProtoMember(7, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool SupressSocialFrontPage { get; set; }


		#endregion //Public Fields



	}
}
