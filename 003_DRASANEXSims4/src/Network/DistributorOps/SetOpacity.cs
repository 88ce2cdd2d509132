/*
 * Message holding one Required float opacity at tag 1, with no range check here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetOpacity : ProtoMessageBaseReduce<SetOpacity>
	{
		#region Opacity

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float Opacity { get; set; }
		#endregion
	}
}
