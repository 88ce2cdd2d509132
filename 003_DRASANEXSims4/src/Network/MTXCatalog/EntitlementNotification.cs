/*
 * Records one entitlement notice with entitlement and product ids and a viewed-state bit field.
 * ViewedEntitlements collects these as a repeated field.
 */
using ProtoBuffer;
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
    public class EntitlementNotification : ProtoMessageBaseReduce<EntitlementNotification>
    {
        /// <summary>
        /// The values are separate bits, so states can be combined with OR into the uint
        /// ViewedState; for example, New | Used = 5. All covers the low eight bits (0xFF), and
        /// Invalid is 0, with no bit set.
        /// </summary>
        public enum EntitlementNotificationViewedState
        {
            Invalid = 0x0000,
            New = 0x0001,
            Celebrated = 0x0002,
            Used = 0x0004,
            All = 0x00FF,
        };

        public EntitlementNotification()
        {
            // Starts each new instance at New (1) so the property matches its declared
            // DefaultValue rather than the uint's implicit 0, which would read as Invalid.
            ViewedState = (uint)EntitlementNotificationViewedState.New;
        }

        [ProtoMember(1, ValueTypes.UInt64), DefaultValue((ulong)0)] //uint64
        public ulong EntitlementId { get; set; }

        [ProtoMember(2, ValueTypes.UInt32), DefaultValue((uint)(EntitlementNotificationViewedState.New))]
        public uint ViewedState { get; set; }

        [ProtoMember(3, ValueTypes.UInt64), DefaultValue((ulong)0)] //uint64
        public ulong ProductId { get; set; }
    }
}
