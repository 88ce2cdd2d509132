/*
 * Stores a sim's facial customization as a protocol buffer message: a packed list of sculpt ids
 * plus two repeated lists of key and amount modifiers, one for the face and one for the body.
 */
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Persistence.PersistenceBlobs;
using System.ComponentModel;

namespace DRASANEX.Sims4.Persistence.PersistenceBlobs
{
    public class BlobSimFacialCustomizationData : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.PersistenceBlobs.BlobSimFacialCustomizationData>
    {
        /// <summary>
        /// Both modifier lists share this entry shape. The outer message's field numbers 2 and 3,
        /// not the type, tell face entries from body entries.
        /// </summary>
        public class Modifier : ProtoMessageBaseReduce<DRASANEX.Sims4.Persistence.PersistenceBlobs.BlobSimFacialCustomizationData.Modifier>
        {
            [ProtoMember(1, ValueTypes.UInt64)]
            [DefaultValue(0uL)]
            public ulong Key { get; set; }
            
            [ProtoMember(2, ValueTypes.Float)]
            [DefaultValue(0f)]
            public float Amount { get; set; }
        }

        [ProtoMember(1, ValueTypes.UInt64, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed)]
        public ulong[] Sculpts { get; set; }
        
        [ProtoMember(2, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.PersistenceBlobs.BlobSimFacialCustomizationData.Modifier[] FaceModifiers { get; set; }
        
        [ProtoMember(3, ValueTypes.Message, Kind=LabelKinds.Repeated)]
        public DRASANEX.Sims4.Persistence.PersistenceBlobs.BlobSimFacialCustomizationData.Modifier[] BodyModifiers { get; set; }
    }
}
