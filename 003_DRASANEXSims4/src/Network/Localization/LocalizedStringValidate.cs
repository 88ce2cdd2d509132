/*
 * Protobuf message wrapping a repeated list of LocalizedString entries under field 1 and nothing
 * else.
 */
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.Localization
{
	public class LocalizedStringValidate : ProtoMessageBaseReduce<LocalizedStringValidate>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public LocalizedString[] LocalizedStrings { get; set; }


		#endregion //Public Fields



	}
}
