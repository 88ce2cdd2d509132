/*
 * Message holding one Required boolean at tag 1 that sets the sim's active state.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimActive : ProtoMessageBaseReduce<SetSimActive>
	{
		#region SimActive

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool SimActive { get; set; }
		#endregion
	}
}
