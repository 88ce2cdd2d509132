/*
 * Message holding one Required float scale at tag 1, with no range check here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetScale : ProtoMessageBaseReduce<SetScale>
	{
		#region Scale

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float Scale { get; set; }
		#endregion
	}
}
