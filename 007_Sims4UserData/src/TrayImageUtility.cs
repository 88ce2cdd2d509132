/*
 * Reads and writes tray thumbnail files: a JPEG stored either bare or after a 24-byte header with
 * an XOR-coded body, optionally carrying a mask image in an ALFA segment. On the read path, the
 * first uint32 decides the form, the body is decoded through CryptoStreamEx and
 * CryptoTransformOneCode into memory, the ALFA mask is located, and ImageTools.MaskImage combines
 * it with the decoded JPEG. On the write path, an image becomes a JPEG plus a grayscale PNG mask
 * built from its alpha channel. The mask is spliced in after the JFIF header, the body is coded,
 * and the header's size field is filled in afterwards.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using SeldaZa.Drawing;

namespace Sims4.UserData
{
    public static class TrayImageUtility
    {
        #region Decode

        /// <summary>
        /// Both helpers pass leaveOpen, so disposing the returned stream flushes the transform
        /// without disposing the caller's stream; they differ only in read versus write mode.
        /// </summary>
        private static Stream CreateDecoderStream(Stream input)
        {
            var code = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            var crypto = new CryptoTransformOneCode(code);
            return new CryptoStreamEx(input, crypto, CryptoStreamMode.Read, true);
        }

        private static Stream CreateEncoderStream(Stream input)
        {
            var code = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            var crypto = new CryptoTransformOneCode(code);
            return new CryptoStreamEx(input, crypto, CryptoStreamMode.Write, true);
        }

        public static Image ReadImage(string filename)
        {
            var stream = new MemoryStream(File.ReadAllBytes(filename));
            return ReadImage(stream);
        }

        /// <summary>
        /// Accepts either a bare JPEG, recognised by its first four bytes, or a coded file whose
        /// first uint32 equals the total length minus 24; for example, a 1,024-byte coded file must
        /// start with 1,000. The length comes from inputLength when it is given, otherwise from a
        /// seekable stream. Anything else throws InvalidDataException.
        /// </summary>
        public static Image ReadImage(Stream input, long inputLength = -1)
        {
            var header = new byte[0x04];
            if (input.Read(header, 0, 4) != 4)
                throw new Exception("StreamTooShort");

            Stream imageData;
            var sizeEnc = BitConverter.ToUInt32(header, 0);
            if (sizeEnc == 0xE0FFD8FF)
            {
                imageData = input;
            }
            else if ((inputLength != -1 && (ulong)sizeEnc == (ulong)inputLength - 24) || (input.CanSeek && (ulong)sizeEnc == (ulong)input.Length - 24))
            {
                // Skips the remaining 20 header bytes so decoding starts at offset 24; a
                // non-seekable stream reads and discards them instead.
                if (!input.CanSeek)
                {
                    header = new byte[0x14];
                    input.Read(header, 0, 20);
                }
                else
                    input.Seek(20, SeekOrigin.Current);
                byte[] data;

                // The decoded body is buffered whole into a MemoryStream so the later steps can
                // seek backwards within it; disposing the decoder leaves input open.
                using (var stream = CreateDecoderStream(input))
                {
                    data = new byte[(int)sizeEnc];
                    stream.Read(data, 0, (int)sizeEnc);
                }
                imageData = new MemoryStream(data);

                header = new byte[0x04];
                if (imageData.Read(header, 0, 4) != 4)
                    throw new Exception("StreamTooShort");

                if (BitConverter.ToUInt32(header, 0) != 0xE0FFD8FF)
                    throw new Exception("ResourceNotAJPEG");
            }
            else
                throw new InvalidDataException("NotAnImage");

            // These 18 bytes cover the rest of the JFIF APP0 segment (the 2-byte length, whose low
            // byte must be 0x10, then the identifier) plus the next segment's 2-byte marker.
            header = new byte[0x12];
            if (imageData.Read(header, 0, 18) != 18)
                throw new Exception("StreamTooShort");

            if (header[1] != 0x10 || System.Text.Encoding.ASCII.GetString(header, 2, 4) != "JFIF")
                throw new InvalidDataException("NotAJPEG");

            // The next 10 bytes go into the start of the same buffer: a 2-byte big-endian length,
            // the ALFA tag and 4 more bytes, the layout InsertAlfaMask writes. The stream is now
            // 32 bytes past the JPEG start.
            if (imageData.Read(header, 0, 10) != 10)
                throw new Exception("StreamTooShort");

            Bitmap mask;
            // With an ALFA tag, the bytes that follow are decoded as the mask Bitmap, and the
            // stream is then moved back by the same count so the rewind below lands correctly.
            if (System.Text.Encoding.ASCII.GetString(header, 2, 4) == "ALFA")
            {
                // The big-endian segment length is used as the mask size, rounded by adding
                // maskLength % 8; e.g. 100 reads 104 bytes.
                int maskLength = (header[0] << 8) | header[1];
                header = new byte[maskLength + maskLength % 8];
                imageData.Read(header, 0, header.Length);

                using (var smem = new MemoryStream(header))
                {
                    mask = new Bitmap(new MemoryStream(header));
                }

                imageData.Seek(-header.Length, SeekOrigin.Current);
            }
            else
            {
                mask = null;
            }

            // Rewinding 32 bytes (4 + 18 + 10 read so far) returns to the JPEG start, so the
            // Bitmap decodes the whole JPEG including the ALFA segment. In the bare case this
            // relies on input starting at position 0 and being seekable.
            imageData.Seek(-32, SeekOrigin.Current);
            var image = new Bitmap(imageData);

            if (image == null)
                return null;

            if (mask == null)
                return image;

            return ImageTools.MaskImage(image, mask);
        }

        public static void ReadImageAsPngStream(string filename, Stream output)
        {
            using (var stream = File.OpenRead(filename))
            {
                ReadImageAsPngStream(stream, output);
            }
        }

        /// <summary>
        /// Decodes through ReadImage and saves the result as PNG; a null output skips decoding and
        /// leaves input unread.
        /// </summary>
        public static void ReadImageAsPngStream(Stream input, Stream output, int inputLength = -1)
        {
            if (output != null)
            {
                var image = ReadImage(input, inputLength);

                image.Save(output, ImageFormat.Png);
            }
        }

        public static void ReadImageToStream(string filename, Stream outputImage, Stream outputMask)
        {
            using (var stream = File.OpenRead(filename))
            {
                ReadImageToStream(stream, outputImage, outputMask);
            }
        }

        /// <summary>
        /// Uses the same header and segment checks as ReadImage but copies raw bytes instead of
        /// building images. The bytes after the ALFA segment's 10-byte header go to outputMask,
        /// written only when the tag is present. The JPEG from its start goes to outputImage.
        /// </summary>
        public static void ReadImageToStream(Stream input, Stream outputImage, Stream outputMask, long inputLength = -1)
        {
            var header = new byte[0x04];
            if (input.Read(header, 0, 4) != 4)
                throw new InvalidDataException("StreamTooShort");

            Stream data;
            var sizeEnc = BitConverter.ToUInt32(header, 0);
            if (sizeEnc == 0xE0FFD8FF)
            {
                data = input;
            }
            else if ((inputLength != -1 && (ulong)sizeEnc == (ulong)inputLength - 24) || (input.CanSeek && (ulong)sizeEnc == (ulong)input.Length - 24))
            {
                if (!input.CanSeek)
                {
                    header = new byte[0x14];
                    input.Read(header, 0, 20);
                }
                else
                    input.Seek(20, SeekOrigin.Current);
                byte[] buffer;

                using (var stream = CreateDecoderStream(input))
                {
                    buffer = new byte[(int)sizeEnc];
                    stream.Read(buffer, 0, (int)sizeEnc);
                }
                data = new MemoryStream(buffer);

                header = new byte[0x04];
                if (data.Read(header, 0, 4) != 4)
                    throw new InvalidDataException("StreamTooShort");

                if (BitConverter.ToUInt32(header, 0) != 0xE0FFD8FF)
                    throw new InvalidDataException("ResourceNotAJPEG");
            }
            else
                throw new InvalidDataException("NotAnImage");

            header = new byte[0x12];
            if (data.Read(header, 0, 18) != 18)
                throw new InvalidDataException("StreamTooShort");

            if (header[1] != 0x10 || System.Text.Encoding.ASCII.GetString(header, 2, 4) != "JFIF")
                throw new InvalidDataException("NotAJPEG");

            if (data.Read(header, 0, 10) != 10)
                throw new InvalidDataException("StreamTooShort");

            if (System.Text.Encoding.ASCII.GetString(header, 2, 4) == "ALFA")
            {
                int maskLength = (header[0] << 8) | header[1];
                header = new byte[maskLength + maskLength % 8];
                data.Read(header, 0, header.Length);
                outputMask.Write(header, 0, header.Length);
                data.Seek(-header.Length, SeekOrigin.Current);
            }

            // After the rewind, CopyTo writes from the JPEG start to the end of the data, so
            // outputImage also contains the ALFA segment.
            data.Seek(-32, SeekOrigin.Current);
            data.CopyTo(outputImage);
        }

        #endregion

        #region Encode

        public static void WriteImage(string filename, Image image, int quality = 90)
        {
            using (var stream = File.Create(filename))
            {
                WriteImage(stream, image, quality);
            }
        }

        /// <summary>
        /// Renders the image into a JPEG and a mask PNG in memory, rewinds both and passes them to
        /// WriteImageFromStream, which splices and codes them.
        /// </summary>
        public static void WriteImage(Stream output, Image image, int quality = 90)
        {
            Stream jpgStream = new MemoryStream();
            Stream pngStream = new MemoryStream();
            CreateStreams(image, quality, ref jpgStream, ref pngStream);

            jpgStream.Position = 0;
            pngStream.Position = 0;
            WriteImageFromStream(output, jpgStream, pngStream);
        }

        public static void WriteImageFromStream(string filename, Stream imageStream, Stream maskStream = null)
        {
            using (var stream = File.Create(filename))
            {
                WriteImageFromStream(stream, imageStream, maskStream);
            }
        }

        /// <summary>
        /// Builds the file in memory: the 24-byte header, then the coded body, then the first four
        /// bytes are overwritten with the total length minus 24, the value ReadImage checks. With
        /// no mask stream, a JPEG input is copied unchanged. Any other format is loaded as an
        /// Image, which needs a seekable imageStream for the 4-byte step back, and is re-encoded at
        /// quality 90 with a mask from its alpha.
        /// </summary>
        public static void WriteImageFromStream(Stream output, Stream imageStream, Stream maskStream = null)
        {
            using (var memory = new MemoryStream())
            {
                WriteHeader(memory);

                using (var stream = CreateEncoderStream(memory))
                {
                    if (maskStream == null)
                    {
                        var buffer = new byte[0x04];
                        imageStream.Read(buffer, 0, 4);
                        if (BitConverter.ToUInt32(buffer, 0) != 0xE0FFD8FF)
                        {
                            imageStream.Seek(-4, SeekOrigin.Current);
                            var image = Image.FromStream(imageStream);

                            Stream jpgStream = new MemoryStream();
                            Stream pngStream = new MemoryStream();
                            CreateStreams(image, 90, ref jpgStream, ref pngStream);

                            jpgStream.Position = 0;
                            pngStream.Position = 0;
                            InsertAlfaMask(stream, jpgStream, pngStream);
                        }
                        else
                        {
                            stream.Write(buffer, 0, 4);
                            imageStream.CopyTo(stream);
                        }
                    }
                    else
                        InsertAlfaMask(stream, imageStream, maskStream);
                    // Closing the encoder flushes its final block into memory before the length is
                    // measured, and leaveOpen keeps memory usable afterwards.
                    stream.Close();
                }

                memory.Position = 0;
                // For example, a 5,000-byte coded body makes memory 5,024 bytes long, and 5,000 is
                // written over the placeholder.
                memory.Write(BitConverter.GetBytes((uint)memory.Length - 24), 0, 4);

                memory.Position = 0;
                memory.CopyTo(output);
            }
        }

        /// <summary>
        /// Writes the fixed 24-byte preamble; its first four bytes are the size placeholder that
        /// WriteImageFromStream overwrites.
        /// </summary>
        private static void WriteHeader(Stream output)
        {
            var header = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x8E, 0xFC, 0x24, 0x48, 0x9B, 0x78, 0x0E, 0x3C, 0x01, 0, 0, 0, 0, 0, 0, 0 };
            output.Write(header, 0, 24);
        }

        /// <summary>
        /// Checks the JPEG start and the JFIF APP0 header, then copies those 20 bytes. Unless the
        /// next 12 bytes begin with an APP0 marker or carry the ALFA tag, an ALFA segment holding
        /// the mask is inserted before them. The rest of the image is then copied. The segment
        /// stores the mask length plus 10 as a 2-byte big-endian field and the mask length again as
        /// 4 bytes; for example, a 3,000-byte mask gives 3,010 and 3,000.
        /// </summary>
        private static void InsertAlfaMask(Stream output, Stream imageStream, Stream maskStream)
        {
            var header = new byte[0x14];
            if (imageStream.Read(header, 0, 2) != 2)
                throw new InvalidDataException("StreamTooShort");

            if (BitConverter.ToUInt16(header, 0) != 0xD8FF)
                throw new InvalidDataException("NotAJPEG");
            if (imageStream.Read(header, 2, 18) != 18)
                throw new InvalidDataException("StreamTooShort");

            if (BitConverter.ToUInt16(header, 2) != 0xE0FF || BitConverter.ToUInt16(header, 4) != 0x1000 || System.Text.Encoding.ASCII.GetString(header, 6, 4) != "JFIF")
                throw new InvalidDataException("NotAJPEG");

            output.Write(header, 0, 20);

            if (imageStream.Read(header, 0, 12) != 12)
                throw new InvalidDataException("StreamTooShort");

            if (BitConverter.ToUInt16(header, 0) != 0xE0FF && System.Text.Encoding.ASCII.GetString(header, 4, 4) != "ALFA")
            {
                output.Write(new byte[] { 0xFF, 0xE0 }, 0, 2);

                uint size = (uint)maskStream.Length + 10;
                output.Write(new byte[] { (byte)((size >> 8) & 0xFF), (byte)((size) & 0xFF) }, 0, 2);

                output.Write(System.Text.Encoding.ASCII.GetBytes("ALFA"), 0, 4);

                size -= 10;
                output.Write(new byte[] { (byte)((size >> 24) & 0xFF), (byte)((size >> 16) & 0xFF), (byte)((size >> 8) & 0xFF), (byte)((size) & 0xFF) }, 0, 4);

                maskStream.CopyTo(output);

                output.Write(header, 0, 12);
            }
            else
            {
                output.Write(header, 0, 12);
            }

            imageStream.CopyTo(output);
        }

        /// <summary>
        /// Builds an opaque 32bpp image whose blue, green and red bytes all equal the source
        /// pixel's alpha, so transparent pixels become black. The image must be a Bitmap, and the
        /// method returns true in every case.
        /// </summary>
        private static unsafe bool ExtractMaskFromImage(Image image, out Image mask)
        {
            var srcbitmap = image as Bitmap;
            var size = image.Size;

            var dstbitmap = new Bitmap(srcbitmap.Width, srcbitmap.Height, PixelFormat.Format32bppPArgb);

            var rect = new Rectangle(0, 0, size.Width, size.Height);
            var srcdata = srcbitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
            var dstdata = dstbitmap.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);

            for (var y = 0; y < size.Height; ++y)
            {
                var s = (((byte*)srcdata.Scan0) + y * srcdata.Stride);
                var d = (((byte*)dstdata.Scan0) + y * dstdata.Stride);
                for (var x = 0; x < size.Width; ++x)
                {
                    var xx = 4 * x;

                    d[xx] = s[xx + 3];
                    d[xx + 1] = s[xx + 3];
                    d[xx + 2] = s[xx + 3];
                    d[xx + 3] = 0xFF;
                }
            }
            dstbitmap.UnlockBits(dstdata);
            srcbitmap.UnlockBits(srcdata);

            mask = dstbitmap;

            return true;
        }

        /// <summary>
        /// Replaces both reference arguments with new streams. The image is saved as a JPEG at the
        /// given quality, and its mask as a PNG requested with 8-bit colour depth and LZW
        /// compression. Both streams are left positioned at their ends, which is why callers reset
        /// Position before reading them.
        /// </summary>
        private static void CreateStreams(Image image, int quality, ref Stream imageData, ref Stream maskData)
        {
            imageData = new MemoryStream();

            var info = GetEncoderInfo(ImageFormat.Jpeg);
            var enc_params = new EncoderParameters(1);
            enc_params.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            image.Save(imageData, info, enc_params);
            imageData.Flush();

            Image mask;
            if (ExtractMaskFromImage(image, out mask))
            {
                using (mask)
                {
                    maskData = new MemoryStream();
                    info = GetEncoderInfo(ImageFormat.Png);
                    enc_params = new EncoderParameters(2);
                    enc_params.Param[0] = new EncoderParameter(Encoder.ColorDepth, (byte)8);
                    enc_params.Param[1] = new EncoderParameter(Encoder.Compression, (long)EncoderValue.CompressionLZW);
                    mask.Save(maskData, info, enc_params);
                }
            }

            maskData.Flush();
        }

        /// <summary>
        /// Scans the installed GDI+ encoders for a matching format id in order and returns the
        /// first match, or null if none matches.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(Guid imageFormat)
        {
            var encoders = ImageCodecInfo.GetImageEncoders();
            for (var y = 0; y < encoders.Length; y++)
            {
                if (encoders[y].FormatID == imageFormat)
                {
                    return encoders[y];
                }
            }
            return null;
        }

        private static ImageCodecInfo GetEncoderInfo(ImageFormat imageFormat)
        {
            return GetEncoderInfo(imageFormat.Guid);
        }
        #endregion
    }
}
