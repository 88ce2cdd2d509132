/*
 * Message holding one Required boolean at tag 1 that carries the singed state.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSinged : ProtoMessageBaseReduce<SetSinged>
	{
		#region IsSinged

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool IsSinged { get; set; }
		#endregion
	}
}
