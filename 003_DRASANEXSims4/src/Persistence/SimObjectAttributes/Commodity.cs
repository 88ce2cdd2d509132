/*
 * Describes one commodity record as a protocol-buffer message: a 64-bit NameHash key, a float
 * Value, a start-up flag and a nested localized reason, with the first two laid out like
 * Statistic.
 */
namespace DRASANEX.Sims4.Persistence.SimObjectAttributes
{
    using ProtoBuffer.Serialization;
    using System.ComponentModel;
    using DRASANEX.Sims4.Network.Localization;

    public class Commodity : ProtoMessageBaseReduce<Commodity>
    {
        [ProtoMember(1, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong NameHash { get; set; }
        
        [ProtoMember(2, ValueTypes.Float)]
        [DefaultValue(0)]
        public float Value { get; set; }
        
        [ProtoMember(3, ValueTypes.Bool)]
        [DefaultValue(false)]
        public bool ApplyBuffOnStartUp { get; set; }
        
        /// <summary>
        /// BuffReason is a nested message with null as its declared default, so code reading it
        /// should expect null.
        /// </summary>
        [ProtoMember(4, ValueTypes.Message)]
        [DefaultValue(null)]
        public LocalizedString BuffReason { get; set; }
        
    }
}
