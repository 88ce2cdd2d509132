/*
 * Describes one sim in a photo: its id as fixed 64, a Vector3 position and an animation pose
 * request. All three are optional, with a zero or null default.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Math;
using DRASANEX.Sims4.Network.Animation;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SimPhotoInfo : ProtoMessageBaseReduce<SimPhotoInfo>
	{
		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong ParticipantSimId { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public Vector3 ParticipantSimPosition { get; set; }

		[ProtoMember(3, ValueTypes.Message)]
		[DefaultValue(null)]
		public AnimationStateRequest AnimationPose { get; set; }
	}
}
