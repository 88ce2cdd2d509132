/*
 * Settings for a notification dialog, made up of four enums for expansion, urgency, level and
 * look, two optional icon responses, a save uid, a persistence flag and optional career arguments.
 * Each enum has a member at 0, so an unset field reads as UserSetting, Default, Player or
 * Information, which matches the DefaultValue(0) attributes. DoesPersist is the only field whose
 * default is not zero, so the constructor sets it to true.
 */
using DRASANEX.Sims4.Network.UI;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class UiDialogNotification : ProtoMessageBaseReduce<UiDialogNotification>
    {
        public enum NotificationExpandBehavior
        {
            UserSetting = 0,
            ForceExpand = 1,
        }

        public enum NotificationCriticality
        {
            Default = 0,
            Urgent = 1,
        }

        public enum NotificationLevel
        {
            Player = 0,
            Sim = 1,
            Gallery = 2
        }

        public enum NotificationVisualType
        {
            Information = 0,
            Speech = 1,
            SpecialMoment = 2
        }

        /// <summary>
        /// This assignment is needed because DefaultValueAttribute does not initialize the
        /// property. Without it, DoesPersist would start false while its declared default is true.
        /// </summary>
        public UiDialogNotification() : base() { DoesPersist = true; }

        [ProtoMember(1, ValueTypes.Enum)]
        [DefaultValue(0)]
        public NotificationExpandBehavior ExpandBehavior { get; set; }

        [ProtoMember(2, ValueTypes.Enum)]
        [DefaultValue(0)]
        public NotificationCriticality Criticality { get; set; }

        [ProtoMember(3, ValueTypes.Enum)]
        [DefaultValue(0)]
        public NotificationLevel InformationLevel { get; set; }

        [ProtoMember(4, ValueTypes.Enum)]
        [DefaultValue(0)]
        public NotificationVisualType VisualType { get; set; }

        /// <summary>
        /// The primary and secondary icon responses are independent optional messages, and either
        /// may be null.
        /// </summary>
        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public UiDialogChoiceMessage PrimaryIconResponse { get; set; }

        [ProtoMember(6, ValueTypes.Message)]
        [DefaultValue(null)]
        public UiDialogChoiceMessage SecondaryIconResponse { get; set; }

        [ProtoMember(7, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong SaveUid { get; set; }

        [ProtoMember(8, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool DoesPersist { get; set; }

        /// <summary>
        /// Carries a UiCareerNotificationArgs message and stays null unless the sender attaches
        /// career details.
        /// </summary>
        [ProtoMember(9, ValueTypes.Message)]
        [DefaultValue(null)]
        public UiCareerNotificationArgs CareerArgs { get; set; }
    }
}
