/*
 * Turns a tray item's list of MTX ids into a sorted array of pack entries, each with a title and
 * an icon. GetGamePackInfos calls GetGamePacks and then fills in the display data. GetGamePacks
 * matches each id against the catalog and groups the matched ids under catalog items or their root
 * parents. It gathers unmatched ids into one made-up entry, then attaches pack info and a sort
 * key. Icons are cached per pack id in a static dictionary that is shared across calls. Both
 * methods swallow exceptions and return what they have built so far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eto.Drawing;
using Eto.Forms;
using Sims4.UserData;
using Sims4TrayImporter.Helpers;

namespace Sims4TrayImporter
{
    class GamePacks
    {
        /// <summary>
        /// Holds the latest result of GetGamePackInfos, which overwrites it on each call and then
        /// returns it.
        /// </summary>
        static ItemInfo[] gamePacks;
        static GamePackItem[] gamePackItems;


        /// <summary>
        /// Returns an empty array when mtx_ids is null or empty. It also returns an empty array if
        /// the catalog or pack lookups throw before any entry is added.
        /// </summary>
        private static ItemInfo[] GetGamePacks(IList<ulong> mtx_ids)
        {
            List<ItemInfo> gamepacks = new List<ItemInfo>(10);
            try
            {
                if (mtx_ids != null && mtx_ids.Count > 0)
                {
                    var catalogitems = MtxCatalogHelper.GetCatalogEx();
					// Only catalog items with a non-empty MTX_IDS list are matched against the
					// input ids.
					var allitems = catalogitems.Where(k => k.Original.MTX_IDS != null && k.Original.MTX_IDS.Length > 0);
                    var allitemsmtx = catalogitems.Where(k => k.Original.ObjectKeys != null && k.Original.ObjectKeys.Length > 0);

                    // Maps each candidate item to the ids it matched; uint.MaxValue marks a match
                    // on the item's own CatalogGroup rather than on one of its MTX_IDS.
                    Dictionary<MtxCatalogHelper.MTXITEMEX, List<uint>> found = new Dictionary<MtxCatalogHelper.MTXITEMEX, List<uint>>(20);
                    // Starts as a copy of the input, and each match removes one occurrence, so
                    // what is left at the end matched no item.
                    var missing_mtx_ids = new List<ulong>(mtx_ids);
                    foreach (var item in allitems)
                    {
                        // Each item gets a list even if nothing matches it; the Count > 0 filter
                        // further down drops the empty ones.
                        found[item] = new List<uint>();
                        foreach (var mtx_id in mtx_ids)
                        {
							if (item.CatalogGroup == mtx_id)
                            {
                                found[item].Add(uint.MaxValue);
                                missing_mtx_ids.Remove(mtx_id);
                            }
							else if (item.MTX_IDS.Contains((uint)mtx_id))
                            {
                                found[item].Add((uint)mtx_id);
                                missing_mtx_ids.Remove(mtx_id);
                            }
                        }
                    }
                    if (missing_mtx_ids.Count > 0)
                    {
                        // Collects every unmatched id into one made-up item so these ids still
                        // show up in the result. Its PackId of -1 routes it through the
                        // parent-merging branch below, and its zero name key makes its title fall
                        // back to packid.
                        var item_ex = new MtxCatalogHelper.MTXITEMEX(new Sims4.GameData.Resources.MTXCatalog.MTXITEM(), false);
                        item_ex.Original.CatalogGroup = uint.MaxValue;
						item_ex.Original.MTX_IDS = missing_mtx_ids.Select(k => (uint)k).ToArray();
						item_ex.Original.PackId = unchecked((Sims4.GameData.GamePackID)(-1));
                        item_ex.Original.NameHash = new Sims4.GameData.Component.LocKey() { Key = 0 };
						item_ex.Original.DescriptionHash = new Sims4.GameData.Component.LocKey();
						found[item_ex] = item_ex.Original.MTX_IDS.ToList();
					}
                    // Only items that matched at least one id produce an entry.
                    foreach (var item in found.Where(k => k.Value.Count > 0))
                    {
						ItemInfo item_info;
						// Items with a real PackId become their own entry, keyed by their
						// CatalogGroup.
						if (item.Key.Original.PackId != unchecked((Sims4.GameData.GamePackID)(-1)))
						{
							item_info = new ItemInfo();
							item_info.catalogitem = item.Key;
							item_info.id = item.Key.CatalogGroup;
                            item_info.mtx = item.Value.ToArray();
							item_info.packid = item.Key.Original.PackId.Value.ToString();
						}
						else
						{
							// Items without a pack are merged into the entry of their root parent,
							// found by the root's CatalogGroup. A fresh ItemInfo has id 0, which
							// marks it as new.
							var parent = item.Key;
							while (parent.Parent != null)
							{
								parent = parent.Parent;
							}
							item_info = gamepacks.FirstOrDefault(k => k.id == parent.CatalogGroup) ?? new ItemInfo();
							bool isnew;
							if(item_info.id == 0)
							{
								isnew = true;
								item_info.catalogitem = parent;
								item_info.mtx = item.Value.ToArray();
							}
							else
							{
								isnew = false;
								// Appends to the existing entry, for example mtx [5] plus [7]
								// gives [5, 7].
								item_info.mtx = new List<uint>(item_info.mtx).Concat(item.Value).ToArray();
							}
							item_info.id = parent.CatalogGroup;
							item_info.packid = parent.Original.PackId.ToString();
							// An entry that already exists is already in the list, so it is not
							// added a second time.
							if (!isnew) continue;		
						}
                        gamepacks.Add(item_info);
                    }
                    if (gamepacks.Count > 0)
                    {
                        var gamepackinfos = GamePackHelper.GetPackInfos();
                        var gamepackorder = GamePackHelper.GetPackReleaseOrder();
                        foreach (var pack in gamepacks)
                        {
                            var gamepackinfo = gamepackinfos.FirstOrDefault(k => k.packId == pack.packid);
                            if (gamepackinfo == null)
                            {
                                // A pack id that has no info of its own falls back to the BASE
                                // info.
                                gamepackinfo = gamepackinfos.FirstOrDefault(k => k.packId == "BASE");
                            }
                            if (gamepackinfo != null)
                            {
                                pack.info = gamepackinfo;
                                try
                                {
                                    // Writes into the info object itself, so any later pack in
                                    // this list that maps to the same info finds credits_title
                                    // already set and keeps the first root item's keys.
                                    if (gamepackinfo.credits_title == 0
                                        && pack.catalogitem.Original.NameHash.Key != 0)
                                    {
                                        gamepackinfo.credits_title = pack.catalogitem.Original.NameHash.Key;
                                        gamepackinfo.filter_name = pack.catalogitem.Original.DescriptionHash.Key; //it's just the descriptive text of the root item.
                                    }
                                }
                                catch { }
                            }
                            int order;
                            // Known packs map a listed value below -1 to its absolute value (-5
                            // gives 5), and any other value is raised by 1000 (3 gives 1003, -1
                            // gives 999). Unknown ids get 10000, which sorts them last, except for
                            // two catalog groups that are renamed and given 100 and 200.
                            if (!gamepackorder.TryGetValue(pack.packid, out order))
                            {
                                switch (pack.id)
                                {
                                    case 43868:
                                        pack.packid = "BASE_DELUX";
                                        order = 100;
                                        break;
                                    case 63116:
                                        pack.packid = "BASE_REWARDS_TS3";
                                        order = 200;
                                        break;
                                    default:
                                        order = 10000;
                                        break;
                                }
                            }
                            else
                            {
                                if (order < -1)
                                    order *= -1;
                                else
                                    order += 1000;
                            }
                            pack.sortid = order;
                        }
                    }
                }
            }
            catch { }
            // OrderBy is a stable sort, so entries with equal sortid keep their insertion order.
            return gamepacks.OrderBy(k => k.sortid).ToArray();
        }

        /// <summary>
        /// Cached icons are keyed by pack info id, so every entry that falls back to BASE shares
        /// one icon.
        /// </summary>
        static Dictionary<string, Eto.Drawing.Image> gamePackImageCache = new Dictionary<string, Image>();

        /// <summary>
        /// Fills in the title and icon of each entry from GetGamePacks. Entries without pack info
        /// keep a null title and icon. If an exception is thrown before gamePacks is assigned, the
        /// value from the previous call is returned.
        /// </summary>
        public static ItemInfo[] GetGamePackInfos(TrayItem trayItem)
        {
            try
            {
                gamePacks = GetGamePacks(trayItem.Metadata.MtxIds);
                {
                    for (int i = 0; i < gamePacks.Length; i++)
                    {
                        var packinfo = gamePacks[i].info;
                        if (packinfo != null)
                        {
                            string title;

                            // BASE entries, including fallbacks, take their title from their own
                            // catalog item name, or from packid when that name key is 0, as with
                            // the entry for unmatched ids.
                            if (packinfo.packId == "BASE")
                            {
                                title = gamePacks[i].catalogitem.Original.NameHash.Key == 0 ? gamePacks[i].packid :
                                    Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(gamePacks[i].catalogitem.Original.NameHash.Key, false);
                            }
                            else
                            {
                                title = packinfo.credits_title == 0 ? packinfo.packId : Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(packinfo.credits_title, false);
                            }
                            if (gamePacks[i].packid != "NOTDEFINED")
                            {
                                // A blank title, or one that is only the pack id, triggers a
                                // second lookup with the flag set to true.
                                if (string.IsNullOrWhiteSpace(title) || title == gamePacks[i].packid)

                                {
                                    if (gamePacks[i].info.credits_title != 0)
                                    {
                                        title = Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(gamePacks[i].info.credits_title, true);
                                    }
                                }
                            }

                            // Each icon is decoded from the DDS resource named by icon_32 only
                            // once per pack id.
                            if (!gamePackImageCache.TryGetValue(packinfo.packId, out Image icon))
                            {
                                var iconreader = Sims4.GameData.PackageHelper.ResourceFinder.Default.Find(packinfo.icon_32.Type, packinfo.icon_32.Group, packinfo.icon_32.Instance).GetResource();
                                var icondata = Sims4.GameData.Resources.DDSFile.LoadFrom(iconreader);
                                var stream = new System.IO.MemoryStream();
                                icondata.GetImageStream(stream);
                                gamePackImageCache[packinfo.packId] = icon = new Eto.Drawing.Bitmap(stream);
                            }

                            gamePacks[i].title = title;
                            gamePacks[i].icon = icon;
                        }
                        else if(gamePacks[i].packid == null)
                        {
                            var id = string.Format("0x{0:x8}", gamePacks[i].id);
                        }
                    }
                }
            }
            catch { }
            return gamePacks;
        }

        static void InitGamePackItems(bool visible)
        {

        }
        /// <summary>
        /// Bound is always a 24 by 24 rectangle at x, y, whatever the value of size.
        /// </summary>
        public class GamePackItem
        {
            public Rectangle Bound
            {
                get
                {
                    return new Rectangle(x, y, 24, 24);
                }
            }

            public int index;
            public int x;
            public int y;
            public int size;
            public int row;
            public int col;
            public bool ismouseover;
        }
        public class ItemInfo
        {
            public uint id;
            public string packid;
            public GamePackHelper.GamePackInfo info;
            public MtxCatalogHelper.MTXITEMEX catalogitem;
            public string title;
            public Eto.Drawing.Image icon;
            /// <summary>
            /// Holds the matched ids, with uint.MaxValue standing for a match on the catalog group
            /// itself.
            /// </summary>
            public uint[] mtx;
            public int sortid;
        }
    }
}
