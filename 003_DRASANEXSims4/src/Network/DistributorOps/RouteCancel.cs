/*
 * Message with a Required unsigned 64-bit id at tag 1, plus two optional fields: a Transform
 * location and a float time.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region Transform
	using Transform = DRASANEX.Sims4.Network.Math.Transform;
	#endregion


	public class RouteCancel : ProtoMessageBaseReduce<RouteCancel>
	{
		#region Id

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.UInt64)]
		public ulong Id { get; set; }
		#endregion

		#region Location

		/// <summary>
		/// Location and Time carry no Kind, so they are optional. Their DefaultValue attributes
		/// only record null and 0 as metadata; they do not set the properties.
		/// </summary>
		[ProtoMember(2, ValueType = ValueTypes.Message)]
		[DefaultValue((Transform)null)]
		public Transform Location { get; set; }
		#endregion

		#region Time

		[ProtoMember(3, ValueType = ValueTypes.Float)]
		[DefaultValue((float)0)]
		public float Time { get; set; }
		#endregion
	}
}
