/*
 * Message with one optional float pitch whose declared default is 0.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetOverrideDialogPitch : ProtoMessageBaseReduce<SetOverrideDialogPitch>
	{
		[ProtoMember(1, ValueTypes.Float), DefaultValue(0)]
		public float Pitch
		{
			get;
			set;
		}
	}
}
