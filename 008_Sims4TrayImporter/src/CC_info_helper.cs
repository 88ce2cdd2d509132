/*
 * Builds display data (name, description, price and thumbnail) for a selected custom-content item
 * by opening its package and reading the resource its key points to. LoadItemInfo chooses a loader
 * from the resource type: CAS parts, skin tones, or anything else treated as a catalog object. It
 * hands each loader an ordered list of packages to search for thumbnails. The CAS and object
 * loaders look for localized strings in the item's own package first, then in the game-wide string
 * lookup. They look for thumbnails by key across the package list, then by matching related
 * resources inside the item's own package. Load errors are swallowed, so a partly filled CCInfo
 * can still be returned.
 */
using Eto.Drawing;
using Sims4.GameData;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using Sims4.UserData;
using DRASANEX.Sims4.Network.ResourceKeys;
using SharpCompress.Common;
using SharpCompress.Readers;
using SharpCompress.Writers;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Writers.Zip;
using SharpCompress.Common.Zip;
using Sims4TrayImporter.Helpers;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Sims4TrayImporter
{

    /// <summary>
    /// Keeps the last requested item between calls, so one instance should serve one selection list
    /// for the skip-on-repeat check to work.
    /// </summary>
    class CCInfoHelper
    {
        /// <summary>
        /// Last item passed to LoadItemInfo; compared by reference to detect a repeated selection.
        /// </summary>
        private TrayItemModelView.CCFileItem prevSelectedItem = null;
        private bool STATE_hasPreviewImage;

        /// <summary>
        /// Default is kept when a CAS part's name prefix carries no gender, and FindThumbnail then
        /// takes the highest-group match.
        /// </summary>
        private enum ThumbnailGender
        {
            Default, Female, Male
        }

        /// <summary>
        /// Returns null when the same item is passed twice in a row, so callers must treat null as
        /// "keep what is shown" rather than as a failure.
        /// </summary>
        public CCInfo LoadItemInfo(TrayItemModelView.CCFileItem cc_item)
        {
            // The assignment inside the comparison updates prevSelectedItem before the check
            // finishes, so the next call compares against this item even if loading below fails.
            if (prevSelectedItem != (prevSelectedItem = cc_item))
            {
                var info = new CCInfo(cc_item);

                try
                {
                    string PackageFile = cc_item.FullName;
                    var PackageResource = cc_item.Reference ?? cc_item.Reference;
                    // Order matters because FindThumbnail returns the first hit: the item's own
                    // package, then the user's local thumbnail cache, then the installed thumbnail
                    // packages.
                    List<string> thumbnails_locations = new List<string>(){
                        PackageFile,
                        Path.Combine(GameInstallation.UserDataDir, "localthumbcache.package"),
                        Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnails.package"),
                        Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnailsdeltapack1.package"),
                        Path.Combine(GameInstallation.InstallDir, "Data", "Client", "thumbnailsdeltabg1.package"),
                    };

                    // For items found in pack folders, a thumbnails.package beside the item's file
                    // is inserted at index 2, after the local cache and before the install-wide
                    // thumbnails.
                    if (PackageResource.Origin == FolderOrigin.Packs)
                    {
                        // EP UI thumbnail source file included via ep packs:
                        thumbnails_locations.Insert(2, Path.Combine(Path.GetDirectoryName(PackageFile), "thumbnails.package"));
                    }
                    var PackageResourceKey = PackageResource.Key;
                    // Dispatch is by resource type only; every type other than CASPART and
                    // SKINTONE goes to the object loader, which itself only does the
                    // prototype-style fallback for OBJCATALOG keys.
                    if (PackageResourceKey.Type == (uint)CommonFileTypes.CASPART) // CAS
                    {
                        LoadCASItemInfo(info, thumbnails_locations);
                    }
                    else if (PackageResourceKey.Type == (uint)CommonFileTypes.SKINTONE) // SKIN
                    {
                        LoadSKINItemInfo(info, thumbnails_locations);
                    }
                    else // OBJ
                    {
                        LoadOBJItemInfo(info, thumbnails_locations);
                    }
                }
                catch
                {
                    // Corrupted CC item, return without loading info
                }
                // Reached even after an exception, returning whatever fields were set before the
                // failure.
                return info;
            }
            return null;
        }

        /// <summary>
        /// Loads all Clothes, Hairstyle, Shoes, Makeup and other CAS part data
        /// </summary>
        private void LoadCASItemInfo(CCInfo cc_item, List<string> thumbnails_locations)
        {
            // Name and description come from string keys in the part resource; if those fail, the
            // part's internal name is used, and the thumbnail lookup falls through three
            // strategies.
            string PackageFile = cc_item.Item.FullName;
            var PackageResource = cc_item.Item.Reference;
            // PartDataResource for LocaleString file (CAS)
            PartDataResource PartDataRes = null;
            // LocaleStrings
            string[] PartInfo = new string[2];

            if (!string.IsNullOrWhiteSpace(PackageFile))
            {
                // Load data from PartDataResource file
                try
                {
                    // The package is disposed right after the constructor runs, so the part
                    // resource is parsed while the package is still open.
                    using (Package P = Package.Open(PackageFile))
                        PartDataRes = new PartDataResource(P.GetResource(PackageResource.Key.Type, PackageResource.Key.Group, PackageResource.Key.Instance));
                    if (PartDataRes != null)
                    {
                        var name_key = PartDataRes.Title;
                        var desc_key = PartDataRes.Description;
                        // A key of 0 means the part has no such string, so the local search is
                        // skipped when both are 0.
                        if (name_key != 0 || desc_key != 0)
                        {
                            // Only user-installed content is searched for its own string tables;
                            // game-pack items go straight to the game-wide lookup below.
                            if (PackageResource.Origin == FolderOrigin.Custom || PackageResource.Origin == FolderOrigin.UserMods)
                            {
                                // FindStrings returns an array aligned with the key array: index 0
                                // is the name, index 1 the description, null where not found.
                                PartInfo = LocaleStringFinder2.FindStrings(new[] { PackageFile }, new[] { name_key, desc_key });
                            }
                        }
                        // Runs the game-wide lookup if either string is still missing for a
                        // nonzero key, which includes every non-custom origin since PartInfo then
                        // stays all null.
                        if ((PartInfo[0] == null && name_key != 0) || (PartInfo[1] == null && desc_key != 0))
                        {
                            var fallback_info = LocaleStringFinder2.GetStrings(new[] { name_key, desc_key });
                            if (PartInfo[0] == null) PartInfo[0] = fallback_info[0];
                            if (PartInfo[1] == null) PartInfo[1] = fallback_info[1];
                        }
                    }
                }
                catch { }
            }

            // Falls back to the part's internal name, for example when both string keys were 0.
            if (string.IsNullOrWhiteSpace(PartInfo[0]) && PartDataRes != null)
            {
                PartInfo[0] = PartDataRes.Name;
            }
            if (PartInfo[0] != null) PartInfo[0] = new StringTableFormater.ObjInfo(PartInfo[0]).Name;
            if (PartInfo[1] != null) PartInfo[1] = StringTableFormater.ExpandLines(PartInfo[1]);

            cc_item.Name = PartInfo[0];
            cc_item.Description = PartInfo[1];

            // Default when the part name gives no gender
            ThumbnailGender gender = ThumbnailGender.Default;
            if (PartDataRes != null)
            {
                // The first two letters of the part name select the thumbnail gender; for example
                // "yfTop_..." gives "yf" and Female, "amHair..." gives "am" and Male, and "u"
                // prefixes are treated as Female too.
                switch (PartDataRes.Name.Substring(0, 2).ToLowerInvariant())
                {
                    case "bf": case "cf": case "tf": case "yf": case "af": case "ef":
                    case "bu": case "cu": case "tu": case "yu": case "au": case "eu":
                        gender = ThumbnailGender.Female; break;
                    case "bm": case "cm": case "tm": case "ym": case "am": case "em":
                        gender = ThumbnailGender.Male; break;
                }
            }

            // Find thumbnail by VariantThumbnailKey
            Image variantThumb;
            // First attempt uses the variant thumbnail key stored in the part data; if the part
            // data could not be read, this step is skipped.
            if (PartDataRes != null)
                variantThumb = FindThumbnail(thumbnails_locations.ToArray(), new ResourceKey(PartDataRes.VariantThumbnailKey.Type, PartDataRes.VariantThumbnailKey.Group, PartDataRes.VariantThumbnailKey.Instance), isCasItem: true, gender: gender);
            else
                variantThumb = null;
            // Fallback if VariantThumbnailKey did not work
            if (variantThumb == null)
            {
                // Second attempt searches the same package list with the part's own resource key.
                variantThumb = FindThumbnail(thumbnails_locations.ToArray(), PackageResource.Key, isCasItem: true, gender: gender);
            }
            if (variantThumb == null)
            {
                // Last resort matches parts in the item's own package by PrototypeId.
                variantThumb = FindCASThumbnailEx(PackageResource);
            }

            cc_item.Image = variantThumb;
            // CAS parts carry no price, so Price is cleared.
            cc_item.Price = null;
        }

        /// <summary>
        /// Builds a solid-color swatch from the skin tone's first swatch color; the thumbnail
        /// package list is not consulted here.
        /// </summary>
        private void LoadSKINItemInfo(CCInfo cc_item, List<string> thumbnails_locations)
        {
            string PackageFile = cc_item.Item.FullName;
            var PackageResource = cc_item.Item.Reference;
            // Skintone resource for overlay tone color (SKIN)
            Skintone SkintoneRes = null;
            // Swatch color image
            Image variantThumb = null;
            string[] PartInfo = new string[2];

            if (!string.IsNullOrWhiteSpace(PackageFile))
            {
                // Load data from Skintone file
                try
                {
                    // Any read or parse error leaves SkintoneRes null, which yields no image.
                    using (Package P = Package.Open(PackageFile))
                        SkintoneRes = new Skintone(P.GetResource(PackageResource.Key.Type, PackageResource.Key.Group, PackageResource.Key.Instance));
                }
                catch { }
                if (SkintoneRes != null)
                {
                    if (SkintoneRes.SwatchColors.usedColorCount > 0)
                    {
                        // FirstOrDefault gives 0 for an empty list, and 0 is treated as no color,
                        // so no swatch is drawn.
                        var color = SkintoneRes.SwatchColors.rawData.FirstOrDefault();
                        if (color != 0)
                        {
                            var bitmap = new Eto.Drawing.Bitmap(new Size(96, 96), PixelFormat.Format32bppRgb);
                            using (var g = new Graphics(bitmap))
                            {
                                // The cast to int keeps the 32-bit pattern, so a value such as
                                // 0xFF8A5A3C is drawn as opaque with that RGB.
                                g.Clear(Color.FromArgb((int)color));
                            }
                            variantThumb = bitmap;
                        }
                    }
                }
            }

            if (PartInfo[0] != null) PartInfo[0] = new StringTableFormater.ObjInfo(PartInfo[0]).Name;
            if (PartInfo[1] != null) PartInfo[1] = StringTableFormater.ExpandLines(PartInfo[1]);

            cc_item.Name = PartInfo[0];
            cc_item.Description = PartInfo[1];

            cc_item.Image = variantThumb;
            cc_item.Price = null;
        }

        /// <summary>
        /// Reads the catalog product resource for string keys and price, then finds a thumbnail by
        /// key or by catalog group.
        /// </summary>
        private void LoadOBJItemInfo(CCInfo cc_item, List<string> thumbnails_locations)
        {
            string PackageFile = cc_item.Item.FullName;
            var PackageResource = cc_item.Item.Reference;
            // CTProductBase resource for Thumbnail, Label, Price (OBJ)
            CTProductBaseResource CTProductBase = new CTProductBaseResource();
            string[] ProductInfo = new string[2];

            if (!string.IsNullOrWhiteSpace(PackageFile))
            {
                // Load data from CTProductBase file
                try
                {
                    using (Package P = Package.Open(PackageFile))
                    {
                        var stream = P.GetResource(PackageResource.Key.Type, PackageResource.Key.Group, PackageResource.Key.Instance);
                        // LoadFromStream fills the existing object; if it throws, the catch below
                        // leaves CTProductBase with whatever state it had.
                        CTProductBase.LoadFromStream(stream);
                    }
                    if (CTProductBase != null)
                    {
                        var name_key = CTProductBase.Product.mNameKey;
                        var desc_key = CTProductBase.Product.mDescriptionKey;
                        if (name_key != 0 || desc_key != 0)
                        {
                            // As with CAS parts, only user-installed content is searched for its
                            // own string tables before the game-wide lookup.
                            if (PackageResource.Origin == FolderOrigin.Custom || PackageResource.Origin == FolderOrigin.UserMods)
                            {
                                ProductInfo = LocaleStringFinder2.FindStrings(new[] { PackageFile }, new[] { name_key, desc_key });
                            }
                        }
                        if ((ProductInfo[0] == null && name_key != 0) || (ProductInfo[1] == null && desc_key != 0))
                        {
                            var fallback_info = LocaleStringFinder2.GetStrings(new[] { name_key, desc_key });
                            if (ProductInfo[0] == null) ProductInfo[0] = fallback_info[0];
                            if (ProductInfo[1] == null) ProductInfo[1] = fallback_info[1];
                        }
                    }
                }
                catch { }
            }

            if (ProductInfo[0] != null) ProductInfo[0] = new StringTableFormater.ObjInfo(ProductInfo[0]).Name;
            if (ProductInfo[1] != null) ProductInfo[1] = StringTableFormater.ExpandLines(ProductInfo[1]);

            cc_item.Name = ProductInfo[0];
            cc_item.Description = ProductInfo[1];

            // Objects use the default non-CAS thumbnail type and no gender preference.
            Image thumb = FindThumbnail(thumbnails_locations.ToArray(), PackageResource.Key);
            if (thumb == null)
            {
                // Falls back to catalog-group matching inside the item's own package.
                thumb = FindOBJThumbnailEx(PackageResource);
            }
            cc_item.Image = thumb;
            // The price is formatted with the simoleon sign in place of the local currency symbol.
            cc_item.Price = ToSimolean(CTProductBase.Product.mSimoleonPrice);
        }

        /// <summary>
        /// Scans the packages in order and returns the first thumbnail found whose instance
        /// matches. CAS parts and objects use different thumbnail resource types.
        /// </summary>
        private Image FindThumbnail(string[] ppfiles, ResourceKey key, bool isCasItem = false, ThumbnailGender gender = ThumbnailGender.Default)
        {
            // Null entries in the list are skipped, and each file is opened and searched in turn;
            // the first package with a matching entry wins.
            foreach (var file in ppfiles)
            {
                if (file != null)
                {
                    try
                    {
                        // A file that is missing or cannot be opened throws into the catch below,
                        // and the search moves on to the next file.
                        using var package = Package.Open(file);
                        // CAS thumbnails use type 0x3C1AF1F2 and object thumbnails use 0x3C2A8647;
                        // only the instance is matched, not the group.
                        var list = package.FindAll(type: isCasItem ? 0x3C1AF1F2u : 0x3C2A8647u);
                        if (list != null)
                        {
                            // Ordering by group descending means the highest group is preferred
                            // when no gender group matches, for example 0xFFFFFFFF before
                            // 0xFFFFFF01 before 0xFFFFFF00.
                            var search = list.Where(k => k.FullInstance == key.Instance).OrderByDescending(k => k.mGroup);
                            Package.IndexEntry thumbnailKey;
                            if (isCasItem && gender == ThumbnailGender.Male)
                            {
                                // (int)gender - 1 gives 0 for Female and 1 for Male, which picks
                                // the 0xFFFFFF00 and 0xFFFFFF01 groups listed below.
                                thumbnailKey = search.Where(k => k.mGroup == (0xFFFFFF00 | (uint)((int)gender - 1))).FirstOrDefault();
                                // An entry with mType 0 is treated as no match, so the search
                                // falls back to the highest-group entry.
                                if (thumbnailKey.mType == 0)
                                    thumbnailKey = search.FirstOrDefault();
                            }
                            else if (isCasItem && gender == ThumbnailGender.Female)
                            {
                                thumbnailKey = search.Where(k => k.mGroup == (0xFFFFFF00 | (uint)((int)gender - 1))).FirstOrDefault();
                                if (thumbnailKey.mType == 0)
                                    thumbnailKey = search.FirstOrDefault();
                            }
                            else
                            {
                                thumbnailKey = search.FirstOrDefault();
                            }
                            /// <Notes: EA's thumbnail files are duplicated with different Group ID and Instance ID>
                            /// GroupID:   0xFFFFFFFF for full /body weared & rendered images
                            ///            0xFFFFFF00 ? Female thumbnail
                            ///            0xFFFFFF01 ? Male thumbnail  
                            ///            0xFFFFFF80 ? ?????
                            ///            These 3 groupIDs are for all clothes and shoes, except hairs and accessories                            
                            /// When the item has any additional thumbnails, GroupID should be these:
                            ///            0x01Ex 15696 ? Hair
                            ///            0x04Ex 61804 ? Skirt
                            ///                    . . .
                            ///            0xEEEEEEEE 4009575662 Body
                            ///            0xABF7F7F7 2884539383 Specific body part (Body zone 10)
                            ///            0xABF7F7F8 2884539384 Specific body part (Body zone 9)
                            ///            0xABF7F7F9 2884539385 Specific body part?(Body zone 8)
                            ///                    . . .
                            /// </Notes>
                            if (thumbnailKey.mType != 0)
                            {
                                // Only the first matching package is read; if ConvertImage fails,
                                // null is returned without trying later files.
                                var resource = package.GetResource(thumbnailKey);
                                return ConvertImage(resource);
                            }
                        }
                    }
                    catch { }
                }
            }

            return null;
        }

        // The following codes are to search additional thumbnails
        // They look up the PrototypeId of CC item resources and compare to PrototypeId of additional thumbnails to find relations

        // Sequentially find PartDataResource in file and compare PrototypeId with additinal thumbnails
        private Image FindCASThumbnailEx(ResourceKeyRef cc_item)
        {
            // Any failure while opening or parsing gives null.
            try
            {
                using (var package = Package.Open(cc_item.Location))
                {
                    var CASPartDataRes = new PartDataResource(package.GetResource(cc_item.Key.Type, cc_item.Key.Group, cc_item.Key.Instance));
                    // PrototypeId is shared by the item's related parts, so a thumbnail belongs to
                    // this item if the part with the same instance has the same PrototypeId.
                    uint prototypeID = CASPartDataRes.PrototypeId;

                    var list = package.FindAll(type: cc_item.Key.Type);
                    // Walks every CAS thumbnail in the package and pairs it with the part resource
                    // that has the same instance.
                    foreach (var variantKey in package.FindAll(type: 0x3C1AF1F2))
                    {
                        foreach (var resKey in list)
                        {
                            if (variantKey.FullInstance == resKey.FullInstance)
                            {
                                var resource = new PartDataResource(package.GetResource(resKey));
                                // A mismatching PrototypeId ends the inner loop, so the search
                                // moves on to the next thumbnail.
                                if (prototypeID != resource.PrototypeId) break;
                                // The raw thumbnail stream is passed to Bitmap directly, unlike
                                // FindThumbnail, which converts through ConvertImage.
                                return new Bitmap(package.GetResource(variantKey));
                            }
                        }
                    }
                }
            }
            catch { }

            return null;
        }

        // Sequentially find CTProductObjectResource in file and compare its catalog_group
        // with the catalog_group of the resources matching 0x3C2A8647 thumbnails
        private Image FindOBJThumbnailEx(ResourceKeyRef cc_item)
        {
            // Only catalog object keys are handled, and every other type returns null.
            if (cc_item.Key.Type == (uint)CommonFileTypes.OBJCATALOG)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(cc_item.Location))
                    {
                        using (var package = Package.Open(cc_item.Location))
                        {
                            var ProductObject = new CTProductObjectResource(package.GetResource(cc_item.Key.Type, cc_item.Key.Group, cc_item.Key.Instance));
                            // Catalog group links an object to its variants; a thumbnail is
                            // accepted when the object with its instance shares this group.
                            ulong catalog_CatalogGroup = ProductObject.product.mCatalogGroup;

                            var list = package.FindAll(type: cc_item.Key.Type);
                            // Each object thumbnail is paired with the catalog resource of the
                            // same instance in the same package.
                            foreach (var thumbnailKey in package.FindAll(type: 0x3C2A8647))
                            {
                                foreach (var resKey in list)
                                {
                                    if (thumbnailKey.FullInstance == resKey.FullInstance)
                                    {
                                        var resource = new CTProductObjectResource(package.GetResource(resKey));
                                        if (catalog_CatalogGroup != resource.product.mCatalogGroup) break; // For efficiency, It should not need to find all thumbnails
                                        return new Bitmap(package.GetResource(thumbnailKey));
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Formats with zero decimals and the current culture, then swaps the culture's currency
        /// symbol; for example, in en-US 1500 becomes "$1,500" and then "§1,500", or "1,500" with
        /// show_sign false.
        /// </summary>
        private string ToSimolean(long value, bool show_sign = true)
        {
            return value.ToString("C0").Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, show_sign ? "§" : "").Trim();
        }

        /// <summary>
        /// Converts a thumbnail stream through the utility into PNG bytes before building a Bitmap;
        /// a false return or any exception yields null.
        /// </summary>
        private Image ConvertImage(Stream input)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                if (Sims4.UserData.Utility.LoadImageWithAlphaAsPngStream(input, ms))
                {
                    return new Bitmap(ms);
                }
            }
            catch { }

            return null;
        }
    }

    /// <summary>
    /// Result of LoadItemInfo: Item is fixed at construction and the other properties are filled by
    /// the loaders, with Price null for CAS parts and skin tones.
    /// </summary>
    class CCInfo
    {
        public CCInfo(TrayItemModelView.CCFileItem item)
        {
            Item = item;
        }

        public TrayItemModelView.CCFileItem Item { get; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public Image Image { get; set; }
    }
}
