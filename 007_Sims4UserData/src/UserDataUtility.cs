using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;
using DRASANEX.Sims4.Network.Consts;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using Sims4.UserData.Compression;
using SeldaZa.Drawing;

namespace Sims4.UserData
{
	/// <summary>
	/// Various utility functions for manipulating SimS4 user content.
	/// </summary>
	public static class Utility
	{
		public static string GetFileTypeDescription(string filetype)
		{
			string TypeString;
			if (filetype.StartsWith("."))
			{
				TypeString = filetype.TrimStart('.').ToUpper();
			}
			else
			{
				TypeString = Path.GetFileNameWithoutExtension(filetype).TrimStart('.').ToUpper();
			}
			bool French = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr";
			switch (TypeString)
			{
				case "TRAYITEM": return (French ? "Contenu Galerie" : "Gallery Content") + $" ({TypeString})";
				case "HOUSEHOLDBINARY": return (French ? "Foyer" : "Household") + $" ({TypeString})";
				case "BLUEPRINT": return (French ? "Terrain" : "Lot") + $" ({TypeString})";
				case "ROOM": return (French ? "Pièce" : "Room") + $" ({TypeString})";
				case "SGI": return (French ? "Image Sim de la Galerie" : "Sim Gallery Image") + $" ({TypeString})";
				case "HHI": return (French ? "Image Foyer" : "Household Image") + $" ({TypeString})";
				case "BPI": return (French ? "Image Terrain" : "BluePrint Image") + $" ({TypeString})";
				case "RMI": return (French ? "Image Pièce" : "Room Image") + $" ({TypeString})";
			}
			return (French ? "Fichier" : "File") + $" {TypeString}";
		}

		public static string TrayItemTypeToString(ExchangeItemTypes trayitem)
		{
			bool French = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr";
			switch (trayitem)
			{
				case ExchangeItemTypes.Household:
					if (French)
						return "Foyer";
					break;
				case ExchangeItemTypes.Blueprint: return French ? "Terrain" : "Lot";
				case ExchangeItemTypes.Room:
					if (French)
						return "Pièce";
					break;
			}
			return trayitem.ToString();
		}

		public static bool IsFileValid(string filename, ExchangeItemTypes type)
		{
			string ext = Path.GetExtension(filename).ToLower();
			switch (type)
			{
				case ExchangeItemTypes.Household:
					if (ext == ".trayitem" || ext == ".householdbinary" || ext == ".hhi" || ext == ".sgi")
						return true;
					break;
				case ExchangeItemTypes.Blueprint:
					if (ext == ".trayitem" || ext == ".blueprint" || ext == ".bpi")
						return true;
					break;
				case ExchangeItemTypes.Room:
					if (ext == ".trayitem" || ext == ".room" || ext == ".rmi")
						return true;
					break;
				case ExchangeItemTypes.AllTypes:
					switch (ext)
					{
						case ".trayitem":
						case ".householdbinary":
						case ".blueprint":
						case ".room":
						case ".hhi":
						case ".bpi":
						case ".rmi":
						case ".sgi":
							return true;
					}
					break;
			}
			return false;
		}

		#region 7-Bit Encoding
		public static Int16 Read7BitEncodedInt16(BinaryReader br) {
			int length;
			return (Int16)Read7BitEncodedInt32(br, out length);
		}

		public static Int16 Read7BitEncodedInt16(Stream stream) {
			int length;
			return (Int16)Read7BitEncodedInt32(stream, out length);
		}

		public static Int16 Read7BitEncodedInt16(byte[] data, int start) {
			int length;
			return (Int16)Read7BitEncodedInt32(data, start, out length);
		}

		public static Int32 Read7BitEncodedInt32(BinaryReader br) {
			int length;
			return Read7BitEncodedInt32(br, out length);
		}

		public static Int32 Read7BitEncodedInt32(Stream stream) {
			int length;
			return Read7BitEncodedInt32(stream, out length);
		}

		public static Int32 Read7BitEncodedInt32(byte[] data, int start) {
			int length;
			return Read7BitEncodedInt32(data, start, out length);
		}

		public static Int64 Read7BitEncodedInt64(BinaryReader br) {
			int length;
			return Read7BitEncodedInt64(br, out length);
		}

		public static Int64 Read7BitEncodedInt64(Stream stream) {
			int length;
			return Read7BitEncodedInt64(stream, out length);
		}

		public static Int64 Read7BitEncodedInt64(byte[] data, int start) {
			int length;
			return Read7BitEncodedInt64(data, start, out length);
		}
		
		public static Int16 Read7BitEncodedInt16(BinaryReader br, out int length) {
			return (Int16)Read7BitEncodedInt32(br, out length);
		}

		public static Int16 Read7BitEncodedInt16(Stream stream, out int length) {
			return (Int16)Read7BitEncodedInt32(stream, out length);
		}
		public static Int16 Read7BitEncodedInt16(byte[] data, int start, out int length) {
			return (Int16)Read7BitEncodedInt32(data, start, out length);
		}

