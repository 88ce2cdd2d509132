/*
 * Message whose five fields are all optional: raw bytes, a physique string, a voice pitch float, a
 * voice actor number and a nested PartDataListMessage.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetGeneticData : ProtoMessageBaseReduce<SetGeneticData>
	{
		#region SculptsAndModsAttr

		/// <summary>
		/// The DefaultValue attributes in this message only record null or 0 as metadata. The
		/// properties already start at those values as C# defaults.
		/// </summary>
		[ProtoMember(1, ValueType = ValueTypes.Bytes)]
		[DefaultValue((byte[])null)]
		public byte[] SculptsAndModsAttr { get; set; }
		#endregion

		#region Physique

		[ProtoMember(2, ValueType = ValueTypes.String)]
		[DefaultValue((string)null)]
		public string Physique { get; set; }
		#endregion

		#region VoicePitch

		[ProtoMember(3, ValueType = ValueTypes.Float)]
		[DefaultValue((float)0)]
		public float VoicePitch { get; set; }
		#endregion

		#region VoiceActor

		[ProtoMember(4, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint VoiceActor { get; set; }
		#endregion

		#region PartsList

		/// <summary>
		/// The part list arrives as one nested PartDataListMessage rather than as a repeated field
		/// of this message.
		/// </summary>
		[ProtoMember(5, ValueType = ValueTypes.Message)]
		[DefaultValue((PartDataListMessage)null)]
		public PartDataListMessage PartsList { get; set; }
		#endregion
	}
}
