/*
 * Message giving a weekday, an hour and a minute, with all three fields marked required.
 */
using System.Diagnostics.CodeAnalysis;
using ProtoBuffer;
using ProtoBuffer.Serialization;
#pragma warning disable 169
#pragma warning disable 1591

namespace DRASANEX.Sims4.Network.UI 
{
    public class UiDayAndTime : ProtoMessageBaseReduce<UiDayAndTime>
    {
        [ProtoMember (1, ValueTypes.Enum, Kind = LabelKinds.Required)]
        public DaysInWeek Day { get; set; }
        /// <summary>
        /// Nothing in this class limits Hour or Minute to clock ranges, so a value such as 25 can
        /// be set.
        /// </summary>
        [ProtoMember (2, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Hour { get; set; }
        [ProtoMember (3, ValueTypes.UInt32, Kind = LabelKinds.Required)]
        public uint Minute { get; set; }
        public UiDayAndTime() {}
    
        /// <summary>
        /// Numbering starts at Sunday = 0, so Saturday is sent as 6.
        /// </summary>
        public enum DaysInWeek
        {
            Sunday = 0,
            Monday = 1,
            Tuesday = 2,
            Wednesday = 3,
            Thursday = 4,
            Friday = 5,
            Saturday = 6,
        }
    }
}

#pragma warning restore 1591
