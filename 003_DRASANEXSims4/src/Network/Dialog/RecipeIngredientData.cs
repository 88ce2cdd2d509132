/*
 * Serializable ingredient entry with a required localized name and an in-inventory flag, whose
 * constructor value of true matches its declared default.
 */
using DRASANEX.Sims4.Network.Localization;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class RecipeIngredientData : ProtoMessageBaseReduce<RecipeIngredientData>
	{
		public RecipeIngredientData()
		{
			this.InInventory = true;
		}
		[ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString IngredientName
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Bool), DefaultValue(true)]
		public bool InInventory
		{
			get;
			set;
		}
	}
}
