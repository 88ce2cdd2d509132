/*
 * Declares the protobuf message shapes for an account record. AccountData is the root message: it
 * embeds EntitlementData entries at field 8, one UiOptionsData at field 9, a GameplayAccountData
 * at field 14 and a list of UiDialogMessage notifications at field 16. NotificationSaveData
 * carries that same notification element type on its own, at field 1. Each ProtoMember number, not
 * the property name, identifies a field on the wire, so renumbering a property stops existing data
 * from mapping to it. In this file, members marked Required or Repeated have no DefaultValue,
 * while every optional member has one.
 */
using System;
using System.ComponentModel;
using DRASANEX.Sims4.Network.Dialog;
using DRASANEX.Sims4.Persistence.GameplaySaveData;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    public class EntitlementData : ProtoMessageBaseReduce<EntitlementData>
    {
        /// <summary>
        /// Declared required, so under proto2 rules a serialized entitlement without it is
        /// incomplete. As a varint UInt64, a small id takes fewer bytes than the fixed eight bytes
        /// a Fixed64 field always uses.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind = LabelKinds.Required)]
        public ulong TransactionId
        {
            get;
            set;
        }

        /// <summary>
        /// Written as one length-delimited run of raw bytes; this class does not interpret them.
        /// </summary>
        [ProtoMember(2, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] Payload
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong InitiationTime
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CompletionTime
        {
            get;
            set;
        }
    }

    public class UiOptionsData : ProtoMessageBaseReduce<UiOptionsData>
    {
        /// <summary>
        /// DefaultValue is only metadata and assigns nothing, so this constructor is what makes a
        /// new instance start with IsNewGame true. Setting the second flag to false matches the CLR
        /// default.
        /// </summary>
        public UiOptionsData()
        {
            IsNewGame = true;
            WasNotificationAlertShown = false;
        }

        [ProtoMember(1, ValueTypes.Bool)]
        [DefaultValue(true)]
        public bool IsNewGame { get; set; }

        [ProtoMember(2, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool WasNotificationAlertShown { get; set; }
    }

    public class AccountData : ProtoMessageBaseReduce<AccountData>
    {
        /// <summary>
        /// Fixed64 always takes eight bytes on the wire, unlike the varint UInt64 fields below.
        /// This field and PersonaName are the only required fields of the account.
        /// </summary>
        [ProtoMember(1, ValueTypes.Fixed64, Kind = LabelKinds.Required)]
        public ulong NucleusId
        {
            get;
            set;
        }

        [ProtoMember(2, ValueTypes.String, Kind = LabelKinds.Required)]
        public string PersonaName
        {
            get;
            set;
        }

        [ProtoMember(3, ValueTypes.String)]
        [DefaultValue(null)]
        public string Email
        {
            get;
            set;
        }

        [ProtoMember(4, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong Created
        {
            get;
            set;
        }

        [ProtoMember(5, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong LastLogin
        {
            get;
            set;
        }

        /// <summary>
        /// Field numbers jump from 5 to 8 here and later skip 11, 13 and 15; those numbers are not
        /// bound to any property in this class.
        /// </summary>
        [ProtoMember(8, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public EntitlementData[] Entitlements
        {
            get;
            set;
        }

        [ProtoMember(9, ValueTypes.Message)]
        [DefaultValue(null)]
        public UiOptionsData UiOptions
        {
            get;
            set;
        }

        [ProtoMember(10, ValueTypes.String)]
        [DefaultValue(null)]
        public string ClientVersion
        {
            get;
            set;
        }

        [ProtoMember(12, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong SaveSlotId
        {
            get;
            set;
        }

        [ProtoMember(14, ValueTypes.Message)]
        [DefaultValue(null)]
        public GameplayAccountData GameplayAccountData
        {
            get;
            set;
        }

        /// <summary>
        /// Each notification is written as its own length-delimited field-16 record, with no
        /// packing. NotificationSaveData stores the same element type, but at field 1.
        /// </summary>
        [ProtoMember(16, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public UiDialogMessage[] GameNotification
        {
            get;
            set;
        }

        [ProtoMember(17, ValueTypes.String)]
        [DefaultValue(null)]
        public string ClientVersionAtCreation { get; set; }

        /// <summary>
        /// Fields 18 to 20 are three separate varint counters, each defaulting to 0.
        /// </summary>
        [ProtoMember(18, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NumberOfSaves { get; set; }

        [ProtoMember(19, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NumberOfSavesMods { get; set; }

        [ProtoMember(20, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NumberOfSavesScriptMods { get; set; }
    }

    /// <summary>
    /// Holds only the notification list, so that list can be serialized without the rest of
    /// AccountData. Its field number 1 does not line up with AccountData's 16, so the two messages
    /// are not interchangeable on the wire.
    /// </summary>
    public class NotificationSaveData : ProtoMessageBaseReduce<NotificationSaveData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public UiDialogMessage[] GameNotification { get; set; }
    }
}
