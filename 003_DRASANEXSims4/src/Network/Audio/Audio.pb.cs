/*
 * Declares three audio messages. One starts a sound, optionally tied to an object and channel, and
 * the other two name an object and channel to stop or skip ahead. The messages share no state and
 * hold only tagged data.
 */
using System;
using System.ComponentModel;
using ProtoBuffer.Serialization;
namespace DRASANEX.Sims4.Network.Audio {
  #region Messages
  /// <summary>
  /// Only SoundId is Required; ObjectId and Channel default to 0 here. SoundStop and
  /// SoundSkipToNext instead require both, so those two messages always name an object and a
  /// channel.
  /// </summary>
  public class SoundStart : ProtoMessageBaseReduce<SoundStart> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ObjectId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint Channel { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(3, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong SoundId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(4, global::ProtoBuffer.Serialization.ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool IsVox { get; set; }
  }
  
  public class SoundStop : ProtoMessageBaseReduce<SoundStop> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ObjectId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint Channel { get; set; }
  }
  
  /// <summary>
  /// Has the same two Required fields and tags as SoundStop, so only the message type tells the two
  /// requests apart.
  /// </summary>
  public class SoundSkipToNext : ProtoMessageBaseReduce<SoundSkipToNext> {
    [global::ProtoBuffer.Serialization.ProtoMember(1, global::ProtoBuffer.Serialization.ValueTypes.UInt64, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public ulong ObjectId { get; set; }
    
    [global::ProtoBuffer.Serialization.ProtoMember(2, global::ProtoBuffer.Serialization.ValueTypes.UInt32, Kind = global::ProtoBuffer.Serialization.LabelKinds.Required)]
    public uint Channel { get; set; }
  }
  #endregion
}
