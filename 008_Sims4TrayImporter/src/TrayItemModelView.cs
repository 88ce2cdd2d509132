/*
 * Wraps a Sims 4 tray item for list and detail views. It exposes the item's metadata as bindable
 * properties and builds three sub-views on first access: thumbnails, the item's own files, and the
 * custom-content files it references. Each sub-view keeps a back reference to this wrapper and
 * reads TrayItem and FileLink from it when it builds its list. Thumbnail images are decoded either
 * from a plain folder or from an archive, depending on FileLink.IsFromArchive, and each item
 * caches its own bitmaps. Lists are built the first time their property is read, and change
 * notices let bound controls refresh.
 */
using Eto.Forms;
using Sims4.GameData.PackageHelper;
using Sims4.GameInfos;
using Sims4.UserData;
using SharpCompress.Archives;
using SharpCompress.Archives.Zip;
using SharpCompress.Common;
using SharpCompress.Common.Zip;
using SharpCompress.Common.Zip.Headers;
using SharpCompress.Readers;
using SharpCompress.Readers.Zip;
using SharpCompress.Writers;
using SharpCompress.Writers.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using SeldaZa.IO;

namespace Sims4TrayImporter
{
    /// <summary>
    /// For MVVM view over TrayItem instances
    /// </summary>
    class TrayItemModelView : SeldaZa.ComponentModel.ObservableModel, IListItem
    {
        /// <summary>
        /// List of thumbnail image of the trayitem
        /// Usually more than one thumbnail image has been set, and is give a name pattern.
        /// 
        /// If image will not be shown, then it could be because an image file will not be fitted in the pattern.
        /// </summary>
        public class ThumbnailItem
        {
            /// <summary>
            /// _imLarge caches the full-size decoded image and _imSmall the scaled copy. Both stay
            /// null until first requested or while decoding keeps failing, so a failed load is
            /// tried again on the next read.
            /// </summary>
            private Eto.Drawing.Image _imLarge;
            private Eto.Drawing.Image _imSmall;

            public ThumbnailItem(TrayItemModelView parent, string filename, string tooltip = null)
            {
                Parent = parent;
                FileName = filename;
                ToolTip = tooltip;
            }
            public TrayItemModelView Parent { get; private set; }
            /// <summary>
            /// Decodes on first read through ConvertImage. Any exception is swallowed and leaves
            /// the cache null, so a binding gets null instead of an error.
            /// </summary>
            public Eto.Drawing.Image Image
            {
                get
                {
                    if (_imLarge == null)
                    {
                        try
                        {
                            _imLarge = ConvertImage(Parent, FileName, resize: false);
                        }
                        catch
                        {
                        }
                    }
                    return _imLarge;
                }
                set
                {
                    _imLarge = value;
                }
            }

