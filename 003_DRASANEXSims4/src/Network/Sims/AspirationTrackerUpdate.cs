/*
 * Declares the message for an aspiration tracker change for one Sim. It holds the Sim id, packed
 * lists of completed aspirations, completed and reset objectives and unlocked hidden tracks, and
 * an InitMessage flag.
 */
using System;
using System.ComponentModel;
using ProtoBuffer;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Sims
{
  public class AspirationTrackerUpdate : ProtoMessageBaseReduce<AspirationTrackerUpdate>
  {
    [ProtoMember(1, ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong SimId { get; set; }

    /// <summary>
    /// A packed repeated UInt64 field is written as one length-delimited block of varints, so three
    /// ids cost one tag and one length instead of three tags. An unset array stays null.
    /// </summary>
    [ProtoMember(2, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] AspirationsCompleted { get; set; }

    [ProtoMember(3, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] ObjectivesCompleted { get; set; }

    [ProtoMember(4, ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool InitMessage { get; set; }

    [ProtoMember(5, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] UnlockedHiddenAspirationTracks { get; set; }

    [ProtoMember(6, ValueTypes.UInt64, Kind = LabelKinds.Repeated, PackMode = ProtoPackMode.Packed)]
    public ulong[] ObjectivesReset { get; set; }
  }
}
