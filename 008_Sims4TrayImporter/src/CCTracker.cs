/*
 * Finds the package files, under the user's mods folder and optionally extra folders, that hold
 * the custom content a tray item uses. FindCC reads the tray item's household, blueprint or room
 * data and gathers CAS part ids, skin tone ids, lot objects and resource keys from it. It hands
 * these to BuildPackageList, which scans every package index and returns one ResourceKeyRef per
 * matching key and package. Pass2 then opens the matched CAS parts and object catalog or
 * definition entries to list the resources they refer to. Pass3 rescans the same folders to give
 * those children a package path. The AllowCustomSearch flag and the custom folder array are shared
 * state read by each scan.
 */
using Sims4.GameData;
using Sims4.GameData.Component;
using Sims4.GameData.PackageHelper;
using Sims4.GameData.Resources;
using Sims4.GameInfos;
using Sims4.UserData;
using DRASANEX.Sims4.Network.LotTemplatePB;
using DRASANEX.Sims4.Network.ResourceKeys;
using DRASANEX.Sims4.Persistence.FileSerialization;
using DRASANEX.Sims4.Persistence.Outfits;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ResourceKey = DRASANEX.Sims4.Network.ResourceKeys.ResourceKey;

namespace Sims4TrayImporter
{
    /// <summary>
    /// Holds no state besides the two search settings, so one instance can serve several tray items
    /// in turn.
    /// </summary>
    internal class CCTracker
    {
        /// <summary>
        /// When false, only GameInstallation.UserDataModsDir is scanned and the custom folders are
        /// ignored.
        /// </summary>
        private bool allowCustomSearch;

        /// <summary>
        /// Extra roots scanned recursively after the mods folder; null or empty means none.
        /// </summary>
        private string[] customSearchFolders;

        public bool AllowCustomSearch
        {
            get
            {
                return allowCustomSearch;
            }
            set
            {
                if (value != allowCustomSearch)
                {
                    allowCustomSearch = value;
                }
            }
        }

        public string[] CustomSearchFolders
        {
            get
            {
                return customSearchFolders;
            }
            set
            {
                if (value != customSearchFolders)
                {
                    customSearchFolders = value;
                }
            }
        }

