/*
 * Pairs one ObjectData with the zone and world it belongs to; both are stored as fixed 64-bit ids
 * that default to zero.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class ObjectCleanUpData : ProtoMessageBaseReduce<ObjectCleanUpData>
	{
		[ProtoMember(1, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong ZoneId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Fixed64), DefaultValue(0)]
		public ulong WorldId
		{
			get;
			set;
		}
		/// <summary>
		/// ObjectData is an embedded message at tag 3 and may be null.
		/// </summary>
		[ProtoMember(3, ValueTypes.Message), DefaultValue((string)null)]
		public ObjectData ObjectData
		{
			get;
			set;
		}
	}
}
