/*
 * Message holding one Required boolean at tag 1 that carries the grubby state.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetGrubby : ProtoMessageBaseReduce<SetGrubby>
	{
		#region IsGrubby

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool IsGrubby { get; set; }
		#endregion
	}
}
