/*
 * Turns a tray item's metadata into values ready to show in an info pane, with one view class per
 * item kind sharing a common base. Each view reads through Owner.TrayItem.Metadata.Metadata on
 * every access, picking the household, BP or RO section. The one exception is household money,
 * which comes from a content file that is parsed once and then cached. The base class gives every
 * kind the same three slots (TypeValue, Value, SubValue), each paired with a localized
 * description, so one pane can bind to any kind. Subclasses add kind-specific properties, each
 * with a matching *Description label. Category texts are looked up as localized strings by key,
 * with a hex form used when no string is found.
 */
using Sims4;
using Sims4.GameData;
using Sims4.UserData;
using System;
using System.ComponentModel;
using PackageHelper = Sims4.GameData.PackageHelper;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Common shape for the info views, so a caller can show any item kind through TypeValue, Value
    /// and SubValue and label them with the matching description properties without knowing the
    /// concrete subclass.
    /// </summary>
    abstract class TrayItemInfoView
    {
        /// <summary>
        /// Item model the view reads from; most getters dereference Owner.TrayItem with no null
        /// check, so Owner and its TrayItem must be set before they are read.
        /// </summary>
        public TrayItemModelView Owner { get; protected set; }

        protected TrayItemInfoView(TrayItemModelView owner)
        {
            this.Owner = owner;
        }

        public abstract object TypeValue { get; set; }
        public abstract ulong Value { get; set; }
        public abstract ulong SubValue { get; set; }

        public virtual string DisplayValue
        {
            get
            {
                // The "n" format always adds decimals, and integers have none worth showing, so a
                // trailing "00" after either a dot or comma separator is cut: 1500 gives
                // "1,500.00" in en-US or "1.500,00" in de-DE, and both become the grouped integer;
                // zero becomes "0".
                string value = this.Value.ToString("n", System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
                if (value.EndsWith(",00") || value.EndsWith(".00"))
                {
                    value = value.Substring(0, value.Length - 3);
                }

                return value;
            }
            set { throw new System.NotImplementedException(); }
        }

        public virtual string DisplaySubValue
        {
            get
            {
                // Same culture-aware formatting and trailing-zero trimming as DisplayValue,
                // applied to SubValue instead.
                string value = this.SubValue.ToString("n", System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
                if (value.EndsWith(",00") || value.EndsWith(".00"))
                {
                    value = value.Substring(0, value.Length - 3);
                }

                return value;
            }
            set { throw new System.NotImplementedException(); }
        }



        public abstract string TypeValueDescription { get; }
        public abstract string ValueDescription { get; }
        public abstract string SubValueDescription { get; }
    }

    class TrayItemHHInfoView : TrayItemInfoView
    {
        /// <summary>
        /// Parsed household content, left null until Money is first read and then reused for every
        /// later read.
        /// </summary>
        TrayContentFileAll contentFile;

        #region Constructors
        public TrayItemHHInfoView(TrayItemModelView owner)
            : base(owner)
        {
        }
        #endregion Constructors

        public override object TypeValue
        {
            // The family size is returned boxed as a uint, so callers unboxing TypeValue for
            // households must use uint.
            get { return this.SimCount; }
            set { this.SimCount = (uint)value; }
        }
        public override ulong Value
        {
            get { return this.Money; }
            set { this.Money = value; }
        }
        public override ulong SubValue
        {
            // Households have no second number, so SubValue reads as 0 and SubValueDescription
            // below is null.
            get { return 0; }
            set { throw new System.NotImplementedException(); }
        }

        public uint SimCount
        {
            // Read from the household metadata section directly; unlike Money, it needs no content
            // file.
            get { return this.Owner.TrayItem.Metadata.Metadata.HhMetadata.FamilySize; }
            set { throw new System.NotImplementedException(); }
        }

        public ulong Money
        {
            get 
            {
                // Without a tray item there is nothing to parse, so money reads as 0 instead of
                // failing.
                if (this.Owner.TrayItem != null)
                {
                    // Building the content file from the tray item is done only on the first read;
                    // the cached object is returned for all later reads.
                    if (this.contentFile == null)
                    {
                        this.contentFile = TrayContentFileAll.FromTrayItem(this.Owner.TrayItem);
                    }

                    return this.contentFile.HhContent.HhMetadata.FamilyAccount.Money;
                }
                else
                    return 0;
            }
            set { throw new System.NotImplementedException(); }
        }
        public virtual string DisplayMoney
        {
            get
            {
                // Same trimming as the base DisplayValue, applied to Money directly: 250000 shows
                // as "250,000" in en-US.
                string value = this.Money.ToString("n", System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
                if (value.EndsWith(",00") || value.EndsWith(".00"))
                {
                    value = value.Substring(0, value.Length - 3);
                }

                return value;
            }
            set { throw new System.NotImplementedException(); }
        }



        public override string TypeValueDescription
        {
            get { return this.SimCountDescription; }
        }
        public override string ValueDescription
        {
            get { return this.MoneyDescription; }
        }
        public override string SubValueDescription
        {
            get { return null; }
        }



        public string SimCountDescription
        {
            get { return Strings.InfoPan_FamilySize; }
        }
        public string MoneyDescription
        {
            get { return Strings.InfoPan_Account; }
        }
    }

    class TrayItemBPInfoView : TrayItemInfoView
    {
        #region Constructors
        public TrayItemBPInfoView(TrayItemModelView owner)
            : base(owner)
        {
        }
        #endregion Constructors

        public override object TypeValue
        {
            get { return this.Category; }
            set { this.Category = value as string; }
        }
        public override ulong Value
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.PriceValue; }
            set { throw new System.NotImplementedException(); }
        }
        public override ulong SubValue
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.ArchitectureValue; }
            set { throw new System.NotImplementedException(); }
        }

        public string Category
        {
            get 
            {
                uint stringkey = this.Owner.TrayItem.Metadata.Metadata.BpMetadata.VenueTypeStringkey;
                // A stored string key wins when it is non-zero; only when it is zero and a venue
                // type is set does the switch pick a built-in key for that venue type, and venue
                // types not listed keep key 0.
                if (stringkey == 0 && (DRASANEX.Sims4.Network.Exchange.VenueType)this.Owner.TrayItem.Metadata.Metadata.BpMetadata.VenueType != DRASANEX.Sims4.Network.Exchange.VenueType.None)
                {
                    switch ((DRASANEX.Sims4.Network.Exchange.VenueType)this.Owner.TrayItem.Metadata.Metadata.BpMetadata.VenueType)
                    {
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Restaurant: stringkey = 0xFCB5316B; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.NightClub: stringkey = 0xA1871D2A; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Residential: stringkey = 0x20D8CC06; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Community: stringkey = 0xB29479C9; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Sports: stringkey = 0x8629BD99; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.None: stringkey = 0x6B7DB9D6; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Bar: stringkey = 0x12299616; break;

                        case DRASANEX.Sims4.Network.Exchange.VenueType.Hospital: stringkey = 0xE17B874E; break;
                        case DRASANEX.Sims4.Network.Exchange.VenueType.Museum: stringkey = 0x183FF878; break;
                        default: break;
                    }
                }

                String type;
                try
                {
                    // Any exception from the locale lookup is treated the same as a missing
                    // string, so the category always falls through to the hex fallback instead of
                    // throwing.
                    type = PackageHelper.ResourceFinder.Default.FindLocaleString(stringkey, true);
                }
                catch { type = null; }
                if (type == null)
                {
                    // When no text is found, the raw venue type is shown as sixteen hex digits,
                    // e.g. a venue type of 5 gives "0x0000000000000005".
                    type = "0x" + ((ulong)this.Owner.TrayItem.Metadata.Metadata.BpMetadata.VenueType).ToString("x16");
                }

                return type;
            }
            set { throw new System.NotImplementedException(); }
        }

        public uint Width 
        {
            // Width and Depth come from SizeX and SizeZ in the metadata; DisplaySize combines
            // them.
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.SizeX; }
            set { throw new System.NotImplementedException(); }
        }
        public uint Depth 
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.SizeZ; }
            set { throw new System.NotImplementedException(); }
        }
        public uint BedroomCount
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.NumBedrooms; }
            set { throw new System.NotImplementedException(); }
        }
        public uint BathroomCount
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.BpMetadata.NumBathrooms; }
            set { throw new System.NotImplementedException(); }
        }
        public uint FloorCount
        {
            get
            {
                // The thumbnail count is offset by two to give floors; the guard keeps counts of
                // 0, 1 or 2 from wrapping the unsigned subtraction and returns 0 instead, e.g. 5
                // thumbnails give 3 floors.
                uint thumbnails = this.Owner.TrayItem.Metadata.Metadata.BpMetadata.NumThumbnails;
                return thumbnails > 2 ? thumbnails - 2 : 0;
            }
            set { throw new System.NotImplementedException(); }
        }
        public int RoomCount
        {
            get { return -1; }
            set { throw new System.NotImplementedException(); }
        }
        /// <summary>
        /// Width then depth joined with " x ", e.g. SizeX 20 and SizeZ 30 give "20 x 30".
        /// </summary>
        public string DisplaySize { get { return this.Width + " x " + this.Depth; } set { throw new System.NotImplementedException(); } }


        /// <summary>
        /// Blueprints use the category as their type slot, price as Value and architecture value as
        /// SubValue, each labelled by a fixed localized string.
        /// </summary>
        public override string TypeValueDescription { get { return this.CategoryDescription; } }
        public override string ValueDescription { get { return Strings.InfoPan_Value; } }
        public override string SubValueDescription { get { return Strings.InfoPan_SubValue; } }

        public string CategoryDescription { get { return Strings.InfoPan_BPCategory; } }
        public string SizeDescription { get { return Strings.InfoPan_Dimension; } }
        public string BedroomCountDescription { get { return Strings.InfoPan_Beds; } }
        public string BathroomCountDescription { get { return Strings.InfoPan_Bathes; } }
        public string FloorCountDescription { get { return Strings.InfoPan_Floors; } }
        public string RoomCountDescription { get { return Strings.InfoPan_Rooms; } }
    }

    class TrayItemROInfoView : TrayItemInfoView
    {
        #region Constructors
        public TrayItemROInfoView(TrayItemModelView owner)
            : base(owner)
        {
        }
        #endregion Constructors

        public override object TypeValue
        {
            get { return this.Category; }
            set { this.Category = value as string; }
        }
        public override ulong Value
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.RoMetadata.PriceValue; }
            set { throw new System.NotImplementedException(); }
        }
        public override ulong SubValue
        {
            // Rooms carry only a price, so SubValue always reads as 0 while still being labelled
            // with the sub-value description.
            get { return 0; }
            set { throw new System.NotImplementedException(); }
        }

        public string Category
        {
            get
            {
                uint stringkey = this.Owner.TrayItem.Metadata.Metadata.RoMetadata.RoomTypeStringkey;
                // As with blueprints, a non-zero stored key wins; otherwise the room type chooses
                // a built-in key, where Backyard, Plex and unlisted types leave the key at 0.
                if (stringkey == 0 && (DRASANEX.Sims4.Network.Exchange.RoomType)this.Owner.TrayItem.Metadata.Metadata.RoMetadata.RoomType != DRASANEX.Sims4.Network.Exchange.RoomType.None)
                {
                    switch ((DRASANEX.Sims4.Network.Exchange.RoomType)this.Owner.TrayItem.Metadata.Metadata.RoMetadata.RoomType)
                    {
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Backyard: break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Plex: break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Entertainment: stringkey = 0xF2585A6D; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Utility: stringkey = 0x3AB9D8F8; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Bedroom: stringkey = 0xAFCC589C; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Kids: stringkey = 0x95BEEFF0; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Bathroom: stringkey = 0x34C76E00; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Kitchen: stringkey = 0x7DAC7822; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Cooking: stringkey = 0x36E7AD35; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Outdoor: stringkey = 0x7955AA5C; break;
                        case DRASANEX.Sims4.Network.Exchange.RoomType.Garden: stringkey = 0xF973C6F4; break;
                        
                        case DRASANEX.Sims4.Network.Exchange.RoomType.None: stringkey = 0x6B7DB9D6; break;
                        default: break;
                    }
                }

                // This lookup has no try/catch, so an exception from it reaches the caller; only a
                // null result takes the hex fallback below.
                String type = PackageHelper.ResourceFinder.Default.FindLocaleString(stringkey, true);
                if (type == null)
                {
                    // The room type is cast to uint and printed as sixteen hex digits, e.g. a room
                    // type of 3 gives "0x0000000000000003".
                    type = "0x" + ((uint)this.Owner.TrayItem.Metadata.Metadata.RoMetadata.RoomType).ToString("x16");
                }

                return type;
            }
            set { throw new System.NotImplementedException(); }
        }

        public uint Width
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.RoMetadata.SizeX; }
            set { throw new System.NotImplementedException(); }
        }
        public uint Depth
        {
            get { return this.Owner.TrayItem.Metadata.Metadata.RoMetadata.SizeZ; }
            set { throw new System.NotImplementedException(); }
        }
        /// <summary>
        /// Same "width x depth" text as the blueprint view, built from the room metadata's SizeX
        /// and SizeZ.
        /// </summary>
        public string DisplaySize { get { return this.Width + " x " + this.Depth; } set { throw new System.NotImplementedException(); } }


        public override string TypeValueDescription { get { return this.CategoryDescription; } }
        public override string ValueDescription { get { return Strings.InfoPan_Value; } }
        public override string SubValueDescription { get { return Strings.InfoPan_SubValue; } }

        public string CategoryDescription { get { return Strings.InfoPan_ROCategory; } }
        public string SizeDescription { get { return Strings.InfoPan_Dimension; } }
    }

    class TrayItemAllInfoView : TrayItemInfoView
    {
        #region Constructors
        public TrayItemAllInfoView(TrayItemModelView owner)
            : base(owner)
        {
        }
        #endregion Constructors

        public override object TypeValue
        {
            get { throw new System.NotImplementedException(); }
            set { throw new System.NotImplementedException(); }
        }
        public override ulong Value
        {
            get { throw new System.NotImplementedException(); }
            set { throw new System.NotImplementedException(); }
        }
        public override ulong SubValue
        {
            get { throw new System.NotImplementedException(); }
            set { throw new System.NotImplementedException(); }
        }



        public override string TypeValueDescription { get { throw new System.NotImplementedException(); } }
        public override string ValueDescription { get { throw new System.NotImplementedException(); } }
        public override string SubValueDescription { get { throw new System.NotImplementedException(); } }
    }
}
