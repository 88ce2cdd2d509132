/*
 * Message holding one Required string first name at tag 1. The setter takes any string, null or
 * empty included, without checks.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetFirstName : ProtoMessageBaseReduce<SetFirstName>
	{
		#region FirstName

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string FirstName { get; set; }
		#endregion
	}
}
