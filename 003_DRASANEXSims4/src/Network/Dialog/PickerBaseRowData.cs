/*
 * Describes one selectable picker row as a serializable message. It has a required numeric option
 * id plus an enabled flag, localized name, description and tooltip, and icon data, each bound to a
 * fixed field number.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class PickerBaseRowData : ProtoMessageBaseReduce<PickerBaseRowData>
	{
		public PickerBaseRowData()
		{
			// Sets IsEnable to match its declared default of true; a plain bool starts false, so
			// without this a new row would read as disabled.
			this.IsEnable = true;
		}
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint OptionId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Bool), DefaultValue(true)]
		public bool IsEnable
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Name
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
		public ResourceKey Icon
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Description
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
		public IconInfo IconInfo
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Tooltip
		{
			get;
			set;
		}
	}
}
