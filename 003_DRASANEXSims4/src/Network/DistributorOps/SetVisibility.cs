/*
 * Message with a Required visibility flag at tag 1 and three optional fields: an inherit flag, a
 * drop-shadow flag and an unsigned 32-bit flags word.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;


namespace DRASANEX.Sims4.Network.DistributorOps
{
	public class SetVisibility : ProtoMessageBaseReduce<SetVisibility>
	{
		#region Visibility

		[ProtoMember(1, Kind = LabelKinds.Required, ValueType = ValueTypes.Bool)]
		public bool Visibility { get; set; }
		#endregion

		#region Inherits

		/// <summary>
		/// The optional fields default to false or 0, matching their C# starting values, so a new
		/// instance needs no constructor to reach them.
		/// </summary>
		[ProtoMember(2, ValueType = ValueTypes.Bool)]
		[DefaultValue((bool)false)]
		public bool Inherits { get; set; }
		#endregion

		#region EnableDropShadow

		[ProtoMember(3, ValueType = ValueTypes.Bool)]
		[DefaultValue((bool)false)]
		public bool EnableDropShadow { get; set; }
		#endregion

		#region VisibilityFlags

		[ProtoMember(4, ValueType = ValueTypes.UInt32)]
		[DefaultValue((uint)0)]
		public uint VisibilityFlags { get; set; }
		#endregion
	}
}
