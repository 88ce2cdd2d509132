/*
 * Protobuf message reporting progress for one interaction: a sim id in fixed 64-bit encoding, a
 * localized name, the current percent, its rate of change and an interaction id. Every field is
 * optional, with a zero or null default.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Localization;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class InteractionProgressUpdate : ProtoMessageBaseReduce<InteractionProgressUpdate>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Fixed64)]
		[DefaultValue(0)]
		public ulong SimId { get; set; }

		[ProtoMember(2, ValueTypes.Message)]
		[DefaultValue(null)]
		public LocalizedString Name { get; set; }

		[ProtoMember(3, ValueTypes.Float)]
		[DefaultValue(0)]
		public float Percent { get; set; }

		[ProtoMember(4, ValueTypes.Float)]
		[DefaultValue(0)]
		public float RateChange { get; set; }

		[ProtoMember(5, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong InteractionId { get; set; }


		#endregion //Public Fields



	}
}
