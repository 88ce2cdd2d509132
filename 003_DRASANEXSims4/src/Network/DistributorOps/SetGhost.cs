/*
 * Message holding one Required boolean at tag 1 that carries the ghost state.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetGhost : ProtoMessageBaseReduce<SetGhost>
	{
		#region IsGhost

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool IsGhost { get; set; }
		#endregion
	}
}
