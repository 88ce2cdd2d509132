/*
 * Message holding one Required boolean at tag 1 that sets whether the target is interactable.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetInteractable : ProtoMessageBaseReduce<SetInteractable>
	{
		#region Interactable

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool Interactable { get; set; }
		#endregion
	}
}
