/*
 * Builds gallery web addresses for a tray item and picks which author to show for it. The item
 * address is the base gallery address followed by the item's remote ID in hex. The author search
 * address uses the name chosen by GetCreatorInfo. GetCreatorInfo prefers the modifier over the
 * creator and links the two through CreatorInfo.Other.
 */
using DRASANEX.Sims4.Network;
using Sims4.UserData;
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace Sims4.UserData
{
    public static class TrayItemUtility
    {
        //------------------------------------------------------------------------------
        //                                                                         Enums
        //------------------------------------------------------------------------------
        public enum CreatorPath
        {
            Default,    // modifier first, then creator
            Original,   // creator name, then creator id
            Modifier,   // modifier name, then modifier id
        }

        //------------------------------------------------------------------------------
        //                                                                         Inner Classes
        //------------------------------------------------------------------------------
        public class CreatorInfo
        {
            /// <summary>
            /// OriginId receives the author's name and RemoteId the author's numeric ID.
            /// </summary>
            public CreatorInfo( string name, ulong id, bool isOriginal = true, CreatorInfo other = null )
            {
                this.OriginId = name;
                this.RemoteId = id;
                this.IsOriginal = isOriginal;
                this.Other = other;
            }
            public string OriginId { get; }
            public ulong RemoteId { get; }
            public bool IsOriginal { get; }
            public bool IsModifier { get { return !this.IsOriginal; } }
            public CreatorInfo Other { get; }
        }

        /// <summary>
        /// A non-empty RemoteId is read as two 64-bit words, so it must hold at least 16 bytes. An
        /// all-zero ID counts as having no address.
        /// </summary>
        public static bool HasGalleryUrl(TrayItem trayitem)
        {
            if (trayitem == null || trayitem.Metadata.RemoteId == null || trayitem.Metadata.RemoteId.Length == 0)
                return false;

            ulong hi = BitConverter.ToUInt64(trayitem.Metadata.RemoteId, 0);
            ulong lo = BitConverter.ToUInt64(trayitem.Metadata.RemoteId, 8);

            return hi != 0 || lo != 0;
        }

        public static string BuildGalleryUrl(TrayItem trayitem)
        {
            // With no remote ID, the bare gallery address is returned. Each byte becomes two
            // uppercase hex digits; for example, bytes 0x0A and 0xFF give "0AFF".
            StringBuilder url = new StringBuilder("http://www.thesims.com/gallery/", 63);

            if (trayitem != null && HasGalleryUrl(trayitem))
            {
                byte[] id = trayitem.Metadata.RemoteId;
                for (int i = 0; i < id.Length; ++i)
                {
                    url.Append(id[i].ToString("X2"));
                }
            }
            return url.ToString();
        }

        public static string BuildCreatorGalleryUrl( TrayItem trayitem, CreatorPath creatorPath = CreatorPath.Default, bool maxisCurated = true )
        {
            // The author comes from a Default lookup. An item with neither a named nor a numbered
            // author gets the name "Maxis".
            var creator = GetCreatorInfo( trayitem );
            string name = creator?.OriginId;
            if( string.IsNullOrWhiteSpace( name ) )
            {
                name = "Maxis";
            }

            StringBuilder url = new StringBuilder( "https://www.thesims.com/gallery/", 150 );

            // For the name "RLD!", no search query is added and the bare gallery address is
            // returned.
            if( "RLD!" != name )
            {
                // UrlEncode turns spaces into + and escapes reserved characters, so a name cannot
                // add fields to the query.
                string encodedName = WebUtility.UrlEncode( name );

                url.Append( "browse?category=all&searchtype=ea_origin_id&sortby=downloads&time=all&searchquery=" )
                    .Append( encodedName ).Append( "&max=50" );
                if( maxisCurated )
                {
                    url.Append( "&maxis=true" );
                }
                else
                {
                    url.Append( "&maxis=false" );
                }
            }
            return url.ToString();
        }

        /// <summary>
        /// Default tries the modifier first, then the creator; each result links to the other side
        /// through Other, which is null when that side has no name and a zero id. Recursion stops
        /// because only a Default call looks up the other side. A zero id with no name gives null; a
        /// nonzero id with no name uses "Maxis".
        /// </summary>
        public static CreatorInfo GetCreatorInfo( TrayItem trayItem, CreatorPath creatorPath = CreatorPath.Default )
        {
            // Original skips this block and Modifier skips the next one, so those lookups see only
            // one side. For example, take creator "A" with ID 5 and no modifier: Default finds
            // neither a modifier name nor a modifier ID here, then returns "A" with ID 5 as
            // original, and Other is null because the modifier lookup finds nothing.
            if( creatorPath != CreatorPath.Original )
            {
                if( !string.IsNullOrWhiteSpace( trayItem.Metadata.ModifierName ) )
                {
                    return new CreatorInfo( trayItem.Metadata.ModifierName, trayItem.Metadata.ModifierId, false, creatorPath == CreatorPath.Default ? GetCreatorInfo( trayItem, CreatorPath.Original ) : null );
                }
                else if( 0 != trayItem.Metadata.ModifierId )
                {
                    return new CreatorInfo( "Maxis", trayItem.Metadata.ModifierId, false, creatorPath == CreatorPath.Default ? GetCreatorInfo( trayItem, CreatorPath.Original ) : null );
                }
            }
            if( creatorPath != CreatorPath.Modifier )
            {
                if( !string.IsNullOrWhiteSpace( trayItem.Metadata.CreatorName ) )
                {
                    return new CreatorInfo( trayItem.Metadata.CreatorName, trayItem.Metadata.CreatorId, true, creatorPath == CreatorPath.Default ? GetCreatorInfo( trayItem, CreatorPath.Modifier ) : null );
                }
                else if( 0 != trayItem.Metadata.CreatorId )
                {
                    return new CreatorInfo( "Maxis", trayItem.Metadata.CreatorId, true, creatorPath == CreatorPath.Default ? GetCreatorInfo( trayItem, CreatorPath.Modifier ) : null );
                }
            }
            return null;
        }
    }
}
