/*
 * Phone ring message made up of a ring type, an optional dialog and a caller id. The ring type
 * defaults to None.
 */
using ProtoBuffer.Serialization;
using System;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Dialog
{
    public class UiPhoneRing : ProtoMessageBaseReduce<UiPhoneRing>
    {
        public enum UiPhoneRingType
        {
            None = 0,
            Buzz = 1,
            Ring = 2,
            Alarm = 3
        }

        /// <summary>
        /// None is 0, so this assignment leaves the enum at its initial value, which matches the
        /// DefaultValue attribute.
        /// </summary>
        public UiPhoneRing() : base() { PhoneRingType = UiPhoneRingType.None; }

        [ProtoMember(1, ValueTypes.Enum)]
        [DefaultValue(UiPhoneRingType.None)]
        public UiPhoneRingType PhoneRingType { get; set; }

        [ProtoMember(2, ValueTypes.Message)]
        [DefaultValue(null)]
        public UiDialogMessage Dialog { get; set; }

        /// <summary>
        /// Unsigned varint whose unset default is 0.
        /// </summary>
        [ProtoMember(3, ValueTypes.UInt64)]
        [DefaultValue(0)]
        public ulong CallerId { get; set; }
    }
}
