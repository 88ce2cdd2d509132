/*
 * Holds save-wide gameplay state: the status of each premade lot as repeated messages at tag 1,
 * and a daily sim info creation counter at tag 2.
 */
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class GameplayData : ProtoMessageBaseReduce<GameplayData>
	{
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public PremadeLotStatus[] PremadeLotStatus
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
		public uint DailySimInfoCreationCount
		{
			get;
			set;
		}
	}
}
