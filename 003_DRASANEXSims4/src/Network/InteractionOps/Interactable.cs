/*
 * Protobuf message pairing an eight-byte object id with a required interactable flag and an
 * optional varint bit field. The constructor sets Flags to zero, so a new instance matches its
 * declared default.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.InteractionOps
{
	public class Interactable : ProtoMessageBaseReduce<Interactable>
	{


		#region Public Fields

		[ProtoMember(1, ValueTypes.Bool, Kind = LabelKinds.Required)]
		public bool IsInteractable { get; set; }

		[ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
		public ulong ObjectId { get; set; }

		[ProtoMember(3, ValueTypes.UInt64)]
		[DefaultValue(0)]
		public ulong Flags { get; set; }


		#endregion //Public Fields


		#region Constructors

		public Interactable()
            : base()
        {
            Flags = 0UL;
         }


		#endregion //Constructors


		#region Enumerations

		/// <summary>
		/// Values 1 and 2 sit on separate bits.
		/// </summary>
		public enum InteractableFlags : int
		{
			Interactable = 1,
			Forsale = 2,
		}


		#endregion //Enumerations
	}
}
