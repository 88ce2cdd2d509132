/*
 * Message of two optional unsigned 32-bit material states: tag 1 for on and tag 2 for off. Both
 * default to 0, which is also their C# starting value.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetLightMaterialStates : ProtoMessageBaseReduce<SetLightMaterialStates>
	{
		#region MaterialStateOn

		[ProtoMember(1, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint MaterialStateOn { get; set; }
		#endregion

		#region MaterialStateOff

		[ProtoMember(2, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint MaterialStateOff { get; set; }
		#endregion
	}
}
