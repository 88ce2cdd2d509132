/*
 * Protobuf message pairing a required string hash with repeated tokens. A token can itself nest
 * another LocalizedString, so the structure is recursive.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Localization
{
	public class LocalizedString : ProtoMessageBaseReduce<LocalizedString>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint Hash { get; set; }

		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedStringToken[] Tokens { get; set; }


		#endregion //Public Fields



	}
}
