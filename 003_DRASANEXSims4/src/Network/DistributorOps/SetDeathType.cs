/*
 * Carries one optional unsigned death type code in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetDeathType : ProtoMessageBaseReduce<SetDeathType>
	{
		/// <summary>
		/// DefaultValue does not assign anything, so the constructor sets zero itself.
		/// </summary>
		public SetDeathType()
		{
			DeathType = 0u;
		}

		[ProtoMember(1, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint DeathType { get; set; }
	}
}