		public static Int32 Read7BitEncodedInt32(BinaryReader br, out int length) {
			Int32 tmpResult = 0;

			int shift = 0;
			length = 0;
			while (shift != 5 * 7) {
				Byte b = br.ReadByte();
				++length;
				tmpResult |= (Int32)(b & 0x7F) << shift;

				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}

		public static Int32 Read7BitEncodedInt32(Stream stream, out int length) {
			Int32 tmpResult = 0;

			int shift = 0;
			length = 0;
			while (shift != 5 * 7) {
				int b = stream.ReadByte();
				if (b == -1 && shift == 0)
					return -1;
				++length;
				tmpResult |= (b & 0x7f) << shift;
				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}

		public static Int32 Read7BitEncodedInt32(byte[] data, int start, out int length) {
			Int32 tmpResult = 0;
			int shift = 0;
			length = 0;
			while (shift != 5 * 7) {
				byte b = data[start++];
				++length;
				tmpResult |= (Int32)(b & 0x7F) << shift;

				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}


		public static Int64 Read7BitEncodedInt64(BinaryReader br, out int length) {
			Int64 tmpResult = 0;

			int shift = 0;
			length = 0;
			while (shift != 9 * 7 + 4) {
				Int64 b = br.ReadByte();
				++length;
				tmpResult |= (Int64)(b & 0x7F) << shift;

				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}

		public static Int64 Read7BitEncodedInt64(Stream stream, out int length) {
			Int64 tmpResult = 0;

			int shift = 0;
			length = 0;
			while (shift != 9 * 7 + 4) {
				Int64 b = stream.ReadByte();
				if (b == -1 && shift == 0)
					return -1;
				++length;
				tmpResult |= (b & 0x7f) << shift;
				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}


		public static Int64 Read7BitEncodedInt64(byte[] data, int start, out int length) {
			Int64 tmpResult = 0;

			int shift = 0;
			length = 0;
			while (shift != 9 * 7 + 4) {
				Int64 b = data[start++];
				++length;
				tmpResult |= (Int64)(b & 0x7F) << shift;

				if ((b & 0x80) == 0) {
					return tmpResult;
				}

				shift += 7;
			}
			return tmpResult;
		}

		public static void Write7BitEncodedInt(BinaryWriter store, Int64 value) {
			UInt64 tmpValue = (UInt64)value;

			while (tmpValue >= 0x80) {
				store.Write((byte)(tmpValue | 0x80));
				tmpValue >>= 7;
			}
			store.Write((byte)tmpValue);
		}

		public static int Get7BitEncodingLength(Int16 value) {
			int result = 1;
			UInt16 tmpValue = (UInt16)value;

			while (tmpValue >= 0x80) {
				++result;
				tmpValue >>= 7;
			}
			return result;
		}

		public static int Get7BitEncodingLength(Int32 value) {
			int result = 1;
			UInt32 tmpValue = (UInt32)value;

			while (tmpValue >= 0x80) {
				++result;
				tmpValue >>= 7;
			}
			return result;
		}

		public static int Get7BitEncodingLength(Int64 value) {
			int result = 1;
			UInt64 tmpValue = (UInt64)value;

			while (tmpValue >= 0x80) {
				++result;
				tmpValue >>= 7;
			}
			return result;
		}

		public static byte[] Get7BitEncodingBytes(Int16 value) {
			if (value == 0)
				return new byte[] { 0 };

			List<byte> resultBytes = new List<byte>(3);
			UInt16 tmpValue = (UInt16)value;

			while (tmpValue >= 0x80) {
				resultBytes.Add((byte)(tmpValue | 0x80));
				tmpValue >>= 7;
			}
			if (tmpValue != 0)
				resultBytes.Add((byte)(tmpValue & 0x7F));
			return resultBytes.ToArray();
		}

		public static byte[] Get7BitEncodingBytes(Int32 value) {
			if (value == 0)
				return new byte[] { 0 };

			List<byte> resultBytes = new List<byte>(5);
			UInt32 tmpValue = (UInt32)value;

			while (tmpValue >= 0x80) {
				resultBytes.Add((byte)(tmpValue | 0x80));
				tmpValue >>= 7;
			}
			if (tmpValue != 0)
				resultBytes.Add((byte)(tmpValue & 0x7F));
			return resultBytes.ToArray();
		}

		public static byte[] Get7BitEncodingBytes(Int64 value) {
			if (value == 0)
				return new byte[] { 0 };

			List<byte> resultBytes = new List<byte>(9);
			UInt64 tmpValue = (UInt64)value;

			while (tmpValue >= 0x80) {
				resultBytes.Add((byte)(tmpValue | 0x80));
				tmpValue >>= 7;
			}
			if (tmpValue != 0)
				resultBytes.Add((byte)(tmpValue & 0x7F));
			return resultBytes.ToArray();
		}
		#endregion

		#region File De/encode

		/// <summary>
		/// Retrieve a read-only stream that will decode content on the fly from the given input stream.
		/// </summary>
		/// <param name="input">The stream to decode.</param>
		/// <returns>A read-only stream that decodes the content of the input stream.</returns>
		static Stream CreateDecoderStream(Stream input) {
			CryptoTransformOneCode transform = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
			return new CryptoStreamEx(input, transform, CryptoStreamMode.Read, true);
		}

		/// <summary>
		/// Retrieve a read-only stream that will encode content on the fly from the given input stream.
		/// </summary>
		/// <param name="input">The stream to encode.</param>
		/// <returns>A read-only stream that encodes the content of the input stream.</returns>
		static Stream CreateEncoderStream(Stream input) {
			CryptoTransformOneCode transform = new CryptoTransformOneCode(new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
			return new CryptoStreamEx(input, transform, CryptoStreamMode.Write, true);
		}

		/// <summary>
		/// Decode a simple obfustication of a file so that it becomes start 0x18 becomes 0x00, readable for internal processing.
		/// </summary>
		/// <param name="srcfilename">Original content filename.</param>
		/// <param name="destfilename">Decoded content filename.</param>
		/// <returns><c>true</c> if there were no errors.</returns>
		public static bool DecodeFile(string srcfilename, string destfilename) {
			using (FileStream input = File.OpenRead(srcfilename)) {
				using (FileStream output = File.Create(destfilename)) {
					return DecodeStream(input, output);
				}
			}
		}

		/// <summary>
		/// Decode a simple obfustication of a file so that it becomes start 0x18 becomes 0x00, readable for internal processing.
		/// </summary>
		/// <param name="input">Original content stream.</param>
		/// <param name="output">Decoded content stream.</param>
		/// <returns><c>true</c> if there were no errors.</returns>
		[Obsolete("See DecodeStream")]
		public static bool DecodeFile(Stream input, Stream output) {
			return DecodeStream(input, output);
		}

		/// <summary>
		/// Decode a simple obfustication of a file so that it becomes start 0x18 becomes 0x00, readable for internal processing.
		/// </summary>
		/// <param name="input">Original content stream.</param>
		/// <param name="output">Decoded content stream.</param>
		/// <returns><c>true</c> if there were no errors.</returns>
		public static bool DecodeStream(Stream input, Stream output) {
			if (input == output) {
				throw new ArgumentException("output");
			}
			if (output == null) {
				throw new ArgumentNullException("output");
			}
			if (!input.CanSeek) {
				//skip header
				byte[] buffer = new byte[24];
				input.Read(buffer, 0, buffer.Length);
			} else {
				input.Seek(24, SeekOrigin.Begin);
			}
			Stream decoder = CreateDecoderStream(input);
			decoder.CopyTo(output);
			output.Position = 0;
			return true;
		}

		/// <summary>
		/// Decode obfuscated data.
		/// </summary>
		/// <param name="data">The encoded data.</param>
		/// <returns>Decoded data.</returns>
		public static byte[] DecodeData(byte[] data) {
			using (Stream decoder = CreateDecoderStream(new MemoryStream(data))) {
				byte[] buffer = new byte[data.Length];
				decoder.Read(buffer, 0, buffer.Length);
				return buffer;
			}
		}

		/// <summary>
		/// Encode a stream so that the content is obfustated so that the input stream start is skipped and 0x18 becomes 0x00.
		/// </summary>
		/// <param name="input">The input stream of content</param>
		/// <param name="output">The output stream of the encoded result.</param>
		public static void EncodeStream(Stream input, Stream output) {
			using (Stream encoder = CreateEncoderStream(output)) {
				input.CopyTo(encoder);
			}
		}

		/// <summary>
		/// Encode a stream so that the content is obfustated so that the input stream start is skipped and 0x18 becomes 0x00.
		/// </summary>
		/// <param name="input">The input stream of content</param>
		/// <returns>The output stream of the encoded result.</returns>
		public static Stream EncodeStream(Stream input) {
			return CreateEncoderStream(input);
		}
		#endregion

		#region Image De/compression

		/// <summary>
		/// Uncompress a compressed blueprints image.
		/// </summary>
		/// <param name="srcfilename">The encoded image file.</param>
		/// <param name="destfilename">The uncompressed source image file.</param>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static bool Uncompress(string srcfilename, string destfilename) {
			if (null == srcfilename) {
				throw new ArgumentNullException("srcfilename");
			}

			if (null == destfilename) {
				throw new ArgumentNullException("destfilename");
			}
			using (FileStream input = File.OpenRead(srcfilename)) {
				using (FileStream output = File.Create(destfilename)) {
					return Uncompress(input, output);
				}
			}
		}

		[Browsable(false)]
		public static bool Uncompress(Stream input, Stream output) {
			if (input == null) {
				throw new ArgumentNullException("input");
			}
			if (output == null) {
				throw new ArgumentNullException("output");
			}

			byte[] buffer = new byte[4];
			if (input.Read(buffer, 0, 4) != 4)
				throw new InvalidDataException();
			uint sanity = BitConverter.ToUInt32(buffer, 0);

			if (input.Read(buffer, 0, 4) != 4)
				throw new InvalidDataException();
			uint datalength = BitConverter.ToUInt32(buffer, 0);
			if (datalength > int.MaxValue || (input.CanSeek && datalength > input.Length - input.Position))
				throw new InvalidDataException();
			buffer = new byte[datalength];
			input.Read(buffer, 0, (int)datalength);

			byte[] data;
			if (Snappy.Decompress(buffer, 0, (int)datalength, out data)) {
				output.Write(data, 0, data.Length);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Loads an image that contains an alpha channel.
		/// </summary>
		/// <param name="filename">The name to the file containing the image data.</param>
		/// <remarks>Images with alpha channels are usually composite images containing the "visible" image followed by the alpha image data when the format is unknown to the internal renders (e.g. the jpeg with custom headers).</remarks>
		/// <returns></returns>
		public static Image LoadImageWithAlpha(string filename) {
			// A plain JPEG's bitmap keeps reading its stream, so the file is read into memory.
			return LoadImageWithAlpha(new MemoryStream(File.ReadAllBytes(filename)));
		}

		/// <summary>
		/// Loads an image that contains an alpha channel.
		/// </summary>
		/// <param name="stream">The stream that contains image data.</param>
		/// <param name="length">Optional length, required for encrypted streams.</param>
		/// <remarks>Images with alpha channels are usually composite images containing the "visible" image followed by the alpha image data when the format is unknown to the internal renders (e.g. the jpeg with custom headers).</remarks>
		/// <returns></returns>
		public static Image LoadImageWithAlpha(Stream stream, long length = -1) {
			byte[] buffer = new byte[4];
			if (stream.Read(buffer, 0, 4) != 4) {
				throw new Exception("StreamTooShort");
			}
			Stream image;
			UInt32 count = BitConverter.ToUInt32(buffer, 0);
			if (count == 0xE0FFD8FF) { //JPEG File starts with this value followed by image data followed by lots of stuff (MFD)
				image = stream;
			} else if ((length != -1 && count == length - 24) || (stream.CanSeek && count == stream.Length - 24)) {//It is an encoded stream
				if (!stream.CanSeek) {
					buffer = new byte[20];
					stream.Read(buffer, 0, buffer.Length);
				} else {
					stream.Seek(20, SeekOrigin.Current);
				}

				byte[] imagedata;
				using (Stream decoder = CreateDecoderStream(stream)) {
					imagedata = new byte[count];
					decoder.Read(imagedata, 0, (int)count);
				}
				image = new MemoryStream(imagedata);
				buffer = new byte[4];
				if (image.Read(buffer, 0, 4) != 4) {
					throw new Exception("StreamTooShort");
				}
				UInt32 MFD = BitConverter.ToUInt32(buffer, 0);
				if (MFD != 0xE0FFD8FF) {
					throw new Exception("ResourceNotAJPEG");
				}
			} else {
				throw new InvalidDataException("NotAnImage");
			}

			buffer = new byte[18];
			if (image.Read(buffer, 0, 18) != 18) {
				throw new Exception("StreamTooShort");
			}
			if (buffer[1] != 0x10 || Encoding.ASCII.GetString(buffer, 2, 4) != "JFIF") { //not a File Interchange Format Jpeg
				throw new InvalidDataException("NotAJPEG");
			}
			if (image.Read(buffer, 0, 10) != 10) {
				throw new Exception("StreamTooShort");
			}
			Bitmap mask;
			if (Encoding.ASCII.GetString(buffer, 2, 4) == "ALFA") {//custom header
				int size = buffer[0] << 8 | buffer[1];
				buffer = new byte[size + (size % 8)];

				image.Read(buffer, 0, buffer.Length);
				using (MemoryStream imagedata = new MemoryStream(buffer)) {
					mask = new Bitmap(new MemoryStream(buffer));
				}
				image.Seek(-buffer.Length, SeekOrigin.Current);
			} else {
				mask = null;
			}
			image.Seek(-32, SeekOrigin.Current);

			Bitmap jpeg = new Bitmap(image);
			if (jpeg == null) {
				return null;
			}
			if (mask == null) {
				return jpeg;
			}
			return jpeg.MaskImage(mask);
		}

		/// <summary>
		/// Extract a mask of a jpeg image
		/// </summary>
		/// <param name="stream">The stream to the jpeg data.</param>
		/// <param name="maskData">The mask alpha channel.</param>
		/// <returns><c>true</c> if a mask was found.</returns>
		public static bool ReadImageMask(Stream stream, out byte[] maskData) {
			byte[] buffer = new byte[4];
			bool EOS = false;
			bool validHeader = false;
			do {
				if (stream.Read(buffer, 0, 2) != 2) {
					EOS = true;
					break;
				}
				if (buffer[0] != 0xFF) { //synched to frame
					break;
				}
				if (!validHeader) {//last chance to detect a JPEG without a header
					if (buffer[1] != 0xD8) {//check header
						break;
					}
					validHeader = true;
					continue;
				}
				if (buffer[1] >= 0xD0 && buffer[1] <= 0xD9) {
					if (buffer[1] != 0xD9) { //handle the padding ffd1, ffd5-ffd7
						continue;
					}
					EOS = true;
					break;
				}
				if (buffer[1] == 0xDA) { //start of scan - we can't find the alpha channel now so go-away.
					break;
				}

				if (stream.Read(buffer, 2, 2) != 2) {
					EOS = true;
					break;
				}
				int size = (buffer[2] << 8 | buffer[3]) - 2;
				if (buffer[1] == 0xE0) {//would be either JFIF or custom header ALFA
					int length = size < 8 ? 5 : 8; //check for JFIF\0 or ALFA\0
					//see http://www.w3.org/Graphics/JPEG/jfif.pdf
					byte[] testbuffer = new byte[length];
					if (stream.Read(testbuffer, 0, length) != length) {
						EOS = true;
						break;
					}
					size -= length;
					if (Encoding.ASCII.GetString(testbuffer, 0, 5) != "JFIF\0" && Encoding.ASCII.GetString(testbuffer, 0, 5) == "ALFA\0") {
						int maskSize = testbuffer[6] << 8 | testbuffer[7];
						byte[] testdata = new byte[maskSize];
						if (stream.Read(testdata, 0, maskSize) != maskSize) {
							EOS = true;
							break;
						}
						maskData = testdata;

						return true;
					}
				}
				stream.Seek(size, SeekOrigin.Current);
			}
			while (!EOS);

			maskData = new byte[0];
			return false;
		}

		/// <summary>
		/// Loads an JPEG image with Alpha mask from a stream and converts to PNG stream.
		/// </summary>
		/// <param name="stream">The input jpeg stream.</param>
		/// <param name="output">The output png stream.</param>
		/// <returns>True is converted ok.</returns>
		public static bool LoadImageWithAlphaAsPngStream(Stream stream, Stream output, int inputLength = -1)
		{
			if (output != null)
			{
				Image image = LoadImageWithAlpha(stream, inputLength);
				image.Save(output, ImageFormat.Png);
				if (output.CanSeek)
					output.Position = 0;
				return true;
			}
			return false;
		}
		#endregion

		#region Sims files Utilities

		public static DateTime TimestampToDateTime(Int64 value) {
			return new DateTime((value - 86400L) * 10000000L, DateTimeKind.Utc);
		}

		public static DateTime TimestampToDateTime(UInt64 value) {
			return new DateTime((Int64)(value - 86400L) * 10000000L, DateTimeKind.Utc);
		}

		public static UInt64 GetTrayItemID(string filename) {
			using (FileStream data = File.OpenRead(filename)) {
				data.Seek(0x8, SeekOrigin.Begin);
				if (data.ReadByte() == 8) { //chunk id is a 7 bit encoded int64, since this is little endian, then the first lsb is and id first uint.
					return (ulong)Read7BitEncodedInt64(data);
				}
			}
			return 0;
		}
		#endregion
	}

	namespace Compression
	{
		/// <summary>
		/// Implementation of Snappy used for JPEG compression in blueprints
		/// </summary>
		internal static class Snappy
		{
			public static bool Decompress(byte[] compressed, out byte[] result) {
				return Decompress(compressed, 0, compressed.Length, out result);
			}
			/// <summary>
			/// Decompress an array
			/// </summary>
			/// <param name="compressed">Array containing the compressed content.</param>
			/// <param name="offset">Offset into the array where the compressed content starts. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="compressedLength">The compressed size. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="result">The decompressed data</param>
			/// <exception cref="System.NullReferenceException">An expected null reference can occur if the array size is not equal to the contents size.</exception>
			/// <exception cref="System.IndexOutOfRangeException">An expected array index out of range can occur if the array size is not equal to the contents size.</exception>
			/// <returns><c>true</c> to indicate the decompress was successful.</returns>
			public static bool Decompress(byte[] compressed, int offset, int compressedLength, out byte[] result) {
				SnappyDecompressor decomp = new SnappyDecompressor();
				int length, llength;
				if (decomp.ReadUncompressedLength(compressed, offset, out length, out llength)) {
					return decomp.Decompress(compressed, offset + llength, compressedLength - (offset + llength), length, out result);
				}
				result = null;
				return false;
			}
		}

		internal class SnappyCompressor
		{
			/// <summary>
			/// Construct a new snappy compressor
			/// </summary>
			public SnappyCompressor() {
			}
		}
		
		internal class SnappyDecompressor
		{
			// decompression types
			private const int LITERAL = 0;
			private const int COPY_1_BYTE_OFFSET = 1;
			private const int COPY_2_BYTE_OFFSET = 2;
			private const int COPY_4_BYTE_OFFSET = 3;

			//From Google Snappy framingformat.txt:
			//The maximum number of bytes required to encode a tag is 5:
			//One byte encodes up to 7 bits of the uncompressed length.
			//While each of the remaining bytes encodes 7 bits of the length.
			private const int kMaximumTagLength = 5;

			private const int kMaxIncrementCopyOverflow = 10;

			/// <summary>
			/// Expected to read a varint 32 from the compressed data. 
			/// </summary>
			/// <param name="compressed">The source to be read</param>
			/// <param name="offset">The position of the varint in the source</param>
			/// <param name="result">The store of the varint</param>
			/// <returns><code>true</code> if the parsing succeeded</returns>
			public bool ReadUncompressedLength(byte[] compressed, int offset, out int result) {
				result = 0;

				int shift = 0;
				int offset2 = offset;
				int tail = compressed.Length;
				for (;;) {
					if (shift >= 32 || offset2 > tail) {
						return false;
					}
					int b = compressed[offset2++];
					result |= (b & 0x7F) << shift;
					if (b < 128) {
						break;
					}

					shift += 7;
				}
				return true;

			}
			public bool ReadUncompressedLength(byte[] compressed, int offset, out int result, out int resultLength) {
				result = 0;
				resultLength = 0;

				int shift = 0;
				int offset2 = offset;
				int tail = compressed.Length;
				for (;;) {
					if (shift >= 32 || offset2 > tail) {
						return false;
					}
					int b = compressed[offset2++];
					result |= (b & 0x7F) << shift;
					if (b < 128) {
						break;
					}
					shift += 7;
				}
				resultLength = offset2 - offset;

				return true;
			}

			/// <summary>
			/// Decompress an array
			/// </summary>
			/// <param name="compressed">Array containing the compressed content.</param>
			/// <param name="uncompressed">The decompressed data</param>
			/// <exception cref="System.NullReferenceException">An expected null reference can occur if the array size is not equal to the contents size.</exception>
			/// <exception cref="System.IndexOutOfRangeException">An expected array index out of range can occur if the array size is not equal to the contents size.</exception>
			/// <returns><c>true</c> to indicate the decompress was successful.</returns>
			public bool Decompress(byte[] compressed, out byte[] uncompressed) {
				int lengthLength, length;
				if (ReadUncompressedLength(compressed, 0, out length, out lengthLength)) {
					if (Decompress(compressed, lengthLength, compressed.Length - lengthLength, length, out uncompressed)) {
						return true;
					}
				} else {
					uncompressed = new byte[0];
				}
				return false;
			}

			/// <summary>
			/// Decompress an array starting at an offset
			/// </summary>
			/// <param name="compressed">Array containing the compressed content.</param>
			/// <param name="offset">Offset into the array where the compressed content starts. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="uncompressed">The decompressed data</param>
			/// <exception cref="System.NullReferenceException">An expected null reference can occur if the array size is not equal to the contents size.</exception>
			/// <exception cref="System.IndexOutOfRangeException">An expected array index out of range can occur if the array size is not equal to the contents size.</exception>
			/// <returns><c>true</c> to indicate the decompress was successful.</returns>
			public bool Decompress(byte[] compressed, int offset, out byte[] uncompressed) {
				int lengthLength, length;
				if (ReadUncompressedLength(compressed, offset, out length, out lengthLength)) {
					if (Decompress(compressed, offset + lengthLength, compressed.Length - (offset + lengthLength), length, out uncompressed)) {
						return true;
					}
				} else {
					uncompressed = new byte[0];
				}
				return false;
			}

			/// <summary>
			/// Decompress an array
			/// </summary>
			/// <param name="compressed">Array containing the compressed content.</param>
			/// <param name="offset">Offset into the array where the compressed content starts. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="uncompressedLength">The length of the uncompressed output.</param>
			/// <param name="uncompressed">The decompressed data</param>
			/// <exception cref="System.NullReferenceException">An expected null reference can occur if the array size is not equal to the contents size.</exception>
			/// <exception cref="System.IndexOutOfRangeException">An expected array index out of range can occur if the array size is not equal to the contents size.</exception>
			/// <returns><c>true</c> to indicate the decompress was successful.</returns>
			public bool Decompress(byte[] compressed, int offset, int uncompressedLength, out byte[] uncompressed) {
				return Decompress(compressed, offset, compressed.Length - offset, uncompressedLength, out uncompressed);
			}

			/// <summary>
			/// Decompress an array starting at an offset
			/// </summary>
			/// <param name="compressed">Array containing the compressed content.</param>
			/// <param name="offset">Offset into the array where the compressed content starts. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="compressedLength">The compressed size. An expected null reference can occur if the array size is not equal to the contents size.</param>
			/// <param name="uncompressedLength">The length of the uncompressed output.</param>
			/// <param name="uncompressed">The decompressed data</param>
			/// <exception cref="System.NullReferenceException">An expected null reference can occur if the array size is not equal to the contents size.</exception>
			/// <exception cref="System.IndexOutOfRangeException">An expected array index out of range can occur if the array size is not equal to the contents size.</exception>
			/// <returns><c>true</c> to indicate the decompress was successful.</returns>
			public bool Decompress(byte[] compressed, int offset, int compressedLength, int uncompressedLength, out byte[] uncompressed) {
				int inputIndex = offset;
				int end = offset + compressedLength;
				int outputIndex = 0;
				uncompressed = new byte[uncompressedLength];

				while (inputIndex < end) {
					// The low byte of the tag is the opcode
					int removedtag = compressed[inputIndex++];
					int entry = opCodeLiteralTable[removedtag];

					int trailer = 0;
					for (int t = (entry >> 11) - 1; t >= 0; t--) trailer = trailer << 8 | compressed[inputIndex + t];

					// Drop the trailing bytes included in the length
					int c = entry & 0xFF;
					inputIndex += entry >> 11;

					// Consume the lower [1,2,3] bits this might include a byte that was used for legth as well
					if ((removedtag & 0x3) == LITERAL) {
						int length2 = c + trailer;
						//just test sufficient literal data for remaining loop (testing specific length appears irrelevant)
						if (length2 > end - inputIndex || length2 > uncompressedLength - outputIndex) {
							return false;
						}

						Append(compressed, inputIndex, uncompressed, outputIndex, length2);
						inputIndex += length2;
						outputIndex += length2;
						continue;
					} else {
						int offset2 = (entry & 0x700) + trailer;
						if (outputIndex - offset2 > uncompressedLength) {
							return false;
						}

						if (!AppendFromSelf(offset2, (int)c, uncompressed, ref outputIndex)) {
							return false;
						}
					}
				}
				return true;
			}
			/// <summary>
			/// Appends a member of an array to another array with simple structure detection and wider copy support
			/// </summary>
			/// <param name="src">The source array</param>
			/// <param name="srcIndex">The start position to copy from</param>
			/// <param name="dst">The destination array</param>
			/// <param name="dstIndex">The start position to copy to</param>
			/// <param name="length">The number of bytes to copy</param>
			/// <exception cref="System.IndexOutOfRangeException">Incorrect array indices</exception>
			/// <exception cref="System.NullReferenceException">src or dst is null</exception>
			static void Append(byte[] src, int srcIndex, byte[] dst, int dstIndex, int length) {
				int safelength = length - (length & 7);//sequences of 8 chars -> change to sequencies of UInt64
				for (int i = 0; i < safelength; i += 8) {
					UnalignedCopy64(src, srcIndex + i, dst, dstIndex + i);
				}
				length -= safelength;
				if (length > 0) {
					srcIndex += safelength;
					dstIndex += safelength;
					do {
						dst[dstIndex++] = src[srcIndex++];
					} while (--length > 0);
				}
			}

			/// <summary>
			/// Appends a member of the uncompressed from a previously appended member of the uncompressed array with simple structure detection and wider copy support
			/// </summary>
			/// <param name="offset">Offset from end of output array to start copy</param>
			/// <param name="len">Length to copy (can exceed 'offset')</param>
			/// <param name="output">The decompressed data store</param>
			/// <param name="outputIndex">The current start of the output append</param>
			/// <returns><code>true</code> if the content was successfully appended</returns>
			static bool AppendFromSelf(int offset, int len, byte[] output, ref int outputIndex) {
				int tail = 0;
				int size = output.Length;
				int remainingspace = size - outputIndex;
				if (offset <= 0 || (outputIndex - tail) <= (offset - 1)) //offset is empty or points before the start of the output
				  return false;
				if (len <= 16 && offset >= 8 && remainingspace >= 16) { 
					//no overlap between first 8 bytes of the dst and the first 16 bytes of the src.
					//sequence of 2 UInt64 instead of sequence of 16 bytes
					UnalignedCopy64(output, outputIndex - offset, output, outputIndex);
					UnalignedCopy64(output, (outputIndex - offset) + 8, output, outputIndex + 8);
				} else if (remainingspace >= len + kMaxIncrementCopyOverflow) {
					IncrementalCopyFastPath(output, outputIndex - offset, output, outputIndex, len);
				} else {
					if (remainingspace < len) {
						return false;
					}
					IncrementalCopy(output, outputIndex - offset, output, outputIndex, len);
				}
				outputIndex += len;
				return true;
			}

			/// <summary>
			/// Copies len bytes from one position in an array to another position, avoiding overlapping arrays
			/// </summary>
			/// <param name="src">Source array</param>
			/// <param name="srcstart">Position in the source array</param>
			/// <param name="op">Destination array</param>
			/// <param name="opstart">Position in the destination array</param>
			/// <param name="len">The number of bytes to copy.</param>
			static void IncrementalCopyFastPath(byte[] src, int srcstart, byte[] op, int opstart, int len) {
				while (opstart - srcstart < 8) {
					UnalignedCopy64(src, srcstart, op, opstart);
					len -= opstart - srcstart;
					opstart += opstart - srcstart;
				}
				while (len > 0) {
					UnalignedCopy64(src, srcstart, op, opstart);
					srcstart += 8;
					opstart += 8;
					len -= 8;
				}
			}
			
			/// <summary>
			/// Copies len bytes from one position in an array to another position.
			/// </summary>
			/// <param name="src">Source array</param>
			/// <param name="srcstart">Position in the source array</param>
			/// <param name="op">Destination array</param>
			/// <param name="opstart">Position in the destination array</param>
			/// <param name="len">The number of bytes to copy.</param>
			static void IncrementalCopy(byte[] src, int srcstart, byte[] op, int opstart, int len) {
				do {
					op[opstart++] = src[srcstart++];
				} while (--len > 0);
			}
			
			static unsafe void UnalignedCopy64(byte[] src, int srcstart, byte[] dst, int dststart) {
				if (srcstart < 0 || srcstart > src.Length - 8 || dststart < 0 || dststart > dst.Length - 8) {
					throw new IndexOutOfRangeException();
				}
				fixed (byte* ssp = &src[srcstart], ddp = &dst[dststart]) {
					*(Int64*)ddp = *(Int64*)ssp;
				}
			}
			#region Lookup tables
			private static readonly uint[] wordmask = new uint[] {
				    0U, 0xFF, 0xFFFF, 0xFFFFFF, 0xFFFFFFFF
			};

			/// <summary>
			///  Tag byte (index) to decoding entry (value) table.
			/// </summary>
			private static readonly UInt16[] opCodeLiteralTable = new UInt16[]{
				// entry & 0xFF = length
				// entry & 0x700 = copy offset high bits
				// entry >> 11 = number of trailing bytes

				0x0001, 0x0804, 0x1001, 0x2001, // 0x00
				0x0002, 0x0805, 0x1002, 0x2002, // 0x04
				0x0003, 0x0806, 0x1003, 0x2003, // 0x08
				0x0004, 0x0807, 0x1004, 0x2004, // 0x0c
				0x0005, 0x0808, 0x1005, 0x2005, // 0x10
				0x0006, 0x0809, 0x1006, 0x2006, // 0x14
				0x0007, 0x080A, 0x1007, 0x2007, // 0x18
				0x0008, 0x080B, 0x1008, 0x2008, // 0x1c
				0x0009, 0x0904, 0x1009, 0x2009, // 0x20
				0x000A, 0x0905, 0x100A, 0x200A, // 0x24
				0x000B, 0x0906, 0x100B, 0x200B, // 0x28
				0x000C, 0x0907, 0x100C, 0x200C, // 0x2c
				0x000D, 0x0908, 0x100D, 0x200D, // 0x30
				0x000E, 0x0909, 0x100E, 0x200E, // 0x34
				0x000F, 0x090A, 0x100F, 0x200F, // 0x38
				0x0010, 0x090B, 0x1010, 0x2010, // 0x3c
				0x0011, 0x0A04, 0x1011, 0x2011, // 0x40
				0x0012, 0x0A05, 0x1012, 0x2012, // 0x44
				0x0013, 0x0A06, 0x1013, 0x2013, // 0x48
				0x0014, 0x0A07, 0x1014, 0x2014, // 0x4c
				0x0015, 0x0A08, 0x1015, 0x2015, // 0x50
				0x0016, 0x0A09, 0x1016, 0x2016, // 0x54
				0x0017, 0x0A0A, 0x1017, 0x2017, // 0x58
				0x0018, 0x0A0B, 0x1018, 0x2018, // 0x5c
				0x0019, 0x0B04, 0x1019, 0x2019, // 0x60
				0x001A, 0x0B05, 0x101A, 0x201A, // 0x64
				0x001B, 0x0B06, 0x101B, 0x201B, // 0x68
				0x001C, 0x0B07, 0x101C, 0x201C, // 0x6c
				0x001D, 0x0B08, 0x101D, 0x201D, // 0x70
				0x001E, 0x0B09, 0x101E, 0x201E, // 0x74
				0x001F, 0x0B0A, 0x101F, 0x201F, // 0x78
				0x0020, 0x0B0B, 0x1020, 0x2020, // 0x7c
				0x0021, 0x0C04, 0x1021, 0x2021, // 0x80
				0x0022, 0x0C05, 0x1022, 0x2022, // 0x84
				0x0023, 0x0C06, 0x1023, 0x2023, // 0x88
				0x0024, 0x0C07, 0x1024, 0x2024, // 0x8c
				0x0025, 0x0C08, 0x1025, 0x2025, // 0x90
				0x0026, 0x0C09, 0x1026, 0x2026, // 0x94
				0x0027, 0x0C0A, 0x1027, 0x2027, // 0x98
				0x0028, 0x0C0B, 0x1028, 0x2028, // 0x9c
				0x0029, 0x0D04, 0x1029, 0x2029, // 0xa0
				0x002A, 0x0D05, 0x102A, 0x202A, // 0xa4
				0x002B, 0x0D06, 0x102B, 0x202B, // 0xa8
				0x002C, 0x0D07, 0x102C, 0x202C, // 0xac
				0x002D, 0x0D08, 0x102D, 0x202D, // 0xb0
				0x002E, 0x0D09, 0x102E, 0x202E, // 0xb4
				0x002F, 0x0D0A, 0x102F, 0x202F, // 0xb8
				0x0030, 0x0D0B, 0x1030, 0x2030, // 0xbc
				0x0031, 0x0E04, 0x1031, 0x2031, // 0xc0
				0x0032, 0x0E05, 0x1032, 0x2032, // 0xc4
				0x0033, 0x0E06, 0x1033, 0x2033, // 0xc8
				0x0034, 0x0E07, 0x1034, 0x2034, // 0xcc
				0x0035, 0x0E08, 0x1035, 0x2035, // 0xd0
				0x0036, 0x0E09, 0x1036, 0x2036, // 0xd4
				0x0037, 0x0E0A, 0x1037, 0x2037, // 0xd8
				0x0038, 0x0E0B, 0x1038, 0x2038, // 0xdc
				0x0039, 0x0F04, 0x1039, 0x2039, // 0xe0
				0x003A, 0x0F05, 0x103A, 0x203A, // 0xe4
				0x003B, 0x0F06, 0x103B, 0x203B, // 0xe8
				0x003C, 0x0F07, 0x103C, 0x203C, // 0xec
				0x0801, 0x0F08, 0x103D, 0x203D, // 0xf0
				0x1001, 0x0F09, 0x103E, 0x203E, // 0xf4
				0x1801, 0x0F0A, 0x103F, 0x203F, // 0xf8
				0x2001, 0x0F0B, 0x1040, 0x2040, // 0xfc
			};
			#endregion
		}
	}
}
