/*
 * Message with a required open flag and an optional unsigned 32-bit opening time that defaults to
 * 0.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetRetailStoreOpen : ProtoMessageBaseReduce<SetRetailStoreOpen>
	{
		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool IsOpen
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt32), DefaultValue(0)]
		public uint TimeOpened
		{
			get;
			set;
		}
	}
}
