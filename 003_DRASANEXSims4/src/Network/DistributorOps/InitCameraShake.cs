/*
 * Camera shake parameters as a message. Duration is the only required float; frequency, amplitude,
 * fade multiplier and the unsigned octave count are optional and default to 0.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class InitCameraShake : ProtoMessageBaseReduce<InitCameraShake>
	{
		[ProtoMember(1, ValueTypes.Float, Kind = LabelKinds.Required)]
		public float Duration
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Float), DefaultValue(0)]
		public float Frequency
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Float), DefaultValue(0)]
		public float Amplitude
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.UInt32), DefaultValue(0)]
		public uint Octaves
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Float), DefaultValue(0)]
		public float FadeMultiplier
		{
			get;
			set;
		}
	}
}
