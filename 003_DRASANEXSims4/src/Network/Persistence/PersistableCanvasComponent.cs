using System;
using ProtoBuffer.Serialization;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.Persistence
{
	/// <summary>
	/// The constructor and DefaultValue must agree; otherwise a freshly created canvas would
	/// serialize Effect even though it was never set.
	/// </summary>
	public class PersistableCanvasComponent : ProtoMessageBaseReduce<PersistableCanvasComponent>
	{

    public PersistableCanvasComponent() {
      // UInt32.MaxValue serves as the unset value here instead of zero, so zero stays a real,
      // writable effect.
      Effect = UInt32.MaxValue;
    }

	  [ProtoMember(1, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public UInt64 TextureId { get; set;}

	  [ProtoMember(2, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(0)]
    public uint RevealLevel {get; set;}

	  [ProtoMember(3, ValueType=ValueTypes.UInt32)]
	  [DefaultValue(UInt32.MaxValue)]
    public uint Effect {get;set;}

	  /// <summary>
	  /// A timestamp kept as free text; null omits it.
	  /// </summary>
	  [ProtoMember(4, ValueType=ValueTypes.String)]
	  [DefaultValue(null)]
    public string TimeStamp {get;set;}

	  [ProtoMember(5, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong StageTextureId { get; set; }

	  [ProtoMember(6, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong OverlayTextureId { get; set; }

	  [ProtoMember(7, ValueType=ValueTypes.UInt64)]
	  [DefaultValue(0)]
    public ulong RevealTextureId { get; set; }

	}
}
