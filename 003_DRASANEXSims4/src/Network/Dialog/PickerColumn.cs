/*
 * Describes one picker column as a serializable message. It says how cells are shown and which row
 * data names feed the text and icon, and carries a header label, icon, tooltip, width and sort
 * flag. The constructor and the two ShouldSerialize methods agree on the defaults "name" and
 * "icon".
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class PickerColumn : ProtoMessageBaseReduce<PickerColumn>
	{
		/// <summary>
		/// Only Text is numbered; Icon and IconAndText follow as 2 and 3, so reordering members
		/// would change the numbers sent.
		/// </summary>
		public enum ColumnType
		{
			Text = 1,
			Icon,
			IconAndText
		}
		public PickerColumn()
		{
			this.Type = PickerColumn.ColumnType.IconAndText;
			this.ColumnDataName = "name";
			this.ColumnIconName = "icon";
		}
		[ProtoMember(1, ValueTypes.Enum, Kind = LabelKinds.Required), DefaultValue(PickerColumn.ColumnType.IconAndText)]
		public PickerColumn.ColumnType Type
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.String), DefaultValue("name")]
		public string ColumnDataName
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.String), DefaultValue("icon")]
		public string ColumnIconName
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Label
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
		public ResourceKey Icon
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Tooltip
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.Float), DefaultValue(0)]
		public float Width
		{
			get;
			set;
		}
		[ProtoMember(8, ValueTypes.Bool), DefaultValue(false)]
		public bool Sortable
		{
			get;
			set;
		}
		private bool ShouldSerializeColumnDataName()
		{
			// Returns false only for the exact string "name", so "title" gives true; the
			// comparison is case-sensitive and null also gives true.
			return this.ColumnDataName != "name";
		}
		private bool ShouldSerializeColumnIconName()
		{
			return this.ColumnIconName != "icon";
		}
	}
}
