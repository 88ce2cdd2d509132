/*
 * Collects keyed resources and writes them as a package with the 'DBPF' identifier: a header, each
 * resource's bytes in insertion order (optionally zlib-compressed), then an index. Save drives the
 * order. WriteData records each Entry's offset and sizes, WriteIndex serializes them, and the
 * index size and position are then patched into the header. The target stream must be seekable,
 * and AddEntry must have run at least once, since the header and index read the entry list.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SharpCompress.Compressors;
using SharpCompress.Compressors.Deflate;

namespace Sims4.GameData
{
	public class PackageWriter
	{
		/// <summary>
		/// Represents one resource. Offset, size and sizeDecompressed are filled in by WriteData
		/// and then read by WriteIndex.
		/// </summary>
		private class Entry
		{
			public readonly uint Type;
			public readonly uint Group;
			public readonly ulong Instance;

			public readonly Stream Data;
			public readonly Package.CompressionType CompressionType;

			public uint offset;
			public uint size;
			public uint sizeDecompressed;

			public Entry(uint type, uint group, ulong instance, Stream data = null,
				Package.CompressionType compressionType = Package.CompressionType.Uncompressed)
			{
				Type = type;
				Group = group;
				Instance = instance;
				Data = data;
				CompressionType = compressionType;
			}
		}


		/// <summary>
		/// The list is created lazily by the first AddEntry. Insertion order is the order of both
		/// data and index records.
		/// </summary>
		private List<Entry> entries;
		private CompressionLib mCompressionLib;

		public PackageWriter(int capacity, CompressionLib compressionLib = CompressionLib.Default)
		{
			Capacity = capacity;
			mCompressionLib = compressionLib;
		}


		public int Capacity { get; set; }

		public CompressionLib CompressionLib
		{
			get { return mCompressionLib; }
		}



		public void AddEntry(uint type, uint group, ulong instance, Stream data,
			bool compress = false,
			Package.CompressionType compressionType = Package.CompressionType.Uncompressed)
		{
			if (entries == null) {
				entries = new List<Entry>(Capacity);
			}

			// Unknown compression types throw NotSupportedException before anything is stored.
			switch (compressionType) {
				case Package.CompressionType.Uncompressed:
				case Package.CompressionType.ZLIB:
				case Package.CompressionType.StreamableCompression:
				case Package.CompressionType.InternalCompression:
					break;
				case Package.CompressionType.DeletedRecord:
					// the entry should not have any associated DBPF data
					if (data != null) data = null;
					break;
				default:
					throw new NotSupportedException();
			}

			// Because of this, every entry without data is a DeletedRecord, which WriteData gives
			// zero sizes.
			if (data == null && compressionType != Package.CompressionType.DeletedRecord) {
				// assume this is a deleted record
				compressionType = Package.CompressionType.DeletedRecord;
			}

			entries.Add(new Entry(type, group, instance, data, compressionType));
		}

		public void Save(string filename)
		{
			// File.OpenWrite does not truncate an existing file, so the length is cut to what Save
			// wrote to drop leftover bytes.
			using (var fileStream = File.OpenWrite(filename)) {
				Save(fileStream);
				fileStream.SetLength(fileStream.Position);
			}
		}

		public void Save(Stream stream)
		{
			var updatedPackage = new Package();

			// The writer is not disposed, so the caller's stream stays open.
			var writer = new BinaryWriter(stream);

			// Data must precede the index, because WriteIndex reads the offsets and sizes that
			// WriteData records.
			WriteHeader(writer);
			WriteData(writer);

			long indexOffset = stream.Position;
			uint indexSize = WriteIndex(writer);
			stream.Flush();

			// update header (specific fields)
			long currentPosition = stream.Position;

			// index record size
			stream.Seek(44, SeekOrigin.Begin);
			// The returned index size overwrites the header field at byte 44, which WriteHeader
			// left as zero.
			writer.Write(indexSize);

			// index record position
			stream.Seek(64, SeekOrigin.Begin);
			// indexOffset is a long, so 8 bytes are written at byte 64.
			writer.Write(indexOffset);

			// eof
			stream.Seek(currentPosition, SeekOrigin.Begin);
			stream.Flush();
		}

		private void WriteHeader(BinaryWriter writer)
		{
			var header = CreateDefaultHeader();
			header.mnIndexRecordEntryCount = (uint)entries.Count;

			writer.Write(header.mnFileIdentifier);

			writer.Write(header.mnFileVersion.major);
			writer.Write(header.mnFileVersion.minor);

			writer.Write(header.mnUserVersion.major);
			writer.Write(header.mnUserVersion.minor);

			writer.Write(header.unused1);

			writer.Write(header.mnCreationTime);
			writer.Write(header.mnUpdatedTime);

			writer.Write(header.unused2);

			writer.Write(header.mnIndexRecordEntryCount);
			writer.Write(header.mnIndexRecordPositionLow); // deprecated as of 0x200
			writer.Write(header.mnIndexRecordSize); // size (length), low

			writer.Write(header.unused3[0]);
			writer.Write(header.unused3[1]);
			writer.Write(header.unused3[2]);

			writer.Write(header.unused4);

			writer.Write(header.mnIndexRecordPosition); // only supported in > 0x200

			writer.Write(header.unused5[0]);
			writer.Write(header.unused5[1]);
			writer.Write(header.unused5[2]);
			writer.Write(header.unused5[3]);
			writer.Write(header.unused5[4]);
			writer.Write(header.unused5[5]);
		}

		private void WriteData(BinaryWriter writer)
		{
			uint length = 0;
			// seekStart is the real data start, but offsets are computed as length + 96, which
			// presumes the header ends at byte 96.
			long seekStart = writer.BaseStream.Position;
			foreach (var entry in entries) {
				// length sums the sizes of the earlier entries. After entries of 50 and 30 bytes,
				// the third gets offset 176.
				entry.offset = length + 96;

				if (entry.Data != null) {
					if (entry.CompressionType == Package.CompressionType.ZLIB) {
						using (var memStream = new MemoryStream()) {
							// Default and Internal share the SharpCompress path, and only Bugged
							// uses the Ionic one.
							switch (mCompressionLib) {
								case CompressionLib.Default:
								case CompressionLib.Internal:
								case CompressionLib.Enhanced:
									CompressDataEnhanced(entry.Data, memStream);
									break;
								case CompressionLib.Bugged:
									CompressDataBugged(entry.Data, memStream);
									break;
							}

							memStream.Flush();
							memStream.Seek(0, SeekOrigin.Begin);
							memStream.CopyTo(writer.BaseStream);

							writer.Flush();
						}

						// Size is the number of bytes this entry added. With data starting at 96,
						// 100 bytes before it and the stream at 246 afterwards, 246 - 96 - 100 =
						// 50.
						entry.size = (uint) (writer.BaseStream.Position - seekStart - length);
						// The decompressed size is the source stream's full length, while size is
						// the compressed byte count.
						entry.sizeDecompressed = (uint) entry.Data.Length;
					} else {
						entry.Data.CopyTo(writer.BaseStream);

						entry.size = (uint) (writer.BaseStream.Position - seekStart - length);
						entry.sizeDecompressed = entry.size;
					}
				} else {
					entry.size = 0;
					entry.sizeDecompressed = 0;
				}

				length += entry.size;
			}
		}

		private uint WriteIndex(BinaryWriter writer)
		{
			// Every field starts marked constant, and a flag is cleared when any entry differs
			// from entry 0 in that field. For the instance, only the upper 32 bits are compared.
			var flags = Package.Flags.constantType
				| Package.Flags.constantGroup
				| Package.Flags.constantInstanceEx;

			// find constant flags
			if (entries == null) {
				entries = new List<Entry>(Capacity);
			}
			uint type = entries[0].Type;
			uint group = entries[0].Group;
			ulong instanceUpper = entries[0].Instance & 0xFFFFFFFF00000000UL;
			for (int i = 1; i < entries.Count; i++) {
				if ((flags & Package.Flags.constantType) == Package.Flags.constantType
					&& entries[i].Type != type)
					flags &= ~Package.Flags.constantType;

				if ((flags & Package.Flags.constantGroup) == Package.Flags.constantGroup
					&& entries[i].Group != group)
					flags &= ~Package.Flags.constantGroup;

				if ((flags & Package.Flags.constantInstanceEx) == Package.Flags.constantInstanceEx
					&& (entries[i].Instance & 0xFFFFFFFF00000000UL) != instanceUpper)
					flags &= ~Package.Flags.constantInstanceEx;

				// Once no flag remains, later entries cannot change the result.
				if ((uint) flags == 0)
					break;
			}
			writer.Write((uint) flags);

			// A full record is 32 bytes: seven 4-byte fields and two 2-byte values. Each constant
			// field, written once here, removes 4 bytes from every record.
			uint sizeOfIndex = 32;
			if ((uint) flags != 0) {
				if ((flags & Package.Flags.constantType) == Package.Flags.constantType) {
					sizeOfIndex -= 4;
					writer.Write(type);
				}
				if ((flags & Package.Flags.constantGroup) == Package.Flags.constantGroup) {
					sizeOfIndex -= 4;
					writer.Write(group);
				}
				if ((flags & Package.Flags.constantInstanceEx) == Package.Flags.constantInstanceEx) {
					sizeOfIndex -= 4;
					writer.Write((uint) ((instanceUpper & 0xFFFFFFFF00000000UL) >> 32));
				}
			}

			// The returned value is the whole index size: 4 flag bytes, 4 per constant field, and
			// one record per entry. With all three constant and 2 entries, it is 36 - 20 = 16 plus
			// 20 * 2 = 56.
			uint indexOffset = (36 - sizeOfIndex);
			indexOffset += (sizeOfIndex * (uint) entries.Count);

			foreach (var entry in entries) {
				if ((flags & Package.Flags.constantType) == 0)
					writer.Write(entry.Type);

				if ((flags & Package.Flags.constantGroup) == 0)
					writer.Write(entry.Group);

				if ((flags & Package.Flags.constantInstanceEx) == 0)
					writer.Write((uint) ((entry.Instance & 0xFFFFFFFF00000000UL) >> 32));

				writer.Write((uint) (entry.Instance & 0xFFFFFFFFUL));

				writer.Write((entry.offset & 0xFFFFFFFFU));
				// Size is kept to 31 bits, and the high bit is always set.
				writer.Write((entry.size & 0x7FFFFFFFU) | 0x80000000U);

				writer.Write(entry.sizeDecompressed);

				writer.Write((ushort) entry.CompressionType);
				writer.Write((ushort) 1); // committed
			}

			return indexOffset;
		}

		private void CompressDataInternal(Stream input, Stream output)
		{
			CompressDataEnhanced(input, output);
		}

		/// <summary>
		/// Writes a zlib stream at best compression into output. Disposing the ZlibStream at the
		/// end of the using block completes the compressed data.
		/// </summary>
		private void CompressDataEnhanced(Stream input, Stream output)
		{
			// The non-disposing wrapper keeps the output stream open, so the caller can still rewind the
			// buffer and copy it.
			using (var zlibStream = new ZlibStream(SharpCompress.IO.NonDisposingStream.Create(output, false),
				CompressionMode.Compress, CompressionLevel.BestCompression)) {
				input.CopyTo(zlibStream);
				zlibStream.Flush();
			}
		}

		private void CompressDataBugged(Stream input, Stream output)
		{
			// The final true keeps output open after disposal, so WriteData can rewind and copy
			// the buffer.
			using (var zlibStream = new Ionic.Zlib.ZlibStream(output,
				Ionic.Zlib.CompressionMode.Compress,
				Ionic.Zlib.CompressionLevel.BestCompression,
				true)) {
				input.CopyTo(zlibStream);
				zlibStream.Flush();
			}
		}

		/// <summary>
		/// Builds a header template whose entry count, index size and index position are zero.
		/// WriteHeader sets the count, and Save patches the index size and position.
		/// </summary>
		private Package.PPHeader CreateDefaultHeader()
		{
			return new Package.PPHeader {
				mnFileIdentifier = 0x46504244, // 'DBPF'
				mnFileVersion = new Package.PPVersion(2, 1),
				mnUserVersion = new Package.PPVersion(0, 0),
				unused1 = 0,
				mnCreationTime = 0,
				mnUpdatedTime = 0,
				unused2 = 0,
				mnIndexRecordEntryCount = 0, // will be updated later
				mnIndexRecordPositionLow = 0,
				mnIndexRecordSize = 0,
				unused3 = new uint[3] {0, 0, 0},
				unused4 = 3,
				mnIndexRecordPosition = 0, // will be set later
				unused5 = new uint[6] {0, 0, 0xFFFF, 0, 0, 0},
			};
		}
	}
}
