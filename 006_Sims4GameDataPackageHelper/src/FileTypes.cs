/*
 * Holds resource type and group ids as numeric constants and converts between a type id and a
 * CommonFileTypes name. GetName turns an id into its enum name, and FromKnownName turns a name
 * back into the enum, falling back to INVALID.
 */
using System;
using Sims4.GameData.Resources;

namespace Sims4.GameData.PackageHelper
{
    public sealed class FileTypes
    {
        public const uint IMG_DDS = 0x00B2D882;
        public const uint IMG_RLE2 = 0x3453CF95;
        public const uint IMG_RLES = 0xBA856C78;
        [Obsolete]
        public const uint IMG_JPG = 0;
        public const uint IMG_PNG = 0x2F7D0004;
        public const uint IMG_TGA = 0x2F7D0006;
        public const uint IMG_THUMBNAIL = 0x3C1AF1F2;
        public const uint IMG_CTTHMB = 0x3C2A8647;
        public const uint CASPART = 0x034AEECB;
        public const uint SKINTONE = 0x0354796A;
        public const uint TRAIT_DATA = 0x545AC67A;
        public const uint DATA = 0x545AC67A;
        public const uint STBL = 0x220557DA;
        public const uint OBJCATALOG = 0x319E4F1D;
        /// <summary>
        /// The cast is not checked, so an id that is not a CommonFileTypes member comes back as its
        /// value in decimal digits rather than as a name.
        /// </summary>
        public static string GetName(uint id)
        {
            CommonFileTypes fileType = (CommonFileTypes)id;
            return fileType.ToString();
        }
        /// <summary>
        /// Parsing ignores case and, as Enum.TryParse does, also accepts numeric strings; any text
        /// it rejects yields INVALID.
        /// </summary>
        public static CommonFileTypes FromKnownName(string name)
        {
            CommonFileTypes fileType;
            if (!Enum.TryParse<CommonFileTypes>(name, true, out fileType)) {
                fileType = CommonFileTypes.INVALID;
            }
            return fileType;
        }
    }
    
    public sealed class FileGroups
    {
        public const uint Wearable = 0x004A2443;
        public const uint Aspiration = 0x0020FC6D;
        public const uint Trait = 0x005FDD0C;
    }
}
