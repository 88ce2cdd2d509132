/*
 * Message that adds or removes one sim in an ensemble, chosen by UpdateType; all three fields are
 * optional.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class UpdateEnsemble : ProtoMessageBaseReduce<UpdateEnsemble>
	{
		public enum UpdateEnsembleUpdateType
		{
			AddMember,
			RemoveMember
		}
		public UpdateEnsemble()
		{
			// AddMember is already 0, the enum default, so this assignment makes the declared
			// default explicit without changing the value.
			this.UpdateType = UpdateEnsemble.UpdateEnsembleUpdateType.AddMember;
		}
		[ProtoMember(1, ValueTypes.Enum), DefaultValue(UpdateEnsemble.UpdateEnsembleUpdateType.AddMember)]
		public UpdateEnsemble.UpdateEnsembleUpdateType UpdateType
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.UInt64), DefaultValue(0)]
		public ulong EnsembleId
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.UInt64), DefaultValue(0)]
		public ulong SimId
		{
			get;
			set;
		}
	}
}
