/*
 * Message holding one Required float dimmer value at tag 1, with no clamping here.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetLightDimmer : ProtoMessageBaseReduce<SetLightDimmer>
	{
		#region Dimmer

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Float)]
		public float Dimmer { get; set; }
		#endregion
	}
}
