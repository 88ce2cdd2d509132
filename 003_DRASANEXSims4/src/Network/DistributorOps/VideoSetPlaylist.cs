/*
 * Message describing a video playlist. It has a Required version id, a repeated list of clip
 * ResourceKeys and a Required final-loop flag. Five optional fields follow: an overlay flag, mute
 * and distortion speeds, a replacement audio clip id and an append flag.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region ResourceKey
	using ResourceKey = DRASANEX.Sims4.Network.ResourceKeys.ResourceKey;
	#endregion


	public class VideoSetPlaylist : ProtoMessageBaseReduce<VideoSetPlaylist>
	{
		/// <summary>
		/// Sets AppendClip to false, which matches its DefaultValue attribute and the C# default
		/// for bool.
		/// </summary>
		public VideoSetPlaylist()
		{
			// Defaults:
			AppendClip = false;
		}



		#region VersionId

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt32)]
		public uint VersionId { get; set; }
		#endregion

		#region ClipKeys

		/// <summary>
		/// Each ResourceKey in ClipKeys is written as its own nested message, and protobuf keeps
		/// repeated entries in array order.
		/// </summary>
		[ProtoMember(2, Kind = LabelKinds.Repeated, ValueType = ValueTypes.Message)]
		public ResourceKey[] ClipKeys { get; set; }
		#endregion

		#region FinalLoop

		[ProtoMember(3, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool FinalLoop { get; set; }
		#endregion

		#region VideoOverlay

		[ProtoMember(4, ValueType = ValueTypes.Bool)]
		[DefaultValue((bool)false)]
		public bool VideoOverlay { get; set; }
		#endregion

		#region MuteSpeed

		[ProtoMember(5, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint MuteSpeed { get; set; }
		#endregion

		#region DistortionSpeed

		[ProtoMember(6, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint DistortionSpeed { get; set; }
		#endregion

		#region SpeedAudioClipReplacement

		/// <summary>
		/// An unsigned 64-bit id that defaults to 0 when not set.
		/// </summary>
		[ProtoMember(7, ValueType = ValueTypes.UInt64)]
		[DefaultValue((ulong)0)]
		public ulong SpeedAudioClipReplacement { get; set; }
		#endregion

		#region AppendClip

		[ProtoMember(8, ValueType = ValueTypes.Bool)]
		[DefaultValue((bool)false)]
		public bool AppendClip { get; set; }
		#endregion
	}
}
