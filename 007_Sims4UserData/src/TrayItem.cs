/*
 * Loads a tray item file, which is an 8-byte header of a type word and a size word followed by a
 * protobuf TrayMetadata message, and writes it back with the size recomputed. From the metadata's
 * item type, ID, sub-metadata and family or thumbnail counts, it builds the names of the companion
 * files an exported item needs. These names come either with the opened file's directory or bare,
 * and the list can be checked against the disk. Path-based methods need an item opened by file
 * name, because only then is the name set. Equality and hashing use the metadata ID alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DRASANEX.Sims4.Network;
using DRASANEX.Sims4.Network.Consts;
using DRASANEX.Sims4.Network.Exchange;

using ProtoBuffer;
using ProtoBuffer.Serialization;

using Sims4.GameInfos;

namespace Sims4.UserData
{
    public class TrayItem
    {
        /// <summary>
        /// Null when the item was read from a stream, and set by Open(string) after parsing.
        /// </summary>
        private string _filename;
        private uint _type;
        /// <summary>
        /// Holds the size word as read. Save computes its own size from the stream length and does
        /// not read this field.
        /// </summary>
        private uint _datasize;
        private TrayMetadata _metadata;

        public string FileName => _filename;
        public uint Type => _type;
        public uint DataSize => _datasize;
        public TrayMetadata Metadata => _metadata;

        public static TrayItem Open(string filename)
        {
            // FileShare.ReadWrite lets other handles keep the file open for writing while it is
            // read.
            using (FileStream stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                TrayItem item = Open(stream);
                // The name is set only after parsing succeeds, which enables GetFiles and lets
                // GetFilesWithoutPath list the opened name.
                item._filename = filename;
                return item;
            }
        }

        public static TrayItem Open(Stream stream)
        {
            byte[] data = new byte[4];

            // If either header read returns fewer than 4 bytes, InvalidDataException is thrown.
            if (stream.Read(data, 0, 4) != 4) throw new InvalidDataException();
            uint type = BitConverter.ToUInt32(data, 0);

            if (stream.Read(data, 0, 4) != 4) throw new InvalidDataException();
            uint datasize = BitConverter.ToUInt32(data, 0);

            // The protobuf message is parsed from the current stream position, right after the
            // 8-byte header.
            return new TrayItem
            {
                _type = type,
                _datasize = datasize,
                _metadata = ProtoFactory.CreateMessage<TrayMetadata>(stream),
            };
        }

        [Obsolete("May not return an accurate list of needed files.")]
        public string[] GetFilesOld()
        {
            if (this._filename == null)
                throw new InvalidOperationException("Cannot get the list of files when open from stream.");

            // Matches names whose ID part holds the middle 12 of the 16 hex ID digits, with any
            // two digits on each side; the exact ID is compared per file below. The search runs in
            // GameInstallation.UserDataTrayDir, not in the opened file's directory.
            string patternBase = string.Format("0x????????!0x??{0}??.*", _metadata.Id.ToString("x16").Substring(2, 12));
            IEnumerable<string> namesAll = Directory.EnumerateFiles(GameInstallation.UserDataTrayDir, patternBase);

            List<string> names = new List<string>(5);
            bool trayitem = false; int h = 0, b = 0, r = 0, hhi = 0, bpi = 0, rmi = 0, sgi = 0;

            foreach (string name in namesAll)
            {
                string wip = Path.GetFileNameWithoutExtension(name);
                // Names have the form 0x, 8 hex type digits, !, 0x, 16 hex ID digits, which is 29
                // characters. The type sits at index 2 to 9 and the ID at 13 to 28.
                if (wip.Length != 29) continue;

                bool valid = true;
                // Only lowercase hex digits are accepted, so both Parse calls below succeed for
                // names that get past these loops.
                for (int i = 2; i < 10; i++)
                {
                    char c = wip[i];
                    if (c >= '0' && c <= '9') continue;
                    if (c >= 'a' && c <= 'f') continue;
                    valid = false; break;
                }
                if (!valid) continue;

                for (int i = 13; i < 29; i++)
                {
                    char c = wip[i];
                    if (c >= '0' && c <= '9') continue;
                    if (c >= 'a' && c <= 'f') continue;
                    valid = false; break;
                }
                if (!valid) continue;

                uint wip_type = uint.Parse(wip.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                ulong wip_id = ulong.Parse(wip.Substring(13, 16), System.Globalization.NumberStyles.AllowHexSpecifier);

                switch (Path.GetExtension(name).ToLower())
                {
                    case ".trayitem":
                        // Only the first matching .trayitem is taken. Types 1, 2 and 3 must match
                        // household, blueprint or room metadata, and type 4 is taken whatever
                        // metadata is present.
                        if (trayitem || wip_id != _metadata.Id) continue;
                             if (_metadata.Metadata.HhMetadata != null && wip_type == 1) { names.Add(name); trayitem = true; continue; }
                        else if (_metadata.Metadata.BpMetadata != null && wip_type == 2) { names.Add(name); trayitem = true; continue; }
                        else if (_metadata.Metadata.RoMetadata != null && wip_type == 3) { names.Add(name); trayitem = true; continue; }
                        else if (wip_type == 4) { names.Add(name); trayitem = true; continue; }
                        continue;

                    case ".householdbinary":
                        if (wip_type != 0 || wip_id != _metadata.Id || _metadata.Metadata.HhMetadata == null) continue;
                        names.Add(name); ++h; continue;

                    case ".blueprint":
                        if (wip_type != 0 || wip_id != _metadata.Id || _metadata.Metadata.BpMetadata == null) continue;
                        names.Add(name); ++b; continue;

                    case ".room":
                        if (wip_type != 0 || wip_id != _metadata.Id || _metadata.Metadata.RoMetadata == null) continue;
                        names.Add(name); ++r; continue;

                    case ".hhi":
                        if (_metadata.Metadata.HhMetadata == null || wip_id != _metadata.Id || ((wip_type & 255) != 2 && (wip_type & 255) != 3)) continue;
                        names.Add(name); ++hhi; continue;

                    case ".bpi":
                        // 4294963455 is 0xFFFFF0FF, so bits 8 to 11 are ignored; for example, type
                        // 0x00000302 passes as 2.
                        if (_metadata.Metadata.BpMetadata == null || wip_id != _metadata.Id || ((wip_type & 4294963455) != 2 && (wip_type & 4294963455) != 3)) continue;
                        names.Add(name); ++bpi; continue;

                    case ".rmi":
                        if (_metadata.Metadata.RoMetadata == null || wip_id != _metadata.Id || ((wip_type & 4294963455) != 2 && (wip_type & 4294963455) != 3)) continue;
                        names.Add(name); ++rmi; continue;

                    case ".sgi":
                        // 4294967055 is 0xFFFFFF0F, so bits 4 to 7 are ignored. Unlike the other
                        // kinds, the ID must equal one of the family's sim IDs rather than the
                        // item ID.
                        if ((wip_type & 4294967055) != 3) continue;
                        if (_metadata.Metadata.HhMetadata == null) continue;
                        if (_metadata.Metadata.HhMetadata.SimData.FirstOrDefault(k => k.Id == wip_id) == null) continue;
                        names.Add(name); ++sgi; continue;

                    default:
                        continue;
                }
            }

            // Throws when no .trayitem matched, even if other files were collected.
            if (!trayitem) throw new Exception("Missing .trayitem file");
            return names.ToArray();
        }

        /// <summary>
        /// Builds the full paths of the files the item should have, in the opened file's directory,
        /// with the opened file always first. Most names are built from metadata, and only the .hhi
        /// pair is looked up on disk. Existence is not checked here; the overload with out
        /// parameters does that.
        /// </summary>
        public string[] GetFiles()
        {
            if (this._filename == null)
                throw new InvalidOperationException("Cannot get the list of files when open from stream.");

            List<string> names = new List<string>(5);
            names.Add(this._filename);

            string root = Path.GetDirectoryName(this._filename);

            // The non-short-circuit OR evaluates both range checks; any type outside
            // Household to AllTypes is rejected before paths are built.
            if (_metadata.Type < ExchangeItemTypes.Household | _metadata.Type > ExchangeItemTypes.AllTypes)
                throw new NotSupportedException("Type '" + this._metadata.Type + "' is not supported!");

            // An AllTypes item includes each section whose sub-metadata is present. A single-type
            // item includes only its own section and reads its sub-metadata without a null check.
            if (_metadata.Type == ExchangeItemTypes.Household ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.HhMetadata != null))
            {
                names.Add(Path.Combine(root, string.Format("0x00000000!0x{0:x16}.householdbinary", _metadata.Id)));

                // The wildcard pattern only narrows the search. Each hit is checked again for
                // length, a 02 or 03 suffix, and six hex digits in either case.
                IEnumerable<string> foundHhiFileNames = Directory.EnumerateFiles(root, string.Format("0x??????0?!0x{0:x16}.hhi", _metadata.Id), SearchOption.TopDirectoryOnly);
                int foundHhi = 0;
                foreach (string filename in foundHhiFileNames)
                {
                    string temp = Path.GetFileNameWithoutExtension(filename);
                    if (temp.Length != 29) continue;
                    string tempPart1 = temp.Substring(2, 6);
                    string tempPart2 = temp.Substring(8, 2);

                    if (tempPart2 != "02" && tempPart2 != "03") continue;

                    int tempTemp = 0;
                    for (int i = 0; i < 6; i++)
                    {
                        if (tempPart1[i] >= '0' && tempPart1[i] <= '9'
                            || tempPart1[i] >= 'A' && tempPart1[i] <= 'F'
                            || tempPart1[i] >= 'a' && tempPart1[i] <= 'f')
                        {
                            tempTemp++;
                        }
                    }
                    if (tempTemp != 6) continue;
                    names.Add(filename);
                    foundHhi++;
                }
                // If no .hhi is found, both names are added with ? for the six unknown digits. If
                // one is found, its partner with the same six digits and the other suffix is
                // added; for example, a found 0x1a2b3c02 adds 0x1a2b3c03. If two or more are
                // found, only those are listed.
                if (foundHhi <= 1)
                {
                    if (foundHhi == 0)
                    {
                        names.Add(Path.Combine(root, string.Format("0x??????02!0x{1:x16}.hhi", 0, _metadata.Id)));
                        names.Add(Path.Combine(root, string.Format("0x??????03!0x{1:x16}.hhi", 0, _metadata.Id)));
                    }
                    else
                    {
                        string temp = Path.GetFileNameWithoutExtension(names[names.Count - 1]);
                        // temp[9] is the last type digit, the 2 or 3 checked above, of the single
                        // .hhi just added.
                        if (temp[9] == '2')
                        {
                            names.Add(Path.Combine(root, string.Format("0x{0}03!0x{1:x16}.hhi", temp.Substring(2, 6), _metadata.Id)));
                        }
                        else if (temp[9] == '3')
                        {
                            names.Add(Path.Combine(root, string.Format("0x{0}02!0x{1:x16}.hhi", temp.Substring(2, 6), _metadata.Id)));
                        }
                    }
                }

                // Adds one .sgi per family member, numbered from 1 and named by that sim's ID, so
                // SimData must hold at least FamilySize entries. For example, member index 1 gives
                // 0x00000023 with that sim's ID.
                uint count = (uint)_metadata.Metadata.HhMetadata.FamilySize;

                for (int i = 0; i < count; i++)
                {
                    names.Add(Path.Combine(root, string.Format("0x{0:x7}3!0x{1:x16}.sgi", i + 1, _metadata.Metadata.HhMetadata.SimData[i].Id)));
                }
            }
            if (_metadata.Type == ExchangeItemTypes.Blueprint ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.BpMetadata != null))
            {
                names.Add(Path.Combine(root, string.Format("0x00000000!0x{0:x16}.blueprint", _metadata.Id)));

                // Thumbnail 0 has both a 02 and a 03 image, and each later thumbnail has only a
                // 03. For example, NumThumbnails 3 adds types 0x00000002, 0x00000003, 0x00000103
                // and 0x00000203.
                names.Add(Path.Combine(root, string.Format("0x{0:x6}02!0x{1:x16}.bpi", 0, _metadata.Id)));
                names.Add(Path.Combine(root, string.Format("0x{0:x6}03!0x{1:x16}.bpi", 0, _metadata.Id)));
                for (int i = 1; i < _metadata.Metadata.BpMetadata.NumThumbnails; i++)
                {
                    names.Add(Path.Combine(root, string.Format("0x{0:x6}03!0x{1:x16}.bpi", i, _metadata.Id)));

                }
            }
            if (_metadata.Type == ExchangeItemTypes.Room ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.RoMetadata != null))
            {
                // A room always has one fixed pair of images, types 0x00000002 and 0x00000003.
                names.Add(Path.Combine(root, string.Format("0x00000000!0x{0:x16}.room", _metadata.Id)));
                names.Add(Path.Combine(root, string.Format("0x{0:x6}02!0x{1:x16}.rmi", 0, _metadata.Id)));
                names.Add(Path.Combine(root, string.Format("0x{0:x6}03!0x{1:x16}.rmi", 0, _metadata.Id)));
            }
            return names.ToArray();
        }

        /// <summary>
        /// Runs GetFiles and then checks each name. Missing files, and names whose type, ID or
        /// sub-metadata do not fit their extension, set containsErrors and add their index to
        /// failedIndice. Parsing expects every name, the opened file included, in the 29-character
        /// layout. Throws when no fitting .trayitem was seen.
        /// </summary>
        public string[] GetFiles(out bool containsErrors, out List<int> failedIndice)
        {
            var files = GetFiles();
            var failingFileIndices = new List<int>();

            containsErrors = false;

            bool trayitem = false;
            int h = 0, b = 0, r = 0, hhi = 0, bpi = 0, rmi = 0, sgi = 0;

            int i = 0;
            // i is the index into files. The missing-file branch and the end of the loop each
            // advance it exactly once per name.
            foreach (string name in files)
            {
                if (!File.Exists(name))
                {
                    containsErrors = true;
                    failingFileIndices.Add(i++);
                    continue;
                }


                string wip = Path.GetFileNameWithoutExtension(name);

                uint wip_type = uint.Parse(wip.Substring(2, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                ulong wip_id = ulong.Parse(wip.Substring(13, 16), System.Globalization.NumberStyles.AllowHexSpecifier);

                switch (Path.GetExtension(name).ToLower())
                {
                    case ".trayitem":
                        // A .trayitem that fits no rule, or any .trayitem after the first fitting
                        // one, falls through and is flagged.
                        if (!trayitem && wip_id == _metadata.Id)
                        {
                            if (_metadata.Metadata.HhMetadata != null && wip_type == 1) { trayitem = true; break; }
                            if (_metadata.Metadata.BpMetadata != null && wip_type == 2) { trayitem = true; break; }
                            if (_metadata.Metadata.RoMetadata != null && wip_type == 3) { trayitem = true; break; }
                            if (wip_type == 4) { trayitem = true; break; }
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    case ".householdbinary":
                        if (wip_type == 0 && wip_id == _metadata.Id && _metadata.Metadata.HhMetadata != null)
                        {
                            ++h;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;
                    case ".blueprint":
                        if (wip_type == 0 && wip_id == _metadata.Id && _metadata.Metadata.BpMetadata != null)
                        {
                            ++b;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;
                    case ".room":
                        if (wip_type == 0 && wip_id == _metadata.Id && _metadata.Metadata.RoMetadata != null)
                        {
                            ++r;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    case ".hhi":
                        if (_metadata.Metadata.HhMetadata != null && wip_id == _metadata.Id &&
                            ((wip_type & 255) == 2 || (wip_type & 255) == 3))
                        {
                            ++hhi;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    case ".bpi":
                        // 4294902015 is 0xFFFF00FF and 4294967040 is 0xFFFFFF00, so bits 8 and up
                        // hold the thumbnail index, which must be below NumThumbnails. For
                        // example, 0x00000103 gives suffix 3 and index 1, which is accepted when
                        // there are at least 2 thumbnails.
                        if (_metadata.Metadata.BpMetadata != null && wip_id == _metadata.Id &&
                            ((wip_type & 4294902015) == 2 || (wip_type & 4294902015) == 3)
                            && ((wip_type & 4294967040) >> 8) < _metadata.Metadata.BpMetadata.NumThumbnails)
                        {
                            ++bpi;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    case ".rmi":
                        // Room images must have type exactly 2 or 3, with no index bits.
                        if (_metadata.Metadata.RoMetadata != null && wip_id == _metadata.Id &&
                            (wip_type == 2 || wip_type == 3))
                        {
                            ++rmi;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    case ".sgi":
                        // 240 is 0xF0, so bits 4 to 7 hold the member number, which must be from 1
                        // to FamilySize, and the remaining bits must equal 3. For example,
                        // 0x00000023 is member 2. The file ID is not compared.
                        if ((wip_type & 4294967055) == 3 && _metadata.Metadata.HhMetadata != null &&
                            (wip_type & 240) != 0 &&
                            (wip_type & 240) >> 4 <= _metadata.Metadata.HhMetadata.FamilySize)
                        {
                            ++sgi;
                            break;
                        }

                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;

                    // Any other extension is flagged.
                    default:
                        containsErrors = true;
                        failingFileIndices.Add(i);
                        break;
                }
                i++;
            }

            if (!trayitem)
            {
                containsErrors = true;
                throw new Exception("Missing .trayitem file");
            }
            failedIndice = failingFileIndices;
            return files;
        }

        /// <summary>
        /// Same name set as GetFiles, but with bare file names and the tray item name for each
        /// kind; AllTypes items also list a type 4 tray item. The opened file name is put
        /// first when it is not already listed.
        /// </summary>
        public string[] GetFilesWithoutPath()
        {
            List<string> names = new List<string>(5);

            if (_metadata.Type < ExchangeItemTypes.Household | _metadata.Type > ExchangeItemTypes.AllTypes)
                throw new NotSupportedException("Type '" + this._metadata.Type + "' is not supported!");

            if (_metadata.Type == ExchangeItemTypes.AllTypes)
            {
                names.Add(string.Format("0x00000004!0x{0:x16}.trayitem", _metadata.Id));
            }
            if (_metadata.Type == ExchangeItemTypes.Household ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.HhMetadata != null))
            {
                names.Add(string.Format("0x00000001!0x{0:x16}.trayitem", _metadata.Id));
                names.Add(string.Format("0x00000000!0x{0:x16}.householdbinary", _metadata.Id));

                // Unlike GetFiles, nothing is searched on disk, so both .hhi names always carry ?
                // for the six unknown digits.
                names.Add(string.Format("0x??????02!0x{0:x16}.hhi", _metadata.Id));
                names.Add(string.Format("0x??????03!0x{0:x16}.hhi", _metadata.Id));

                uint count = (uint)_metadata.Metadata.HhMetadata.FamilySize;

                for (int i = 0; i < count; i++)
                {
                    names.Add(string.Format("0x{0:x7}3!0x{1:x16}.sgi", i + 1, _metadata.Metadata.HhMetadata.SimData[i].Id));
                }
            }
            if (_metadata.Type == ExchangeItemTypes.Blueprint ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.BpMetadata != null))
            {
                names.Add(string.Format("0x00000002!0x{0:x16}.trayitem", _metadata.Id));
                names.Add(string.Format("0x00000000!0x{0:x16}.blueprint", _metadata.Id));

                names.Add(string.Format("0x{0:x6}02!0x{1:x16}.bpi", 0, _metadata.Id));
                names.Add(string.Format("0x{0:x6}03!0x{1:x16}.bpi", 0, _metadata.Id));

                for (int i = 1; i < _metadata.Metadata.BpMetadata.NumThumbnails; i++)
                {
                    names.Add(string.Format("0x{0:x6}03!0x{1:x16}.bpi", i, _metadata.Id));
                }
            }
            if (_metadata.Type == ExchangeItemTypes.Room ||
                (_metadata.Type == ExchangeItemTypes.AllTypes && this._metadata.Metadata.RoMetadata != null))
            {
                names.Add(string.Format("0x00000003!0x{0:x16}.trayitem", _metadata.Id));
                names.Add(string.Format("0x00000000!0x{0:x16}.room", _metadata.Id));

                names.Add(string.Format("0x{0:x6}02!0x{1:x16}.rmi", 0, _metadata.Id));
                names.Add(string.Format("0x{0:x6}03!0x{1:x16}.rmi", 0, _metadata.Id));
            }

            // The check uses the bare name, so an opened file already built above is not listed
            // twice.
            if (!string.IsNullOrWhiteSpace(_filename) && !names.Contains(Path.GetFileName(_filename)))
            {
                names.Insert(0, Path.GetFileName(_filename));
            }
            return names.ToArray();
        }

        /// <summary>
        /// Folds the 64-bit ID by XORing its high and low 32-bit halves; for example, ID
        /// 0x0000000100000002 gives 1 ^ 2 = 3. This matches Equals, which compares only the ID.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Metadata.Id == 0) return 0;
            return (int)((this.Metadata.Id >> 32) ^ ((this.Metadata.Id << 32) >> 32));
        }

        public override bool Equals(object obj)
        {
            // The same reference returns true at once. Otherwise any two items with equal metadata
            // IDs are equal, whatever their file names or types.
            if (base.Equals(obj)) return true;

            TrayItem other = obj as TrayItem;
            if (other == null) return false;

            return this.Metadata.Id == other.Metadata.Id;
        }

        public override string ToString()
        {
            if (this.Metadata != null)
            {
                // A nonzero modifier ID adds the modifier's name to the text.
                if( this.Metadata.ModifierId != 0 )
                    return string.Format( "{0}, type: {1}, creator: {2}, modifier: {3}", this.Metadata.Name, this.Metadata.Type, this.Metadata.CreatorName, this.Metadata.ModifierName );
                return string.Format( "{0}, type: {1}, creator: {2}", this.Metadata.Name, this.Metadata.Type, this.Metadata.CreatorName );
            }
            return base.ToString();
        }

        public void Save(string filename)
        {
            // File.Create replaces any existing file at that path.
            using (FileStream stream = File.Create(filename))
            {
                this.Save(stream);
            }
        }

        /// <summary>
        /// Writes the type word, a zero size word and then the metadata, and finally returns to
        /// offset 4 to write the real size. The stream must be seekable and start empty, because
        /// the size is taken from its total length. Afterwards the position is 8, not the end.
        /// </summary>
        public void Save(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream");

            try
            {
                stream.Write(BitConverter.GetBytes(this._type), 0, 4);
                stream.Write(new byte[4], 0, 4);
                ProtoFactory.CreateStream(this.Metadata, stream);

                stream.Seek(4, System.IO.SeekOrigin.Begin);
                // The size excludes the 8-byte header; for a stream of 108 bytes it writes 100.
                // Errors are written to the console and then passed on to the caller.
                stream.Write(BitConverter.GetBytes((uint)(stream.Length - 8)), 0, 4);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }
    }
}
