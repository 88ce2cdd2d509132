/*
 * Serves user-interface text for the current UI culture, preferring entries from a custom locale
 * file and falling back to the compiled Strings resources. Every text property passes its own
 * name, through CallerMemberName, to GetValue. GetValue reads the custom file once per culture,
 * caches its entries in a static dictionary and answers later lookups from that cache. A change of
 * CultureInfo.CurrentUICulture, or assigning a different instance to Culture, clears the cache so
 * the next lookup reloads. Loading also sets IsOutdated by comparing the file's header version
 * with the application's major and minor version, and a null from GetValue makes each property use
 * the matching Strings resource instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using Sims4TrayImporter.Localization;

namespace Sims4TrayImporter
{
    /// <summary>
    /// All members are static and no instance state exists, so the internal constructor only allows
    /// creating an empty object.
    /// </summary>
    class StringsLocale
    {
        #region Locale loader

        /// <summary>
        /// True once a load attempt for the cached culture has finished, whether it found entries
        /// or not. With values still null, this makes GetValue return null at once instead of
        /// rereading the file on every lookup.
        /// </summary>
        static bool isLoaded;
        /// <summary>
        /// Entries of the custom locale file keyed by text name. It is null before the first load
        /// and after a load that found nothing usable. Only GetValue fills it, and both GetValue
        /// and the Culture setter clear it.
        /// </summary>
        static Dictionary<string, string> values;

        /// <summary>
        /// Culture the cache belongs to. GetValue compares it with CultureInfo.CurrentUICulture on
        /// each lookup and resets the cache whenever they differ, so after any lookup it holds the
        /// current UI culture.
        /// </summary>
        static CultureInfo resourceCulture;

        internal StringsLocale()
        {
        }

        /// <summary>
        /// Set during a load. It is true when the custom file's header version is blank, unparsable
        /// or below the application's major.minor. It is false when the file is current, when
        /// loading threw, or after a reset. It is only computed by the first lookup after a reset,
        /// so reading it before any text has been fetched yields false.
        /// </summary>
        public static bool IsOutdated { get; private set; }

        internal static CultureInfo Culture
        {
            get
            {
                // Falls back to the current UI culture while nothing has been cached yet.
                return resourceCulture ?? CultureInfo.CurrentUICulture;
            }
            set
            {
                // Compared by reference, so assigning an equal but distinct CultureInfo instance
                // still clears the cache. GetValue later replaces resourceCulture with the current
                // UI culture whenever the two instances differ, so the next load always reads the
                // file for CultureInfo.CurrentUICulture.
                if (!ReferenceEquals(value, resourceCulture))
                {
                    resourceCulture = value;
                    // Clearing isLoaded, values and IsOutdated together makes the next GetValue
                    // call reread the custom file from scratch instead of returning the old
                    // culture's entries.
                    if (isLoaded)
                    {
                        isLoaded = false;
                    }
                    if (values != null)
                    {
                        values = null;
                    }
                    if (IsOutdated)
                    {
                        IsOutdated = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the custom translation for name, or null so the caller falls back to compiled
        /// text. The name defaults to the calling member's name, so each property below passes its
        /// own identifier as the lookup key.
        /// </summary>
        private static string GetValue([CallerMemberName] string name = null)
        {
            // CultureInfo defines no == operator, so this is a reference comparison. Any instance
            // other than the cached one, including one assigned through Culture, resets the cache
            // to the current UI culture before loading.
            if (CultureInfo.CurrentUICulture != resourceCulture)
            {
                isLoaded = false;
                values = null;
                IsOutdated = false;
                resourceCulture = CultureInfo.CurrentUICulture;
            }

            // Values is null both before the first load and after a load that produced nothing
            // usable; isLoaded tells the two states apart.
            if (values == null)
            {
                if (!isLoaded)
                {
                    try
                    {
                        // After the check above, Culture is the current UI culture, so its full
                        // name, such as "fr-FR", is what selects the locale entry.
                        var item = LocaleManager.Default.FindLocale(Culture.Name);
                        // Only a locale stored as an external custom file is read here. For any
                        // other location values stays null, so every text comes from the compiled
                        // resources.
                        if (item.Location == LocaleManager.LocaleLocation.External_Custom)
                        {
                            Version cat;
                            // The file name from the locale entry is resolved inside the custom
                            // locale folder, and the whole file is parsed before its header is
                            // checked.
                            var custom = LocaleFile.Load(Path.Combine(LocaleManager.Default.CustomLocalePath, item.FileName));
                            // A file whose header carries no version skips to the else branch
                            // below, where it is flagged outdated and its entries are ignored
                            // entirely.
                            if (!string.IsNullOrWhiteSpace(custom.Header.Version))
                            {
                                // Only major and minor count: with application version 2.3.1 this
                                // is 2.3, so build and revision never make a file outdated.
                                var ver = new Version(AppInfo.Version.Major, AppInfo.Version.Minor);
                                Version ver2;
                                // An unparsable header becomes version 0.0, which is below both
                                // the application version and the 1.4 floor, so such a file is
                                // outdated and unused.
                                if (Version.TryParse(custom.Header.Version, out ver2))
                                {
                                    // Truncating the header too makes "2.3.9" compare equal to an
                                    // application at 2.3.
                                    cat = new Version(ver2.Major, ver2.Minor);
                                }
                                else
                                {
                                    cat = new Version();
                                }

                                // Example with the application at 2.3: a header of "2.3" or "3.0"
                                // passes here, and its entries are used with IsOutdated false.
                                if (cat.CompareTo(ver) >= 0)
                                {
                                    IsOutdated = false;
                                    values = custom.Entries;
                                }
                                else
                                {
                                    // Older files still supply their entries if they are at least
                                    // 1.4. With the application at 2.3, a header of "2.1" is used
                                    // but flagged outdated, while "1.3" is dropped and the
                                    // compiled resources are shown instead.
                                    if (cat.CompareTo(new Version(1, 4)) >= 0)
                                    {
                                        values = custom.Entries;
                                    }
                                    // Set in both sub-cases, so IsOutdated alone does not tell
                                    // whether the file's entries are in use; only a non-null
                                    // values does.
                                    IsOutdated = true;
                                }
                            }
                            else
                            {
                                IsOutdated = true;
                            }

                            if (resourceCulture != CultureInfo.CurrentUICulture)
                            {
                                resourceCulture = CultureInfo.CurrentUICulture;
                            }
                        }
                    }
                    catch
                    {
                        // An exception raised before the entries are assigned leaves values null
                        // and clears the outdated flag. Since isLoaded is still set below, the
                        // compiled texts are used for this culture without another attempt until
                        // the culture changes.
                        IsOutdated = false;
                    }
                }
                else
                {
                    // A previous attempt for this culture already finished without usable entries,
                    // so this returns null at once rather than rereading the file.
                    return null;
                }

                // Marked after the attempt whatever its result, including the exception path, so a
                // missing or failing file is read at most once per culture.
                isLoaded = true;

                // Nothing usable was loaded, so callers fall back to their compiled text.
                if (values == null)
                {
                    return null;
                }
            }

            string property;
            // The key is the caller's member name exactly as written. An entry mapped to an empty
            // string is returned as is and does not fall back, while a missing key yields null.
            if (values.TryGetValue(name, out property))
            {
                return property;
            }
            return null;
        }

        /// <summary>
        /// Looks up a text by explicit name, for texts without a property here. It falls back to
        /// the compiled resource manager, which gives null for a name it does not hold. Calling it
        /// with no argument uses the caller's own member name as the key.
        /// </summary>
        internal static string GetString([CallerMemberName] string name = null)
        {
            return GetValue(name) ?? Strings.ResourceManager.GetString(name);
        }
        #endregion

        #region STRINGS
        /// <summary>
        /// Like every property below, this getter passes its own name, "Archive", as the lookup
        /// key, so a custom locale file must carry an entry with exactly that name to override the
        /// compiled text.
        /// </summary>
        internal static string Archive
        {
            get
            {
                return GetValue() ?? Strings.Archive;
            }
        }

        /// <summary>
        /// Renaming this property also renames its key, so existing custom files keyed "AutoLocale"
        /// would then miss and show the compiled text.
        /// </summary>
        internal static string AutoLocale
        {
            get
            {
                return GetValue() ?? Strings.AutoLocale;
            }
        }

        /// <summary>
        /// If the custom file maps "CanIRunThis" to an empty string, that empty string is shown,
        /// because ?? only replaces null.
        /// </summary>
        internal static string CanIRunThis
        {
            get
            {
                return GetValue() ?? Strings.CanIRunThis;
            }
        }

        /// <summary>
        /// The underscore is part of the key "CC_Customs"; a custom entry spelled without it is
        /// never found, and the compiled text is used.
        /// </summary>
        internal static string CC_Customs
        {
            get
            {
                return GetValue() ?? Strings.CC_Customs;
            }
        }

        /// <summary>
        /// Each read runs the culture check in GetValue first, so switching the UI culture between
        /// two reads makes the second one reload the cache.
        /// </summary>
        internal static string CC_Internals
        {
            get
            {
                return GetValue() ?? Strings.CC_Internals;
            }
        }

        /// <summary>
        /// When the custom file is older than the application but at least 1.4, its "CC_Matched"
        /// entry is still used even though IsOutdated is true.
        /// </summary>
        internal static string CC_Matched
        {
            get
            {
                return GetValue() ?? Strings.CC_Matched;
            }
        }

        /// <summary>
        /// A custom file lacking "CC_Missing" affects only this text: the lookup returns null and
        /// the compiled value fills in, so partial translations mix both sources.
        /// </summary>
        internal static string CC_Missing
        {
            get
            {
                return GetValue() ?? Strings.CC_Missing;
            }
        }

        /// <summary>
        /// For a locale that is not an external custom file, GetValue returns null for every key,
        /// and this reads straight from the compiled resources.
        /// </summary>
        internal static string CC_Originals
        {
            get
            {
                return GetValue() ?? Strings.CC_Originals;
            }
        }

        /// <summary>
        /// The first text read after startup or a reset triggers the file load, so the cost of
        /// parsing the custom locale falls on whichever getter runs first.
        /// </summary>
        internal static string CC_Overrides
        {
            get
            {
                return GetValue() ?? Strings.CC_Overrides;
            }
        }

        /// <summary>
        /// Adding a new text means adding both a property here and a matching Strings resource,
        /// because the fallback reads the compiled property directly.
        /// </summary>
        internal static string CC_Packs
        {
            get
            {
                return GetValue() ?? Strings.CC_Packs;
            }
        }

        /// <summary>
        /// This key has no underscore: it is "CCFolders", distinct from the "CC_" keys above.
        /// </summary>
        internal static string CCFolders
        {
            get
            {
                return GetValue() ?? Strings.CCFolders;
            }
        }

        /// <summary>
        /// Reads the same cached dictionary as every other text; one load serves all properties.
        /// </summary>
        internal static string CCInfos
        {
            get
            {
                return GetValue() ?? Strings.CCInfos;
            }
        }

        /// <summary>
        /// Capitalisation is part of the passed key "ChangeLog". Whether a differently cased entry
        /// matches depends on the comparer of the dictionary that LocaleFile.Load builds.
        /// </summary>
        internal static string ChangeLog
        {
            get
            {
                return GetValue() ?? Strings.ChangeLog;
            }
        }

        /// <summary>
        /// With the application at 2.3 and a custom header of "1.3", values stays null, so this
        /// returns the compiled Cmd_Advanced text.
        /// </summary>
        internal static string Cmd_Advanced
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Advanced;
            }
        }

        /// <summary>
        /// Equivalent to GetValue("Cmd_Default") followed by the compiled property;
        /// GetString("Cmd_Default") differs only in reaching the fallback through
        /// ResourceManager.GetString.
        /// </summary>
        internal static string Cmd_Default
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Default;
            }
        }

        /// <summary>
        /// A failed load for the current culture makes this return the compiled text until the
        /// culture changes, with no retry in between.
        /// </summary>
        internal static string Cmd_Edit
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Edit;
            }
        }

        /// <summary>
        /// The key "Cmd_Export" is looked up in whatever file matches the current UI culture's
        /// name. Switching from one custom culture to another reloads before this returns.
        /// </summary>
        internal static string Cmd_Export
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Export;
            }
        }

        /// <summary>
        /// The property name becomes the key at compile time through CallerMemberName, so renaming
        /// the property is the only change needed to change the key; no string literal has to be
        /// updated.
        /// </summary>
        internal static string Cmd_Help
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Help;
            }
        }

        internal static string Cmd_Import
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Import;
            }
        }

        /// <summary>
        /// If the custom file's header version is blank, this key is never read from that file,
        /// since such a file is ignored and flagged outdated.
        /// </summary>
        internal static string Cmd_Rebuild
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Rebuild;
            }
        }

        internal static string Cmd_Refresh
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Refresh;
            }
        }

        /// <summary>
        /// A missing key does not throw here: TryGetValue reports absence, and the compiled value
        /// is returned.
        /// </summary>
        internal static string Cmd_Remove
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Remove;
            }
        }

        internal static string Cmd_Replace
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Replace;
            }
        }

        /// <summary>
        /// The returned text may come from a file whose header is newer than the application, for
        /// example "3.0" against 2.3, because newer files count as current.
        /// </summary>
        internal static string Cmd_Restore
        {
            get
            {
                return GetValue() ?? Strings.Cmd_Restore;
            }
        }

        /// <summary>
        /// This key is separate from the plain "Date" text further down; a translation of one does
        /// not cover the other.
        /// </summary>
        internal static string Column_Date
        {
            get
            {
                return GetValue() ?? Strings.Column_Date;
            }
        }

        internal static string Column_FileName
        {
            get
            {
                return GetValue() ?? Strings.Column_FileName;
            }
        }

        internal static string Column_FilePath
        {
            get
            {
                return GetValue() ?? Strings.Column_FilePath;
            }
        }

        /// <summary>
        /// Assigning a new instance to StringsLocale.Culture before this read clears the cache, and
        /// the read then loads the file for the current UI culture.
        /// </summary>
        internal static string Column_FileSize
        {
            get
            {
                return GetValue() ?? Strings.Column_FileSize;
            }
        }

        internal static string Column_Folder
        {
            get
            {
                return GetValue() ?? Strings.Column_Folder;
            }
        }

        internal static string Column_ID
        {
            get
            {
                return GetValue() ?? Strings.Column_ID;
            }
        }

        internal static string Column_Type
        {
            get
            {
                return GetValue() ?? Strings.Column_Type;
            }
        }

        /// <summary>
        /// The key keeps its upper-case suffix, "ContentFilter_ALL", exactly as the property is
        /// written.
        /// </summary>
        internal static string ContentFilter_ALL
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_ALL;
            }
        }

        internal static string ContentFilter_BP
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_BP;
            }
        }

        /// <summary>
        /// With the application at 2.3, a custom header of "2.3.7" truncates to 2.3 and counts as
        /// current, so this entry is used and IsOutdated stays false.
        /// </summary>
        internal static string ContentFilter_ChangeUserName
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_ChangeUserName;
            }
        }

        internal static string ContentFilter_HH
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_HH;
            }
        }

        /// <summary>
        /// The trailing X is part of the key; the getter adds no formatting or substitution to the
        /// text it returns.
        /// </summary>
        internal static string ContentFilter_ImNotUserX
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_ImNotUserX;
            }
        }

        internal static string ContentFilter_MAXIS
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_MAXIS;
            }
        }

        /// <summary>
        /// Distinct from ContentFilter_ME2; each numbered variant needs its own entry in a custom
        /// file.
        /// </summary>
        internal static string ContentFilter_ME
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_ME;
            }
        }

        /// <summary>
        /// If a custom file supplies ContentFilter_ME but not this key, the two texts come from
        /// different sources: this one comes from the compiled resources.
        /// </summary>
        internal static string ContentFilter_ME2
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_ME2;
            }
        }

        internal static string ContentFilter_OTHERS
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_OTHERS;
            }
        }

        /// <summary>
        /// The text is fetched afresh on every read, so callers that store the result keep the old
        /// language after the culture changes.
        /// </summary>
        internal static string ContentFilter_OTHERS2
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_OTHERS2;
            }
        }

        internal static string ContentFilter_RO
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_RO;
            }
        }

        /// <summary>
        /// Once GetValue has concluded that no custom entries exist for this culture, this read
        /// costs one comparison and a flag check before using the compiled text.
        /// </summary>
        internal static string ContentFilter_Search
        {
            get
            {
                return GetValue() ?? Strings.ContentFilter_Search;
            }
        }

        internal static string Copy
        {
            get
            {
                return GetValue() ?? Strings.Copy;
            }
        }

        /// <summary>
        /// The entry value is returned unchanged; the custom text is not trimmed or validated here.
        /// </summary>
        internal static string CopyFileName
        {
            get
            {
                return GetValue() ?? Strings.CopyFileName;
            }
        }

        internal static string CopyPath
        {
            get
            {
                return GetValue() ?? Strings.CopyPath;
            }
        }

        /// <summary>
        /// Close to DlgEdit_CreatedBy but a separate key; each is resolved independently.
        /// </summary>
        internal static string Created
        {
            get
            {
                return GetValue() ?? Strings.Created;
            }
        }

        internal static string Creator
        {
            get
            {
                return GetValue() ?? Strings.Creator;
            }
        }

        internal static string CreatorSwitcher
        {
            get
            {
                return GetValue() ?? Strings.CreatorSwitcher;
            }
        }

        /// <summary>
        /// This forms a pair with CreatorSwitcherMsgTitle by name only. A custom file may translate
        /// one and not the other, in which case the two come from different sources.
        /// </summary>
        internal static string CreatorSwitcherMsgText
        {
            get
            {
                return GetValue() ?? Strings.CreatorSwitcherMsgText;
            }
        }

        internal static string CreatorSwitcherMsgTitle
        {
            get
            {
                return GetValue() ?? Strings.CreatorSwitcherMsgTitle;
            }
        }

        /// <summary>
        /// "Date" is a common word. A custom file's entry with this name overrides only this
        /// property, not Column_Date or GenView_Date.
        /// </summary>
        internal static string Date
        {
            get
            {
                return GetValue() ?? Strings.Date;
            }
        }

        internal static string Delete
        {
            get
            {
                return GetValue() ?? Strings.Delete;
            }
        }

        /// <summary>
        /// An unparsable custom header such as "beta" becomes 0.0, below 1.4, so this text then
        /// comes from the compiled resources.
        /// </summary>
        internal static string DisplayMode1
        {
            get
            {
                return GetValue() ?? Strings.DisplayMode1;
            }
        }

        internal static string DisplayMode2
        {
            get
            {
                return GetValue() ?? Strings.DisplayMode2;
            }
        }

        internal static string Dlg_BtnApply
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnApply;
            }
        }

        /// <summary>
        /// Shared dialog button texts like this one go through the same lookup; this class holds no
        /// dialog-specific locale data.
        /// </summary>
        internal static string Dlg_BtnAuto
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnAuto;
            }
        }

        internal static string Dlg_BtnBack
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnBack;
            }
        }

        internal static string Dlg_BtnBrowse
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnBrowse;
            }
        }

        /// <summary>
        /// Distinct from DlgUpdater_BtnCancel and DlgEdit_Footer_Cancel; translating one key leaves
        /// the others on their own entries or fallbacks.
        /// </summary>
        internal static string Dlg_BtnCancel
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnCancel;
            }
        }

        internal static string Dlg_BtnClose
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnClose;
            }
        }

        internal static string Dlg_BtnOk
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnOk;
            }
        }

        /// <summary>
        /// If FindLocale or the file load throws, this returns the compiled text, and IsOutdated
        /// reads false for this culture.
        /// </summary>
        internal static string Dlg_BtnSave
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnSave;
            }
        }

        internal static string Dlg_BtnSelectAll
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnSelectAll;
            }
        }

        /// <summary>
        /// The trailing digit distinguishes this key from Dlg_BtnSelectAll and from
        /// DlgImpExp_SelectAll.
        /// </summary>
        internal static string Dlg_BtnSelectAll2
        {
            get
            {
                return GetValue() ?? Strings.Dlg_BtnSelectAll2;
            }
        }

        internal static string DlgAbout_btnBack
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_btnBack;
            }
        }

        /// <summary>
        /// The mixed case in "DlgAbout_btnCredits" is kept verbatim in the key; a Dlg_Btn-style
        /// capitalisation would be a different name.
        /// </summary>
        internal static string DlgAbout_btnCredits
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_btnCredits;
            }
        }

        internal static string DlgAbout_btnOk
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_btnOk;
            }
        }

        internal static string DlgAbout_CreateBy
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_CreateBy;
            }
        }

        /// <summary>
        /// A custom entry whose value is null, if the loader stores one, is treated like a missing
        /// key here and falls back.
        /// </summary>
        internal static string DlgAbout_Note
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_Note;
            }
        }

        internal static string DlgAbout_Support
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_Support;
            }
        }

        internal static string DlgAbout_Thanks
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_Thanks;
            }
        }

        /// <summary>
        /// Reading this property writes IsOutdated only if this read is the one that triggers a
        /// load.
        /// </summary>
        internal static string DlgAbout_ThanksNote
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_ThanksNote;
            }
        }

        internal static string DlgAbout_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_Title;
            }
        }

        internal static string DlgAbout_Url
        {
            get
            {
                return GetValue() ?? Strings.DlgAbout_Url;
            }
        }

        /// <summary>
        /// Not the same key as ChangeLog: both the prefix and the lower-case l differ.
        /// </summary>
        internal static string DlgAppUp_Changelog
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_Changelog;
            }
        }

        internal static string DlgAppUp_Close
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_Close;
            }
        }

        internal static string DlgAppUp_Content
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_Content;
            }
        }

        /// <summary>
        /// This class passes only the full culture name to FindLocale; no other name is tried for
        /// this text here.
        /// </summary>
        internal static string DlgAppUp_Download
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_Download;
            }
        }

        internal static string DlgAppUp_MoreInfo
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_MoreInfo;
            }
        }

        internal static string DlgAppUp_ShowChangelog
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_ShowChangelog;
            }
        }

        internal static string DlgAppUp_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgAppUp_Title;
            }
        }

        /// <summary>
        /// A custom file with header "1.4" and the application at 2.3 still supplies this key,
        /// since 1.4 meets the floor exactly.
        /// </summary>
        internal static string DlgCCPath_Add
        {
            get
            {
                return GetValue() ?? Strings.DlgCCPath_Add;
            }
        }

        internal static string DlgCCPath_Remove
        {
            get
            {
                return GetValue() ?? Strings.DlgCCPath_Remove;
            }
        }

        internal static string DlgDemoImp_Cmd1Desc
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Cmd1Desc;
            }
        }

        /// <summary>
        /// Paired with DlgDemoImp_Cmd1Desc by name; both keys must exist in a custom file for the
        /// pair to be translated together.
        /// </summary>
        internal static string DlgDemoImp_Cmd1Text
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Cmd1Text;
            }
        }

        internal static string DlgDemoImp_Cmd2Desc
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Cmd2Desc;
            }
        }

        internal static string DlgDemoImp_Cmd2Text
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Cmd2Text;
            }
        }

        /// <summary>
        /// Reads the same way whether or not IsOutdated is set; the flag never blocks a cached
        /// entry.
        /// </summary>
        internal static string DlgDemoImp_Desc
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Desc;
            }
        }

        internal static string DlgDemoImp_Instruction
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Instruction;
            }
        }

        internal static string DlgDemoImp_More
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_More;
            }
        }

        internal static string DlgDemoImp_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgDemoImp_Title;
            }
        }

        /// <summary>
        /// A culture switch between reading this and DlgEdit_Bedrooms can give the two texts
        /// different languages, since each read checks the culture separately.
        /// </summary>
        internal static string DlgEdit_Bathrooms
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Bathrooms;
            }
        }

        internal static string DlgEdit_Bedrooms
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Bedrooms;
            }
        }

        internal static string DlgEdit_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Caption;
            }
        }

        internal static string DlgEdit_CreatedBy
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_CreatedBy;
            }
        }

        /// <summary>
        /// Distinct from DlgEdit_Header_Description and GenView_Desc; each name maps to its own
        /// entry.
        /// </summary>
        internal static string DlgEdit_Description
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Description;
            }
        }

        internal static string DlgEdit_Details
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Details;
            }
        }

        internal static string DlgEdit_Disclaimer
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Disclaimer;
            }
        }

        /// <summary>
        /// All underscores are kept: the key is "DlgEdit_Footer_Advanced" in full, not just its
        /// last segment.
        /// </summary>
        internal static string DlgEdit_Footer_Advanced
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Footer_Advanced;
            }
        }

        internal static string DlgEdit_Footer_Backup
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Footer_Backup;
            }
        }

        internal static string DlgEdit_Footer_Cancel
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Footer_Cancel;
            }
        }

        internal static string DlgEdit_Footer_Help
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Footer_Help;
            }
        }

        /// <summary>
        /// The compiled Strings.DlgEdit_Footer_Save must exist for this to build, while the keys of
        /// a custom file get no compile-time check.
        /// </summary>
        internal static string DlgEdit_Footer_Save
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Footer_Save;
            }
        }

        internal static string DlgEdit_FrontSide
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_FrontSide;
            }
        }

        internal static string DlgEdit_HasCC
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_HasCC;
            }
        }

        internal static string DlgEdit_HasCCImage
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_HasCCImage;
            }
        }

        /// <summary>
        /// The capital T is part of the key "DlgEdit_HashTags".
        /// </summary>
        internal static string DlgEdit_HashTags
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_HashTags;
            }
        }

        internal static string DlgEdit_Header_Description
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Header_Description;
            }
        }

        internal static string DlgEdit_Header_Instruction
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Header_Instruction;
            }
        }

        internal static string DlgEdit_Misc
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Misc;
            }
        }

        internal static string DlgEdit_ModifiedBy
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_ModifiedBy;
            }
        }

        /// <summary>
        /// Resolved only when read, so a message built from this text takes the language active at
        /// that moment.
        /// </summary>
        internal static string DlgEdit_MsgDone
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgDone;
            }
        }

        internal static string DlgEdit_MsgDone_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgDone_Title;
            }
        }

        internal static string DlgEdit_MsgDoneError
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgDoneError;
            }
        }

        /// <summary>
        /// Sibling keys DlgEdit_MsgSorry2 and the two _Title keys are looked up separately; none
        /// implies the others.
        /// </summary>
        internal static string DlgEdit_MsgSorry
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgSorry;
            }
        }

        internal static string DlgEdit_MsgSorry_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgSorry_Title;
            }
        }

        internal static string DlgEdit_MsgSorry2
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgSorry2;
            }
        }

        internal static string DlgEdit_MsgSorry2_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_MsgSorry2_Title;
            }
        }

        internal static string DlgEdit_Name
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Name;
            }
        }

        /// <summary>
        /// This text can itself come from an outdated custom file, as long as its header is at
        /// least 1.4.
        /// </summary>
        internal static string DlgEdit_Outdated_Message
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Outdated_Message;
            }
        }

        /// <summary>
        /// The "OLD" suffix is part of the key; a custom file's DlgEdit_Outdated_Message entry does
        /// not supply this one.
        /// </summary>
        internal static string DlgEdit_Outdated_MessageOLD
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Outdated_MessageOLD;
            }
        }

        internal static string DlgEdit_Outdated_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Outdated_Title;
            }
        }

        internal static string DlgEdit_RemoveCreator
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_RemoveCreator;
            }
        }

        /// <summary>
        /// Nothing in the getter caches per property; the only cache is the shared dictionary held
        /// in values.
        /// </summary>
        internal static string DlgEdit_SwitchCreators
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_SwitchCreators;
            }
        }

        internal static string DlgEdit_Type
        {
            get
            {
                return GetValue() ?? Strings.DlgEdit_Type;
            }
        }

        internal static string DlgEx_Oops
        {
            get
            {
                return GetValue() ?? Strings.DlgEx_Oops;
            }
        }

        /// <summary>
        /// Returns null only when both the custom lookup and the compiled property give null.
        /// </summary>
        internal static string DlgEx_Support
        {
            get
            {
                return GetValue() ?? Strings.DlgEx_Support;
            }
        }

        internal static string DlgExportWithCC_AddFiles
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_AddFiles;
            }
        }

        internal static string DlgExportWithCC_Column2
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Column2;
            }
        }

        /// <summary>
        /// If values was cleared by a culture change, this read reloads the file before answering,
        /// so the first read after a switch may touch the disk.
        /// </summary>
        internal static string DlgExportWithCC_Desc
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Desc;
            }
        }

        internal static string DlgExportWithCC_Export
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Export;
            }
        }

        internal static string DlgExportWithCC_Missing
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Missing;
            }
        }

        /// <summary>
        /// This key extends DlgExportWithCC_Missing with a _Message suffix, but the lookup treats
        /// the two as unrelated keys.
        /// </summary>
        internal static string DlgExportWithCC_Missing_Message
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Missing_Message;
            }
        }

        internal static string DlgExportWithCC_Note
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Note;
            }
        }

        internal static string DlgExportWithCC_Preview
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Preview;
            }
        }

        /// <summary>
        /// Option1 and Option1_Desc are separate keys, each with its own fallback.
        /// </summary>
        internal static string DlgExportWithCC_Option1
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Option1;
            }
        }

        internal static string DlgExportWithCC_Option1_Desc
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Option1_Desc;
            }
        }

        internal static string DlgExportWithCC_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgExportWithCC_Title;
            }
        }

        /// <summary>
        /// With the application at 2.3 and a custom header of "2.2", this entry is shown from the
        /// file, and IsOutdated becomes true on that load.
        /// </summary>
        internal static string DlgImg_AddCustoms
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_AddCustoms;
            }
        }

        internal static string DlgImg_Apply
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Apply;
            }
        }

        internal static string DlgImg_ApplyAllSizes
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_ApplyAllSizes;
            }
        }

        internal static string DlgImg_Auto
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Auto;
            }
        }

        /// <summary>
        /// Once values is set, the lookup is a plain dictionary read, with no file access after the
        /// first load for a culture.
        /// </summary>
        internal static string DlgImg_Backups
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Backups;
            }
        }

        internal static string DlgImg_Default
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Default;
            }
        }

        internal static string DlgImg_Extract
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Extract;
            }
        }

        /// <summary>
        /// The returned text is passed on unchanged; a custom translation of a filter key is not
        /// validated in this class.
        /// </summary>
        internal static string DlgImg_ImagesFilter
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_ImagesFilter;
            }
        }

        internal static string DlgImg_MsgHide
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_MsgHide;
            }
        }

        internal static string DlgImg_MsgIntro
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_MsgIntro;
            }
        }

        internal static string DlgImg_MsgOption
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_MsgOption;
            }
        }

        /// <summary>
        /// Grouped with DlgImg_MsgTitle, MsgIntro, MsgOption and MsgHide only by name; each is
        /// fetched independently.
        /// </summary>
        internal static string DlgImg_MsgText
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_MsgText;
            }
        }

        internal static string DlgImg_MsgTitle
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_MsgTitle;
            }
        }

        internal static string DlgImg_Preserve
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Preserve;
            }
        }

        internal static string DlgImg_Quality
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Quality;
            }
        }

        /// <summary>
        /// Unrelated to Cmd_Replace; only the full property name counts as the key.
        /// </summary>
        internal static string DlgImg_Replace
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Replace;
            }
        }

        internal static string DlgImg_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgImg_Title;
            }
        }

        internal static string DlgImpExp_Cancel
        {
            get
            {
                return GetValue() ?? Strings.DlgImpExp_Cancel;
            }
        }

        /// <summary>
        /// A custom file with no header version leaves this on the compiled text and sets
        /// IsOutdated, even if the file holds the key.
        /// </summary>
        internal static string DlgImpExp_Column1
        {
            get
            {
                return GetValue() ?? Strings.DlgImpExp_Column1;
            }
        }

        internal static string DlgImpExp_SelectAll
        {
            get
            {
                return GetValue() ?? Strings.DlgImpExp_SelectAll;
            }
        }

        internal static string DlgImport_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_Caption;
            }
        }

        /// <summary>
        /// After a load that found entries, isLoaded is true and values is non-null, so later reads
        /// go straight to the dictionary.
        /// </summary>
        internal static string DlgImport_HideContents
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_HideContents;
            }
        }

        internal static string DlgImport_Install
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_Install;
            }
        }

        internal static string DlgImport_MsgInstallDone_Text
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_MsgInstallDone_Text;
            }
        }

        /// <summary>
        /// Read from the custom file for the culture current at read time, not at the time any
        /// earlier text was fetched.
        /// </summary>
        internal static string DlgImport_MsgInstallDone_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_MsgInstallDone_Title;
            }
        }

        internal static string DlgImport_ShowLog
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_ShowLog;
            }
        }

        internal static string DlgImport_SkipMods
        {
            get
            {
                return GetValue() ?? Strings.DlgImport_SkipMods;
            }
        }

        internal static string DlgPaths_AutoDetect
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_AutoDetect;
            }
        }

        /// <summary>
        /// Paired with DlgPaths_CantSave_Title by name only; the lookup treats them as two keys.
        /// </summary>
        internal static string DlgPaths_CantSave
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_CantSave;
            }
        }

        internal static string DlgPaths_CantSave_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_CantSave_Title;
            }
        }

        internal static string DlgPaths_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Caption;
            }
        }

        internal static string DlgPaths_Desc1
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Desc1;
            }
        }

        /// <summary>
        /// The OLD suffix makes this key separate from DlgPaths_Desc1; both are still served by
        /// this class.
        /// </summary>
        internal static string DlgPaths_Desc1OLD
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Desc1OLD;
            }
        }

        internal static string DlgPaths_DocsPath
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_DocsPath;
            }
        }

        internal static string DlgPaths_FileOK
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_FileOK;
            }
        }

        internal static string DlgPaths_Game
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Game;
            }
        }

        /// <summary>
        /// Numbered keys Inst1 and Inst2 fall back independently when a custom file covers only
        /// one.
        /// </summary>
        internal static string DlgPaths_Inst1
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Inst1;
            }
        }

        internal static string DlgPaths_Inst2
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Inst2;
            }
        }

        internal static string DlgPaths_Installed
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Installed;
            }
        }

        internal static string DlgPaths_InstallPath
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_InstallPath;
            }
        }

        /// <summary>
        /// If the custom file for the current culture has a header below 1.4, this text, like all
        /// others, comes from the compiled resources.
        /// </summary>
        internal static string DlgPaths_Language
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Language;
            }
        }

        internal static string DlgPaths_LauncherPath
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_LauncherPath;
            }
        }

        internal static string DlgPaths_NotSaved
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_NotSaved;
            }
        }

        internal static string DlgPaths_NotSaved_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_NotSaved_Title;
            }
        }

        /// <summary>
        /// Setting Culture to the very instance already cached is ignored by the reference check,
        /// so it does not force this text to reload.
        /// </summary>
        internal static string DlgPaths_Recommended
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Recommended;
            }
        }

        internal static string DlgPaths_SavePath
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_SavePath;
            }
        }

        internal static string DlgPaths_Title
        {
            get
            {
                return GetValue() ?? Strings.DlgPaths_Title;
            }
        }

        internal static string DlgUpdate_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Caption;
            }
        }

        /// <summary>
        /// Distinct from Main_MenuCheckUpdate; the two texts may come from different sources if a
        /// custom file has only one.
        /// </summary>
        internal static string DlgUpdate_Check
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Check;
            }
        }

        internal static string DlgUpdate_Date
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Date;
            }
        }

        internal static string DlgUpdate_Name
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Name;
            }
        }

        internal static string DlgUpdate_Option1
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Option1;
            }
        }

        /// <summary>
        /// Rows 1 to 3 are three separate keys: DlgUpdate_Row1, DlgUpdate_Row2 and DlgUpdate_Row3.
        /// </summary>
        internal static string DlgUpdate_Row1
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Row1;
            }
        }

        internal static string DlgUpdate_Row2
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Row2;
            }
        }

        internal static string DlgUpdate_Row3
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Row3;
            }
        }

        internal static string DlgUpdate_SeeChanges
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_SeeChanges;
            }
        }

        internal static string DlgUpdate_Update
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Update;
            }
        }

        internal static string DlgUpdate_Url
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Url;
            }
        }

        /// <summary>
        /// The file version check in GetValue has nothing to do with this text; it only decides
        /// whether the custom entries are used.
        /// </summary>
        internal static string DlgUpdate_VerCur
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_VerCur;
            }
        }

        internal static string DlgUpdate_VerNew
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_VerNew;
            }
        }

        internal static string DlgUpdate_Version
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdate_Version;
            }
        }

        internal static string DlgUpdater_BtnBrowse
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_BtnBrowse;
            }
        }

        /// <summary>
        /// This is a DlgUpdater_ key; the extra r compared with the DlgUpdate_ keys above means the
        /// two families never share entries.
        /// </summary>
        internal static string DlgUpdater_BtnCancel
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_BtnCancel;
            }
        }

        internal static string DlgUpdater_BtnClose
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_BtnClose;
            }
        }

        internal static string DlgUpdater_BtnOpen
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_BtnOpen;
            }
        }

        internal static string DlgUpdater_BtnRun
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_BtnRun;
            }
        }

        /// <summary>
        /// The caption is looked up on each access, so text assigned once from it keeps that
        /// language until it is assigned again.
        /// </summary>
        internal static string DlgUpdater_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_Caption;
            }
        }

        internal static string DlgUpdater_Instruction
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_Instruction;
            }
        }

        internal static string DlgUpdater_MsgCannotDownload
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgCannotDownload;
            }
        }

        internal static string DlgUpdater_MsgDownloadCancelled
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgDownloadCancelled;
            }
        }

        /// <summary>
        /// When the locale item is not an external custom file, this read never touches the disk
        /// after the first lookup for the culture.
        /// </summary>
        internal static string DlgUpdater_MsgDownloadDone
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgDownloadDone;
            }
        }

        internal static string DlgUpdater_MsgDownloading
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgDownloading;
            }
        }

        internal static string DlgUpdater_MsgDownloadingAlt
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgDownloadingAlt;
            }
        }

        /// <summary>
        /// The three related keys, MsgDownloading, MsgDownloadingAlt and this one, resolve
        /// independently.
        /// </summary>
        internal static string DlgUpdater_MsgDownloadingEmpty
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_MsgDownloadingEmpty;
            }
        }

        internal static string DlgUpdater_PleaseVisit
        {
            get
            {
                return GetValue() ?? Strings.DlgUpdater_PleaseVisit;
            }
        }

        internal static string DlgUserName_Caption
        {
            get
            {
                return GetValue() ?? Strings.DlgUserName_Caption;
            }
        }

        internal static string DlgUserName_Text1
        {
            get
            {
                return GetValue() ?? Strings.DlgUserName_Text1;
            }
        }

        /// <summary>
        /// Text1 and Text2 are separate entries; a custom file translating only one mixes sources
        /// between them.
        /// </summary>
        internal static string DlgUserName_Text2
        {
            get
            {
                return GetValue() ?? Strings.DlgUserName_Text2;
            }
        }

        internal static string Done
        {
            get
            {
                return GetValue() ?? Strings.Done;
            }
        }

        /// <summary>
        /// Short keys like "DupMsg1" match only an entry of exactly that name.
        /// </summary>
        internal static string DupMsg1
        {
            get
            {
                return GetValue() ?? Strings.DupMsg1;
            }
        }

        internal static string DupMsg2
        {
            get
            {
                return GetValue() ?? Strings.DupMsg2;
            }
        }

        internal static string Edit
        {
            get
            {
                return GetValue() ?? Strings.Edit;
            }
        }

        internal static string ExportFilter
        {
            get
            {
                return GetValue() ?? Strings.ExportFilter;
            }
        }

        internal static string FileCCView_Column2
        {
            get
            {
                return GetValue() ?? Strings.FileCCView_Column2;
            }
        }

        /// <summary>
        /// FileCCView_ keys are distinct from FileView_ keys with the same column number.
        /// </summary>
        internal static string FileCCView_Column4
        {
            get
            {
                return GetValue() ?? Strings.FileCCView_Column4;
            }
        }

        internal static string FileCCView_Message
        {
            get
            {
                return GetValue() ?? Strings.FileCCView_Message;
            }
        }

        internal static string FileView_Column1
        {
            get
            {
                return GetValue() ?? Strings.FileView_Column1;
            }
        }

        internal static string FileView_Column2
        {
            get
            {
                return GetValue() ?? Strings.FileView_Column2;
            }
        }

        internal static string FileView_Column3
        {
            get
            {
                return GetValue() ?? Strings.FileView_Column3;
            }
        }

        internal static string FileView_Column4
        {
            get
            {
                return GetValue() ?? Strings.FileView_Column4;
            }
        }

        /// <summary>
        /// Context1 through Context5 are five keys, and each falls back by itself.
        /// </summary>
        internal static string FileView_Context1
        {
            get
            {
                return GetValue() ?? Strings.FileView_Context1;
            }
        }

        internal static string FileView_Context2
        {
            get
            {
                return GetValue() ?? Strings.FileView_Context2;
            }
        }

        internal static string FileView_Context3
        {
            get
            {
                return GetValue() ?? Strings.FileView_Context3;
            }
        }

        internal static string FileView_Context4
        {
            get
            {
                return GetValue() ?? Strings.FileView_Context4;
            }
        }

        internal static string FileView_Context5
        {
            get
            {
                return GetValue() ?? Strings.FileView_Context5;
            }
        }

        internal static string FileView_FileTypeTitle
        {
            get
            {
                return GetValue() ?? Strings.FileView_FileTypeTitle;
            }
        }

        internal static string FileView_ImageResTitle
        {
            get
            {
                return GetValue() ?? Strings.FileView_ImageResTitle;
            }
        }

        internal static string FileView_Message
        {
            get
            {
                return GetValue() ?? Strings.FileView_Message;
            }
        }

        /// <summary>
        /// The trailing 2 distinguishes this key from FileView_Message; the getter treats the two
        /// as unrelated.
        /// </summary>
        internal static string FileView_Message2
        {
            get
            {
                return GetValue() ?? Strings.FileView_Message2;
            }
        }

        internal static string FileView_Preview
        {
            get
            {
                return GetValue() ?? Strings.FileView_Preview;
            }
        }

        internal static string FilterAll
        {
            get
            {
                return GetValue() ?? Strings.FilterAll;
            }
        }

        internal static string FilterApp
        {
            get
            {
                return GetValue() ?? Strings.FilterApp;
            }
        }

        internal static string FilterText
        {
            get
            {
                return GetValue() ?? Strings.FilterText;
            }
        }

        /// <summary>
        /// The file filter keys FilterAll, FilterApp, FilterText and FilterZip are plain lookups,
        /// and their contents are returned as stored.
        /// </summary>
        internal static string FilterZip
        {
            get
            {
                return GetValue() ?? Strings.FilterZip;
            }
        }

        internal static string FindOnGoogle
        {
            get
            {
                return GetValue() ?? Strings.FindOnGoogle;
            }
        }

        internal static string Gallery_Copy
        {
            get
            {
                return GetValue() ?? Strings.Gallery_Copy;
            }
        }

        internal static string Gallery_Open
        {
            get
            {
                return GetValue() ?? Strings.Gallery_Open;
            }
        }

        /// <summary>
        /// Custom entries are loaded by full culture name, and a culture change clears this and
        /// every other cached text at once.
        /// </summary>
        internal static string Gallery_Sims
        {
            get
            {
                return GetValue() ?? Strings.Gallery_Sims;
            }
        }

        internal static string General
        {
            get
            {
                return GetValue() ?? Strings.General;
            }
        }

        internal static string GenView_Date
        {
            get
            {
                return GetValue() ?? Strings.GenView_Date;
            }
        }

        /// <summary>
        /// A separator entry mapped to an empty string in a custom file yields an empty separator
        /// rather than the compiled one.
        /// </summary>
        internal static string GenView_DateSeparator
        {
            get
            {
                return GetValue() ?? Strings.GenView_DateSeparator;
            }
        }

        internal static string GenView_Desc
        {
            get
            {
                return GetValue() ?? Strings.GenView_Desc;
            }
        }

        internal static string GenView_Edit
        {
            get
            {
                return GetValue() ?? Strings.GenView_Edit;
            }
        }

        internal static string GenView_EditedBy
        {
            get
            {
                return GetValue() ?? Strings.GenView_EditedBy;
            }
        }

        /// <summary>
        /// Like the other separator keys, this is resolved on each read, so it follows the current
        /// culture.
        /// </summary>
        internal static string GenView_EditedBySeparator
        {
            get
            {
                return GetValue() ?? Strings.GenView_EditedBySeparator;
            }
        }

        internal static string GenView_From
        {
            get
            {
                return GetValue() ?? Strings.GenView_From;
            }
        }

        internal static string GenView_FromSeparator
        {
            get
            {
                return GetValue() ?? Strings.GenView_FromSeparator;
            }
        }

        internal static string GenView_Info
        {
            get
            {
                return GetValue() ?? Strings.GenView_Info;
            }
        }

        /// <summary>
        /// Distinct from DlgEdit_Bathrooms; each key is fetched separately.
        /// </summary>
        internal static string GenView_TipBathrooms
        {
            get
            {
                return GetValue() ?? Strings.GenView_TipBathrooms;
            }
        }

        internal static string GenView_TipBedrooms
        {
            get
            {
                return GetValue() ?? Strings.GenView_TipBedrooms;
            }
        }

        internal static string GenView_TipFloors
        {
            get
            {
                return GetValue() ?? Strings.GenView_TipFloors;
            }
        }

        internal static string GenView_Type
        {
            get
            {
                return GetValue() ?? Strings.GenView_Type;
            }
        }

        internal static string GenView_TypeNone
        {
            get
            {
                return GetValue() ?? Strings.GenView_TypeNone;
            }
        }

        internal static string GenView_ValueSeparator
        {
            get
            {
                return GetValue() ?? Strings.GenView_ValueSeparator;
            }
        }

        internal static string HelloUser
        {
            get
            {
                return GetValue() ?? Strings.HelloUser;
            }
        }

        internal static string Homepage
        {
            get
            {
                return GetValue() ?? Strings.Homepage;
            }
        }

        internal static string Homepages
        {
            get
            {
                return GetValue() ?? Strings.Homepages;
            }
        }

        /// <summary>
        /// Not the same key as DlgImg_Extract or DlgImg_ImagesFilter; the whole property name is
        /// the key.
        /// </summary>
        internal static string ImageExtractFilter
        {
            get
            {
                return GetValue() ?? Strings.ImageExtractFilter;
            }
        }

        internal static string ImageViewer
        {
            get
            {
                return GetValue() ?? Strings.ImageViewer;
            }
        }

        internal static string ImageViewer_Strings
        {
            get
            {
                return GetValue() ?? Strings.ImageViewer_Strings;
            }
        }

        /// <summary>
        /// The upper-case JPG is kept in the key.
        /// </summary>
        internal static string ImgJPGFilter
        {
            get
            {
                return GetValue() ?? Strings.ImgJPGFilter;
            }
        }

        internal static string ImgPNGFilter
        {
            get
            {
                return GetValue() ?? Strings.ImgPNGFilter;
            }
        }

        internal static string ImportFilter
        {
            get
            {
                return GetValue() ?? Strings.ImportFilter;
            }
        }

        internal static string InfoPan_Account
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_Account;
            }
        }

        internal static string InfoPan_Dimension
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_Dimension;
            }
        }

        /// <summary>
        /// This key differs from InfoPan_Dimension only by the trailing s, so a custom file must
        /// carry both names to translate both.
        /// </summary>
        internal static string InfoPan_Dimensions
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_Dimensions;
            }
        }

        internal static string InfoPan_FamilySize
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_FamilySize;
            }
        }

        internal static string InfoPan_Payload
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_Payload;
            }
        }

        internal static string InfoPan_SubValue
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_SubValue;
            }
        }

        /// <summary>
        /// Returned unchanged; whatever the caller formats into it is not checked here against the
        /// compiled text.
        /// </summary>
        internal static string InfoPan_TypeFormat
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_TypeFormat;
            }
        }

        internal static string InfoPan_Value
        {
            get
            {
                return GetValue() ?? Strings.InfoPan_Value;
            }
        }

        internal static string InstLog_Count
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Count;
            }
        }

        internal static string InstLog_DestFolder
        {
            get
            {
                return GetValue() ?? Strings.InstLog_DestFolder;
            }
        }

        /// <summary>
        /// Three InstLog_Error_ keys share this prefix but are looked up individually.
        /// </summary>
        internal static string InstLog_Error_CopyFileFailed
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Error_CopyFileFailed;
            }
        }

        internal static string InstLog_Error_FileAttr
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Error_FileAttr;
            }
        }

        internal static string InstLog_Error_FileNotFound
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Error_FileNotFound;
            }
        }

        internal static string InstLog_FileAttrDone
        {
            get
            {
                return GetValue() ?? Strings.InstLog_FileAttrDone;
            }
        }

        internal static string InstLog_FileExists
        {
            get
            {
                return GetValue() ?? Strings.InstLog_FileExists;
            }
        }

        /// <summary>
        /// Distinct from GenView_From; both are short keys that match only their exact names.
        /// </summary>
        internal static string InstLog_From
        {
            get
            {
                return GetValue() ?? Strings.InstLog_From;
            }
        }

        internal static string InstLog_Install
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Install;
            }
        }

        internal static string InstLog_Install2
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Install2;
            }
        }

        internal static string InstLog_Start
        {
            get
            {
                return GetValue() ?? Strings.InstLog_Start;
            }
        }

        internal static string InstLog_To
        {
            get
            {
                return GetValue() ?? Strings.InstLog_To;
            }
        }

        /// <summary>
        /// Singular ItemFound and plural ItemsFound are separate keys; the getter does no plural
        /// selection.
        /// </summary>
        internal static string ItemFound
        {
            get
            {
                return GetValue() ?? Strings.ItemFound;
            }
        }

        internal static string ItemHasNoModifier
        {
            get
            {
                return GetValue() ?? Strings.ItemHasNoModifier;
            }
        }

        internal static string ItemsFound
        {
            get
            {
                return GetValue() ?? Strings.ItemsFound;
            }
        }

        internal static string LookBook
        {
            get
            {
                return GetValue() ?? Strings.LookBook;
            }
        }

        internal static string Main_CC
        {
            get
            {
                return GetValue() ?? Strings.Main_CC;
            }
        }

        internal static string Main_Debug
        {
            get
            {
                return GetValue() ?? Strings.Main_Debug;
            }
        }

        internal static string Main_Export
        {
            get
            {
                return GetValue() ?? Strings.Main_Export;
            }
        }

        internal static string Main_ExportWithCC
        {
            get
            {
                return GetValue() ?? Strings.Main_ExportWithCC;
            }
        }

        /// <summary>
        /// Main_ keys come from the same cached dictionary as all dialog keys; this class selects
        /// no section of the custom file by prefix.
        /// </summary>
        internal static string Main_Files
        {
            get
            {
                return GetValue() ?? Strings.Main_Files;
            }
        }

        internal static string Main_FooterMsg
        {
            get
            {
                return GetValue() ?? Strings.Main_FooterMsg;
            }
        }

        internal static string Main_General
        {
            get
            {
                return GetValue() ?? Strings.Main_General;
            }
        }

        internal static string Main_MenuAbout
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuAbout;
            }
        }

        internal static string Main_MenuAppearance
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuAppearance;
            }
        }

        /// <summary>
        /// Here "Default" is part of the key; it has no link to Cmd_Default or DlgImg_Default.
        /// </summary>
        internal static string Main_MenuAppearanceDefault
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuAppearanceDefault;
            }
        }

        internal static string Main_MenuAppearanceLibrary
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuAppearanceLibrary;
            }
        }

        internal static string Main_MenuCheckUpdate
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuCheckUpdate;
            }
        }

        internal static string Main_MenuConfig
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuConfig;
            }
        }

        internal static string Main_MenuConfigPaths
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuConfigPaths;
            }
        }

        /// <summary>
        /// If reading the custom file throws, this menu text and every other one come from the
        /// compiled resources for that culture.
        /// </summary>
        internal static string Main_MenuDemoMode
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuDemoMode;
            }
        }

        internal static string Main_MenuEdit
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuEdit;
            }
        }

        internal static string Main_MenuExit
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuExit;
            }
        }

        internal static string Main_MenuExport
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuExport;
            }
        }

        internal static string Main_MenuFile
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuFile;
            }
        }

        /// <summary>
        /// A read after Culture is assigned a new instance reloads from scratch, with IsOutdated
        /// reset to false first.
        /// </summary>
        internal static string Main_MenuGameCheck
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuGameCheck;
            }
        }

        internal static string Main_MenuHello
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHello;
            }
        }

        internal static string Main_MenuHelp
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHelp;
            }
        }

        internal static string Main_MenuHide
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHide;
            }
        }

        internal static string Main_MenuHideAll
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHideAll;
            }
        }

        internal static string Main_MenuHideCleared
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHideCleared;
            }
        }

        internal static string Main_MenuHideHidden
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHideHidden;
            }
        }

        /// <summary>
        /// One of five Main_MenuHide keys, each resolved on its own.
        /// </summary>
        internal static string Main_MenuHideReported
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuHideReported;
            }
        }

        internal static string Main_MenuImpDemo
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuImpDemo;
            }
        }

        internal static string Main_MenuImpImage
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuImpImage;
            }
        }

        internal static string Main_MenuImport
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuImport;
            }
        }

        internal static string Main_MenuInstallLog
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuInstallLog;
            }
        }

        internal static string Main_MenuLang
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLang;
            }
        }

        internal static string Main_MenuLangAdd
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangAdd;
            }
        }

        /// <summary>
        /// The language menu texts also follow the loaded custom file, so after a culture switch
        /// they change with the rest on their next read.
        /// </summary>
        internal static string Main_MenuLangDefault
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangDefault;
            }
        }

        internal static string Main_MenuLangManage
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangManage;
            }
        }

        internal static string Main_MenuLangMore
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangMore;
            }
        }

        internal static string Main_MenuLangNew
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangNew;
            }
        }

        internal static string Main_MenuLangReload
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuLangReload;
            }
        }

        internal static string Main_MenuMyGames
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuMyGames;
            }
        }

        internal static string Main_MenuNonOwnedContent
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuNonOwnedContent;
            }
        }

        /// <summary>
        /// The key passed is the bare identifier; CallerMemberName adds neither the class name nor
        /// the get_ accessor prefix.
        /// </summary>
        internal static string Main_MenuOldParser
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuOldParser;
            }
        }

        internal static string Main_MenuPackageIt
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuPackageIt;
            }
        }

        internal static string Main_MenuRebuildIndex
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuRebuildIndex;
            }
        }

        internal static string Main_MenuRefresh
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuRefresh;
            }
        }

        internal static string Main_MenuReload
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuReload;
            }
        }

        /// <summary>
        /// A translation from a custom file replaces the compiled text entirely; the two values are
        /// never merged.
        /// </summary>
        internal static string Main_MenuTools
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuTools;
            }
        }

        internal static string Main_MenuView
        {
            get
            {
                return GetValue() ?? Strings.Main_MenuView;
            }
        }

        internal static string Main_NewContent
        {
            get
            {
                return GetValue() ?? Strings.Main_NewContent;
            }
        }

        internal static string Main_StartPage
        {
            get
            {
                return GetValue() ?? Strings.Main_StartPage;
            }
        }

        internal static string Menu_BG0
        {
            get
            {
                return GetValue() ?? Strings.Menu_BG0;
            }
        }

        /// <summary>
        /// Menu_BG0 through Menu_BG3 are four keys; numbering starts at 0 here, unlike the 1-based
        /// keys elsewhere.
        /// </summary>
        internal static string Menu_BG1
        {
            get
            {
                return GetValue() ?? Strings.Menu_BG1;
            }
        }

        internal static string Menu_BG2
        {
            get
            {
                return GetValue() ?? Strings.Menu_BG2;
            }
        }

        internal static string Menu_BG3
        {
            get
            {
                return GetValue() ?? Strings.Menu_BG3;
            }
        }

        internal static string Menu_BGTitle
        {
            get
            {
                return GetValue() ?? Strings.Menu_BGTitle;
            }
        }

        internal static string Menu_CCAdd
        {
            get
            {
                return GetValue() ?? Strings.Menu_CCAdd;
            }
        }

        internal static string Menu_CCManage
        {
            get
            {
                return GetValue() ?? Strings.Menu_CCManage;
            }
        }

        internal static string Menu_CCOn
        {
            get
            {
                return GetValue() ?? Strings.Menu_CCOn;
            }
        }

        /// <summary>
        /// The _Desc key is independent of Menu_CCOn, so a custom file can translate either one
        /// alone.
        /// </summary>
        internal static string Menu_CCOn_Desc
        {
            get
            {
                return GetValue() ?? Strings.Menu_CCOn_Desc;
            }
        }

        internal static string Menu_CCReset
        {
            get
            {
                return GetValue() ?? Strings.Menu_CCReset;
            }
        }

        internal static string Menu_CopyName
        {
            get
            {
                return GetValue() ?? Strings.Menu_CopyName;
            }
        }

        internal static string Menu_LBImages
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBImages;
            }
        }

        internal static string Menu_LBImages_Desc
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBImages_Desc;
            }
        }

        internal static string Menu_LBOn
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBOn;
            }
        }

        internal static string Menu_LBOn_Desc
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBOn_Desc;
            }
        }

        internal static string Menu_LBOptimized
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBOptimized;
            }
        }

        internal static string Menu_LBOptimized_Desc
        {
            get
            {
                return GetValue() ?? Strings.Menu_LBOptimized_Desc;
            }
        }

        internal static string Menu_SearchCreatorLocal
        {
            get
            {
                return GetValue() ?? Strings.Menu_SearchCreatorLocal;
            }
        }

        /// <summary>
        /// The Local and Online variants are separate keys.
        /// </summary>
        internal static string Menu_SearchCreatorOnline
        {
            get
            {
                return GetValue() ?? Strings.Menu_SearchCreatorOnline;
            }
        }

        internal static string Modified
        {
            get
            {
                return GetValue() ?? Strings.Modified;
            }
        }

        internal static string ModifiedBy
        {
            get
            {
                return GetValue() ?? Strings.ModifiedBy;
            }
        }

        internal static string Msg_LangAdd_Caption
        {
            get
            {
                return GetValue() ?? Strings.Msg_LangAdd_Caption;
            }
        }

        internal static string Msg_LangAdd_Text
        {
            get
            {
                return GetValue() ?? Strings.Msg_LangAdd_Text;
            }
        }

        /// <summary>
        /// "Lng" is kept as written, so a custom entry spelled with "Lang" would not match.
        /// </summary>
        internal static string Msg_SetLng_Caption
        {
            get
            {
                return GetValue() ?? Strings.Msg_SetLng_Caption;
            }
        }

        internal static string Msg_SetLng_Text
        {
            get
            {
                return GetValue() ?? Strings.Msg_SetLng_Text;
            }
        }

        internal static string Msg_WarningOSCheck
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheck;
            }
        }

        internal static string Msg_WarningOSCheck2
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheck2;
            }
        }

        /// <summary>
        /// There are four WarningOSCheck variants and a title. Each key must match exactly, so the
        /// Legacy and Modern suffixes are not interchangeable.
        /// </summary>
        internal static string Msg_WarningOSCheck2Legacy
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheck2Legacy;
            }
        }

        internal static string Msg_WarningOSCheck2Modern
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheck2Modern;
            }
        }

        internal static string Msg_WarningOSCheckTitle
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheckTitle;
            }
        }

        internal static string Msg_WarningOSCheckXP
        {
            get
            {
                return GetValue() ?? Strings.Msg_WarningOSCheckXP;
            }
        }

        /// <summary>
        /// The key is the single word "Name"; CallerMemberName yields exactly that, with no
        /// qualification.
        /// </summary>
        internal static string Name
        {
            get
            {
                return GetValue() ?? Strings.Name;
            }
        }

        internal static string NotSupported
        {
            get
            {
                return GetValue() ?? Strings.NotSupported;
            }
        }

        /// <summary>
        /// The key "Object" is passed exactly as written, even though it matches a built-in type
        /// name.
        /// </summary>
        internal static string Object
        {
            get
            {
                return GetValue() ?? Strings.Object;
            }
        }

        internal static string Oops
        {
            get
            {
                return GetValue() ?? Strings.Oops;
            }
        }

        internal static string Oops_ItemNotFound
        {
            get
            {
                return GetValue() ?? Strings.Oops_ItemNotFound;
            }
        }

        /// <summary>
        /// Oops_ keys are distinct from the bare Oops key and from DlgEx_Oops.
        /// </summary>
        internal static string Oops_NoItemSelected
        {
            get
            {
                return GetValue() ?? Strings.Oops_NoItemSelected;
            }
        }

        internal static string Oops_ObjectNotFound
        {
            get
            {
                return GetValue() ?? Strings.Oops_ObjectNotFound;
            }
        }

        internal static string Oops_PackagingFailed
        {
            get
            {
                return GetValue() ?? Strings.Oops_PackagingFailed;
            }
        }

        internal static string Oops_PackagingNotSupported
        {
            get
            {
                return GetValue() ?? Strings.Oops_PackagingNotSupported;
            }
        }

        internal static string OpenCCStore
        {
            get
            {
                return GetValue() ?? Strings.OpenCCStore;
            }
        }

        /// <summary>
        /// The Success and WithError variants fall back separately.
        /// </summary>
        internal static string PatchingDone_Success
        {
            get
            {
                return GetValue() ?? Strings.PatchingDone_Success;
            }
        }

        internal static string PatchingDone_WithError
        {
            get
            {
                return GetValue() ?? Strings.PatchingDone_WithError;
            }
        }

        internal static string RestartNeeded
        {
            get
            {
                return GetValue() ?? Strings.RestartNeeded;
            }
        }

        internal static string RTB_menu
        {
            get
            {
                return GetValue() ?? Strings.RTB_menu;
            }
        }

        /// <summary>
        /// Settings and SettingsDefault are unrelated keys to the lookup.
        /// </summary>
        internal static string Settings
        {
            get
            {
                return GetValue() ?? Strings.Settings;
            }
        }

        internal static string SettingsDefault
        {
            get
            {
                return GetValue() ?? Strings.SettingsDefault;
            }
        }

        internal static string SizeFormats
        {
            get
            {
                return GetValue() ?? Strings.SizeFormats;
            }
        }

        /// <summary>
        /// Mixed-case abbreviations stay exactly as written in the key.
        /// </summary>
        internal static string Sorry_OnlyHHorRoom
        {
            get
            {
                return GetValue() ?? Strings.Sorry_OnlyHHorRoom;
            }
        }

        internal static string SortBy
        {
            get
            {
                return GetValue() ?? Strings.SortBy;
            }
        }

        internal static string ThumbInfo_FloorBaseFormat
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_FloorBaseFormat;
            }
        }

        internal static string ThumbInfo_FloorFormat
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_FloorFormat;
            }
        }

        /// <summary>
        /// Separate from ThumbInfo_FloorFormat and ThumbInfo_FloorBaseFormat.
        /// </summary>
        internal static string ThumbInfo_FloorFormat2
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_FloorFormat2;
            }
        }

        internal static string ThumbInfo_FloorGround
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_FloorGround;
            }
        }

        internal static string ThumbInfo_Lot
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_Lot;
            }
        }

        internal static string ThumbInfo_SimNameFormat
        {
            get
            {
                return GetValue() ?? Strings.ThumbInfo_SimNameFormat;
            }
        }

        /// <summary>
        /// Like every other text here, this is read from the custom file whenever its header is at
        /// least 1.4, even while IsOutdated is true, so an outdated file can supply its own notice.
        /// </summary>
        internal static string TranslationOutdated
        {
            get
            {
                return GetValue() ?? Strings.TranslationOutdated;
            }
        }

        /// <summary>
        /// If no custom file applies, IsOutdated stays false, and this compiled text is still
        /// returned through the property.
        /// </summary>
        internal static string TranslationOutdatedMsg
        {
            get
            {
                return GetValue() ?? Strings.TranslationOutdatedMsg;
            }
        }

        /// <summary>
        /// The key "Type" is passed verbatim by CallerMemberName.
        /// </summary>
        internal static string Type
        {
            get
            {
                return GetValue() ?? Strings.Type;
            }
        }

        /// <summary>
        /// The lower-case identifier gives the lower-case key "unknown".
        /// </summary>
        internal static string unknown
        {
            get
            {
                return GetValue() ?? Strings.unknown;
            }
        }

        internal static string UsedPacksInfos
        {
            get
            {
                return GetValue() ?? Strings.UsedPacksInfos;
            }
        }

        internal static string Warning
        {
            get
            {
                return GetValue() ?? Strings.Warning;
            }
        }

        /// <summary>
        /// This short key, "Web_by", has a lower-case b.
        /// </summary>
        internal static string Web_by
        {
            get
            {
                return GetValue() ?? Strings.Web_by;
            }
        }

        internal static string Web_Downloads
        {
            get
            {
                return GetValue() ?? Strings.Web_Downloads;
            }
        }

        internal static string Web_FindMore
        {
            get
            {
                return GetValue() ?? Strings.Web_FindMore;
            }
        }

        internal static string Web_Loading
        {
            get
            {
                return GetValue() ?? Strings.Web_Loading;
            }
        }

        internal static string Web_More
        {
            get
            {
                return GetValue() ?? Strings.Web_More;
            }
        }

        /// <summary>
        /// One of the Web_Offline keys; Message, Retry and Title each fall back alone.
        /// </summary>
        internal static string Web_OfflineMessage
        {
            get
            {
                return GetValue() ?? Strings.Web_OfflineMessage;
            }
        }

        internal static string Web_OfflineRetry
        {
            get
            {
                return GetValue() ?? Strings.Web_OfflineRetry;
            }
        }

        internal static string Web_OfflineTitle
        {
            get
            {
                return GetValue() ?? Strings.Web_OfflineTitle;
            }
        }

        internal static string Web_Recents
        {
            get
            {
                return GetValue() ?? Strings.Web_Recents;
            }
        }

        internal static string Web_ShowMore
        {
            get
            {
                return GetValue() ?? Strings.Web_ShowMore;
            }
        }

        /// <summary>
        /// A custom file must use the exact key Web_WhatsNew, with no apostrophe or space.
        /// </summary>
        internal static string Web_WhatsNew
        {
            get
            {
                return GetValue() ?? Strings.Web_WhatsNew;
            }
        }

        /// <summary>
        /// The last text property; like "unknown" its key is lower case, and the same order
        /// applies: GetValue first, then the compiled text.
        /// </summary>
        internal static string you
        {
            get
            {
                return GetValue() ?? Strings.you;
            }
        }
        #endregion
    }
}
