/*
 * Message holding one Required string physique at tag 1, accepted without checks.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetPhysique : ProtoMessageBaseReduce<SetPhysique>
	{
		#region Physique

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string Physique { get; set; }
		#endregion
	}
}
