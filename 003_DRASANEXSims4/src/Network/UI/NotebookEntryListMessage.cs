/*
 * Leaf message holding LocalizedString item text and two unsigned counts; NotebookEntryMessage
 * lists these messages in its EntryList.
 */
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.Localization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class NotebookEntryListMessage : ProtoMessageBaseReduce<NotebookEntryListMessage>
    {
        [ProtoMember (1, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString ItemMessage { get; set; }
        /// <summary>
        /// Nothing in this class ties ItemCount to ItemTotal, so either may be larger, and both
        /// default to 0.
        /// </summary>
        [ProtoMember (2, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint ItemCount { get; set; }
        [ProtoMember (3, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint ItemTotal { get; set; }
        public NotebookEntryListMessage() {}
    }
}
