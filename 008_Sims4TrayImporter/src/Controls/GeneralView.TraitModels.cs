/*
 * Builds a trait and aspiration model for one sim in a tray item by reading the household
 * metadata, then filling each trait's name, text, icon and type from game SimData resources.
 * LoadFrom drives the flow: it collects the aspiration and trait ids, AddMissingTraits appends
 * gender and age traits absent from the tray data, and ReadTraitData resolves each id through the
 * resource finder with the DataFindColumn and DataGetValue helpers. Resolved and unresolved
 * TraitModel objects are stored in _trayCache by id, so later loads reuse them and only re-point
 * their owner. When no resource is found, a few known ids fall back to hard-coded string keys and
 * bundled icons.
 */
using Sims4TrayImporter.Drawing;
using Sims4TrayImporter.Resources.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Sims4TrayImporter.Controls
{
    internal partial class GeneralView : UserControl, IUpdateLocale
    {
        private partial class SimPersonality
        {
            /// <summary>
            /// Resource type of the SimData tables that hold trait and aspiration fields; used both
            /// for the direct aspiration lookup and to list every trait candidate.
            /// </summary>
            private const uint SimDataTypeId = 0x545AC67A;
            /// <summary>
            /// Group id passed with SimDataTypeId when the aspiration is looked up directly by its
            /// instance.
            /// </summary>
            private const uint AspirationGroupId = 0x0020FC6D;
            /// <summary>
            /// Resource type used to fetch an icon by instance, with group 0, for traits that have
            /// no SimData resource.
            /// </summary>
            private const uint DdsTypeId = 0x00B2D882;

            /// <summary>
            /// Lowest age trait; AddMissingTraits adds an offset to it, and LoadFrom picks the age
            /// trait from the inclusive range TraitIdBaby to TraitIdElder.
            /// </summary>
            private const ulong TraitIdBaby = 34314;
            private const ulong TraitIdElder = 34320;
            /// <summary>
            /// Gender traits; AddMissingTraits appends one of these when the tray's trait list
            /// lacks it, and LoadFrom reads it back into _simGender.
            /// </summary>
            private const ulong TraitIdMale = 102447;
            private const ulong TraitIdFemale = 102448;
            /// <summary>
            /// These five ids get hard-coded text and icon keys in ReadTraitData when no SimData
            /// resource is found for them.
            /// </summary>
            private const ulong TraitIdOutdoorEnthusiast = 108621;
            private const ulong TraitIdFestivalInsider = 125437;
            private const ulong TraitIdDanceMachine = 126088;
            private const ulong TraitIdMastersPastTime = 144947;
            private const ulong TraitIdPopStar = 144199;

            /// <summary>
            /// Loads the sim at index simId from the first content file read from the tray item.
            /// The steps run in order: models are created or taken from _trayCache, missing traits
            /// are appended, and then only uncached ids are resolved. A later call for a sim
            /// sharing traits therefore does no resource lookups for those traits.
            /// </summary>
            public void LoadFrom(Sims4.UserData.TrayItem trayItem, int simId = 0)
            {
                // The cache is created on first use and is not cleared here, so it outlives a
                // single load.
                if (_trayCache == null)
                {
                    _trayCache = new Dictionary<ulong, TraitModel>(); 
                }

                var trayContents = Sims4.UserData.TrayContentFile.FromTrayItem(trayItem).FirstOrDefault();
                var sim = trayContents.HhMetadata.FamilyAccount.Sim[simId];
                // Install directory that ReadTraitData uses to tell game files from custom content
                // by path prefix.
                string noncc_root = Sims4.GameInfos.GameInstallation.InstallDir;
                
                this._simData = sim;
                this.simAge = (Sims4.UserData.Simulation.SimAge)sim.Age;
                this.simGender = (Sims4.UserData.Simulation.SimGender)sim.Gender;

                // A fresh list is built per load, but cached TraitModel objects are shared, so the
                // same instance can sit in the lists of several personalities.
                this.traits = new List<TraitModel>();
                // A cached aspiration is reused and only re-pointed to this personality; a new one
                // is typed Aspiration up front so ReadTraitData picks the aspiration columns.
                if (_trayCache.TryGetValue(sim.PrimaryAspiration, out this.aspiration))
                {
                    this.aspiration._personality = this;
                }
                else
                {
                    this.aspiration = new TraitModel(this, sim.PrimaryAspiration) { type = (ulong)TraitType.Aspiration };
                }
                // Trait ids keep the tray's order; cached models are re-pointed to this
                // personality the same way as the aspiration.
                foreach (var traitid in sim.Attributes.TraitTracker.TraitIds)
                {
                    if (_trayCache.TryGetValue(traitid, out var tm))
                    {
                        tm._personality = this;
                        this.traits.Add(tm);
                    }
                    else
                    {
                        this.traits.Add(new TraitModel(this, traitid));
                    }
                }
                // Runs before resolution so the appended gender and age traits are also resolved
                // in the loop below.
                this.AddMissingTraits(sim);

                // The aspiration is fetched by exact type, group and instance; a null result makes
                // ReadTraitData mark it missing.
                if (!_trayCache.ContainsKey(this.aspiration.id))
                {
                    var rr = Sims4.GameData.PackageHelper.ResourceFinder.Default.Find(
                        SimDataTypeId,
                        AspirationGroupId,
                        this.aspiration.id
                    );
                    this.ReadTraitData(this.aspiration, rr, noncc_root);
                }
                // All SimData resources are listed once and then searched per trait, rather than
                // looked up per id with a known group.
                var uier = Sims4.GameData.PackageHelper.ResourceFinder.Default.FindAll(
                    SimDataTypeId, null, null
                );
                // ReadTraitData caches each id it handles, so a repeated id later in the list is
                // skipped.
                for (int i = 0; i < traits.Count; i++)
                {
                    if (_trayCache.ContainsKey(traits[i].id))
                    {
                        continue;
                    }

                    // The 64-bit id is rebuilt with mInstanceEx as the high 32 bits and mInstance
                    // OR-ed into the low bits; for example 0 and 34314 give 34314, TraitIdBaby. No
                    // match passes null, which marks the trait missing.
                    var res = uier.FirstOrDefault(
                        (t) => ((ulong)t.Entry.mInstanceEx << 32 | t.Entry.mInstance) == this.traits[i].id
                    );
                    this.ReadTraitData(this.traits[i], res, noncc_root);
                }

                // If PersonalityTraitCount is zero or less, the derived fields below are not
                // assigned by this call.
                if (this.PersonalityTraitCount <= 0 || traits == null)
                {
                    return;
                }
                // Types come from ReadTraitData, so a trait whose type is still null reports
                // Invalid and matches none of these filters.
                _personalityTraits = traits.Where(k => k.Type == TraitType.Personality).ToArray();
                _aspirationBonus = traits.FirstOrDefault(k => k.Type == TraitType.Aspiration);
                // Takes the first Hidden trait whose id lies between 34314 and 34320 inclusive.
                _simAge = traits.FirstOrDefault(k => (k.Type == TraitType.Hidden) &&
                    (k.id >= TraitIdBaby) &&
                    (k.id <= TraitIdElder)
                );
                _simGender = traits.FirstOrDefault(k => (k.Type == TraitType.Hidden) &&
                    ((k.id == TraitIdMale) ||
                    (k.id == TraitIdFemale))
                );
            }

            /// <summary>
            /// Appends the gender and age traits that the tray data does not list, checking against
            /// the tray's own TraitIds rather than this.traits. Any gender other than Female leads
            /// to the male trait being checked.
            /// </summary>
            private void AddMissingTraits(DRASANEX.Sims4.Persistence.FileSerialization.SimData simdata)
            {
                if (this.simGender == Sims4.UserData.Simulation.SimGender.Female)
                {
                    if (Array.IndexOf(simdata.Attributes.TraitTracker.TraitIds, TraitIdFemale) == -1)
                    {
                        if (_trayCache.TryGetValue(TraitIdFemale, out var tm))
                        {
                            tm._personality = this;
                            this.traits.Add(tm);
                        }
                        else
                        {
                            this.traits.Add(new TraitModel(this, TraitIdFemale));
                        }
                    }
                }
                else if (Array.IndexOf(simdata.Attributes.TraitTracker.TraitIds, TraitIdMale) == -1)
                {
                    if (_trayCache.TryGetValue(TraitIdMale, out var tm))
                    {
                        tm._personality = this;
                        this.traits.Add(tm);
                    }
                    else
                    {
                        this.traits.Add(new TraitModel(this, TraitIdMale));
                    }
                }
                // Ages are taken as single-bit flags and turned into a bit index; for
                // example age 16 gives log2 = 4, so trait TraitIdBaby + 4 is added. Age 1 gives
                // offset 0 and age 2 gives offset 1.
                ulong num1 = (uint)this.simAge > 0U ? (ulong)System.Math.Log((uint)this.simAge, 2.0) : 0U;
                // Only offsets 0 to 7 are added; age 0 adds nothing here.
                if ((uint)this.simAge > 0U && num1 < 8U && Array.IndexOf<ulong>(simdata.Attributes.TraitTracker.TraitIds, TraitIdBaby + num1) == -1)
                {
                    if (_trayCache.TryGetValue(TraitIdBaby + num1, out var tm))
                    {
                        tm._personality = this;
                        this.traits.Add(tm);
                    }
                    else
                    {
                        this.traits.Add(new TraitModel(this, TraitIdBaby + num1));
                    }
                }
            }

            /// <summary>
            /// Fills one TraitModel from its SimData resource; when traitfile is null, it marks the
            /// trait missing and uses built-in keys for known ids. Every call ends by storing the
            /// trait in _trayCache, whether it was found or not.
            /// </summary>
            private void ReadTraitData(TraitModel trait, Sims4.GameData.PackageHelper.ResourceReference traitfile, string noncc_root)
            {
                if (traitfile != null)
                {
                    // Aspirations are recognized by the type set in LoadFrom before this call;
                    // they have no name or trait_type column and use different text column names.
                    bool isAspiration = trait.Type == TraitType.Aspiration;
                    var uier_data = Sims4.GameData.Resources.DataParser.Open(traitfile.GetResource());
                    int column_name, column_displayname, column_desc, column_icon;
                    if (isAspiration)
                    {
                        column_name = -1;
                        column_displayname = this.DataFindColumn(uier_data, "display_text");
                        column_desc = this.DataFindColumn(uier_data, "description_text");
                    }
                    else
                    {
                        // trait_type overrides any type already set, and a null cell becomes 0,
                        // which is Personality. The cell must hold a boxed ulong, because the cast
                        // unboxes.
                        var column_traittype = this.DataFindColumn(uier_data, "trait_type");
                        if (column_traittype != -1)
                        {
                            if (this.DataGetValue(uier_data, column_traittype, out object value))
                            {
                                trait.type = (ulong)(value ?? 0ul);
                            }
                        }
                        // Each column lookup returns -1 when the column is absent, and the
                        // matching field is then left unchanged.
                        column_name = this.DataFindColumn(uier_data, "name");
                        column_displayname = this.DataFindColumn(uier_data, "display_name");
                        column_desc = this.DataFindColumn(uier_data, "trait_description");
                        if (column_desc == -1)
                        {
                            column_desc = this.DataFindColumn(uier_data, "trait_origin_description");
                        }
                    }
                    // Icon columns are tried in the order icon, icon_hires, cas_selected_icon; the
                    // first one present is used even if its cell is empty.
                    column_icon = this.DataFindColumn(uier_data, "icon");
                    if (column_icon == -1)
                    {
                        column_icon = this.DataFindColumn(uier_data, "icon_hires");
                    }
                    if (column_icon == -1)
                    {
                        column_icon = this.DataFindColumn(uier_data, "cas_selected_icon");
                    }

                    // DataGetValue has already resolved localization keys and image references, so
                    // these outputs are display strings and images.
                    if ((column_name != -1) && this.DataGetValue(uier_data, column_name, out string value_name))
                    {
                        trait.name = value_name;
                    }
                    if ((column_displayname != -1) && this.DataGetValue(uier_data, column_displayname, out string value_disp))
                    {
                        trait.displayname = value_disp;
                    }
                    if ((column_desc != -1) && this.DataGetValue(uier_data, column_desc, out string value_desc))
                    {
                        trait.description = value_desc;
                    }

                    if ((column_icon != -1) && DataGetValue(uier_data, column_icon, out Image img))
                    {
                        trait.icon = img;
                    }
                    
                    // A resource whose package path does not start with the install directory,
                    // compared without regard to case, counts as custom content; isCC is only ever
                    // set to true here.
                    if (!traitfile.Source.Path.StartsWith(noncc_root, StringComparison.OrdinalIgnoreCase))
                    {
                        trait.isCC = true;
                    }
                }
                else
                {
                    // Without a resource, only five ids get text or an icon; any other id is left
                    // without either from this method.
                    trait.isMissing = true;
                    uint name, desc;
                    ulong img;
                    // Each known id gets a locale-string key for its name and description and a
                    // DDS instance for its icon. TraitIdFestivalInsider, TraitIdDanceMachine and
                    // the two aspiration ids also get their type set here, while
                    // TraitIdOutdoorEnthusiast keeps its current type.
                    if (trait.id == TraitIdOutdoorEnthusiast)
                    {
                        name = 769910098u;
                        desc = 81028510u;
                        img = 0x1B55CB61297A4B0B;
                    }
                    else if (trait.id == TraitIdFestivalInsider)
                    {
                        trait.type = (ulong)TraitType.Personality;
                        name = 1939260545u;
                        desc = 3328955256u;
                        img = 7541810069259247511ul;
                    }
                    else if (trait.id == TraitIdDanceMachine)
                    {
                        trait.type = (ulong)TraitType.Personality;
                        name = 3144422643u;
                        desc = 3656708818u;
                        img = 3106674958869040940ul;
                    }
                    else if (trait.id == TraitIdMastersPastTime)
                    {
                        trait.type = (ulong)TraitType.Aspiration;
                        name = 1903807377u;
                        desc = 2353475572u;
                        // An img of 0 means no icon lookup is done for this id.
                        img = 0;
                    }
                    else if (trait.id == TraitIdPopStar)
                    {
                        trait.type = (ulong)TraitType.Aspiration;
                        name = 4032289372u;
                        desc = 2741446675u;
                        img = 10379718836896766189ul;
                    }
                    else
                    {
                        name = 0;
                        desc = 0;
                        img = 0;
                    }

                    // A zero key skips the lookup, which is how the unknown-id branch ends up
                    // setting nothing.
                    if (name != 0)
                    {
                        trait.displayname = Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(name, true);
                    }
                    if (desc != 0)
                    {
                        trait.description = Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(desc, true);
                    }
                    if (img != 0)
                    {
                        // Group 0 is passed; when the image is not found, three ids fall back to
                        // icons embedded in the program's resources and the rest get no icon.
                        var imgRef = Sims4.GameData.PackageHelper.ResourceFinder.Default.Find(
                               DdsTypeId,
                              0, img
                          );
                        if (imgRef == null)
                        {
                            if (trait.id == TraitIdOutdoorEnthusiast)
                            {
                                trait.icon = Properties.Resources.GP02_TRAIT_OUTDOORENTHUSIAST_DDS_0x1b55cb61297a4b0b;
                            }
                            else if (trait.id == TraitIdFestivalInsider)
                            {
                                trait.icon = Properties.Resources.EP02_TRAIT_INSIDER_DDS_7541810069259247511;
                            }
                            else if (trait.id == TraitIdDanceMachine)
                            {
                                trait.icon = Properties.Resources.EP02_TRAIT_DANCEMACHINE_DDS_3106674958869040940;
                            }
                        }
                        else
                        {
                            // The converter's result is cast with as, so anything other than an
                            // Image leaves the icon null.
                            var imgConverter = new Converters.DDSConverter();
                            trait.icon = imgConverter.Convert(imgRef.GetResource(), typeof(System.Drawing.Image), null, null) as System.Drawing.Image;
                        }
                    }
                }
                // Missing traits are cached too, so later loads skip the lookup and keep the
                // missing state.
                _trayCache[trait.id] = trait;
            }
            /// <summary>
            /// Returns the index of the first column in the first schema whose name matches under
            /// invariant-culture, case-insensitive comparison, or -1 if none does; later schemas
            /// are not searched.
            /// </summary>
            private int DataFindColumn(Sims4.GameData.Resources.DataParser data, string name)
            {
                for (int i = 0; i < data.Schemas[0].Columns.Length; i++)
                {
                    if (data.Schemas[0].Columns[i].Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return i;
                    }
                }
                return -1;
            }

            /// <summary>
            /// Reads the cell at column in row 0 of table 0 and converts it to T. Localization keys
            /// become strings, resource keys are loaded and converted as images, table references
            /// yield their value, and other cells are cast with as, so a type mismatch gives null.
            /// Every path returns true; an empty cell, a zero key or a resource that is not found
            /// returns true with a null result.
            /// </summary>
            private bool DataGetValue<T>(Sims4.GameData.Resources.DataParser data, int column, out T result) where T : class
            {
                // Each row value is an object array indexed with the column number from
                // DataFindColumn.
                var pair = ((object[])data.TableData[0].Row[0].Value)[column];
                if (pair != null)
                {
                    if (pair is Sims4.GameData.Resources.DataParser.LocalizationKey lockey)
                    {
                        if (lockey.Key != 0)
                        {
                            if (typeof(T) == typeof(string))
                            {
                                result = Sims4.GameData.PackageHelper.ResourceFinder.Default.FindLocaleString(lockey.Key, true) as T;
                                return true;
                            }
                            else if (typeof(T) == typeof(uint))
                            {
                                result = (object)lockey.Key as T;
                                return true;
                            }
                        }
                    }
                    else if (pair is Sims4.GameData.Component.ResourceKeyInstanceFirst rki)
                    {
                        if (!rki.IsEmpty)
                        {
                            var rr = Sims4.GameData.PackageHelper.ResourceFinder.Default.Find(rki.Type, rki.Group, rki.Instance);
                            if (rr != null)
                            {
                                var imgconv = new Converters.DDSConverter();
                                // Conversion goes through the DDS converter whatever the
                                // referenced resource type, and the result is cast to T with as.
                                result = imgconv.Convert(rr.GetResource(), typeof(T), null, null) as T;
                                return true;
                            }
                        }
                    }
                    else if (pair is Sims4.GameData.Resources.DataParser.TableSetReference refkey)
                    {
                        result = refkey.Value as T;
                        return true;
                    }
                    else
                    {
                        result = pair as T;
                        return true;
                    }
                }
                result = null;
                return true;
            }

        }

        /// <summary>
        /// Per-trait data shared through _trayCache; SimPersonality writes the fields and callers
        /// read them through the properties. Personality refers to the last SimPersonality that
        /// loaded or reused this instance.
        /// </summary>
        private class TraitModel
        {
            internal SimPersonality _personality;
            internal ulong id;
            internal string name;
            internal string displayname;
            internal string description;
            internal Image icon;
            /// <summary>
            /// Nullable, so an unresolved trait reports Invalid from Type instead of Personality,
            /// which is 0.
            /// </summary>
            internal ulong? type;
            internal bool isCC;
            internal bool isMissing;

            public TraitModel(SimPersonality personality, ulong id)
            {
                _personality = personality;
                this.id = id;
            }
            public TraitModel(ulong id)
            {
                this.id = id;
            }

            public SimPersonality Personality => _personality;

            public ulong Id => id;

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                }
            }

            public string DisplayName => displayname;

            public string Description => description;

            public Image Image => icon;

            /// <summary>
            /// A null type yields Invalid; any other value is cast as is, so an unnamed value such
            /// as 10 passes through.
            /// </summary>
            public TraitType Type
            {
                get
                {
                    if (type.HasValue)
                    {
                        return (TraitType)type.Value;
                    }
                    return TraitType.Invalid;
                }
            }

            public bool IsCustomContent => isCC;

            /// <summary>
            /// Produces text such as "&lt;null&gt;, type: Invalid" for an unresolved trait.
            /// </summary>
            public override string ToString()
            {
                return $"{displayname ?? "<null>"}, type: {Type}";
            }
        }

        /// <summary>
        /// Layout record for one game pack icon; Bound is always a 24 by 24 square at x, y,
        /// whatever size holds.
        /// </summary>
        private class GamePackItem
        {
            public int index, x, y;
            public int size, row, col;
            public bool ismouseover;
            public Rectangle Bound => new Rectangle(x, y, 24, 24);
        }

        private class ItemInfo
        {
            public uint id;
            public string packid;
            public Helpers.GamePackHelper.GamePackInfo info;
            public Helpers.MtxCatalogHelper.MTXITEMEX catalogitem;
            public string title;
            public Image icon;
            public uint[] mtx;
            public int sortid;
        }

        /// <summary>
        /// Backed by ulong so trait_type cell values and the Invalid sentinel ulong.MaxValue fit;
        /// the unk and reserved members get no special handling in this file.
        /// </summary>
        private enum TraitType : ulong
        {
            Personality = 0,
            GamePlay = 1,
            WalkStyle = 2,
            unk3 = 3,
            Hidden = 4,
            reserved1 = 5,
            Aspiration = 6,
            reserved3 = 7,
            reserved4 = 8,
            reserved5 = 9,
            Invalid = ulong.MaxValue,
        }
    }
}