            public Eto.Drawing.Image SmallImage
            {
                get
                {
                    if (_imSmall == null)
                    {
                        try
                        {
                            if (_imLarge != null)
                            {
                                // Asks PictureBox for a size that fits a 120 by 100 box under
                                // UniformToFill, then resamples the cached large image to it at
                                // high interpolation quality.
                                var targetSize = PictureBox.GetScaledSize(_imLarge.Size, 120, 100, PictureBoxStretchMode.UniformToFill);
                                _imSmall = new Eto.Drawing.Bitmap(_imLarge, targetSize.Width, targetSize.Height, Eto.Drawing.ImageInterpolation.High);
                            }
                            else
                            {
                                // With no large image cached, a fresh decode is used only for
                                // scaling and is not stored in _imLarge, so a later Image read
                                // decodes the file again. If that decode yields null, reading its
                                // Size throws and the catch leaves _imSmall null.
                                var largeimg = ConvertImage(Parent, FileName, resize: false);
                                var targetSize = PictureBox.GetScaledSize(largeimg.Size, 120, 100, PictureBoxStretchMode.UniformToFill);
                                _imSmall = new Eto.Drawing.Bitmap(largeimg, targetSize.Width, targetSize.Height, Eto.Drawing.ImageInterpolation.High);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // If small image is not loaded, then use the larger image instead.
                    return _imSmall ?? _imLarge;
                }
                set
                {
                    _imSmall = value;
                }
            }

            public string ToolTip { get; set; }
            public string FileName { get; set; }

            /// <summary>
            /// Represents whether it was an invalid image file.
            /// 
            /// It could not found image file, or FileName has File Pattern that could not be correctly resolved.
            /// </summary>
            public bool IsBroken { get; set; }

            /// <summary>
            /// Returns a Bitmap built from a PNG stream, or null when the file or entry is missing,
            /// when the loader reports failure, or when anything throws. For archive-backed items,
            /// the archive at FileLink.source is reopened on every call and filename is looked up
            /// as an entry name; otherwise filename is a disk path.
            /// </summary>
            private static Eto.Drawing.Image ConvertImage(TrayItemModelView parent, string filename, bool resize = false)
            {
                try
                {
                    // read from Archive
                    if (parent.FileLink.IsFromArchive)
                    {
                        using (var archive = ArchiveFactory.Open(parent.FileLink.source))
                        {
                            // The whole entry is copied into a memory stream presized from
                            // entry.Size, so the loader gets a seekable stream and an exact
                            // inputLength.
                            var entry = archive.GetEntry(filename, true);
                            using (var reader = entry.Open())
                            {
                                var outstream = new MemoryStream();
                                var instream = new MemoryStream((int)entry.Size);
                                reader.CopyTo(instream);
                                // Rewinding is required because CopyTo leaves the position at the
                                // end, and the loader would otherwise read nothing.
                                instream.Position = 0;
                                if (Sims4.UserData.Utility.LoadImageWithAlphaAsPngStream(
                                    instream, outstream, inputLength: (int)entry.Size))
                                {
                                    return new Eto.Drawing.Bitmap(outstream);
                                }
                            }
                        }
                    }
                    else
                    {
                        // On disk, filename is used as a path directly. A missing file returns
                        // null without calling the loader.
                        if (File.Exists(filename))
                        {
                            using (var instream = File.OpenRead(filename))
                            {
                                var outstream = new MemoryStream();
                                // Unlike the archive branch, no length is known up front here, so
                                // -1 is passed as inputLength.
                                if (Sims4.UserData.Utility.LoadImageWithAlphaAsPngStream(
                                    instream, outstream, inputLength: -1))
                                {
                                    return new Eto.Drawing.Bitmap(outstream);
                                }
                            }
                        }
                    }
                }
                catch { }
                return null;
            }

            /// <summary>
            /// Disk-only variant: it never consults an archive, and it presizes the output buffer
            /// to the input file's length.
            /// </summary>
            [Obsolete("Use version with TrayItemModelView")]
            private static Eto.Drawing.Image ConvertImage(string filename, bool resize = false)
            {
                try
                {
                    if (File.Exists(filename))
                    {
                        using (var instream = File.OpenRead(filename))
                        {
                            var outstream = new MemoryStream((int)instream.Length);
                            if (Sims4.UserData.Utility.LoadImageWithAlphaAsPngStream(
                                instream, outstream, inputLength: -1))
                            {
                                return new Eto.Drawing.Bitmap(outstream);
                            }
                        }
                    }
                }
                catch { }
                return null;
            }
        }

        /// <summary>
        /// Has only one reference to it ownder TrayItemModelView.
        /// </summary>
        public class ThumbnailView : SeldaZa.ComponentModel.ObservableModel
        {
            /// <summary>
            /// Offer indexing mechanism to ThumbnailView
            /// When first load, defaultIndexer will be searched.
            /// When CurrentThumbnailIndex or CurrentThumbnail is set
            ///   then currentIndexer will be searched. When NULL or -1 is passed to this properties setter
            ///   then defaultIndexer will be searched thereafter.
            /// </summary>
            class ItemIndexer
            {
                /// <summary>
                /// _index and _item are two ways of pointing at the same thumbnail. Setting one
                /// through its property resets or recomputes the other, and reads fall back from
                /// one to the other when the list has changed.
                /// </summary>
                private ThumbnailView _owner;
                private ThumbnailItem _item;
                private int _index = -1;
                public ItemIndexer(ThumbnailView owner)
                {
                    _owner = owner;
                }
                public ItemIndexer(ThumbnailView owner, int index)
                {
                    _owner = owner;
                    _index = index;
                }
                public ItemIndexer(ThumbnailView owner, ThumbnailItem item)
                {
                    _owner = owner;
                    _item = item;
                }

                /// <summary>
                /// Returns _index whenever it is below the list count, which includes -1. The
                /// stored item's position is looked up only when _index has run past the end.
                /// Example: with _index 5, three thumbnails and a stored item at position 1, the
                /// result is 1. With no list the result is -1.
                /// </summary>
                public int Index
                {
                    get
                    {

                        if (_owner.ThumbnailList != null)
                        {
                            if (_index < _owner.ThumbnailList.Count)
                                return _index;
                            else if (_item != null)
                                return _owner.ThumbnailList.IndexOf(_item);
                        }
                        return -1;
                    }
                    // A new index drops the stored item, so Item is then resolved from the index
                    // alone.
                    set
                    {
                        if (value != _index)
                        {
                            _index = value;
                            _item = null;
                        }
                    }
                }
                /// <summary>
                /// Prefers the stored item while the list still contains it, then the element at
                /// _index if that is in range, otherwise null. Reading _owner.ThumbnailList here
                /// can trigger the first LoadImages.
                /// </summary>
                public ThumbnailItem Item
                {
                    get
                    {
                        if (_owner.ThumbnailList != null)
                        {
                            if (_owner.ThumbnailList.Contains(_item))
                                return _item;
                            else if (_index != -1 && _index < _owner.ThumbnailList.Count)
                                return _owner.ThumbnailList[_index];
                        }
                        return null;
                    }
                    // Assigning an item also recomputes _index from the current list. This gives
                    // -1 for null or for an item that is not in the list.
                    set
                    {
                        if (value != _item)
                        {
                            _item = value;
                            _index = value == null ? -1 : _owner.ThumbnailList.IndexOf(value);
                        }
                    }
                }
            }
            /// <summary>
            /// _defaultIndexer is set only in the constructor, at index 0, so DefaultThumbnail is
            /// the first thumbnail whenever the list is non-empty. _currentIndexer holds the user's
            /// choice, and the Current properties consult it first.
            /// </summary>
            private ItemIndexer _defaultIndexer;
            private ItemIndexer _currentIndexer;
            /// <summary>
            /// Null means not yet loaded. ThumbnailList uses that to decide when to call
            /// LoadImages.
            /// </summary>
            private System.Collections.ObjectModel.ObservableCollection<ThumbnailItem> _thumbnailList;
            public ThumbnailView(TrayItemModelView parent)
            {
                Parent = parent;
                // Both indexers start at 0, so until something else is chosen, the current
                // thumbnail equals the default one.
                _defaultIndexer = new ItemIndexer(this, 0);
                _currentIndexer = new ItemIndexer(this, 0);
            }
            public TrayItemModelView Parent { get; private set; }

            public ThumbnailItem DefaultThumbnail
            {
                get
                {
                    return _defaultIndexer.Item;
                }
            }

            /// <summary>
            /// Falls back to the default thumbnail when the current indexer resolves to nothing,
            /// for example after it was set to null or when its index no longer fits the list.
            /// </summary>
            public ThumbnailItem CurrentThumbnail
            {
                get
                {
                    if (_currentIndexer.Item == null)
                        return _defaultIndexer.Item;
                    return _currentIndexer.Item;
                }
                // Both Current properties are announced because they are two views of the one
                // _currentIndexer.
                set
                {
                    if (value != _currentIndexer.Item)
                    {
                        _currentIndexer.Item = value;

                        OnPropertyChanged("CurrentThumbnail");
                        OnPropertyChanged("CurrentThumbnailIndex");
                    }
                }
            }

            public int DefaultThumbnailIndex
            {
                get
                {
                    return _defaultIndexer.Index;
                }
            }

            /// <summary>
            /// A current index of -1 means no choice, so the default index is reported instead.
            /// Setting -1 therefore returns the view to the default thumbnail.
            /// </summary>
            public int CurrentThumbnailIndex
            {
                get
                {
                    if (_currentIndexer.Index == -1)
                        return _defaultIndexer.Index;
                    return _currentIndexer.Index;
                }
                set
                {
                    if (value != _currentIndexer.Index)
                    {
                        _currentIndexer.Index = value;
                        OnPropertyChanged("CurrentThumbnailIndex");
                        OnPropertyChanged("CurrentThumbnail");
                    }
                }
            }

            /// <summary>
            /// The first read calls LoadImages, which lists the tray item's files and, for archive
            /// sources, opens the archive. Later reads return the cached collection until
            /// ReloadImages clears it.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<ThumbnailItem> ThumbnailList
            {
                get
                {
                    if (_thumbnailList == null)
                        LoadImages();
                    return _thumbnailList;
                }
                private set
                {
                }
            }

            public bool IsThumbnailListVisible
            {
                get
                {
                    // True only with two or more thumbnails, so a single image shows no picker.
                    // Reading it can itself trigger the initial load.
                    return ThumbnailList.Count > 1;
                }
            }

            /// <summary>
            /// Keeps only file names whose characters at positions 9 and 10 are "3!" and whose
            /// extension is .hhi, .sgi, .bpi or .rmi, compared case-insensitively. A name
            /// containing '?' is a pattern and is resolved to the first matching real file or
            /// entry; any other name is used as it is.
            /// </summary>
            private void LoadImages()
            {
                var filenames = Parent.TrayItem.GetFilesWithoutPath()
                    .Where(k => (k.Substring(9, 2) == "3!")
                        && (k.EndsWith(".hhi", StringComparison.OrdinalIgnoreCase)
                        || k.EndsWith(".sgi", StringComparison.OrdinalIgnoreCase)
                        || k.EndsWith(".bpi", StringComparison.OrdinalIgnoreCase)
                        || k.EndsWith(".rmi", StringComparison.OrdinalIgnoreCase)));
                if (filenames != null)
                {
                    var collection = new System.Collections.ObjectModel.ObservableCollection<ThumbnailItem>();
                    string fullpath;

                    // if is in SourceArchive,
                    if (Parent.FileLink.IsFromArchive)
                    {
                        // For archive sources, plain names are joined to the directory of
                        // FileLink.filename, while patterns are matched against entry names inside
                        // the archive at FileLink.source.
                        fullpath = Path.GetDirectoryName(Parent.FileLink.filename);
                        using (var archive = ArchiveFactory.Open(Parent.FileLink.source))
                        {
                            // Entries are copied into a list so that a matched entry can be
                            // removed, which keeps two patterns from claiming the same entry.
                            var entrylist = new List<IArchiveEntry>(archive.Entries);
                            foreach (var pattern in filenames)
                            {
                                if (pattern.Contains('?'))// if there is a pattern
                                {
                                    // Each '?' becomes one hexadecimal digit, matched
                                    // case-insensitively. Other characters keep their regex
                                    // meaning, and the regex is unanchored, so "ab??.hhi" matches
                                    // "ab3f.hhi" and also any name that contains ab, two hex
                                    // digits, any character and hhi.
                                    var regex = new Regex(pattern.Replace("?", @"[\da-f]"), RegexOptions.IgnoreCase);
                                    var found = false;
                                    for (int i = 0; i < entrylist.Count; i++)
                                    {
                                        if (regex.IsMatch(entrylist[i].GetName()))
                                        {
                                            found = true;
                                            // The entry Key is stored as the thumbnail's FileName,
                                            // and ConvertImage later passes that value to GetEntry
                                            // on the same archive.
                                            collection.Add(new ThumbnailItem(Parent, entrylist[i].Key));
                                            entrylist.RemoveAt(i--);
                                            break;
                                        }
                                    }

                                    // If no item matches a pattern
                                    if (!found)
                                        collection.Add(new ThumbnailItem(Parent, pattern) { IsBroken = true });
                                }
                                else
                                    collection.Add(new ThumbnailItem(Parent, Path.Combine(fullpath, pattern)));
                            }
                        }
                    }
                    else
                    {
                        // Disk items resolve every name against the folder that holds the tray
                        // file.
                        fullpath = Path.GetDirectoryName(Parent.FileLink.filename);
                        foreach (var pattern in filenames)
                        {
                            if (pattern.Contains('?'))// if there is a pattern
                            {
                                // Directory.EnumerateFiles treats '?' as a one-character wildcard,
                                // and only the first hit is taken. Its results already include
                                // fullpath, and when they are rooted, Path.Combine returns them
                                // unchanged.
                                var match = Directory.EnumerateFiles(fullpath, pattern, SearchOption.TopDirectoryOnly).FirstOrDefault();
                                if (match == null)
                                {
                                    collection.Add(new ThumbnailItem(Parent, Path.Combine(fullpath, pattern)) { IsBroken = true });
                                    Console.WriteLine($"Cannot find a match for file pattern '{pattern}'.\r\n (FullPath is '{fullpath}')");
                                }
                                else
                                    collection.Add(new ThumbnailItem(Parent, Path.Combine(fullpath, match)));
                            }
                            else
                                collection.Add(new ThumbnailItem(Parent, Path.Combine(fullpath, pattern)));
                        }
                    }

                    // Publishes the new list and raises change notices for every property derived
                    // from it, because the default and current thumbnails are resolved against the
                    // list.
                    _thumbnailList = collection;
                    OnPropertyChanged("ThumbnailList");
                    OnPropertyChanged("DefaultThumbnail");
                    OnPropertyChanged("DefaultThumbnailIndex");
                    OnPropertyChanged("CurrentThumbnail");
                    OnPropertyChanged("CurrentThumbnailIndex");
                    OnPropertyChanged("CurrentThumbnailIndex");
                    OnPropertyChanged("SelectedItems");
                }
                else if (_thumbnailList == null)
                {
                    _thumbnailList = new System.Collections.ObjectModel.ObservableCollection<ThumbnailItem>();
                    OnPropertyChanged("ThumbnailList");
                    OnPropertyChanged("DefaultThumbnail");
                    OnPropertyChanged("DefaultThumbnailIndex");
                    OnPropertyChanged("CurrentThumbnail");
                    OnPropertyChanged("CurrentThumbnailIndex");
                    OnPropertyChanged("SelectedItems");
                }
            }

            /// <summary>
            /// Clearing the cache makes LoadImages rebuild the list, discarding the old
            /// ThumbnailItem objects and their cached bitmaps. A current item stored from the old
            /// list is no longer contained in the new one, so the current indexer falls back to its
            /// index.
            /// </summary>
            public void ReloadImages()
            {
                _thumbnailList = null;
                LoadImages();
                UpdateProperty("ThumbnailList");
            }
        }

        /// <summary>
        /// One file of the tray item, shown in a details list. Every display property is computed
        /// from FullName on each read and may touch the disk, and the empty setters discard
        /// whatever is assigned.
        /// </summary>
        public class FileItem
        {
            public FileItem(TrayItemModelView parent, string filename, string tooltip = null)
            {
                Parent = parent;
                FullName = filename;
                ToolTip = tooltip;
            }
            public TrayItemModelView Parent { get; private set; }

            public string FileName { get { return Path.GetFileName(FullName); } }
            public string Name { get { return Path.GetFileNameWithoutExtension(FullName); } }
            public string FullName { get; set; }

            public string ToolTip { get; set; }

            public string DirectoryName
            {
                get
                {
                    var filepath = Path.GetDirectoryName(FullName.TrimEnd('/', '\\'));
                    var endpath = Path.GetFileName(filepath);
                    var ownerpath = Path.GetDirectoryName(filepath);
                    if (string.IsNullOrWhiteSpace(ownerpath))
                        return $"{endpath} ({ownerpath})";
                    return filepath;
                }
                set
                {

                }
            }

            /// <summary>
            /// Passes the extension, without its dot and upper-cased, to the Strings.FileTYPE
            /// format. For "x.sgi" the argument is "SGI"; a name with no extension passes an empty
            /// string.
            /// </summary>
            public string FileType
            {
                get
                {
                    var ext = Path.GetExtension(FullName);
                    return string.Format(Strings.FileTYPE, ext.Trim('.').ToUpper());
                }
                set
                {

                }
            }

            /// <summary>
            /// Shows the file's write time in the current culture's default format, or "--" when
            /// the file is missing at the moment of reading.
            /// </summary>
            public string LastModified
            {
                get
                {
                    if (File.Exists(FullName))
                        return File.GetLastWriteTime(FullName).ToString();
                    else
                        return "--";
                }
                set
                {

                }
            }

            /// <summary>
            /// Formats the size through FileSizeConverter, or shows "--" when the file is missing.
            /// </summary>
            public string FileSize
            {
                get
                {
                    if (File.Exists(FullName))
                        return FileSizeConverter.FromFile(FullName);
                    else
                        return "--";
                }
                set
                {

                }
            }

            public string Type { get { return FileType; } set { } }


            /// <summary>
            /// Recomputed from File.Exists on every read. The setter keeps nothing, so the value
            /// always reflects whether the file is there now.
            /// </summary>
            public bool IsBroken { get { return !File.Exists(FullName); } set { } }

            public bool IsSelected { get; set; }
        }

        /// <summary>
        /// Lists every file the tray item reports, resolved against the folder of
        /// TrayItem.FileName, and can show them in the platform's file browser.
        /// </summary>
        public class FilesView : SeldaZa.ComponentModel.ObservableModel
        {
            private System.Collections.ObjectModel.ObservableCollection<FileItem> _fileList;
            public FilesView(TrayItemModelView parent)
            {
                Parent = parent;
            }
            public TrayItemModelView Parent { get; private set; }

            public System.Collections.ObjectModel.ObservableCollection<FileItem> FileList
            {
                get
                {
                    if (_fileList == null)
                        LoadFiles();
                    return _fileList;
                }
                private set
                {
                }
            }
            /// <summary>
            /// Unlike ThumbnailView, this resolves every name against the disk folder of
            /// TrayItem.FileName even for archive-backed items, so patterns only match files
            /// present on disk.
            /// </summary>
            private void LoadFiles()
            {
                var filenames = Parent.TrayItem.GetFilesWithoutPath();
                if (filenames != null)
                {

                    var collection = new System.Collections.ObjectModel.ObservableCollection<FileItem>();
                    var fullpath = Path.GetDirectoryName(Parent.TrayItem.FileName);
                    foreach (var pattern in filenames)
                    {
                        if (pattern.Contains('?'))// if there is a pattern
                        {
                            // '?' acts as a one-character wildcard here. The first match is used,
                            // and when there is none the pattern is kept with its full path and a
                            // message is written to the console.
                            var match = Directory.EnumerateFiles(fullpath, pattern, SearchOption.TopDirectoryOnly).FirstOrDefault();
                            if (match == null)
                            {
                                collection.Add(new FileItem(Parent, Path.Combine(fullpath, pattern)) { IsBroken = true });
                                Console.WriteLine($"Cannot find a match for file pattern '{pattern}'.\r\n (FullPath is '{fullpath}')");
                            }
                            else
                                collection.Add(new FileItem(Parent, Path.Combine(fullpath, match)));
                        }
                        else
                            collection.Add(new FileItem(Parent, Path.Combine(fullpath, pattern)));
                    }

                    _fileList = collection;
                    OnPropertyChanged("FileList");
                }
                else if (_fileList == null)
                {
                    _fileList = new System.Collections.ObjectModel.ObservableCollection<FileItem>();
                    OnPropertyChanged("FileList");
                }
            }

            public void BrowsePath()
            {
                BrowseFiles(FileList);
            }

            /// <summary>
            /// Opens GameInstallation.UserDataTrayDir with the given files selected, passing each
            /// file's FullName. The Mac helper is used on macOS and the SeldaZa helper on other
            /// platforms.
            /// </summary>
            public void BrowseFiles(IEnumerable<FileItem> files)
            {

                if (Eto.EtoEnvironment.Platform.IsMac)
                    MacExtra.IOShell.Browse.OpenFolderAndSelectFiles(GameInstallation.UserDataTrayDir,
                        (files).Select(k => k.FullName).ToArray());
                else

                    SeldaZa.IOShell.Browse.OpenFolderAndSelectFiles(GameInstallation.UserDataTrayDir,
                        (files).Select(k => k.FullName).ToArray());
            }
        }

        /// <summary>
        /// One custom-content file that the tray item depends on, together with the resource type
        /// and instance it was found for. IsChecked reads true until it is explicitly set to false.
        /// </summary>
        public class CCFileItem
        {
            public CCFileItem(TrayItemModelView parent, string filename, string tooltip = null)
            {
                Parent = parent;
                FullName = filename;
                ToolTip = tooltip;
            }
            public TrayItemModelView Parent { get; private set; }

            public string FileName { get { return Path.GetFileName(FullName); } }
            public string Name { get { return Path.GetFileNameWithoutExtension(FullName); } }
            public string FullName { get; set; }

            public string ToolTip { get; set; }

            /// <summary>
            /// For files under GameInstallation.UserDataDir, the path is shortened relative to that
            /// folder. Examples: Mods/A/B/x.package gives "B (Mods)", Mods/A/x.package gives the
            /// relative path itself, and Mods/x.package gives "Mods". Outside that folder, the
            /// result is "leaf (parent path)", so /d/cc/x.package gives "cc (/d)".
            /// </summary>
            public string DisplayDirectoryName
            {
                get
                {
                    var baseDir = GameInstallation.UserDataDir;
                    if (FullName.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        var relpath = FullName.Substring(baseDir.Length).TrimStart('\\', '/');

                        var filepath = Path.GetDirectoryName(relpath);

                        var endpath = Path.GetFileName(filepath);
                        var ownerpath = Path.GetDirectoryName(filepath);
                        if (filepath == endpath)
                            return filepath;

                        // Steps up once more, so the shown owner is the grandparent of the leaf
                        // folder rather than its parent, as the "B (Mods)" example shows.
                        ownerpath = Path.GetDirectoryName(ownerpath);
                        if (!string.IsNullOrWhiteSpace(ownerpath))
                            return $"{endpath} ({ownerpath})";

                        return relpath;
                    }
                    else
                    {
                        var filepath = Path.GetDirectoryName(FullName.TrimEnd('/', '\\'));
                        var endpath = Path.GetFileName(filepath);
                        var ownerpath = Path.GetDirectoryName(filepath);
                        if (!string.IsNullOrWhiteSpace(ownerpath))
                            return $"{endpath} ({ownerpath})";
                        return filepath;
                    }
                }
                set
                {

                }
            }

            public string DirectoryName
            {
                get
                {
                    var filepath = Path.GetDirectoryName(FullName.TrimEnd('/', '\\'));
                    var endpath = Path.GetFileName(filepath);
                    var ownerpath = Path.GetDirectoryName(filepath);
                    if (string.IsNullOrWhiteSpace(ownerpath))
                        return $"{endpath} ({ownerpath})";
                    return filepath;
                }
                set
                {

                }
            }

            public string FileType
            {
                get
                {
                    var ext = Path.GetExtension(FullName);
                    return string.Format(Strings.FileTYPE, ext.Trim('.').ToUpper());
                }
                set
                {

                }
            }

            public string LastModified
            {
                get
                {
                    if (File.Exists(FullName))
                        return File.GetLastWriteTime(FullName).ToString();
                    else
                        return "--";
                }
                set
                {

                }
            }

            public string FileSize
            {
                get
                {
                    if (File.Exists(FullName))
                        return FileSizeConverter.FromFile(FullName);
                    else
                        return "--";
                }
                set
                {

                }
            }

            /// <summary>
            /// CCFilesView fills these in: Type holds a readable resource type name, and Instance
            /// holds the 64-bit instance as 0x followed by 16 hex digits.
            /// </summary>
            public string Type { get; set; }
            public string Instance { get; set; }

            public bool IsBroken { get { return !File.Exists(FullName); } set { } }

            public bool IsSelected { get; set; }

            private bool? isChecked;
            /// <summary>
            /// A null backing value reads as true, so every item starts checked, and assigning null
            /// restores that default.
            /// </summary>
            public bool? IsChecked { get { return isChecked ?? true; } set { isChecked = value; } }


            /// <summary>
            /// Holds the ResourceKeyRef this row was built from. Only code in this assembly can
            /// assign it.
            /// </summary>
            public ResourceKeyRef Reference { get; internal set; }
        }

        /// <summary>
        /// Lists the custom content that the tray item references, as found by CCTracker, and loads
        /// preview details for whichever row is selected.
        /// </summary>
        public class CCFilesView : SeldaZa.ComponentModel.ObservableModel
        {
            private System.Collections.ObjectModel.ObservableCollection<CCFileItem> _fileList;

            public CCFilesView(TrayItemModelView parent)
            {
                Parent = parent;
            }
            public TrayItemModelView Parent { get; private set; }

            public System.Collections.ObjectModel.ObservableCollection<CCFileItem> FileList
            {
                get
                {
                    if (_fileList == null)
                        LoadFiles();
                    return _fileList;
                }
                private set
                {
                }
            }
            private void LoadFiles()
            {
                LoadFilesNew();
            }

            /// <summary>
            /// With no tray item this returns without building anything, so FileList stays null and
            /// the load is retried on every read. Otherwise each reference found becomes one row,
            /// sorted by resource type number. OrderBy is stable, so references of the same type
            /// keep the order the tracker gave them.
            /// </summary>
            private void LoadFilesNew()
            {
                if (Parent.TrayItem == null)
                    return;

                var tr = new CCTracker();
                var cclist = tr.FindCC(Parent.TrayItem);

                var filekeys = new List<ResourceKeyRef>(cclist);

                var collection = new System.Collections.ObjectModel.ObservableCollection<CCFileItem>();

                foreach (var item in filekeys.OrderBy(k=>k.Key.Type))
                {
                    string filetype;
                    // A type of uint.MaxValue is shown as "???" without a lookup, and a lookup
                    // that answers "INVALID" becomes " ??? " with spaces around it.
                    switch(item.Key.Type)
                    {
                        case uint.MaxValue:
                            filetype = $"???";
                            break;
                        default:
                            filetype = FileTypes.GetName(item.Key.Type);
                            break;
                    }
                    if (filetype == "INVALID")
                        filetype = " ??? ";
                    // The x16 format pads the instance to 16 lowercase hex digits, so 255 becomes
                    // 0x00000000000000ff.
                    collection.Add(new CCFileItem(Parent, item.Location) {
                        Type = filetype,
                        Instance = "0x"+item.Key.Instance.ToString("x16"),
                        Reference = item,
                    });
                }
                // The field is assigned directly with no change notice. The FileList getter that
                // triggered the load returns this collection in the same call.
                _fileList = collection;
            }

            /// <summary>
            /// Opens the Mods folder itself, not the folders of the listed files.
            /// </summary>
            public void BrowsePath()
            {
                SeldaZa.IOShell.Browse.OpenFolder(GameInstallation.UserDataModsDir);
            }

            /// <summary>
            /// Groups the files by DirectoryName and opens one browser window per group, with that
            /// group's files selected. For example, three files where two share a folder open two
            /// windows.
            /// </summary>
            public void BrowseFiles(IEnumerable<CCFileItem> files)
            {
                var dictd = new Dictionary<string, List<CCFileItem>>();
                foreach (var item in files)
                {
                    List<CCFileItem> list;
                    if (!dictd.TryGetValue(item.DirectoryName, out list))
                    {
                        dictd[item.DirectoryName] = list = new List<CCFileItem>();
                    }
                    list.Add(item);
                }

                foreach (var item in dictd)
                {
                    if (Eto.EtoEnvironment.Platform.IsMac)
                        MacExtra.IOShell.Browse.OpenFolderAndSelectFiles(item.Key,
                            item.Value.Select(k => k.FullName).ToArray());
                    else

                        SeldaZa.IOShell.Browse.OpenFolderAndSelectFiles(item.Key,
                            item.Value.Select(k => k.FullName).ToArray());
                }
            }

            private CCFileItem selectedItem;
            /// <summary>
            /// A preview is loaded only when SetProperty reports that the selection actually
            /// changed, so reselecting the same row does no extra work.
            /// </summary>
            public CCFileItem SelectedItem
            {
                get
                {
                    return selectedItem;
                }
                set
                {
                    if (SetProperty(ref selectedItem, value))
                    {
                        LoadPreview(value);
                    }
                }
            }

            private CCInfo previewItem;
            public CCInfo PreviewItem => previewItem;

            /// <summary>
            /// Builds a new CCInfoHelper for each selection. PreviewItem is announced only when the
            /// loaded info differs from the stored one.
            /// </summary>
            private void LoadPreview(CCFileItem item)
            {
                var ldr = new CCInfoHelper();
                var t = ldr.LoadItemInfo(item);

                if (previewItem != t)
                {
                    previewItem = t;
                    OnPropertyChanged("PreviewItem");
                }
            }
        }

        /// <summary>
        /// Caches for the sub-views. Each one is created by its property on first access and then
        /// reused for the lifetime of this wrapper.
        /// </summary>
        private ThumbnailView _thumbnailCollection;
        private FilesView _filesView;
        private CCFilesView _ccfilesView;
        // is selected by listview
        private bool _isSelected;
        /// <summary>
        /// _isHidden stores the inverse of IsVisible, so a new item, whose field starts at false,
        /// begins visible.
        /// </summary>
        private bool _isHidden;
        private bool _isInstalled;
        public TrayItemModelView(Sims4.UserData.TrayItem trayitem)
            : this(trayitem, null)
        {
        }
        /// <summary>
        /// When no link is given, one is made from the tray item's own file name. If that name is
        /// also null, FileLink stays null and SourceFolder reports an empty string.
        /// </summary>
        public TrayItemModelView(Sims4.UserData.TrayItem trayitem, FileLink filelink)
        {
            TrayItem = trayitem;
            if (filelink == null)
            {
                if (trayitem?.FileName != null)
                    FileLink = new FileLink(trayitem.FileName);
            }
            else
                FileLink = filelink;
        }

        /// <summary>
        /// Key and Id read TrayItem.Metadata on every call and ignore assignments, so TrayItem must
        /// be set before either is read.
        /// </summary>
        public string Key
        {
            get
            {
                return TrayItem.Metadata.Id.ToString();
            }

            set
            {
            }
        }

        public ulong Id
        {
            get
            {
                return TrayItem.Metadata.Id;
            }

            set
            {
            }
        }
        public bool CanExport { get { return true; } }

        public Sims4.UserData.TrayItem TrayItem { get; set; }
        public string Name
        {
            get
            {
                return TrayItem.Metadata.Name ?? "";
            }
            set
            {

            }
        }
        public string Description
        {
            get
            {
                return TrayItem.Metadata.Description ?? "";
            }
            set
            {

            }
        }

        /// <summary>
        /// Maps the three known item kinds to localized strings and falls back to the enum value's
        /// own name for any other kind.
        /// </summary>
        public string Type
        {
            get
            {
                return TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household
                        ? Strings.Household
                        : TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint
                        ? Strings.BluePrint
                        : TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room
                        ? Strings.Room
                        : TrayItem.Metadata.Type.ToString();
            }
            set
            {
            }
        }

        public string CreatorName
        {
            get
            {
                return TrayItem.Metadata.CreatorName ?? "";
            }
            set
            {

            }
        }
        public string ModifierName
        {
            get
            {
                return TrayItem.Metadata.ModifierName ?? "";
            }
            set
            {

            }
        }
        /// <summary>
        /// Prefers the modifier's name and uses CreatorName only when ModifierName is null. An
        /// empty modifier name is returned as it is.
        /// </summary>
        public string CurrentCreator
        {
            get
            {
                return TrayItem.Metadata.ModifierName ?? CreatorName;
            }
        }

        /// <summary>
        /// True only when a modifier id is present and differs from the creator id. A modifier id
        /// equal to the creator id does not count as an edit.
        /// </summary>
        public bool IsEditedByModifier
        {
            get
            {
                return TrayItem.Metadata.ModifierId != 0 && TrayItem.Metadata.ModifierId != TrayItem.Metadata.CreatorId;
            }
            set
            {
            }
        }

        /// <summary>
        /// Converts the raw item timestamp on each read and formats it with the current culture's
        /// default DateTime format. LastModified returns the same value unformatted.
        /// </summary>
        public string LastModifiedText
        {
            get
            {
                return Sims4.UserData.Utility.TimestampToDateTime(TrayItem.Metadata.ItemTimestamp).ToString();
            }
            set
            {

            }
        }

        public DateTime LastModified
        {
            get
            {
                return Sims4.UserData.Utility.TimestampToDateTime(TrayItem.Metadata.ItemTimestamp);
            }
            set
            {
            }
        }

        public FileLink FileLink { get; private set; }

        /// <summary>
        /// For archive items this is the archive's file name. Otherwise it is the name of the
        /// folder holding the tray file, so /x/Tray/item.file gives "Tray".
        /// </summary>
        public string SourceFolder
        {
            get
            {
                if (FileLink == null) return "";
                return FileLink.IsFromArchive ?
                    Path.GetFileName(FileLink.source)
                    : Path.GetFileName(Path.GetDirectoryName(FileLink.filename));
            }
        }

        #region ThumbnailCollection
        /// <summary>
        /// Created and announced on first read. ThumbnailImage and ThumbnailSmallImage go through
        /// this property, so reading either one creates the view and loads the thumbnail list.
        /// </summary>
        public ThumbnailView ThumbnailCollection
        {
            get
            {
                if (_thumbnailCollection == null)
                {
                    _thumbnailCollection = new ThumbnailView(this);
                    OnPropertyChanged("ThumbnailCollection");
                }
                return _thumbnailCollection;
            }
            private set
            {

            }
        }
        #endregion

        /// <summary>
        /// Shows the default thumbnail, which is the first in the list, not the user's current
        /// choice.
        /// </summary>
        public Eto.Drawing.Image ThumbnailImage
        {
            get
            {
                if (ThumbnailCollection != null && _thumbnailCollection.DefaultThumbnail != null)
                    return _thumbnailCollection.DefaultThumbnail.Image;
                return null;
            }
        }

        public Eto.Drawing.Image ThumbnailSmallImage
        {
            get
            {
                if (ThumbnailCollection != null && _thumbnailCollection.DefaultThumbnail != null)
                    return _thumbnailCollection.DefaultThumbnail.SmallImage;
                return null;
            }
        }

        #region FileCollection
        public FilesView FileCollection
        {
            get
            {
                if (_filesView == null)
                {
                    _filesView = new FilesView(this);
                    OnPropertyChanged("FileCollection");
                }
                return _filesView;
            }
            private set
            {

            }
        }
        #endregion

        #region CCFileCollection
        public CCFilesView CCFileCollection
        {
            get
            {
                if (_ccfilesView == null)
                {
                    _ccfilesView = new CCFilesView(this);
                    OnPropertyChanged("CCFileCollection");
                }
                return _ccfilesView;
            }
            private set
            {

            }
        }
        #endregion

        /// <summary>
        /// Raises IsSelected only on a real change, so setting the same state again sends no
        /// notice.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Compares against the visible state, so assigning the value it already has raises
        /// nothing.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return !_isHidden;
            }
            set
            {
                if (value != !_isHidden)
                {
                    _isHidden = !value;
                    OnPropertyChanged("IsVisible");
                }
            }
        }

