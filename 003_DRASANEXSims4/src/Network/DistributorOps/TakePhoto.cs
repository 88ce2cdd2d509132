/*
 * Configures a photo session through one flat message of fourteen optional fields. It covers
 * camera mode, zoom, quality, photographer visibility, success chance, camera placement by bone
 * name and object, per-sim entries, filters, shot mode, painting size, mood parameter name, target
 * object and photos per session.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class TakePhoto : ProtoMessageBaseReduce<TakePhoto>
	{
		/// <summary>
		/// Members count up from 0 in declaration order, and the same holds for every enum in this
		/// class. Each DefaultValue(0) below therefore selects the first member, for example
		/// Freeformphoto here and None for zoom.
		/// </summary>
		public enum TakePhotoCameraMode
		{
			Freeformphoto,
			Simphoto,
			Selfiephoto,
			Twosimselfiephoto,
			Photostudiophoto,
			Paintbyreference
		}

		public enum TakePhotoCameraQuality
		{
			Cheap,
			Standard,
			Expensive
		}

		public enum TakePhotoZoomCapability
		{
			None,
			Short,
			Long
		}

		public enum PhotoOrientation
		{
			Landscape,
			Portrait
		}

		public enum PhotoSize
		{
			Small,
			Medium,
			Large
		}

		[ProtoMember(1, ValueTypes.Enum)]
		[DefaultValue(0)]
		public TakePhotoCameraMode CameraMode { get; set; }

		[ProtoMember(2, ValueTypes.Enum)]
		[DefaultValue(0)]
		public TakePhotoZoomCapability ZoomCapability { get; set; }

		/// <summary>
		/// Field 3 uses TakePhotoCameraQuality, so its default 0 is Cheap.
		/// </summary>
		[ProtoMember(3, ValueTypes.Enum)]
		[DefaultValue(0)]
		public TakePhotoCameraQuality CameraQuality { get; set; }

		[ProtoMember(4, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool HidePhotographer { get; set; }

		[ProtoMember(5, ValueTypes.Float)]
		[DefaultValue(0)]
		public float SuccessChance { get; set; }

		[ProtoMember(6, ValueTypes.String)]
		[DefaultValue(null)]
		public string CameraPositionBoneName { get; set; }

		/// <summary>
		/// Repeated SimPhotoInfo entries, each with a sim id, a position and a pose. It has no
		/// DefaultValue attribute.
		/// </summary>
		[ProtoMember(7, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public SimPhotoInfo[] SimPhotoInfos { get; set; }

		[ProtoMember(8, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool FiltersDisabled { get; set; }

		[ProtoMember(9, ValueTypes.Bool)]
		[DefaultValue(false)]
		public bool SingleShotMode { get; set; }

		/// <summary>
		/// Uses the PhotoSize enum, so the default 0 is Small.
		/// </summary>
		[ProtoMember(10, ValueTypes.Enum)]
		[DefaultValue(0)]
		public PhotoSize PaintingSize { get; set; }

		[ProtoMember(11, ValueTypes.String)]
		[DefaultValue(null)]
		public string SimMoodAsmParamName { get; set; }

		/// <summary>
		/// Fixed64 ids take eight bytes each in protobuf encoding, unlike the varint UInt32 in
		/// field 14.
		/// </summary>
		[ProtoMember(12, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong CameraPositionBoneObject { get; set; }

		[ProtoMember(13, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong TargetObject { get; set; }

		[ProtoMember(14, ValueTypes.UInt32)]
		[DefaultValue(0)]
		public uint NumPhotosPerSession { get; set; }
	}
}
