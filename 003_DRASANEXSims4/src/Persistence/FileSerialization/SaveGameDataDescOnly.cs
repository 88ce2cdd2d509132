/*
 * Reads a trimmed view of a save: its tags 1, 2 and 5 match Guid, SaveSlot and Households in
 * SaveGameData, but it uses the DescOnly nested types.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SaveGameDataDescOnly : ProtoMessageBaseReduce<SaveGameDataDescOnly>
	{
		[ProtoMember(1, ValueTypes.UInt32), DefaultValue(0)]
		public uint Guid
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message), DefaultValue((string)null)]
		public SaveSlotDataDescOnly SaveSlot
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public HouseholdDataDescOnly[] Households
		{
			get;
			set;
		}
	}
}
