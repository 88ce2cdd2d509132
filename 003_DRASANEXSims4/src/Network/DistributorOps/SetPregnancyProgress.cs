/*
 * Message holding one Required float pregnancy progress at tag 1, stored without any range check.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetPregnancyProgress : ProtoMessageBaseReduce<SetPregnancyProgress>
	{
		#region PregnancyProgress

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float PregnancyProgress { get; set; }
		#endregion
	}
}
