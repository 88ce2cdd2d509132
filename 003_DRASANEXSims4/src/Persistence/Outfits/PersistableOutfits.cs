/*
 * Defines the protocol buffer messages for stored outfits and genetic appearance. OutfitList holds
 * repeated OutfitData entries, and each entry reaches its parts through an IdList and its body
 * types through BodyTypesList. PartDataList pairs each part id with a body type, and GeneticData
 * carries that list along with sculpt bytes, physique text and voice settings. Field numbers
 * identify values on the wire, so renumbering a field stops earlier data from mapping onto it.
 */
using System.ComponentModel;
using DRASANEX.Sims4.S4Common;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.Outfits
{
    public class BodyTypesList : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.BodyTypesList>
    {
        /// <summary>
        /// Packed means all values share one length-delimited record, so three body types each
        /// below 128 cost one tag byte, one length byte and three value bytes.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt32, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public uint[] BodyTypes { get; set; }
    }

    public class OutfitData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.OutfitData>
    {
        /// <summary>
        /// The id is marked required, unlike every other field here, all of which declare a
        /// default.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong OutfitId { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint Category { get; set; }
        
        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public IdList Parts { get; set; }
        
        [ProtoMember(6, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong Created { get; set; }
        
        [ProtoMember(7, ValueTypes.Message)]
        [DefaultValue(null)]
        public BodyTypesList BodyTypesList { get; set; }
        
        [ProtoMember(9, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool MatchHairStyle { get; set; }
        
        /// <summary>
        /// The flags are split into two 64-bit fields, OutfitFlags and OutfitFlagsHigh, and each is
        /// encoded on its own.
        /// </summary>
        [ProtoMember(10, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong OutfitFlags { get; set; }
        
        [ProtoMember(11, ValueTypes.UInt64)]
        [DefaultValue(0uL)]
        public ulong OutfitFlagsHigh { get; set; }

        /// <summary>
        /// Sets values equal to the declared DefaultValue, because that attribute only describes a
        /// default and never assigns the property.
        /// </summary>
        public OutfitData()
        {
            MatchHairStyle = false;
            OutfitFlagsHigh = 0uL;
        }
    }

    public class OutfitList : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.OutfitList>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.Outfits.OutfitData[] Outfits { get; set; }
    }

    public class PartData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.PartData>
    {
        /// <summary>
        /// Both fields are required, so every part entry must carry an id and a body type.
        /// </summary>
        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Required)]
        public ulong Id { get; set; }
        
        [ProtoMember(2, ValueTypes.UInt32, Kind=LabelKinds.Required)]
        public uint BodyType { get; set; }
    }

    public class PartDataList : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.PartDataList>
    {
        [ProtoMember(1, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.Outfits.PartData[] Parts { get; set; }
    }

    public class GeneticData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.Outfits.GeneticData>
    {
        [ProtoMember(1, ValueTypes.Bytes)]
        [DefaultValue(null)]
        public byte[] SculptsAndModsAttr { get; set; }
        
        [ProtoMember(2, ValueTypes.String)]
        [DefaultValue(null)]
        public string Physique { get; set; }
        
        /// <summary>
        /// A float uses the fixed 32-bit wire type and always takes four bytes after its tag.
        /// </summary>
        [ProtoMember(3, ValueTypes.Float)]
        [DefaultValue(0f)]
        public float VoicePitch { get; set; }
        
        [ProtoMember(4, ValueTypes.UInt32)]
        [DefaultValue(0u)]
        public uint VoiceActor { get; set; }
        
        [ProtoMember(5, ValueTypes.Message)]
        [DefaultValue(null)]
        public PartDataList PartsList { get; set; }
    }
}
