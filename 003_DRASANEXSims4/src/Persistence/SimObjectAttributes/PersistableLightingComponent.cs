/*
 * Saves a light's state: dimmer, pending dimmer and user intensity as floats, and Color as an
 * unsigned 32-bit value.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;

    public class PersistableLightingComponent : ProtoMessageBaseReduce<PersistableLightingComponent>
    {
        [ProtoMember(1, ValueTypes.Float)]
        [DefaultValue(0)]
        public float DimmerSetting { get; set; }
        
        /// <summary>
        /// Field number 2 is not used in this class.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt32)]
        [DefaultValue(0)]
        public uint Color { get; set; }
        
        [ProtoMember(4, ValueTypes.Float)]
        [DefaultValue(0)]
        public float PendingDimmerSetting { get; set; }
        
        [ProtoMember(5, ValueTypes.Float)]
        [DefaultValue(0)]
        public float UserIntensity { get; set; }
    }
}
