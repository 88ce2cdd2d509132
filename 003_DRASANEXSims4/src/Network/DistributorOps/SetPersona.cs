/*
 * Message holding one Required string persona at tag 1, accepted without checks.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetPersona : ProtoMessageBaseReduce<SetPersona>
	{
		#region Persona

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.String)]
		public string Persona { get; set; }
		#endregion
	}
}
