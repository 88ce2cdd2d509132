/*
 * Message with a Required unsigned 32-bit state name hash at tag 1 and two optional floats,
 * opacity and transition. Both floats default to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetMaterialState : ProtoMessageBaseReduce<SetMaterialState>
	{
		#region StateNameHash

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint StateNameHash { get; set; }
		#endregion

		#region Opacity

		[ProtoMember(2, ValueType = ValueTypes.Float)]
		[DefaultValue((float)0)]
		public float Opacity { get; set; }
		#endregion

		#region Transition

		[ProtoMember(3, ValueType = ValueTypes.Float)]
		[DefaultValue((float)0)]
		public float Transition { get; set; }
		#endregion
	}
}
