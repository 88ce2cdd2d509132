/*
 * Two messages for a sign display. DynamicSignView holds a localized name, venue, time, action
 * label and disabled tooltip, plus two ResourceKey images, a 64-bit DramaNodeGuid and a repeated
 * list of DynamicSignActivityInfo. Each DynamicSignActivityInfo bundles a localized name and
 * description with an IconInfo. All single sub-message fields default to null, and the list is
 * null until assigned.
 */
using DRASANEX.Sims4.Network.Localization;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer.Serialization;

namespace DRASANEX.Sims4.Network.UI {


public class DynamicSignActivityInfo : ProtoBuffer.Serialization.ProtoMessageBaseReduce<DynamicSignActivityInfo> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Name {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Description {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public IconInfo Icon {
    get; 
    set; 
  }
}

/// <summary>
/// The top-level sign message. Its tags run from 1 to 9 with no gaps, in declaration order.
/// </summary>
public class DynamicSignView : ProtoBuffer.Serialization.ProtoMessageBaseReduce<DynamicSignView> {
  [ProtoBuffer.Serialization.ProtoMember(1, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Name {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(2, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Venue {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(3, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString Time {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(4, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public ResourceKey Image {
    get; 
    set; 
  }
  /// <summary>
  /// This field is repeated, so any number of activities, including none, can be sent. Each one is
  /// a full sub-message under tag 5.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(5, ValueTypes.Message, Kind=LabelKinds.Repeated)]
  public DynamicSignActivityInfo[] Activities {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(6, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString ActionLabel {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(7, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public LocalizedString DisabledTooltip {
    get; 
    set; 
  }
  /// <summary>
  /// BackgroundImage and Image are both ResourceKey sub-messages, at tags 8 and 4.
  /// </summary>
  [ProtoBuffer.Serialization.ProtoMember(8, ValueTypes.Message)]
  [System.ComponentModel.DefaultValue(null)]
  public ResourceKey BackgroundImage {
    get; 
    set; 
  }
  [ProtoBuffer.Serialization.ProtoMember(9, ValueTypes.UInt64)]
  [System.ComponentModel.DefaultValue(0)]
  public ulong DramaNodeGuid {
    get; 
    set; 
  }
}
}