        public bool IsInstalled
        {
            get
            {
                return _isInstalled;
            }
            set
            {
                if (value != _isInstalled)
                {
                    _isInstalled = value;
                    OnPropertyChanged("IsInstalled");
                }
            }
        }

        private string FixLinkPath(string filename)
        {
            return filename;
        }

        /// <summary>
        /// Uses the tray item's own text when one is present. Text returns this same string.
        /// </summary>
        public override string ToString()
        {
            if (TrayItem != null)
                return TrayItem.ToString();
            return base.ToString();
        }

        #region IListItem members
        public string Text
        {
            get
            {
                return ToString();
            }
            set
            {
            }
        }
        #endregion

        #region TypeValue
        /// <summary>
        /// Returns one detail per item kind as text: family size for households, venue type for
        /// blueprints, room type for rooms, and null for anything else.
        /// </summary>
        public string TypeValue
        {
            get
            {
                switch (TrayItem.Metadata.Type)
                {
                    case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household: return TrayItem.Metadata.Metadata.HhMetadata.FamilySize.ToString();
                    case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint: return TrayItem.Metadata.Metadata.BpMetadata.VenueType.ToString();
                    case DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room: return TrayItem.Metadata.Metadata.RoMetadata.RoomType.ToString();
                    default: return null; // Just none.
                }
            }
        }
        #endregion

