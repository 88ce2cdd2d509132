/*
 * Supplies a fixed table of add-on content descriptors. Each descriptor carries an identifier, two
 * uint values, three icon resource keys, a content category, a store slug and a sort rank. The
 * rank comes from a separate identifier-to-integer map. GetPackInfos reads that map once per call
 * and indexes it by each entry's identifier, so the two tables must stay in step. Both methods
 * build fresh collections on every call, so callers may change the results without affecting later
 * calls.
 */
using System.Collections.Generic;
using System.Diagnostics;
using DRASANEX.Sims4.Network.ResourceKeys;

namespace Sims4TrayImporter.Helpers
{
    /// <summary>
    /// Holds no state of its own; each member either builds new data on demand or is a nested type
    /// that describes that data.
    /// </summary>
    internal static class GamePackHelper
    {
        /// <summary>
        /// Returns a new map from content identifier to sort rank on each call, with higher ranks
        /// sorting later. BASE is 0, and the two base-level extras get -100 and -200. An ascending
        /// sort therefore places BASE_REWARDS_TS3 first, then BASE_DELUX, then BASE, then FP01 (1)
        /// and onward in integer order.
        /// </summary>
        public static Dictionary<string, int> GetPackReleaseOrder()
        {
            // The collection initializer calls Add, which throws ArgumentException on a repeated
            // key, so each identifier may appear once. Repeated rank values would not throw, but
            // the relative order of those entries would then depend on the sorting code.
            return new Dictionary<string, int>
            {
                { "BASE", 0 },
                { "BASE_DELUX", -100 },
                { "BASE_REWARDS_TS3", -200 },
                { "FP01", 1 },
                { "GP01", 2 },
                { "EP01", 3 },
                { "SP01", 4 },
                { "SP02", 5 },
                { "GP02", 6 },
                { "SP03", 7 },
                { "SP04", 8 },
                { "EP02", 9 },
                { "SP05", 10 },
                { "SP06", 11 },
                { "GP03", 12 },
                { "SP07", 13 },
                { "SP08", 14 },
                { "EP03", 15 },
                { "SP09", 16 },
                { "SP10", 17 },
                { "GP04", 18 },
                { "SP11", 19 },
                { "SP12", 20 },
                { "EP04", 21 },
                { "SP13", 22 },
                { "SP14", 23 }
            };
        }

