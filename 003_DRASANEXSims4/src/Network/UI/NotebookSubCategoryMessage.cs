/*
 * Middle level of the notebook tree, between NotebookCategoryMessage and NotebookEntryMessage. It
 * holds a subcategory's LocalizedString name and tooltip, an icon, an entry style, a maximum
 * number of entries and a repeated list of entries.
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
    public class NotebookSubCategoryMessage : ProtoMessageBaseReduce<NotebookSubCategoryMessage>
    {
        /// <summary>
        /// The constructor sets EntryType to Expandable to match its DefaultValue. Expandable is 0,
        /// so this makes the default explicit without changing the value an unset enum would have.
        /// </summary>
        public NotebookSubCategoryMessage()
        {
            EntryType = NotebookEntryStyle.Expandable;
        }
        [ProtoMember (1, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString SubcategoryName { get; set; }
        [ProtoMember (2, ValueTypes.Message)]
        [DefaultValue (null)]
        public IconInfo SubcategoryIcon { get; set; }
        [ProtoMember (3, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString SubcategoryTooltip { get; set; }
        [ProtoMember (4, ValueTypes.Enum)]
        [DefaultValue (NotebookEntryStyle.Expandable)]
        public NotebookEntryStyle EntryType { get; set; }
        /// <summary>
        /// Stored apart from Entries; nothing in this class limits the length of the Entries array
        /// to MaxNumEntries.
        /// </summary>
        [ProtoMember (5, ValueTypes.UInt32)]
        [DefaultValue (0)]
        public uint MaxNumEntries { get; set; }
        /// <summary>
        /// Each NotebookEntryMessage is written as a separate field 6 entry; the array is null
        /// until assigned.
        /// </summary>
        [ProtoMember (6, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public NotebookEntryMessage[] Entries { get; set; }
    
        public enum NotebookEntryStyle
        {
            Expandable = 0,
            Numbered = 1,
            IconDescription = 2,
        }
    }
}

#pragma warning restore 1591