        #region TrayItemInfoView
        /// <summary>
        /// Picks the info view subclass by item kind on first read and caches it. For a kind not
        /// listed, _infoView stays null and the choice is repeated on each read.
        /// </summary>
        public TrayItemInfoView InfoView
        {
            get
            {
                if (_infoView == null)
                {
                    if (TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.AllTypes)
                        _infoView = new TrayItemAllInfoView(this);
                    else if (TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Household)
                        _infoView = new TrayItemHHInfoView(this);
                    else if (TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Blueprint)
                        _infoView = new TrayItemBPInfoView(this);
                    else if (TrayItem.Metadata.Type == DRASANEX.Sims4.Network.Consts.ExchangeItemTypes.Room)
                        _infoView = new TrayItemROInfoView(this);
                }
                return _infoView;
            }
            private set
            {
            }
        }
        #endregion
        private TrayItemInfoView _infoView;
        /// <summary>
        /// Hashing and equality both defer to TrayItem, so two wrappers around equal tray items
        /// count as the same in sets, dictionaries and lookups such as IndexOf.
        /// </summary>
        public override int GetHashCode()
        {
            return TrayItem.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (obj is TrayItemModelView)
                return TrayItem.Equals((obj as TrayItemModelView).TrayItem);
            // Objects that are not wrappers fall back to the base comparison.
            return base.Equals(obj);
        }
    }
}
