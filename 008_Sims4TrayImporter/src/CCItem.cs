/*
 * Models custom-content entries for a tray importer and keeps two kinds of metadata stores about
 * them. CCItem objects form a parent/child tree in which a child without its own file info borrows
 * its parent's. CCStore reads a store either as a protobuf message or as an XML "essentials"
 * document, and converts the XML into the same CCModsStore shape. Merging and saving therefore
 * work on one in-memory form, and either format can be written back. CCXmlStore holds one shared
 * XML store on disk, reloads it only when its write time changes, and looks up, updates or builds
 * item records keyed by "group!instance.type" hex text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Xml.Linq;
using DRASANEX.Sims4.Network.ResourceKeys;
using ProtoBuffer;
using ProtoBuffer.Serialization;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Shows the name and child count in the debugger; a null Items list is shown as 0 rather than
    /// failing the display.
    /// </summary>
    [DebuggerDisplay("Name = {Name}, Items.Count = {Items?.Count ?? 0}")]
    class CCItem
    {
        public class CCItemFileInfo
        {
            public CCItemFileInfo(string name)
            {
                this.Name = name;
            }

            public string Name
            {
                get;
            }

            public DateTime LastWriteTime
            {
                get;
                set;
            }

            public long Length
            {
                get;
                set;
            }

            /// <summary>
            /// A null or blank Name returns false before the file system is asked.
            /// </summary>
            public bool Exists()
            {
                return !string.IsNullOrWhiteSpace(this.Name) && File.Exists(this.Name);
            }

            public bool GetCRC()
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Backing field for FileInfo; it may stay null, in which case the getter walks up to the
        /// parent.
        /// </summary>
        private CCItemFileInfo _fileInfo;

        public CCItem(CCGroup group)
        {
            this.Group = group;
        }

        public CCItem(CCGroup group, CCItem parent)
        {
            this.Group = group;
            this.Parent = parent;
        }

        public CCGroup Group
        {
            get;
            set;
        }
        public CCItem Parent
        {
            get;
            set;
        }

        internal int OriginalIndex
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public ResourceKeyRef Reference
        {
            get;
            set;
        }

        public CCModsItem CCItemInfo
        {
            get;
            set;
        }

        public bool IsSelected
        {
            get;
            set;
        }

        public bool IsVisible
        {
            get;
            set;
        }

        public bool IsFile
        {
            get;
            set;
        }

        public bool IsContent
        {
            get;
            set;
        }

        public bool IsAdditional
        {
            get;
            set;
        }

        /// <summary>
        /// The getter recurses up the Parent chain, so the nearest ancestor with its own file info
        /// supplies it. It returns null only if no item on the chain has one.
        /// </summary>
        public CCItemFileInfo FileInfo
        {
            get { return _fileInfo ?? Parent?.FileInfo; }
            set { _fileInfo = value; }
        }

        public bool Exist
        {
            get;
            set;
        }

        public List<CCItem> Items
        {
            get;
            set;
        }

        public List<CCItem> SubItems
        {
            get;
            set;
        }

        public System.Windows.Forms.ListViewItem View
        {
            get;
            set;
        }

        public CCItemFlags Flags
        {
            get;
            set;
        }

        /// <summary>
        /// The hash is derived from Name alone, with a null name hashing the same as an empty one.
        /// Two items with equal names land in the same bucket whatever their other properties.
        /// </summary>
        public override int GetHashCode()
        {
            return (this.Name ?? "").GetHashCode();
        }

        /// <summary>
        /// Walks the tree pre-order to a fixed depth of three: each child, then each grandchild,
        /// then that grandchild's children. Deeper descendants are not returned. Items must be
        /// non-null on this item and on every child and grandchild visited, or the loop throws
        /// NullReferenceException.
        /// </summary>
        public IEnumerable<CCItem> EnumerateAllItems()
        {
            foreach (var item in this.Items)
            {
                yield return item;
                foreach(var item2 in item.Items)
                {
                    yield return item2;

                    foreach (var item3 in item2.Items)
                        yield return item3;
                }
            }
        }
    }

    /// <summary>
    /// Adds a numeric id and a raw byte payload to an item; construction and tree placement are the
    /// same as for CCItem.
    /// </summary>
    class CCItemInternal : CCItem
    {
        public CCItemInternal(CCGroup group) : base(group)
        {
        }

        public CCItemInternal(CCGroup group, CCItem parent) : base(group, parent)
        {
        }

        public ulong InternalId
        {
            get; set;
        }

        public byte[] Data
        {
            get; set;
        }
    }

    /// <summary>
    /// Protobuf root message: field 1 is the version and field 2 is the item list, both marked
    /// required.
    /// </summary>
    class CCModsStore : ProtoMessageBaseReduce<CCModsStore>
    {
        [ProtoMember(1, Kind = LabelKinds.Required)]
        public int Version { get; set; }
        [ProtoMember(2, Kind = LabelKinds.Required)]
        public CCModsItemList Items { get; set; }
    }

    /// <summary>
    /// Count (field 1) is set by ConvertToFullDB and Merge to the list's length, so the two stay
    /// equal after those calls.
    /// </summary>
    class CCModsItemList : ProtoMessageBaseReduce<CCModsItemList>
    {
        [ProtoMember(1, Kind = LabelKinds.Required)]
        public int Count { get; set; }
        public List<CCModsItem> Items { get; set; }
    }

    class CCModsItem : ProtoMessageBaseReduce<CCModsItem>
    {
        [ProtoMember(1, Kind = LabelKinds.Required)]
        public ulong Id
        {
            get; set;
        }
        [ProtoMember(2, Kind = LabelKinds.Required)]
        public uint Type
        {
            get; set;
        }
        public string FileName
        {
            get; set;
        }
        public string Name
        {
            get; set;
        }
        public string Description
        {
            get; set;
        }
        public string Author
        {
            get; set;
        }
        public List<string> HomePages
        {
            get; set;
        }
        public int CRC
        {
            get; set;
        }
        public int TimeStamp
        {
            get; set;
        }
        public byte[] ThumbnailData
        {
            get; set;
        }
        public CCModsCategory Category
        {
            get; set;
        }
        public uint SortingSet
        {
            get; set;
        }
        /// <summary>
        /// XORs the hashes of the same five fields that ItemContentComparer compares, with null
        /// strings treated as empty on both sides. Items equal under that comparer therefore get
        /// equal hashes, which Except relies on.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode() ^ Type.GetHashCode() ^ (FileName??string.Empty).GetHashCode() ^ (Author?? string.Empty).GetHashCode() ^ (Name?? string.Empty).GetHashCode();
        }
    }

    class CCStore
    {
        /// <summary>
        /// The constructor is private, so instances come only from Open, which sets every property.
        /// </summary>
        CCStore()
        {
        }
        public CCModsStore Store
        {
            get;private set;
        }
        public CCStoreFormat Format
        {
            get; private set;
        }
        public bool IsMainStore
        {
            get;private set;
        }

        public bool IsUserStore
        {
            get; private set;
        }
        public bool IsEssentials
        {
            get;private set;
        }
        public bool IsFullDataBase
        {
            get; private set;
        }

        /// <summary>
        /// The file stream is closed when Open returns, because the whole store is read into memory
        /// first.
        /// </summary>
        public static CCStore Open(string filename, CCStoreFormat format = CCStoreFormat.Default, bool isMainStore=false)
        {
            using (var stream = File.OpenRead(filename))
                return Open(stream, format, isMainStore);
        }

        /// <summary>
        /// Essentials is parsed as XML and converted; Default, FullDatabase and any other value are
        /// read as protobuf. Format records which path was taken, so a later Save with Default
        /// writes the same format back. IsUserStore ends as the inverse of isMainStore whichever
        /// branch runs.
        /// </summary>
        public static CCStore Open(Stream stream, CCStoreFormat format = CCStoreFormat.Default, bool isMainStore=false)
        {
            var store = new CCStore();
            switch (format)
            {
                case CCStoreFormat.Essentials:
                    store.IsFullDataBase = false;
                    store.IsUserStore = true;
                    store.IsMainStore = isMainStore;
                    store.IsUserStore = !isMainStore;
                    store.Format = CCStoreFormat.Essentials;
                    store.Store = ConvertToFullDB(System.Xml.Linq.XElement.Load(stream));
                    break;
                case CCStoreFormat.Default:
                case CCStoreFormat.FullDatabase:
                default:
                    store.IsFullDataBase = true;
                    store.IsUserStore = false;
                    store.IsMainStore = isMainStore;
                    store.IsUserStore = !isMainStore;
                    store.Format = CCStoreFormat.FullDatabase;
                    store.Store = ProtoFactory.CreateMessage<CCModsStore>(stream);
                    break;
            }
            return store;
        }

        public void Save(string filename, CCStoreFormat format = CCStoreFormat.Default)
        {
            // File.Create truncates an existing file, so no old tail is left behind.
            using (var stream = File.Create(filename))
                Save(stream, format);
        }

        /// <summary>
        /// Default resolves to the format recorded at Open, so Default is never passed on.
        /// FullDatabase serializes the protobuf message directly. Essentials first converts the
        /// store to XML. Any other format value writes nothing to the stream.
        /// </summary>
        public void Save(Stream stream, CCStoreFormat format = CCStoreFormat.Default)
        {
            if (format == CCStoreFormat.Default)
                format = this.Format;

            if (format == CCStoreFormat.FullDatabase)
            {
                Store.Serialize(stream);
                return;
            }
            else
            if (format == CCStoreFormat.Essentials)
            {
                var essentials = ConvertToEssentials(this.Store);
                essentials.Save(stream);
                return;
            }
        }

        /// <summary>
        /// Each item's key attribute is split on '!' and '.' into group, instance and type, and the
        /// group is discarded. Example: "0x00000000!0x000000000000001F.0x00000002" splits into
        /// three parts, and after the "0x" prefixes are removed the hex parse gives Id 31 and Type
        /// 2. A missing key uses the fallback "0!0.0", which yields Id 0 and Type 0.
        /// </summary>
        static CCModsStore ConvertToFullDB(System.Xml.Linq.XElement essentials)
        {
            var itemList = new CCModsItemList();
            var resultStore = new CCModsStore() { Version = 0, Items = itemList };
            var resultItems = new List<CCModsItem>();
            itemList.Items = resultItems;

            var items = essentials.Element("items").Elements("item");
            foreach (var item in items)
            {
                var sKey = item.GetAttributeValue("key", "0!0.0");
                var keySplits = sKey.Split('!', '.');
                // A key that does not split into exactly three parts drops the whole item rather
                // than storing it with a zero id.
                if (keySplits.Length != 3)
                    continue;

                var finalItem = new CCModsItem();
                // A part that is not valid hex is swallowed here, so the item is still added.
                // Whatever fields were parsed before the failure keep their values and the rest
                // stay 0.
                try
                {
                    finalItem.Id = ulong.Parse(keySplits[1].Replace("0x", ""), NumberStyles.HexNumber);
                    finalItem.Type = uint.Parse(keySplits[2].Replace("0x", ""), NumberStyles.HexNumber); 
                }
                catch { }
                finalItem.FileName = item.GetAttributeValue("package");
                finalItem.Name = item.GetAttributeValue("name");
                finalItem.Author = item.GetAttributeValue("creator");

                // The single homepage attribute is added before any links from a homepages
                // element, so it comes first when both are present.
                finalItem.HomePages = new List<string>();
                var homepage = item.GetAttributeValue("homepage");
                if (!string.IsNullOrWhiteSpace(homepage))
                    finalItem.HomePages.Add(homepage);
                
                var homepages = item.Element("homepages");
                if(homepages!=null)
                {
                    foreach (var hpage in homepages.Elements("homepage"))
                    {
                        var link = hpage.GetAttributeValue("link");
                        if (!string.IsNullOrWhiteSpace(link))
                            finalItem.HomePages.Add(link);
                    }
                }

                resultItems.Add(finalItem);
            }
            // Count is set from the built list so the required protobuf field matches the number
            // of items.
            resultStore.Items.Count = resultItems.Count;
            return resultStore;
        }

        /// <summary>
        /// Writes the reverse of ConvertToFullDB. The key is laid out as group!instance.type with
        /// the group always 0. Example: Type 2 and Id 31 give
        /// "0x00000000!0x000000000000001F.0x00000002". Only key, package, name, creator and
        /// homepages are written, so fields such as Description, CRC or ThumbnailData are not
        /// carried into the XML.
        /// </summary>
        static System.Xml.Linq.XElement ConvertToEssentials(CCModsStore fullDB)
        {
            var items = new System.Xml.Linq.XElement("items");
            var result = new System.Xml.Linq.XElement("store", items);

            var resultItems = fullDB.Items?.Items;
            // A null item list, or one with no items, yields an empty items element under the
            // store root.
            if (resultItems?.Count>0)
            {
                foreach (var item in resultItems)
                {
                    string[] homepages;
                    if (item.HomePages?.Count > 0)
                        homepages = item.HomePages.ToArray();
                    else
                        homepages = new string[0];

                    // Null attributes and elements are ignored by XElement's constructor, so
                    // absent fields simply leave no attribute. One homepage is written as an
                    // attribute; two or more go into a homepages element with one link per entry;
                    // zero writes neither.
                    items.Add(new System.Xml.Linq.XElement("item",
                        new System.Xml.Linq.XAttribute("key", string.Format("0x{1:X8}!0x{2:X16}.0x{0:X8}", item.Type, 0, item.Id)),
                        item.FileName != null ? new System.Xml.Linq.XAttribute("package", item.FileName) : null,
                        item.Name != null ? new System.Xml.Linq.XAttribute("name", item.Name) : null,
                        item.Author != null ? new System.Xml.Linq.XAttribute("creator", item.Author) : null,
                        (homepages.Length == 1) ? new System.Xml.Linq.XAttribute("homepage", homepages[0]) : null,
                        (homepages.Length > 1)
                        ? new System.Xml.Linq.XElement("homepages", homepages.Select(k => new System.Xml.Linq.XElement("homepage",
                                new System.Xml.Linq.XAttribute("link", k))))
                        : null
                        ));
                }
            }

            return result;

        }

        /// <summary>
        /// The XML is converted to the full-database shape first, so both Merge overloads share one
        /// content comparison.
        /// </summary>
        public void Merge(System.Xml.Linq.XElement essentialStore)
        {
            var fullStore = ConvertToFullDB(essentialStore);
            Merge(fullStore);
        }

        /// <summary>
        /// Treats two items as the same when Id, Type, FileName, Author and Name all match. Null
        /// strings equal empty strings, and the string comparison is ordinal and case-sensitive.
        /// </summary>
        private sealed class ItemContentComparer : IEqualityComparer<CCModsItem>
        {
            public bool Equals(CCModsItem a, CCModsItem b)
            {
                if (ReferenceEquals(a, b)) return true;
                if (a == null || b == null) return false;
                return a.Id == b.Id && a.Type == b.Type
                    && string.Equals(a.FileName ?? string.Empty, b.FileName ?? string.Empty)
                    && string.Equals(a.Author ?? string.Empty, b.Author ?? string.Empty)
                    && string.Equals(a.Name ?? string.Empty, b.Name ?? string.Empty);
            }

            public int GetHashCode(CCModsItem item)
            {
                return item == null ? 0 : item.GetHashCode();
            }
        }

        /// <summary>
        /// A null or empty incoming store is a no-op. Otherwise this store's Items and Items.Items
        /// must be non-null, since they are read unguarded.
        /// </summary>
        public void Merge(CCModsStore fullStore)
        {
            var items = fullStore?.Items?.Items;
            if (items != null && items.Count > 0)
            {
                // Except compares items by content (Id, Type, file name, author and name), so
                // items already present are skipped; duplicates are also removed within the
                // incoming list itself. Count is kept in step with the list.
                Store.Items.Items.AddRange(items.Except(Store.Items.Items, new ItemContentComparer()));
                Store.Items.Count = Store.Items.Items.Count;
            }

        }
    }

    /// <summary>
    /// A single shared instance is exposed through Default. Store stays null until a method that
    /// calls OpenStore has run at least once.
    /// </summary>
    class CCXmlStore
    {

        public System.Xml.Linq.XElement Store
        {
            get
            {
                return ccinfo_store_cached;
            }
        }

        static CCXmlStore m_default = new CCXmlStore();
        public static CCXmlStore Default
        {
            get
            {
                return m_default;
            }
        }

        public static string GetStorePath()
        {
            // The store always lives at one fixed file name under the application's common data
            // folder, so every caller reads and writes the same file.
            return System.IO.Path.Combine(SeldaZa.Windows.Forms.ApplicationHelper.CommonAppDataPath, "ccinfo_store.xml");
        }

        /// <summary>
        /// Last loaded XML tree; it is returned unchanged while the file's last-write time equals
        /// ccinfo_store_timestamp.
        /// </summary>
        System.Xml.Linq.XElement ccinfo_store_cached;
        DateTime ccinfo_store_timestamp;

        /// <summary>
        /// Reloads only when the file's last-write time differs from the recorded one. Because
        /// UpdateStore2 saves without updating the timestamp, the next call after a save reads the
        /// file back from disk. When the file is absent, a fresh empty store/items tree is built
        /// and cached, and the timestamp is left untouched.
        /// </summary>
        System.Xml.Linq.XElement OpenStore()
        {
            var path = GetStorePath();
            
            System.Xml.Linq.XElement res;
            if (File.Exists(path))
            {
                var storeTime = File.GetLastWriteTime(path);
                if (storeTime == this.ccinfo_store_timestamp)
                    return this.ccinfo_store_cached;

                res = System.Xml.Linq.XElement.Load(path);
                ccinfo_store_timestamp = storeTime;
            }
            else
            {
                var store = new System.Xml.Linq.XElement("store", new System.Xml.Linq.XElement("items"));
                res = store;
            }
            return ccinfo_store_cached = res;
        }

        /// <summary>
        /// Returns null for a null argument or a store without an items element. Otherwise it
        /// returns a Hashtable keyed by each ResourceKeyRef that found a record; keyrefs with no
        /// match are simply absent. A keyref appearing twice overwrites its own entry.
        /// </summary>
        public System.Collections.Hashtable ReadStoreItemsNEW(params ResourceKeyRef[] keyrefs)
        {
            if (keyrefs == null)
                return null;

            var store = OpenStore();

            System.Collections.Hashtable sourceHash = new System.Collections.Hashtable(keyrefs.Length);

            var itemsNode = store.Element("items");
            if (itemsNode == null)
                return null;

            string keyName;
            System.Xml.Linq.XElement itemNode;
            const string itemString = "item";
            int idx = 0;
            foreach (ResourceKeyRef keyref in keyrefs)
            {
                // Builds lower-case hex key text, e.g. Type 0x1A, Group 0 and Instance 0x2B give
                // "0x00000000!0x000000000000002b.0x0000001a". Upper-case keys written by
                // ConvertToEssentials still match, because the comparison ignores case.
                keyName = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", keyref.Key.Type, keyref.Key.Group, keyref.Key.Instance);
                var keyPackageName = Path.GetFileName(keyref.Location);
                itemNode = itemsNode.Elements(itemString).FirstOrDefault(k => k.HasAttributes && k.Attribute("key") != null && keyName.Equals(k.Attribute("key").Value, StringComparison.InvariantCultureIgnoreCase));
                // When no key matches, the first record whose package attribute equals the
                // keyref's file name, ignoring case, is used instead. The result may then describe
                // a different resource from the same package.
                if (itemNode == null && !string.IsNullOrWhiteSpace(keyPackageName))
                {
                    itemNode = itemsNode.Elements(itemString).FirstOrDefault(k => k.HasAttributes && k.Attribute("package") != null && keyPackageName != null && keyPackageName.Equals(k.Attribute("package").Value, StringComparison.InvariantCultureIgnoreCase));
                }

                if (itemNode != null)
                {
                    string name, creator, homepage;
                    List<Uri> homepages = new List<Uri>();

                    keyName = GetAttributeValue(itemNode, "key");
                    name = GetAttributeValue(itemNode, "name");
                    creator = GetAttributeValue(itemNode, "creator");
                    homepage = GetAttributeValue(itemNode, "homepage");
                    // Every homepages element is read, not just the first. A link that is not an
                    // absolute URI makes the Uri constructor throw, and that exception leaves this
                    // method.
                    var homepagesNode = itemNode.Elements("homepages");
                    if (homepagesNode != null)
                    {
                        foreach (var homepagesods in homepagesNode)
                        {
                            foreach (var homepageNode in homepagesods.Elements("homepage"))
                            {
                                var homepageLink = GetAttributeValue(homepageNode, "link");
                                if (!string.IsNullOrWhiteSpace(homepageLink))
                                    homepages.Add(new Uri(homepageLink));
                            }
                        }
                    }

                    // The single homepage attribute is used only when no homepages links were
                    // found, so the element list takes priority.
                    if (homepages.Count == 0 && !string.IsNullOrWhiteSpace(homepage))
                        homepages.Add(new Uri(homepage));

                    var iteminfo = new CCItemInfo();
                    iteminfo.Key = keyref;
                    iteminfo.Name = name;
                    iteminfo.Creator = creator;
                    iteminfo.Homepages = homepages;
                    sourceHash[keyref] = iteminfo;
                }
                idx++;
            }
            return sourceHash;
        }

        /// <summary>
        /// Returns the attribute text, or the given default (null unless passed) when the attribute
        /// is absent.
        /// </summary>
        string GetAttributeValue(System.Xml.Linq.XElement node, string attribute, string @default = null)
        {
            var attributeNode = node.Attribute(attribute);
            if (attributeNode != null)
                return attributeNode.Value;
            else
                return @default;
        }


        /// <summary>
        /// Finds the record by key text, ignoring case, or appends a new one. It then overwrites
        /// package, name and creator, rewrites the homepages, and saves the whole store back to the
        /// shared file. A null name or creator removes that attribute, because SetAttributeValue
        /// with null deletes it.
        /// </summary>
        void UpdateStore2(CCItemInfo itemInfo)
        {
            var path = GetStorePath();
            var store = OpenStore();

            var itemsNode = store.Element("items");
            if (itemsNode == null)
            {
                itemsNode = new System.Xml.Linq.XElement("items");
                store.Add(itemsNode);
            }

            string keyName;
            System.Xml.Linq.XElement itemNode;
            const string itemString = "item";

            keyName = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", itemInfo.Key.Key.Type, itemInfo.Key.Key.Group, itemInfo.Key.Key.Instance);
            // Only the file name of the package path is stored, so two packages with the same name
            // in different folders are written identically.
            var package = Path.GetFileName(itemInfo.Package);
            var name = itemInfo.Name;
            itemNode = itemsNode.Elements(itemString).FirstOrDefault(k => k.HasAttributes && k.Attribute("key") != null && keyName.Equals(k.Attribute("key").Value, StringComparison.OrdinalIgnoreCase));

            if (itemNode == null)
            {
                itemNode = new System.Xml.Linq.XElement(itemString);
                itemsNode.Add(itemNode);
            }

            itemNode.SetAttributeValue("key", keyName);
            itemNode.SetAttributeValue("package", package);
            itemNode.SetAttributeValue("name", name);
            itemNode.SetAttributeValue("creator", itemInfo.Creator);

            {
                // Old homepage children and the homepage attribute are removed before the new
                // links are written, so stale links are not kept alongside new ones.
                var oldHPNode = itemNode.Elements("homepage");
                if (oldHPNode != null)
                    foreach (var node in oldHPNode)
                        node.Remove();

                var oldHPsNode = itemNode.Elements("homepages");
                if (oldHPsNode != null)
                    foreach (var node in oldHPsNode)
                        node.Remove();

                itemNode.SetAttributeValue("homepage", null);
            }

            // Two or more links go into a homepages element and one link goes into the homepage
            // attribute; an empty or null list leaves neither. This is the same layout
            // ConvertToEssentials and ReadStoreItemsNEW use.
            if (itemInfo.Homepages != null && itemInfo.Homepages.Count > 0)
            {
                if (itemInfo.Homepages.Count > 1)
                {
                    var itemHPsNode = new System.Xml.Linq.XElement("homepages");
                    itemNode.Add(itemHPsNode);

                    foreach (var hp in itemInfo.Homepages)
                    {
                        itemHPsNode.Add(new System.Xml.Linq.XElement("homepage", new System.Xml.Linq.XAttribute("link", hp.ToString())));
                    }
                    itemNode.SetAttributeValue("homepage", null);
                }
                else
                {
                    itemNode.SetAttributeValue("homepage", itemInfo.Homepages[0]);
                }
            }

            store.Save(path);
        }

        /// <summary>
        /// Builds a new in-memory document and does not touch the shared store or any file. A null
        /// or empty itemInfos returns null. When trayItem is given, a trayitem element with its id
        /// as 16-digit upper-case hex and its name comes before the items.
        /// </summary>
        public System.Xml.Linq.XElement CreateStore(Sims4.UserData.TrayItem trayItem, string storeName, params CCItemInfo[] itemInfos)
        {
            if (itemInfos == null || itemInfos.Length == 0)
                return null;

            var itemsNode = new System.Xml.Linq.XElement("items");

            foreach (var itemInfo in itemInfos)
            {
                // The item element is added before its fields are filled. If building one entry
                // throws, the catch moves on to the next info, and the partly filled element stays
                // in the output.
                try
                {
                    var itemNode = new System.Xml.Linq.XElement("item");
                    itemsNode.Add(itemNode);

                    string keyName;
                    keyName = string.Format("0x{1:x8}!0x{2:x16}.0x{0:x8}", itemInfo.Key.Key.Type, itemInfo.Key.Key.Group, itemInfo.Key.Key.Instance);
                    var package = Path.GetFileName(itemInfo.Package);
                    var name = itemInfo.Name;
                    itemNode.SetAttributeValue("key", keyName);
                    itemNode.SetAttributeValue("package", package);
                    itemNode.SetAttributeValue("name", name);
                    itemNode.SetAttributeValue("creator", itemInfo.Creator);

                    {
                        var oldHPNode = itemNode.Elements("homepage");
                        if (oldHPNode != null)
                            foreach (var node in oldHPNode)
                                node.Remove();

                        var oldHPsNode = itemNode.Elements("homepages");
                        if (oldHPsNode != null)
                            foreach (var node in oldHPsNode)
                                node.Remove();
                        itemNode.SetAttributeValue("homepage", null);
                    }

                    if (itemInfo.Homepages != null && itemInfo.Homepages.Count > 0)
                    {
                        if (itemInfo.Homepages.Count > 1)
                        {
                            var itemHPsNode = new System.Xml.Linq.XElement("homepages");
                            itemNode.Add(itemHPsNode);

                            foreach (var hp in itemInfo.Homepages)
                            {
                                itemHPsNode.Add(new System.Xml.Linq.XElement("homepage", new System.Xml.Linq.XAttribute("link", hp.ToString())));
                            }
                            itemNode.SetAttributeValue("homepage", null);
                        }
                        else
                        {
                            itemNode.SetAttributeValue("homepage", itemInfo.Homepages[0]);
                        }
                    }
                }
                catch { }
            }

            // A null or blank storeName falls back to "store" as the root element name.
            string stoName = storeName;
            if (string.IsNullOrWhiteSpace(stoName))
                stoName = "store";

            var rootNode = new System.Xml.Linq.XElement(stoName);
            if (trayItem != null)
                rootNode.Add(new System.Xml.Linq.XElement("trayitem",
                    new System.Xml.Linq.XElement("id", "0x" + trayItem.Metadata.Id.ToString("X16")),
                    new System.Xml.Linq.XElement("name", trayItem.Metadata.Name)
                    ));
            rootNode.Add(itemsNode);

            return rootNode;
        }
    }

    /// <summary>
    /// Holds lookup results. Once Key is set, Instance and Package are read from it and their
    /// setters are ignored, so the standalone values apply only while Key is null.
    /// </summary>
    class CCItemInfo
    {
        public ResourceKeyRef Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public ResourceKey Instance
        {
            get
            {
                if (_key != null) return _key.Key;
                return _instance;
            }
            set
            {
                if (_key == null) _instance = value;
            }
        }
        public string Name
        {
            get; set;
        }
        public string Package
        {
            get
            {
                if (_key != null) return _key.Location;
                return _package;
            }
            set { if (_key == null) _package = value; }
        }
        public string Creator
        {
            get; set;
        }
        /// <summary>
        /// Returns the first URI's text, or null when the list is null, empty or starts with a null
        /// entry.
        /// </summary>
        public string FirstHomepage
        {
            get
            {
                if (this.Homepages == null || this.Homepages.Count <= 0)
                    return null;

                var uri = this.Homepages[0];
                if (uri == null)
                    return null;

                return uri.ToString();
            }
        }
        public IList<Uri> Homepages
        {
            get;
            set;
        }
        public object Tag
        {
            get; set;
        }

        ResourceKeyRef _key;
        ResourceKey _instance;
        string _package;
    }
}
