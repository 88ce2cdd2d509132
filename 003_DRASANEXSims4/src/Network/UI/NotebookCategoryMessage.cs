/*
 * Top level under NotebookView: a category with a LocalizedString name, an IconInfo icon and
 * repeated NotebookSubCategoryMessage children.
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
    public class NotebookCategoryMessage : ProtoMessageBaseReduce<NotebookCategoryMessage>
    {
        [ProtoMember (1, ValueTypes.Message)]
        [DefaultValue (null)]
        public LocalizedString CategoryName { get; set; }
        [ProtoMember (2, ValueTypes.Message)]
        [DefaultValue (null)]
        public IconInfo CategoryIcon { get; set; }
        /// <summary>
        /// Null until assigned; each subcategory is written as a separate field 3 entry.
        /// </summary>
        [ProtoMember (3, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public NotebookSubCategoryMessage[] Subcategories { get; set; }
        public NotebookCategoryMessage() {}
    }
}
