/*
 * Carries a Sim id, an id under key 2 and optional icon info. The matching disable message
 * declares GroupId under that same key 2 instead of this class's SiId.
 */
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Sims
{
    public class EnablePendingInteractionHeadline : ProtoBuffer.Serialization.ProtoMessageBaseReduce<EnablePendingInteractionHeadline>
    {
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(1, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SimId
        {
            get;
            set;
        }

        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(2, (ProtoBuffer.Serialization.ValueTypes)4)]
        [DefaultValue(0)]
        public ulong SiId
        {
            get;
            set;
        }

        /// <summary>
        /// IconInfo is null unless assigned, so readers must allow for a headline with no icon.
        /// </summary>
        [global::ProtoBuffer.Serialization.ProtoMemberAttribute(3, (ProtoBuffer.Serialization.ValueTypes)11)]
        [DefaultValue(null)]
        public DRASANEX.Sims4.Network.UI.IconInfo IconInfo
        {
            get;
            set;
        }
    }
}
