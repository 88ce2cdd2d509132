/*
 * EnsembleServiceData is a repeated list of EnsembleData entries, each giving an ensemble type id
 * and the ids of the sims in it. The container is declared before its element class, which C#
 * allows.
 */
using System.ComponentModel;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Persistence.GameplaySaveData
{
    public class EnsembleServiceData : ProtoMessageBaseReduce<EnsembleServiceData>
    {
        [ProtoMember(1, ValueTypes.Message, Kind = LabelKinds.Repeated)]
        public EnsembleData[] EnsembleDatas
        {
            get;
            set;
        }
    }

    public class EnsembleData : ProtoMessageBaseReduce<EnsembleData>
    {
        [ProtoMember(1, ValueTypes.Fixed64)]
        [DefaultValue(0)]
        public ulong EnsembleTypeId
        {
            get;
            set;
        }

        /// <summary>
        /// Packed fixed64, so n sim ids occupy 8×n bytes inside one length-delimited record.
        /// </summary>
        [ProtoMember(2, ValueTypes.Fixed64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
        public ulong[] SimIds
        {
            get;
            set;
        }
    }
}
