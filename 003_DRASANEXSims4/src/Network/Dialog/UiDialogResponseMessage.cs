/*
 * Reply message with two required fields, a 64-bit dialog id and a 32-bit choice id, of the same
 * types as UiDialogMessage.DialogId and UiDialogChoiceMessage.ChoiceId.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class UiDialogResponseMessage : ProtoMessageBaseReduce<UiDialogResponseMessage>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong DialogId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint ChoiceId
		{
			get;
			set;
		}
	}
}
