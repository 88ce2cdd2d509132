/*
 * Message holding one Required float opacity at tag 1. No clamping or range check is done here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetFadeablePartOpacity : ProtoMessageBaseReduce<SetFadeablePartOpacity>
	{
		#region Opacity

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float Opacity { get; set; }
		#endregion
	}
}
