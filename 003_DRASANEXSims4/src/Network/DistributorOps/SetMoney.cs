/*
 * Sets a required money amount, with an optional VFX flag, sim id, reason code and VFX amount, all
 * defaulting to false or zero.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetMoney : ProtoMessageBaseReduce<SetMoney>
	{
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Money { get; set; }

		[ProtoMember(2, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool ShowVfx { get; set; }

		[ProtoMember(3, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Reason { get; set; }

		/// <summary>
		/// Signed, unlike Money, so the VFX amount can be negative.
		/// </summary>
		[ProtoMember(5, ValueTypes.Int32)]
		[DefaultValue(0)]
		public int VfxAmount { get; set; }
	}
}
