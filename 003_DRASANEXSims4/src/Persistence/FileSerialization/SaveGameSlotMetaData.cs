/*
 * Describes one save slot: its id and name, two option flags, a timestamp, the last household's
 * name and a validity flag. All are optional and default to zero, false or null.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SaveGameSlotMetaData : ProtoMessageBaseReduce<SaveGameSlotMetaData>
	{
		[ProtoMember(1, ValueTypes.UInt32), DefaultValue(0)]
		public uint SlotId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.String), DefaultValue((string)null)]
		public string SlotName
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
		public bool ForceOverride
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Bool), DefaultValue(false)]
		public bool IncludeBackups
		{
			get;
			set;
		}
		/// <summary>
		/// Timestamp is a varint UInt64 at tag 5; this class does not set its unit or epoch.
		/// </summary>
		[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
		public ulong Timestamp
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.String), DefaultValue((string)null)]
		public string LastHouseholdName
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.Bool), DefaultValue(false)]
		public bool IsValid
		{
			get;
			set;
		}
	}
}
