/*
 * Carries a repeated list of nested AudioEffect messages under tag 1. Each entry pairs a Required
 * key with a Required effect id, both unsigned 64-bit.
 */
using System;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetAudioEffects : ProtoMessageBaseReduce<SetAudioEffects>
	{
		#region AudioEffect

		/// <summary>
		/// Nested message type whose tags 1 and 2 are numbered independently of the outer message's
		/// tag 1.
		/// </summary>
		public class AudioEffect : ProtoMessageBaseReduce<AudioEffect>
		{
			#region Key

			[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
			public ulong Key { get; set; }
			#endregion

			#region EffectId

			[ProtoMember(2, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
			public ulong EffectId { get; set; }
			#endregion
		}
		#endregion

		#region AudioEffects

		[ProtoMember(1, Kind = LabelKinds.Repeated, ValueType = ValueTypes.Message)]
		public AudioEffect[] AudioEffects { get; set; }
		#endregion
	}
}
