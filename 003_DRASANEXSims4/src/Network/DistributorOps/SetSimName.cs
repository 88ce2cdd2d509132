/*
 * Message holding three Required strings: first name at tag 1, last name at tag 2 and persona at
 * tag 3. All three travel together in one update.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetSimName : ProtoMessageBaseReduce<SetSimName>
	{
		#region First

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string First { get; set; }
		#endregion

		#region Last

		[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string Last { get; set; }
		#endregion

		#region Persona

		[ProtoMember(3, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string Persona { get; set; }
		#endregion
	}
}
