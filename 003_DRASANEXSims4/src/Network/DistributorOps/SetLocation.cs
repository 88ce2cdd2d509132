/*
 * Message placing an object, with six optional fields: a Transform, a signed 32-bit level, a
 * parent id, joint and slot hashes, and a SurfaceId. Transform and SurfaceId are aliases for types
 * in the Math and Routing namespaces, and both are encoded as nested messages.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	#region Transform
	using Transform = DRASANEX.Sims4.Network.Math.Transform;
	#endregion

	#region SurfaceId
	using SurfaceId = DRASANEX.Sims4.Network.Routing.SurfaceId;
	#endregion


	public class SetLocation : ProtoMessageBaseReduce<SetLocation>
	{
		#region Transform

		/// <summary>
		/// This property has the same name as its type alias Transform, and C# resolves which is
		/// meant from context.
		/// </summary>
		[ProtoMember(1, ValueType = ValueTypes.Message)]
		[DefaultValue((Transform)null)]
		public Transform Transform { get; set; }
		#endregion

		#region Level

		/// <summary>
		/// Level is Int32, the only signed field in this message, so negative levels can be
		/// carried.
		/// </summary>
		[ProtoMember(2, ValueType = ValueTypes.Int32)]
		[DefaultValue((int)0)]
		public int Level { get; set; }
		#endregion

		#region ParentId

		[ProtoMember(3, ValueType = ValueTypes.UInt64)]
		[DefaultValue((ulong)0)]
		public ulong ParentId { get; set; }
		#endregion

		#region JointNameHash

		[ProtoMember(4, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint JointNameHash { get; set; }
		#endregion

		#region SlotHash

		[ProtoMember(5, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint SlotHash { get; set; }
		#endregion

		#region SurfaceId

		[ProtoMember(6, ValueType = ValueTypes.Message)]
		[DefaultValue((SurfaceId)null)]
		public SurfaceId SurfaceId { get; set; }
		#endregion
	}
}
