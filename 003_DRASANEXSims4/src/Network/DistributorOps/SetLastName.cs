/*
 * Message holding one Required string last name at tag 1, accepted without checks.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetLastName : ProtoMessageBaseReduce<SetLastName>
	{
		#region LastName

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string LastName { get; set; }
		#endregion
	}
}
