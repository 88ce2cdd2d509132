/*
 * Defines the serializable shape of a dialog sent to the UI. UiDialogMessage holds the dialog id,
 * required text and type, optional picker, icon and timing data, and repeated choices and text
 * inputs. Each UiDialogChoiceMessage pairs a choice id and label with an optional UI request and
 * optional exchange, tutorial or command arguments. UiDialogTextInputMessage describes one text
 * field with length limits and prompts. All classes map properties to field numbers through
 * ProtoMember, so those numbers, not property names or order, identify each field.
 */
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.Social;
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
	public class UiDialogChoiceMessage : ProtoMessageBaseReduce<UiDialogChoiceMessage>
	{
		/// <summary>
		/// Members are numbered implicitly from NoRequest = 0 up to ShowOccultPowersPanel = 29.
		/// ShowEventUi is 9 only because of its position, so inserting or reordering a member
		/// shifts every later number.
		/// </summary>
		public enum UiDialogChoiceUiRequest
		{
			NoRequest,
			ShowLessons,
			ShowAchievements,
			ShowGalleryItem,
			ShowFamilyInventory,
			ShowSkillPanel,
			ShowSummaryPanel,
			ShowAspirationPanel,
			ShowAspirationUi,
			ShowEventUi,
			ShowCareerPanel,
			ShowRelationshipPanel,
			ShowSimInventory,
			ShowRewardStore,
			ShowMotivePanel,
			ShowStats,
			ShowCollectibles,
			ShowCareerUi,
			TransitionToNeighborhoodSave,
			TransitionToMainMenuNoSave,
			ShowSharePlayerProfile,
			ShowAspirationSelector,
			ShowShareMyLibrary,
			ShowNotebook,
			SendCommand,
			CareerGoToWork,
			CareerWorkFromHome,
			CareerTakePto,
			CareerCallInSick,
			ShowOccultPowersPanel
		}
		[ProtoMember(1, ValueTypes.UInt32, Kind = LabelKinds.Required)]
		public uint ChoiceId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Text
		{
			get;
			set;
		}
		/// <summary>
		/// The declared default of 0 corresponds to NoRequest.
		/// </summary>
		[ProtoMember(3, ValueTypes.Enum), DefaultValue(0)]
		public UiDialogChoiceMessage.UiDialogChoiceUiRequest UiRequest
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Message), DefaultValue(null)]
		public UiExchangeArgs ExchangeArgs
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Message), DefaultValue(null)]
		public UiTutorialArgs TutorialArgs
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
		public UiCommandArgs CommandWithArgs
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Optional arguments carried in a choice's ExchangeArgs: item id and type, favorite flag,
	/// creator, tray metadata, feed id and type, quantity and timestamp.
	/// </summary>
	public class UiExchangeArgs : ProtoMessageBaseReduce<UiExchangeArgs>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong ItemId
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Enum), DefaultValue(0)]
		public ExchangeItemTypes ItemType
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Bool), DefaultValue(false)]
		public bool IsFavorite
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.UInt64), DefaultValue(0)]
		public ulong CreatorId
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.String), DefaultValue(null)]
		public string CreatorName
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
		public TrayMetadata ItemData
		{
			get;
			set;
		}
		/// <summary>
		/// Raw bytes with a null default; the array is serialized as a single Bytes value rather
		/// than as a repeated field.
		/// </summary>
		[ProtoMember(7, ValueTypes.Bytes), DefaultValue(null)]
		public byte[] FeedId
		{
			get;
			set;
		}
		[ProtoMember(8, ValueTypes.Enum), DefaultValue(0)]
		public SocialFeedItemType FeedType
		{
			get;
			set;
		}
		[ProtoMember(9, ValueTypes.UInt64), DefaultValue(0)]
		public ulong Quantity
		{
			get;
			set;
		}
		[ProtoMember(10, ValueTypes.UInt64), DefaultValue(0)]
		public ulong Timestamp
		{
			get;
			set;
		}
	}
	public class UiTutorialArgs : ProtoMessageBaseReduce<UiTutorialArgs>
	{
		[ProtoMember(1, ValueTypes.UInt64), DefaultValue(0)]
		public ulong TutorialId
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Pairs a command name with a RemoteArgs message from the Commands namespace; both are
	/// optional.
	/// </summary>
	public class UiCommandArgs : ProtoMessageBaseReduce<UiCommandArgs>
	{
		[ProtoMember(1, ValueTypes.String), DefaultValue(null)]
		public string CommandName
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
		public DRASANEX.Sims4.Commands.RemoteArgs CommandRemoteArgs
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Describes one text input; TextInputName is its only required field, and field numbers jump
	/// from 6 to 10, so 7 to 9 are not taken here.
	/// </summary>
	public class UiDialogTextInputMessage : ProtoMessageBaseReduce<UiDialogTextInputMessage>
	{
		[ProtoMember(1, ValueTypes.String, Kind = LabelKinds.Required)]
		public string TextInputName
		{
			get;
			set;
		}
		[ProtoMember(2, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString DefaultText
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString InitialValue
		{
			get;
			set;
		}
		/// <summary>
		/// Both length limits are signed 32-bit integers with a default of 0, stored as given.
		/// </summary>
		[ProtoMember(4, ValueTypes.Int32), DefaultValue(0)]
		public int MinLength
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.Int32), DefaultValue(0)]
		public int MaxLength
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString RestrictedCharacters
		{
			get;
			set;
		}
		[ProtoMember(10, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString InputTooShortTooltip
		{
			get;
			set;
		}
		[ProtoMember(11, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Title
		{
			get;
			set;
		}
	}
	public class UiDialogMessage : ProtoMessageBaseReduce<UiDialogMessage>
	{
		/// <summary>
		/// Starts at Default = 1, so the later members are 2 to 5 in order and 0 is not a named
		/// value.
		/// </summary>
		public enum Type
		{
			Default = 1,
			ObjectPicker,
			Notification,
			OkCancelIcons,
			InfoSetting
		}
		[ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
		public ulong DialogId
		{
			get;
			set;
		}
		/// <summary>
		/// Repeated fields are arrays whose value is null, not empty, until assigned.
		/// </summary>
		[ProtoMember(2, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public UiDialogChoiceMessage[] Choices
		{
			get;
			set;
		}
		[ProtoMember(3, ValueTypes.Message, Kind = LabelKinds.Required)]
		public LocalizedString Text
		{
			get;
			set;
		}
		[ProtoMember(4, ValueTypes.Float), DefaultValue(0)]
		public float TimeoutDuration
		{
			get;
			set;
		}
		[ProtoMember(5, ValueTypes.UInt64), DefaultValue(0)]
		public ulong OwnerId
		{
			get;
			set;
		}
		[ProtoMember(6, ValueTypes.UInt64), DefaultValue(0)]
		public ulong TargetId
		{
			get;
			set;
		}
		[ProtoMember(7, ValueTypes.Message), DefaultValue(null)]
		public UiDialogPicker PickerData
		{
			get;
			set;
		}
		/// <summary>
		/// Required like DialogId and Text; its value comes from the Type enum numbered from 1.
		/// </summary>
		[ProtoMember(8, ValueTypes.Enum, Kind = LabelKinds.Required)]
		public UiDialogMessage.Type DialogType
		{
			get;
			set;
		}
		[ProtoMember(9, ValueTypes.Message, Kind = LabelKinds.Repeated)]
		public UiDialogTextInputMessage[] TextInput
		{
			get;
			set;
		}
		[ProtoMember(10, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString Title
		{
			get;
			set;
		}
		[ProtoMember(11, ValueTypes.UInt32), DefaultValue(0)]
		public uint DialogOptions
		{
			get;
			set;
		}
		[ProtoMember(12, ValueTypes.Message), DefaultValue(null)]
		public ResourceKey Icon
		{
			get;
			set;
		}
		[ProtoMember(13, ValueTypes.Message), DefaultValue(null)]
		public IconInfo IconInfo
		{
			get;
			set;
		}
		[ProtoMember(14, ValueTypes.Message), DefaultValue(null)]
		public IconInfo SecondaryIconInfo
		{
			get;
			set;
		}
		[ProtoMember(15, ValueTypes.UInt64), DefaultValue(0)]
		public ulong Timestamp
		{
			get;
			set;
		}
		[ProtoMember(16, ValueTypes.Message), DefaultValue(null)]
		public LocalizedString LotTitle
		{
			get;
			set;
		}
		[ProtoMember(17, ValueTypes.Message), DefaultValue(null)]
		public IconInfo VenueIcon
		{
			get;
			set;
		}
		/// <summary>
		/// Field 102 sits apart from fields 1 to 17 and is marked Required, so every
		/// UiDialogMessage is expected to carry a UiDialogNotification.
		/// </summary>
		[ProtoMember(102, ValueTypes.Message, Kind = LabelKinds.Required)]
		public UiDialogNotification Dialog_UiDialogNotification
		{
			get;
			set;
		}
	}
}
