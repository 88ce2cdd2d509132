/*
 * Root of the notebook tree: a repeated list of NotebookCategoryMessage, each written as a
 * separate field 1 entry; the array is null until assigned.
 */
using System.Diagnostics.CodeAnalysis;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class NotebookView : ProtoMessageBaseReduce<NotebookView>
    {
        [ProtoMember (1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public DRASANEX.Sims4.Network.UI.NotebookCategoryMessage[] Categories { get; set; }
        public NotebookView() {}
    }
}
