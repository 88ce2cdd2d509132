/*
 * Notebook entry with LocalizedString text and tooltip, an IconInfo icon, repeated
 * NotebookEntryListMessage items and a NewEntry flag. NotebookSubCategoryMessage holds these
 * entries in its Entries field.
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
    public class NotebookEntryMessage : ProtoMessageBaseReduce<NotebookEntryMessage>
    {
        /// <summary>
        /// DefaultValue(true) does not set the property, so the constructor sets NewEntry to true
        /// itself. A bool left alone would be false, and the entry would read as not new.
        /// </summary>
        public NotebookEntryMessage()
        {
            NewEntry = true;
        }
        [ProtoMember (1, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString EntryMessage { get; set; }
        [ProtoMember (2, ValueTypes.Message)]
        [DefaultValue (null)]
        public IconInfo EntryIcon { get; set; }
        [ProtoMember (3, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString EntryTooltip { get; set; }
        [ProtoMember (4, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public NotebookEntryListMessage[] EntryList { get; set; }
        [ProtoMember (5, ValueTypes.Bool)]
        [DefaultValue (true)]
        public bool NewEntry { get; set; }
    }
}
