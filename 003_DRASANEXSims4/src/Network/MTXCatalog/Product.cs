using System;
using ProtoBuffer.Serialization;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Network.MTXCatalog;
using System.ComponentModel;

namespace DRASANEX.Sims4.Network.MTXCatalog
{
  /// <summary>
  /// The constructor sets each non-zero default to match its DefaultValue attribute, so untouched
  /// fields are left off the wire.
  /// </summary>
  public class Product : ProtoMessageBaseReduce<Product>
  {
    public Product() {
      IsPurchasable = true;
      CelebrationPriority = 400;
      LocalizedImages = false;
      ShowVariants = false;
      KeyImage = 0;
      IsAvailable = true;
      ShowInPackDetail = true;
      // -1 is the unset value for PackId, so 0 stays a real pack id.
      PackId = -1;
    }

    /// <summary>
    /// These are serialized by ordinal; reordering them changes what saved values mean. Cas = 0 is
    /// the default that is omitted.
    /// </summary>
    public enum ProductType 
    {
      Cas,
      Bb,
      Gameplay,
      GenericMtx,
      InvalidMtx
    }

    /// <summary>
    /// Loose = 0 is the default, so it is never written.
    /// </summary>
    public enum BundleContainment 
    {
      Loose,
      Tight
    }

    /// <summary>
    /// Id, Offerid and IsBundle are Required; a product missing any of them fails to decode.
    /// </summary>
    [ProtoMember(1, ValueType=ValueTypes.UInt64, Kind=LabelKinds.Required)]
    public UInt64 Id { get; set; }

    [ProtoMember(2, ValueType=ValueTypes.String, Kind=LabelKinds.Required)]
    public string Offerid { get; set; }

    /// <summary>
    /// Children and ChildProductIds are separate packed id lists on different field numbers.
    /// </summary>
    [ProtoMember(3, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed, ValueType=ValueTypes.UInt64)]
    public UInt64[] Children { get; set; }

    [ProtoMember(4, Kind=LabelKinds.Repeated, ValueType=ValueTypes.Message)]
    public DRASANEX.Sims4.Network.ResourceKeys.ResourceKey[] Instances { get; set; }

    [ProtoMember(5, ValueType=ValueTypes.String)]
    [DefaultValue(null)]
    public string Name { get; set; }

    [ProtoMember(6, Kind=LabelKinds.Repeated, ValueType=ValueTypes.Message)]
    public Country[] Countries { get; set;}

    [ProtoMember(7, Kind=LabelKinds.Required, ValueType=ValueTypes.Bool)]
    public bool IsBundle { get; set; }

    [ProtoMember(8, ValueType=ValueTypes.Enum)]
    [DefaultValue(0)]
    public BundleContainment ContainmentType { get; set; }

    [ProtoMember(9, Kind=LabelKinds.Repeated, PackMode=ProtoPackMode.Packed, ValueType=ValueTypes.UInt64)]
    public UInt64[] ChildProductIds { get; set; }

    [ProtoMember(10, ValueType=ValueTypes.Int32)]
    [DefaultValue(0)]
    public int BundlePriority { get; set;}

    [ProtoMember(11, ValueType=ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint KeyNameHash { get;set;}

    [ProtoMember(12, ValueType=ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint KeyDescriptionHash { get;set;}

    [ProtoMember(13, ValueType=ValueTypes.UInt32)]
    [DefaultValue(0)]
    public uint KeyUpsellDescriptionHash { get;set;}

    [ProtoMember(14, ValueType=ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong ThumbnailResourceInstanceIdHash { get; set; }

    [ProtoMember(15, ValueType = ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool HiddenInCatalog { get; set; }

    [ProtoMember(16, ValueType=ValueTypes.Bool)]
    [DefaultValue(true)]
    public bool IsPurchasable { get; set; }

    /// <summary>
    /// 400 must match the value set in the constructor, or a default product would write this
    /// field.
    /// </summary>
    [ProtoMember(17, ValueType = ValueTypes.UInt32)]
    [DefaultValue(400)]
    public uint CelebrationPriority { get; set;}

    [ProtoMember(18, ValueType = ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool LocalizedImages { get; set; }

    [ProtoMember(19, ValueType = ValueTypes.Bool)]
    [DefaultValue(false)]
    public bool ShowVariants { get; set; }

    [ProtoMember(20, ValueType = ValueTypes.UInt64)]
    [DefaultValue(0)]
    public ulong KeyImage { get; set; }

    [ProtoMember(21, ValueType = ValueTypes.Enum)]
    [DefaultValue(0)]
    public ProductType Type { get; set;}

    [ProtoMember(22, ValueType = ValueTypes.String)]
    [DefaultValue(null)]
    public string ProductInfoURL { get; set; }

    [ProtoMember(23, ValueType = ValueTypes.Bool)]
    [DefaultValue(true)]
    public bool IsAvailable { get; set; }

    [ProtoMember(24, ValueType = ValueTypes.Bool)]
    [DefaultValue(true)]
    public bool ShowInPackDetail { get; set; }

    [ProtoMember(25, ValueType = ValueTypes.Int32)]
    [DefaultValue(-1)]
    public int PackId { get;set; }
  }
}