        /// <summary>
        /// Builds the descriptor array in a fixed listing order that is not rank order: EP01 and
        /// EP02 come before FP01, whose rank is 1. Callers that need chronological order must sort
        /// by pack_release_order. A new array and new descriptor objects are created on every call.
        /// </summary>
        public static GamePackInfo[] GetPackInfos()
        {
            // Fetched once so that every initializer below indexes the same map. The indexer
            // throws KeyNotFoundException if an entry's packId has no rank, so a new descriptor
            // needs its key added to GetPackReleaseOrder first.
            var rels = GetPackReleaseOrder();

            // In every descriptor the three icon keys share the same type value and group 0 and
            // differ only in instance. credits_title and filter_name are equal in some entries and
            // distinct in others, so neither can be derived from the other.
            return new[]
            {
                new GamePackInfo
                {
                    // The three base-level entries (BASE, BASE_DELUX, BASE_REWARDS_TS3) reuse
                    // identical icon keys, so a lookup by icon key cannot tell them apart. They
                    // are distinguished by packId, pack_type and webstore_id.
                    packId = "BASE", credits_title = 1622197272U, filter_name = 2092459455U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 12150438210251595428UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 16762104481509965138UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 16762109979068106219UL),
                    pack_type = GamePackType.Base, webstore_id = "the-sims-4", pack_release_order = rels["BASE"]
                },
                new GamePackInfo
                {
                    packId = "BASE_DELUX", credits_title = 48567050U, filter_name = 48567050U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 12150438210251595428UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 16762104481509965138UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 16762109979068106219UL),
                    pack_type = GamePackType.DigitalContent,
                    webstore_id = "mac-pc-download-base-game-digital-deluxe-edition",
                    pack_release_order = rels["BASE_DELUX"]
                },
                new GamePackInfo
                {
                    packId = "BASE_REWARDS_TS3", credits_title = 3787569562U, filter_name = 3787569562U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 12150438210251595428UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 16762104481509965138UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 16762109979068106219UL),
                    pack_type = GamePackType.Reward, webstore_id = "rewards",
                    pack_release_order = rels["BASE_REWARDS_TS3"]
                },
                new GamePackInfo
                {
                    packId = "EP01", credits_title = 1919793671U, filter_name = 264739597U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 646442433068786057UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 12665488880424546785UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 12665492178959431384UL),
                    pack_type = GamePackType.ExpansionPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-get-to-work", pack_release_order = rels["EP01"]
                },
                new GamePackInfo
                {
                    packId = "EP02", credits_title = 308769386U, filter_name = 2101926787U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 15747000885228800010UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 10840859229497462184UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 10840855930962577589UL),
                    pack_type = GamePackType.ExpansionPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-get-together", pack_release_order = rels["EP02"]
                },
                new GamePackInfo
                {
                    packId = "FP01", credits_title = 1670379301U, filter_name = 2909993033U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 12741308563389725928UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 9286489005505102958UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 9286485706970218359UL),
                    pack_type = GamePackType.FreePack,
                    webstore_id = "mac-pc-download-addon-holiday-celebration-pack", pack_release_order = rels["FP01"]
                },
                new GamePackInfo
                {
                    packId = "GP01", credits_title = 1303312102U, filter_name = 1303312102U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 2659449375237986499UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 3846646131428645667UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 3846649429963530270UL), pack_type = GamePackType.GamePack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-outdoor-retreat",
                    pack_release_order = rels["GP01"]
                },
                new GamePackInfo
                {
                    packId = "GP02", credits_title = 3585894308U, filter_name = 1384470194U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 18042336176904627872UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 4618082181285396454UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 4618078882750511759UL), pack_type = GamePackType.GamePack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-spa-day", pack_release_order = rels["GP02"]
                },
                new GamePackInfo
                {
                    packId = "SP01", credits_title = 529808621U, filter_name = 1696301479U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 7726791916604856047UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 8828568231288152023UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 8828562733730010962UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-luxury-party-stuff", pack_release_order = rels["SP01"]
                },
                new GamePackInfo
                {
                    packId = "SP02", credits_title = 529808622U, filter_name = 1696301476U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 7966817526131604620UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 9294040981399923418UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 9294046478958064467UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-perfect-patio-stuff", pack_release_order = rels["SP02"]
                },
                new GamePackInfo
                {
                    packId = "SP03", credits_title = 4229231751U, filter_name = 2280072110U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 4876215733249388345UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 10065450642977597137UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 10065453941512481736UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-cool-kitchen-stuff", pack_release_order = rels["SP03"]
                },
                new GamePackInfo
                {
                    packId = "SP04", credits_title = 2980896896U, filter_name = 942603361U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 11099836408203033702UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 10653233066587339340UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 10653238564145480393UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-spooky-stuff", pack_release_order = rels["SP04"]
                },
                new GamePackInfo
                {
                    packId = "SP05", credits_title = 4234270839U, filter_name = 3104332030U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 14366056672213371563UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 11179900235866711755UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 11179903534401596454UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-movie-hangout-stuff", pack_release_order = rels["SP05"]
                },
                new GamePackInfo
                {
                    packId = "SP06", credits_title = 983687259U, filter_name = 3249162418U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 11302199400170461192UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 11951336285723462542UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 11951332987188577943UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-romantic-garden-stuff",
                    pack_release_order = rels["SP06"]
                },
                new GamePackInfo
                {
                    packId = "GP03", credits_title = 3366382832U, filter_name = 3366382832U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 5914909872202771741UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 5205970158011446973UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 5205964660453305892UL),
                    pack_type = GamePackType.GamePack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-dine-out", pack_release_order = rels["GP03"]
                },
                new GamePackInfo
                {
                    packId = "SP07", credits_title = 4137147926U, filter_name = 444868847U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 11423473355827372869UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 12416671596881707628UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 12416677094439848677UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-kids-room-stuff", pack_release_order = rels["SP07"]
                },
                new GamePackInfo
                {
                    packId = "SP08", credits_title = 3971453074U, filter_name = 3971453074U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 8451517663698685186UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 13188227493505933408UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 13188224194971048717UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-backyard-stuff", pack_release_order = rels["SP08"]
                },
                new GamePackInfo
                {
                    packId = "EP03", credits_title = 2076522490U, filter_name = 4219635U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 15837726009813552575UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 11306164853841745511UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 11306159356283604450UL),
                    pack_type = GamePackType.ExpansionPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-city-living", pack_release_order = rels["EP03"]
                },
                new GamePackInfo
                {
                    packId = "SP09", credits_title = 3054815761U, filter_name = 1758383160U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 14679065794187543479UL),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 13776009917115675615UL),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 13776004419557534554UL),
                    pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4-vintage-glamour-stuff",
                    pack_release_order = rels["SP09"]
                },
                new GamePackInfo
                {
                    packId = "SP10", credits_title = 0U, filter_name = 0U,
                    icon_128 = new ResourceKey(0x00B2D882, 0, 0x0000000000000000),
                    icon_32 = new ResourceKey(0x00B2D882, 0, 0x0000000000000000),
                    icon_64 = new ResourceKey(0x00B2D882, 0, 0x0000000000000000), pack_type = GamePackType.StuffPack,
                    webstore_id = "mac-pc-download-addon-the-sims-4", pack_release_order = rels["SP10"]
                }
            };
        }

        /// <summary>
        /// Content category for a descriptor. Members take the default values 0 to 6 in declaration
        /// order, so Base is also what an unset GamePackInfo.pack_type holds. Inserting a member in
        /// the middle would renumber the members after it for any code that stores the numeric
        /// value.
        /// </summary>
        public enum GamePackType
        {
            /// <summary>
            /// Assigned in GetPackInfos only to the BASE entry.
            /// </summary>
            Base,
            /// <summary>
            /// Assigned to the EP entries.
            /// </summary>
            ExpansionPack,
            /// <summary>
            /// Assigned to FP01.
            /// </summary>
            FreePack,
            /// <summary>
            /// Assigned to every SP entry.
            /// </summary>
            StuffPack,
            /// <summary>
            /// Assigned to the GP entries.
            /// </summary>
            GamePack,
            /// <summary>
            /// Assigned to BASE_DELUX.
            /// </summary>
            DigitalContent,
            /// <summary>
            /// Assigned to BASE_REWARDS_TS3.
            /// </summary>
            Reward
        }


        /// <summary>
        /// Makes the debugger show identifier, category and store slug on one line instead of
        /// requiring the object to be expanded.
        /// </summary>
        [DebuggerDisplay(
            "packId = {packId}, pack_type = {pack_type}, webstore_id = {webstore_id}"
        )]
        public class GamePackInfo
        {
            /// <summary>
            /// Key into GetPackReleaseOrder, whose lookup uses the default string comparer, so
            /// letter case must match exactly.
            /// </summary>
            public string packId;

            /// <summary>
            /// Plain uint with no validation, set from the literal table; in several entries it
            /// holds the same value as filter_name.
            /// </summary>
            public uint credits_title;
            public uint filter_name;

            /// <summary>
            /// Each of the three icon fields holds its own key; the class does not check that they
            /// differ or that any is set.
            /// </summary>
            public ResourceKey icon_128;
            public ResourceKey icon_32;
            public ResourceKey icon_64;
            /// <summary>
            /// Defaults to Base when a descriptor is created without setting it.
            /// </summary>
            public GamePackType pack_type;
            /// <summary>
            /// Several entries share the same slug prefix and differ only in the suffix, so only
            /// the full string identifies an entry.
            /// </summary>
            public string webstore_id;

            /// <summary>
            /// Copied from the rank map when GetPackInfos builds the descriptor. Because an int is
            /// stored by value, later changes to a map instance do not reach existing descriptors.
            /// </summary>
            public int pack_release_order;
        }
    }
}
