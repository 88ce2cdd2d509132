/*
 * Packs a sim's gender, age, species and occult type as four unsigned integers at tags 1 to 4,
 * each zero when unset; this class does not define what each number means.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
	public class GenusData : ProtoMessageBaseReduce<GenusData>
	{
		[ProtoMember(1, ValueTypes.UInt32), DefaultValue(0)]
		public uint Gender
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
		public uint Age
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.UInt32), DefaultValue(0)]
		public uint Species
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
		public uint OccultType
		{
			get;
			set;
		}
	}
}
