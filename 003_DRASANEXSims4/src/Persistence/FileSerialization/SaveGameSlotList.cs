/*
 * Lists save slot metadata as repeated SaveGameSlotMetaData messages at tag 1.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class SaveGameSlotList : ProtoMessageBaseReduce<SaveGameSlotList>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SaveGameSlotMetaData[] Slots
		{
			get;
			set;
		}
	}
}
