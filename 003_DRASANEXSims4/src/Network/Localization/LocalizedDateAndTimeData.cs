/*
 * Protobuf message holding the parts of a date and time, from seconds through full year, plus a
 * format hash. Each is an optional varint uint that defaults to zero. Because zero is both the
 * default and the value an unset field reads as, a field set to zero cannot be told apart from an
 * absent one.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Localization
{
	public class LocalizedDateAndTimeData : ProtoMessageBaseReduce<LocalizedDateAndTimeData>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Seconds { get; set; }

		[ProtoMember(2, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Minutes { get; set; }

		[ProtoMember(3, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Hours { get; set; }

		[ProtoMember(4, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Date { get; set; }

		[ProtoMember(5, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint Month { get; set; }

		[ProtoMember(6, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint FullYear { get; set; }

		[ProtoMember(7, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint DateAndTimeFormatHash { get; set; }


		#endregion //Public Fields



	}
}
