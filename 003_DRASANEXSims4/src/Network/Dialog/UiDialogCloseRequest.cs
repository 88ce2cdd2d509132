/*
 * Message holding only the required 64-bit id of a dialog, typed like UiDialogMessage.DialogId.
 */
using ProtoBuffer.Serialization;
using System;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class UiDialogCloseRequest : ProtoMessageBaseReduce<UiDialogCloseRequest>
	{
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong DialogId
		{
			get;
			set;
		}
	}
}