        /// <summary>
        /// Scans every *.package file under the search roots and returns a ResourceKeyRef for each
        /// index entry that matches a requested id. Each ref carries the package path and is tagged
        /// FolderOrigin.UserMods or Custom. Any of the four inputs may be null. Matches are
        /// deduplicated through ResourceKeyRef.Equals, so the same key found in two packages yields
        /// two refs, one per path.
        /// </summary>
        private List<ResourceKeyRef> BuildPackageList(string[] customFolders, ulong[] casParts, ulong[] skintones, IList<LotObject> lot_objects, List<ResourceKey> resourceKeys)
        {
            List<ResourceKeyRef> resourceKeyRefs = new List<ResourceKeyRef>(100);
            // Skin tones alone do not start a scan. With no CAS parts, lot objects or resource
            // keys, the result is an empty list even when skintones has ids.
            if (casParts != null && casParts.Length != 0 || lot_objects != null && lot_objects.Count > 0 || resourceKeys != null && resourceKeys.Count > 0)
            {
                // The mods folder is always listed first, so its matches come before those from
                // custom folders in the result.
                List<string> searchFolders = new List<string>()
                {
                    GameInstallation.UserDataModsDir
                };
                if (allowCustomSearch && customFolders != null && customFolders.Length != 0)
                {
                    searchFolders.AddRange(customFolders);
                }

                List<string> openedPackagePaths = new List<string>(searchFolders.Count);
                foreach (string searchFolder in searchFolders)
                {
                    // The origin is chosen by exact string equality with the mods path, so a
                    // custom folder that names the same directory in another spelling is tagged
                    // Custom.
                    FolderOrigin origin = searchFolder == GameInstallation.UserDataModsDir ? FolderOrigin.UserMods : FolderOrigin.Custom;
                    try
                    {
                        // EnumerateFiles walks subfolders lazily. If it throws, for example on a
                        // missing or unreadable folder, the outer catch skips the rest of that
                        // root and moves on to the next one.
                        foreach (string packagePath in Directory.EnumerateFiles(searchFolder, "*.package", SearchOption.AllDirectories))
                        {
                            try
                            {
                                if (!openedPackagePaths.Contains(packagePath))
                                {
                                    // Each package is opened and disposed within this block. A
                                    // failure on one package is swallowed by the inner catch, and
                                    // the scan carries on with the next file.
                                    using (Package package = Package.Open(packagePath))
                                    {
                                        foreach (Package.IndexEntry entry in package.Entries)
                                        {
                                            switch (entry.mType)
                                            {
                                                // CAS parts match on the full 64-bit instance alone;
                                                // the type is fixed by the case, and the group is
                                                // not checked.
                                                case (uint)CommonFileTypes.CASPART:
                                                    if (casParts != null)
                                                    {
                                                        foreach (ulong casPartId in casParts)
                                                        {
                                                            if (casPartId != entry.FullInstance)
                                                            {
                                                                continue;
                                                            }
                                                            ResourceKeyRef casPartRef = new ResourceKeyRef(entry.mType, entry.mGroup, entry.FullInstance, packagePath, null, origin);
                                                            if (!resourceKeyRefs.Contains(casPartRef))
                                                            {
                                                                resourceKeyRefs.Add(casPartRef);
                                                            }
                                                        }
                                                    }
                                                    break;
                                                // Skin tone entries are compared with the skintones
                                                // ids by full instance only.
                                                case (uint)CommonFileTypes.SKINTONE:
                                                    if (casParts != null)
                                                    {
                                                        foreach (ulong skinToneId in skintones)
                                                        {
                                                            if (skinToneId != entry.FullInstance)
                                                            {
                                                                continue;
                                                            }
                                                            ResourceKeyRef skinToneRef = new ResourceKeyRef(entry.mType, entry.mGroup, entry.FullInstance, packagePath, null, origin);
                                                            if (!resourceKeyRefs.Contains(skinToneRef))
                                                            {
                                                                resourceKeyRefs.Add(skinToneRef);
                                                            }
                                                        }
                                                    }
                                                    break;
                                                // Build objects match when the entry's instance
                                                // equals the lot object's ObjectDefGuid64. The
                                                // instance is rebuilt from the low word mInstance
                                                // and the high word mInstanceEx: for example,
                                                // mInstanceEx 0x1 and mInstance 0x2 give
                                                // 0x100000002. The group is ignored.
                                                case (uint)CommonFileTypes.COLUMN_PILLAR:
                                                case (uint)CommonFileTypes.OBJCATALOG:
                                                    if (lot_objects != null)
                                                    {
                                                        foreach (LotObject lotObject in lot_objects)
                                                        {
                                                            if (lotObject.ObjectDefGuid64 != (entry.mInstance | (ulong)entry.mInstanceEx << 32))
                                                            {
                                                                continue;
                                                            }
                                                            ResourceKeyRef lotObjectRef = new ResourceKeyRef(entry.mType, entry.mGroup, entry.FullInstance, packagePath, null, origin);
                                                            if (!resourceKeyRefs.Contains(lotObjectRef))
                                                            {
                                                                resourceKeyRefs.Add(lotObjectRef);
                                                            }
                                                        }
                                                    }
                                                    break;
                                            }
                                            // Apart from the switch, each entry is also checked
                                            // against the explicit resource keys, which must agree
                                            // on type, group and full instance.
                                            if (resourceKeys == null)
                                            {
                                                continue;
                                            }
                                            foreach (ResourceKey resourceKey in resourceKeys)
                                            {
                                                if (resourceKey.Type != entry.mType || resourceKey.Group != entry.mGroup || resourceKey.Instance != entry.FullInstance)
                                                {
                                                    continue;
                                                }
                                                ResourceKeyRef keyRef = new ResourceKeyRef(entry.mType, entry.mGroup, entry.FullInstance, packagePath, null, origin);
                                                // Contains is a linear search using Equals on every
                                                // match, so its cost grows with the number of refs
                                                // already found.
                                                if (!resourceKeyRefs.Contains(keyRef))
                                                {
                                                    resourceKeyRefs.Add(keyRef);
                                                    continue;
                                                }
                                                else
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return resourceKeyRefs;
        }

        /// <summary>
        /// Collects the custom content of one tray item. Slot 0 of the content files is read as
        /// household data, slot 1 as blueprint and slot 2 as room. The household branch is taken
        /// when slot 0 is set, otherwise the lot branches. Errors while reading metadata inside the
        /// try blocks are swallowed, so a damaged item yields fewer or no refs.
        /// </summary>
        public List<ResourceKeyRef> FindCC(TrayItem trayItem)
        {
            TrayContentFile[] trayContentFiles = TrayContentFile.FromTrayItem(trayItem);
            List<ResourceKeyRef> resourceKeyRefs = new List<ResourceKeyRef>(20);
            if (trayContentFiles.Length != 0)
            {
                if (trayContentFiles[0] != null)
                {
                    List<ulong> casPartIds = new List<ulong>(20);
                    // A HashSet keeps one entry per skin tone, while CAS part ids may repeat;
                    // BuildPackageList's duplicate check keeps the repeats out of the result.
                    HashSet<ulong> skinToneIds = new HashSet<ulong>();
                    // An exception partway through the sims keeps the ids gathered so far, and the
                    // scan below still runs with them.
                    try
                    {
                        foreach (SimData sim in trayContentFiles[0].HhMetadata.FamilyAccount.Sim)
                        {
                            if (sim.Outfits == null)
                            {
                                continue;
                            }
                            foreach (OutfitData outfit in sim.Outfits.Outfits)
                            {
                                if (outfit.Parts == null)
                                {
                                    continue;
                                }
                                casPartIds.AddRange(outfit.Parts.Ids);
                            }
                            skinToneIds.Add(sim.SkinTone);
                        }
                    }
                    catch
                    {
                    }
                    resourceKeyRefs.AddRange(BuildPackageList(customSearchFolders, casPartIds.ToArray(), skinToneIds.ToArray(), null, null));
                }
                else
                {
                    // The lot object list comes from the blueprint when it exists, else from the
                    // room metadata.
                    LotObjectList lotObjectList = trayContentFiles[1] != null ? trayContentFiles[1].BpMetadata.LotObjectList : trayContentFiles[2].RoMetadata.LotObjectList;
                    try
                    {
                        if (trayContentFiles[1] != null)
                        {
                            List<ResourceKey> resourceKeys;
                            BluePrintData bpMetadata = trayContentFiles[1].BpMetadata;
                            // If the architecture blob fails to parse, resourceKeys becomes null,
                            // and the scan still runs for mannequins and lot objects.
                            try
                            {
                                BPArchitecture bPArchitecture = new BPArchitecture();
                                bPArchitecture.Parse(bpMetadata.Unknown, bpMetadata.Architecture);
                                // The capacity is the catalog id count plus the length of the
                                // second key table.
                                resourceKeys = new List<ResourceKey>((int)bPArchitecture.ObjectIDList.Count + bPArchitecture.ResourceKeys2.ResourceKeys.Length);
                                foreach (BPObjectCatalogID objectCatalogId in bPArchitecture.ObjectIDList.Indices)
                                {
                                    // Each object id from the architecture becomes an object
                                    // catalog key with group 0.
                                    resourceKeys.Add(new ResourceKey((uint)CommonFileTypes.OBJCATALOG, 0, objectCatalogId.Id));
                                }
                                resourceKeys.AddRange(bPArchitecture.ResourceKeys2.ResourceKeys);
                            }
                            catch
                            {
                                resourceKeys = null;
                            }
                            ulong[] mannequinsCASPartIds = GetMannequinsCASPartIds(trayItem, lotObjectList, out ulong[] mannequinSkinToneIds);
                            resourceKeyRefs.AddRange(BuildPackageList(customSearchFolders, mannequinsCASPartIds, mannequinSkinToneIds, lotObjectList != null ? lotObjectList.LotObjects : null, resourceKeys));
                        }
                        else if (trayContentFiles[2] != null)
                        {
                            List<ResourceKey> roomResourceKeys = new List<ResourceKey>(20);
                            // The room's build/buy unlock keys seed the list, and the architecture
                            // keys below are appended after them.
                            roomResourceKeys.AddRange(trayContentFiles[2].RoMetadata.BuildBuyUnlockList.ResourceKeys);
                            // A parse failure keeps the keys gathered before it, and the scan
                            // below still runs.
                            try
                            {
                                RoomArchitecture roomArchitecture = new RoomArchitecture();
                                roomArchitecture.Parse(trayContentFiles[2].RoMetadata.Architecture);
                                foreach (RoomArchitecture.struct2 section1Entry in roomArchitecture.section1)
                                {
                                    foreach (RoomArchitecture.ResourceKeyEx value in section1Entry.resourceKeys.values)
                                    {
                                        // All-zero keys are skipped, and keys already in the list
                                        // are not added twice.
                                        if (value.instance == 0 && value.type == 0 && value.group == 0)
                                        {
                                            continue;
                                        }
                                        ResourceKey resourceKey = new ResourceKey()
                                        {
                                            Instance = value.instance,
                                            Type = value.type,
                                            Group = value.group
                                        };
                                        if (roomResourceKeys.Contains(resourceKey))
                                        {
                                            continue;
                                        }
                                        roomResourceKeys.Add(resourceKey);
                                    }
                                }
                                foreach (RoomArchitecture.struct6List section4List in roomArchitecture.section4)
                                {
                                    foreach (RoomArchitecture.ResourceKeyEx resourceKeyEx in section4List.resourceKeys.values)
                                    {
                                        if (resourceKeyEx.instance == 0 && resourceKeyEx.type == 0 && resourceKeyEx.group == 0)
                                        {
                                            continue;
                                        }
                                        ResourceKey section4Key = new ResourceKey()
                                        {
                                            Instance = resourceKeyEx.instance,
                                            Type = resourceKeyEx.type,
                                            Group = resourceKeyEx.group
                                        };
                                        if (roomResourceKeys.Contains(section4Key))
                                        {
                                            continue;
                                        }
                                        roomResourceKeys.Add(section4Key);
                                    }
                                }
                                // Catalog ids are appended without the duplicate check used for
                                // the two sections above.
                                foreach (BPObjectCatalogID objectCatalogId in roomArchitecture.objectIDList.Indices)
                                {
                                    roomResourceKeys.Add(new ResourceKey((uint)CommonFileTypes.OBJCATALOG, 0, objectCatalogId.Id));
                                }
                            }
                            catch
                            {
                            }
                            ulong[] mannequinsCASPartIds = GetMannequinsCASPartIds(trayItem, lotObjectList, out ulong[] mannequinSkinToneIds);
                            resourceKeyRefs.AddRange(BuildPackageList(customSearchFolders, mannequinsCASPartIds, mannequinSkinToneIds, lotObjectList != null ? lotObjectList.LotObjects : null, roomResourceKeys));
                        }
                        else if (lotObjectList != null)
                        {
                            resourceKeyRefs.AddRange(BuildPackageList(customSearchFolders, GetMannequinsCASPartIds(trayItem, lotObjectList, out ulong[] mannequinSkinToneIds), mannequinSkinToneIds, lotObjectList.LotObjects, null));
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return resourceKeyRefs;
        }

        /// <summary>
        /// Returns the distinct CAS part ids worn by mannequins placed on the lot and sets
        /// skintones to their skin tone ids. Lot objects are picked by comparing ObjectDefGuid64
        /// with a fixed id list. Each picked object's Attributes blob is deserialized to reach the
        /// mannequin component's sim data. Both results are null when the tray metadata counts no
        /// mannequins or any step throws, including a null buildObjectList. BuildPackageList treats
        /// null as no CAS parts or skin tones.
        /// </summary>
        public ulong[] GetMannequinsCASPartIds(TrayItem trayItem, LotObjectList buildObjectList, out ulong[] skintones)
        {
            uint mannequinCount = trayItem.Metadata.MannequinCount;
            if (mannequinCount > 0)
            {
                List<ulong> casPartIds = new List<ulong>(20);
                HashSet<ulong> skinToneIds = new HashSet<ulong>();
                try
                {
                    List<ulong> mannIds = new List<ulong>()
                    {
                        71052, 71054, 75024, 75025, 75033, 75034, 75042, 75045, 75050, 75051, 78613, 78628
                    };
                    IEnumerable<LotObject> lotObjects = buildObjectList.LotObjects.Where<LotObject>((LotObject k) => mannIds.Contains(k.ObjectDefGuid64));
                    foreach (LotObject lotObject in lotObjects)
                    {
                        DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster persistenceMaster = new DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster();
                        persistenceMaster.Deserialize(lotObject.Attributes);
                        foreach (DRASANEX.Sims4.Persistence.SimObjectAttributes.PersistenceMaster.PersistableData data in persistenceMaster.Data)
                        {
                            if (data.PersistableData_PersistableMannequinComponent == null)
                            {
                                continue;
                            }
                            DRASANEX.Sims4.Persistence.SimObjectAttributes.MannequinSimData simInfoData = data.PersistableData_PersistableMannequinComponent.SimInfoData;
                            foreach (DRASANEX.Sims4.Persistence.Outfits.OutfitData outfit in simInfoData.Outfits.Outfits)
                            {
                                if (outfit.Parts == null)
                                {
                                    continue;
                                }
                                casPartIds.AddRange(outfit.Parts.Ids);
                            }
                            skinToneIds.Add(simInfoData.SkinTone);
                        }
                    }
                    skintones = skinToneIds.ToArray();
                    // Distinct drops ids repeated across outfits and mannequins.
                    return casPartIds.Distinct<ulong>().ToArray<ulong>();
                }
                catch
                {
                }
            }
            skintones = null;
            return null;
        }

        /// <summary>
        /// Expands found refs into the resources they depend on and attaches each child to its
        /// parent's ResourceKeyRefs. CAS parts are read for their key table; object catalog and
        /// object definition refs are read for the definition's property keys. Refs of any other
        /// type are passed over. Children not already present in the parent's package are collected
        /// and handed to Pass3 to be located.
        /// </summary>
        public void Pass2(List<ResourceKeyRef> resourceKeyRefs)
        {
            List<ResourceKeyRef> unresolvedRefs = new List<ResourceKeyRef>(resourceKeyRefs.Count * 5);
            List<ResourceKeyRef> refsMissingDefinition = new List<ResourceKeyRef>(resourceKeyRefs.Count * 5);
            foreach (ResourceKeyRef resourceKeyRef in resourceKeyRefs)
            {
                uint type = resourceKeyRef.Key.Type;
                if (type == (uint)CommonFileTypes.CASPART)
                {
                    try
                    {
                        // Any failure opening the package or reading the part skips to the next
                        // ref.
                        Package package = Package.Open(resourceKeyRef.Location);
                        ResourceKey key = resourceKeyRef.Key;
                        try
                        {
                            PartDataResource partDataResource = new PartDataResource(package.GetResource(key.Type, key.Group, key.Instance));
                            // A part whose key table is empty gives no children.
                            if (partDataResource.KeyTable.count <= 0)
                            {
                                continue;
                            }
                            ResourceKeyInverted[] keyTableKeys = partDataResource.KeyTable.key;
                            for (int i = 0; i < keyTableKeys.Length; i++)
                            {
                                ResourceKeyInverted resourceKeyInverted = keyTableKeys[i];
                                try
                                {
                                    if (resourceKeyInverted.IsEmpty)
                                    {
                                        continue;
                                    }
                                    // The child has no location yet, and it reports its origin
                                    // through its parent.
                                    ResourceKeyRef childRef = new ResourceKeyRef(resourceKeyInverted.Type, resourceKeyInverted.Group, resourceKeyInverted.Instance, null, resourceKeyRef);
                                    resourceKeyRef.ResourceKeyRefs.Add(childRef);
                                    // A child found in the same package is linked but not queued,
                                    // so its Location stays null and Pass3 never looks for it.
                                    if (package.Find(new uint?(resourceKeyInverted.Type), new uint?(resourceKeyInverted.Group), new ulong?(resourceKeyInverted.Instance)).HasValue)
                                    {
                                        continue;
                                    }
                                    unresolvedRefs.Add(childRef);
                                }
                                catch
                                {
                                }
                            }
                            continue;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
                if (type != (uint)CommonFileTypes.OBJCATALOG && type != (uint)CommonFileTypes.OBJECTDEFINITION)
                {
                    continue;
                }
                if (resourceKeyRef.Location == null)
                {
                    continue;
                }
                // For a catalog ref, the object definition with the same group and instance is
                // read instead. Failures in this step are not caught here and reach the caller.
                Stream resource = Package.Open(resourceKeyRef.Location).GetResource(type == (uint)CommonFileTypes.OBJCATALOG ? (uint)CommonFileTypes.OBJECTDEFINITION : type, resourceKeyRef.Key.Group, resourceKeyRef.Key.Instance);
                if (resource == null)
                {
                    // A missing definition is queued as a new OBJECTDEFINITION ref with no
                    // location, which goes to the recursive Pass2 call and then to Pass3.
                    refsMissingDefinition.Add(new ResourceKeyRef((uint)CommonFileTypes.OBJECTDEFINITION, resourceKeyRef.Key.Group, resourceKeyRef.Key.Instance, null, resourceKeyRef));
                }
                else
                {
                    ObjectDef objectDef = new ObjectDef(resource);
                    foreach (ResourceKeyInstanceFirst resourceKeyInstanceFirst in objectDef.Properties.ResourceKeys.Select(k => k.Value))
                    {
                        // Definition children take the parent's package path as their Location.
                        ResourceKeyRef childRef = new ResourceKeyRef(resourceKeyInstanceFirst.Type, resourceKeyInstanceFirst.Group, resourceKeyInstanceFirst.Instance, resourceKeyRef.Location, resourceKeyRef);
                        resourceKeyRef.ResourceKeyRefs.Add(childRef);
                        unresolvedRefs.Add(childRef);
                    }
                }
            }
            // Recursion happens only on refs whose type is 3235601127. Those take the direct
            // branch, and their misses add nothing new to refsMissingDefinition, so this recursion goes
            // at most one level deep.
            if (refsMissingDefinition.Count > 0)
            {
                Pass2(refsMissingDefinition);
                // The missing definitions are then added to the refs Pass3 tries to place.
                unresolvedRefs.AddRange(refsMissingDefinition);
            }
            if (unresolvedRefs.Count > 0)
            {
                Pass3(unresolvedRefs);
            }
        }

        public void Pass2Extras(List<ResourceKeyRef> resourceKeyRefs)
        {
        }

        /// <summary>
        /// Fills in Location for refs that still have none, scanning the same roots as
        /// BuildPackageList. An entry matches when type and group are equal and its high and low
        /// 32-bit instance words equal the upper and lower halves of the key's instance. For
        /// example, instance 0x0000000A0000000B needs mInstanceEx 0xA and mInstance 0xB. A ref's
        /// parent's own package is never accepted.
        /// </summary>
        public void Pass3(List<ResourceKeyRef> resourceKeyRefs)
        {
            List<string> searchFolders = new List<string>()
            {
                GameInstallation.UserDataModsDir
            };
            if (allowCustomSearch && customSearchFolders != null && customSearchFolders.Length != 0)
            {
                searchFolders.AddRange(customSearchFolders);
            }

            foreach (string searchFolder in searchFolders)
            {
                try
                {
                    // Failing folders and packages are skipped without error, leaving their refs
                    // unplaced.
                    foreach (string packagePath in Directory.EnumerateFiles(searchFolder, "*.package", SearchOption.AllDirectories))
                    {
                        try
                        {
                            using (Package package = Package.Open(packagePath))
                            {
                                foreach (Package.IndexEntry entry in package.Entries)
                                {
                                    foreach (ResourceKeyRef resourceKeyRef in resourceKeyRefs)
                                    {
                                        if (resourceKeyRef.Location != null || entry.mType != resourceKeyRef.Key.Type || entry.mGroup != resourceKeyRef.Key.Group || entry.mInstanceEx != resourceKeyRef.Key.Instance >> 32 || entry.mInstance != (resourceKeyRef.Key.Instance & 4294967295UL) || resourceKeyRef.Parent != null && packagePath == resourceKeyRef.Parent.Location)
                                        {
                                            continue;
                                        }
                                        // Once Location is set, the ref skips later entries, so
                                        // the first matching package in scan order wins, mods
                                        // folder first.
                                        resourceKeyRef.Location = packagePath;
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
