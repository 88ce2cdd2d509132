/*
 * Describes how a painting is shown. The painting id and reveal level are required; the overlay
 * flag, effect code and three texture ids are optional.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetPainting : ProtoMessageBaseReduce<SetPainting>
	{
		/// <summary>
		/// DefaultValue attributes assign nothing, so the constructor makes a new instance match
		/// them. This matters most for Effect, whose default is uint.MaxValue (4294967295) rather
		/// than zero.
		/// </summary>
		public SetPainting()
		{
			UseOverlay = false;
			Effect = uint.MaxValue;
		}

		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong Painting { get; set; }

		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint RevealLevel { get; set; }

		[ProtoMember(3, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool UseOverlay { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(uint.MaxValue)]
		public uint Effect { get; set; }

		[ProtoMember(5, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong StageTextureId { get; set; }

		[ProtoMember(6, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong OverlayTextureId { get; set; }

		[ProtoMember(7, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong RevealTextureId { get; set; }
	}
}
