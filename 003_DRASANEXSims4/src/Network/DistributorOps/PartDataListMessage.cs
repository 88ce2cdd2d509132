/*
 * Wraps a repeated list of PartData messages under tag 1, so a whole part list can be nested as a
 * single field.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class PartDataListMessage : ProtoMessageBaseReduce<PartDataListMessage>
	{
		#region Parts

		[ProtoMember(1, Kind = LabelKinds.Repeated, ValueType = ValueTypes.Message)]
		public PartData[] Parts { get; set; }
		#endregion
	}
}
