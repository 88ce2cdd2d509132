/*
 * Lets the user browse the tray image collections held by an AddImageDialog, preview each stored
 * size, swap in a picture from disk, export a stored image, and write the replacements back to
 * their files. Selecting a list item or size button goes through LoadImage, which picks the
 * matching TrayImage and shows either its pending replacement or its decoded original. A
 * replacement is scaled per size and kept in dictionaries keyed by TrayImage until Apply. Apply
 * has the nested ImageUpdater encode it as a JPEG with an inserted ALFA mask segment, prefix a
 * 24-byte header, and pass the bytes through Utility.EncodeStream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

using SeldaZa.Windows.Forms;
using SeldaZa.Text;

using Sims4TrayImporter.Properties;
using Sims4.UserData;
using Sims4TrayImporter.Controls;
using Sims4TrayImporter.Drawing;

namespace Sims4TrayImporter.Dialogs
{
	internal partial class AddImageForm : Form, IUpdateLocale
    {
        /// <summary>
        /// Stateless helper that scales replacement pictures to a tray size and turns them into the
        /// tray file layout; a new instance is created wherever one is needed.
        /// </summary>
        class ImageUpdater
        {
            /// <summary>
            /// The numbers are what matters: callers cast TrayImageSize values straight to this
            /// enum, so each member must keep the numeric value of its TrayImageSize counterpart,
            /// e.g. SimMedium stays 18 (0x12).
            /// </summary>
            public enum ThumbnailImageSize
            {
                Mini = 0, Small = 1, Medium = 2, Large = 3, Big = 4, SimMedium = 18, SimLarge = 19
            }

            #region Private methods

            /// <summary>
            /// Returns the size the picture is drawn at when it fills the target size under
            /// UniformToFill, or Size.Empty when the picture already has that size.
            /// </summary>
            public Size GetNewSize(Image image, ThumbnailImageSize imageSize)
            {
                var size = image.Size;
                var newSize = this.GetThumbnailImageSize(imageSize);
                if (size != newSize && newSize.Width > 0 && newSize.Height > 0)
                {
                    return ImageStretcher.CalcDrawingSize(size, newSize, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                }
                return Size.Empty;
            }

            /// <summary>
            /// Same check as GetNewSize, but returns where the scaled picture's top-left corner
            /// lands inside the target; LoadImage and btnReplaceImage_Click use it to set the
            /// bounds of the x and y fields.
            /// </summary>
            public Point GetNewOffset(Image image, ThumbnailImageSize imageSize)
            {
                var size = image.Size;
                var newSize = this.GetThumbnailImageSize(imageSize);
                if (size != newSize && newSize.Width > 0 && newSize.Height > 0)
                {
                    var ssize = ImageStretcher.CalcDrawingSize(size, newSize, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                    var soffset = ImageStretcher.CalcDrawingOffset(ssize, newSize);
                    return soffset;
                }
                return Point.Empty;
            }

            /// <summary>
            /// Maps the enum to its pixel size and scales with the overload below.
            /// </summary>
            public Image AdjustImage(Image image, ThumbnailImageSize imageSize)
            {
                return this.AdjustImage(image, this.GetThumbnailImageSize(imageSize));
            }
            /// <summary>
            /// When the picture already matches, or the target has a zero side, the input Image
            /// itself is returned rather than a new bitmap, so callers may get the same reference
            /// they passed in.
            /// </summary>
            private Image AdjustImage(Image image, Size constrainSize)
            {
                var size = image.Size;
                if (size != constrainSize && constrainSize.Width > 0 && constrainSize.Height > 0)
                {
                    var ssize = ImageStretcher.CalcDrawingSize(size, constrainSize, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                    var soffset = ImageStretcher.CalcDrawingOffset(ssize, constrainSize);

                    // The canvas has exactly the target size and the scaled picture is drawn at
                    // soffset, so any part that extends past the canvas is cut off by the bitmap
                    // edge.
                    Image newImage = new Bitmap(constrainSize.Width, constrainSize.Height, PixelFormat.Format32bppPArgb);
                    using (var g = Graphics.FromImage(newImage))
                    {
                        g.Save();
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        using (var attr = new ImageAttributes())
                        {
                            // TileFlipXY makes the bicubic filter sample mirrored pixels at the
                            // source borders instead of transparent ones, which keeps a faint edge
                            // out of the scaled result.
                            attr.SetWrapMode(WrapMode.TileFlipXY);
                            g.DrawImage(image, new Rectangle(soffset, ssize), 0, 0, size.Width, size.Height, GraphicsUnit.Pixel, attr);
                        }
                    }

                    return newImage;
                }
                return image;
            }
            /// <summary>
            /// Compresses the picture to JPEG in memory at the given quality, then hands those
            /// bytes to the other overload, which wraps them into tray file form on output.
            /// </summary>
            public void EncodeImage(Image image, int quality, Stream output, bool useGDI = false)
            {
                using (MemoryStream imStream = new MemoryStream())
                {
                    // With useGDI the GDI+ JPEG encoder is used with one Quality parameter;
                    // otherwise the project's own ImageTools.SaveJpegImage writes the JPEG.
                    if (useGDI)
                    {
                        var jgpEncoder = GetEncoderInfo(ImageFormat.Jpeg);
                        var encoder = System.Drawing.Imaging.Encoder.Quality;
                        var imParams = new EncoderParameters(1);
                        imParams.Param[0] = new EncoderParameter(encoder, (long)quality);
                        image.Save(imStream, jgpEncoder, imParams);
                    }
                    else
                    {
                        Sims4TrayImporter.Imaging.ImageTools.SaveJpegImage(image, imStream, quality);
                    }
                    imStream.Flush();
                    imStream.Seek(0, SeekOrigin.Begin);

                    // The JPEG must be rewound before this call because the next overload parses
                    // it from the start.
                    EncodeImage(image, imStream, quality, output);
                }
            }
            /// <summary>
            /// Writes the 24-byte header unencoded, then the JPEG (with an ALFA segment added if it
            /// lacks one) through the encoding stream. Used directly by Apply when the replacement
            /// file's original JPEG bytes are kept, so no recompression takes place.
            /// </summary>
            public void EncodeImage(Image image, Stream imStream, int quality, Stream output)
            {
                bool foundAlfaChunk = false;
                try
                {
                    // Parser errors are swallowed by the empty catch below, so an unparsable
                    // stream is treated as having no ALFA segment.
                    var chunks = new SeldaZa.Imaging.JpegParser(imStream, true).Chunks.Where(k => (int)k.Type == 0xE0FF);
                    if (chunks != null)
                    {
                        var temp = new byte[4];
                        foreach (SeldaZa.Imaging.JpegParser.ChunkPointer chunk in chunks)
                        {
                            imStream.Seek(chunk.Offset, SeekOrigin.Begin);

                            if (chunk.Length > 0 && imStream.Read(temp, 0, 4) == 4)
                            {
                                string code = Encoding.ASCII.GetString(temp, 0, 4);
                                if (code == "ALFA")
                                {
                                    foundAlfaChunk = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }

                Stream uncompressed;
                // Without an ALFA segment, an image that has alpha gets a mask built from its
                // alpha channel, and one without gets a mask where every pixel is index 1.
                if (!foundAlfaChunk)
                {
                    imStream.Position = 0;
                    var imSize = image.Size;
                    if (SeldaZa.Drawing.ImageTools.IsAlphaImage(image))
                    {
                        if (!foundAlfaChunk)
                        {
                            uncompressed = InsertAlfaMask(imStream, imSize.Width, imSize.Height, image);
                        }
                        else
                        {
                            uncompressed = imStream;
                        }
                    }
                    else
                    {
                        uncompressed = InsertAlfaMaskEmpty(imStream, imSize.Width, imSize.Height);
                    }
                }
                else
                {
                    uncompressed = imStream;
                }

                // Only the first four bytes are computed here; Apply later overwrites bytes 4 to
                // 23 with those of the file being replaced when it can read them.
                var rawHeader = new byte[] {
                                        0x00, 0x00, 0x00, 0x00,                 // Stream size
                                        0x00, 0x00, 0x00, 0x00,
                                        0x8E, 0xFC, 0x24, 0x48,
                                        0x9B, 0x78, 0x0E, 0x3C,
                                        0x01, 0x00, 0x00, 0x00,
                                        0x00, 0x00, 0x00, 0x00 };

                // Check for terminator
                bool writeFooter = true;
                // A stream shorter than two bytes makes Seek throw; the empty catch then leaves
                // writeFooter true.
                try
                {
                    uncompressed.Seek(-2, SeekOrigin.End);
                    if (uncompressed.ReadByte() == 0xFF && uncompressed.ReadByte() == 0xD9)
                    {
                        writeFooter = true;
                    }
                    else
                    {
                        writeFooter = false;
                    }
                }
                catch
                {
                }
                uncompressed.Seek(0, SeekOrigin.Begin);

                // The size field counts the 8 zero bytes appended after a JPEG that ends with FF
                // D9; e.g. a 5000-byte JPEG ending in FF D9 is stored as 5008, otherwise as 5000.
                // BitConverter uses the machine's byte order.
                if (writeFooter)
                {
                    BitConverter.GetBytes((uint)uncompressed.Length + 8).CopyTo(rawHeader, 0);
                }
                else
                {
                    BitConverter.GetBytes((uint)uncompressed.Length).CopyTo(rawHeader, 0);
                }

                // We first write RAW header:
                output.Write(rawHeader, 0, rawHeader.Length);

                // Prepare encoding
                var stream = Sims4.UserData.Utility.EncodeStream(output) as CryptoStream;

                // Encode jpeg
                uncompressed.CopyTo(stream);

                // Write unknown footer
                if (writeFooter)
                {
                    // Written through the encoding stream, so these eight bytes are encoded with
                    // the JPEG data.
                    stream.Write(new byte[8], 0, 8);
                }

                // Flush stream
                if (stream != null && !stream.HasFlushedFinalBlock)
                {
                    // A CryptoStream only emits its last padded block on FlushFinalBlock; without
                    // it the file ends short.
                    stream.FlushFinalBlock();
                }
            }

            /// <summary>
            /// Rebuilds the JPEG as: start marker plus the first APP0 segment, a new APP0 segment
            /// holding "ALFA", a four-byte length and a PNG mask with every pixel at index 1, then
            /// the rest of the original bytes. A JPEG whose second marker is not APP0 comes back
            /// unchanged, still positioned after that marker; callers rewind it.
            /// </summary>
            private Stream InsertAlfaMaskEmpty(Stream stream, int width, int height)
            {
                MemoryStream imStream = new MemoryStream((int)stream.Length);

                var temp = new byte[4];
                stream.Read(temp, 0, 2);
                // FF D8 is the JPEG start-of-image marker; anything else falls through to the
                // InvalidDataException below.
                if (temp[0] == 0xFF && temp[1] == 0xD8)
                {
                    stream.Read(temp, 0, 2);
                    if (temp[0] == 0xFF && temp[1] == 0xE0)
                    {
                        stream.Read(temp, 2, 2);
                        // The big-endian segment length counts its own two bytes, so the two are
                        // subtracted: bytes 00 10 give 16 - 2 = 14 bytes to skip, leaving the
                        // stream at offset 20.
                        int tlen = ((temp[2] << 8) | temp[3]) - 2;
                        stream.Seek(tlen, SeekOrigin.Current);
                    }
                    else
                    {
                        return stream;
                    }

                    // hlen is the byte count of start marker plus APP0 segment; these bytes are
                    // copied unchanged and reading them leaves the source positioned right after
                    // them, ready for the final CopyTo.
                    var hlen = (int)stream.Position;
                    temp = new byte[hlen];
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(temp, 0, hlen);
                    imStream.Write(temp, 0, hlen);

                    var alfImage = CreateAlfaMaskEmpty(width, height);

                    using (MemoryStream alfStream = new MemoryStream())
                    {
                        var pngEncoder = GetEncoderInfo(ImageFormat.Png);

                        // The mask is saved as PNG with an 8-bit colour depth and LZW compression
                        // parameter through the GDI+ PNG encoder.
                        var pngParams = new EncoderParameters(2);
                        pngParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, (byte)8);
                        pngParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
                        alfImage.Save(alfStream, pngEncoder, pngParams);
                        alfStream.Flush();
                        alfStream.Seek(0, SeekOrigin.Begin);
                        var len = (int)alfStream.Length;
                        // Marker FF E0 begins another APP0 segment, which is where the tray format
                        // looks for "ALFA".
                        imStream.Write(new byte[] { 0xFF, 0xE0 }, 0, 2);
                        // Segment length = 2 (length field) + 4 ("ALFA") + 4 (mask length) + mask
                        // bytes, written big-endian: a 1000-byte PNG gives 1010, bytes 03 F2. The
                        // two-byte field holds masks of up to 65525 bytes.
                        temp = BitConverter.GetBytes((ushort)(len + 10));
                        imStream.WriteByte(temp[1]);
                        imStream.WriteByte(temp[0]);
                        imStream.Write(new byte[] { (byte)'A', (byte)'L', (byte)'F', (byte)'A' }, 0, 4);
                        // The PNG length follows "ALFA" as four big-endian bytes, taken from the
                        // little-endian BitConverter array in reverse.
                        temp = BitConverter.GetBytes(len);
                        imStream.WriteByte(temp[3]);
                        imStream.WriteByte(temp[2]);
                        imStream.WriteByte(temp[1]);
                        imStream.WriteByte(temp[0]);
                        alfStream.CopyTo(imStream);
                    }
                    // Copies everything after the first APP0 segment, so the inserted segment sits
                    // between it and the rest of the JPEG.
                    stream.CopyTo(imStream);

                    imStream.Flush();
                    imStream.Seek(0, SeekOrigin.Begin);

                    return imStream;
                }
                throw new InvalidDataException("Stream is not a JPEG image!");
            }
            /// <summary>
            /// Same layout as InsertAlfaMaskEmpty, but the PNG mask is the grey image made from the
            /// picture's alpha channel by ExtractMaskFromImage.
            /// </summary>
            private Stream InsertAlfaMask(Stream stream, int width, int height, Image imageMask)
            {
                Image pngMask;
                // ExtractMaskFromImage returns true once the copy is done, which selects the
                // branch that embeds the extracted mask.
                var extract = this.ExtractMaskFromImage(imageMask, out pngMask);
                if (extract)
                {
                    MemoryStream imStream = new MemoryStream((int)stream.Length);

                    var temp = new byte[4];
                    stream.Read(temp, 0, 2);
                    if (temp[0] == 0xFF && temp[1] == 0xD8)
                    {
                        stream.Read(temp, 0, 2);
                        if (temp[0] == 0xFF && temp[1] == 0xE0)
                        {
                            stream.Read(temp, 2, 2);
                            int tlen = ((temp[2] << 8) | temp[3]) - 2;
                            stream.Seek(tlen, SeekOrigin.Current);
                        }
                        else
                        {
                            return stream;
                        }
                        var hlen = (int)stream.Position;
                        temp = new byte[hlen];
                        stream.Seek(0, SeekOrigin.Begin);
                        stream.Read(temp, 0, hlen);
                        imStream.Write(temp, 0, hlen);

                        using (MemoryStream alfStream = new MemoryStream())
                        {
                            var pngEncoder = GetEncoderInfo(ImageFormat.Png);
                            var pngParams = new EncoderParameters(2);
                            pngParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, (byte)8);
                            pngParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
                            pngMask.Save(alfStream, pngEncoder, pngParams);
                            alfStream.Flush();
                            alfStream.Seek(0, SeekOrigin.Begin);
                            int len = (int)alfStream.Length;
                            imStream.Write(new byte[] { 0xFF, 0xE0 }, 0, 2);
                            temp = BitConverter.GetBytes((ushort)(len + 10));
                            imStream.WriteByte(temp[1]);
                            imStream.WriteByte(temp[0]);
                            imStream.Write(new byte[] { (byte)'A', (byte)'L', (byte)'F', (byte)'A' }, 0, 4);
                            temp = BitConverter.GetBytes(len);
                            imStream.WriteByte(temp[3]);
                            imStream.WriteByte(temp[2]);
                            imStream.WriteByte(temp[1]);
                            imStream.WriteByte(temp[0]);
                            alfStream.CopyTo(imStream);
                        }
                        stream.CopyTo(imStream);

                        imStream.Flush();
                        imStream.Seek(0, SeekOrigin.Begin);

                        return imStream;
                    }
                    throw new InvalidDataException("Stream is not a JPEG image!");
                }
                else
                {
                    return this.InsertAlfaMaskEmpty(stream, width, height);
                }
            }
            /// <summary>
            /// Builds a 1-bit indexed bitmap with every bit set, i.e. palette index 1 at every
            /// pixel, used as the mask for pictures without alpha.
            /// </summary>
            private Image CreateAlfaMaskEmpty(int width, int height)
            {
                var imgX = new Bitmap(width, height, PixelFormat.Format1bppIndexed);

                var data = imgX.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format1bppIndexed);

                for (int i = 0; i < height; i++)
                {
                    // One bit per pixel rounded up to whole bytes: width 10 needs (10+7)/8 = 2
                    // bytes.
                    var row = new byte[(width + 7) / 8];
                    for (int j = 0; j < width; j++)
                    {
                        // Pixels are packed most significant bit first: pixel 9 sets row[1] |=
                        // 0x80 >> 1, i.e. 0x40.
                        row[j / 8] |= (byte)(0x80 >> (j % 8));
                    }
                    // Each row starts at Scan0 + Stride*i because GDI+ pads a row to its stride,
                    // which can exceed the row's own byte count.
                    System.Runtime.InteropServices.Marshal.Copy(row, 0, (IntPtr)(data.Scan0.ToInt64() + (long)data.Stride * i), row.Length);
                }

                imgX.UnlockBits(data);

                return imgX;
            }
            /// <summary>
            /// Builds an opaque mask whose blue, green and red bytes all equal the source pixel's
            /// alpha byte, so full opacity becomes white and full transparency black. The source is
            /// cast to Bitmap and both bitmaps are locked as 32bpp premultiplied ARGB.
            /// </summary>
            private unsafe bool ExtractMaskFromImage(Image image, out Image mask)
            {
                var bmp = image as Bitmap;
                var size = image.Size;
                var newMask = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppPArgb);
                var rect = new Rectangle(0, 0, size.Width, size.Height);
                var d1 = bmp.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppPArgb);
                var d2 = newMask.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppPArgb);
                for (int y = 0; y < size.Height; y++)
                {
                    var p1 = (byte*)d1.Scan0 + y * d1.Stride;
                    var p2 = (byte*)d2.Scan0 + y * d2.Stride;
                    for (int x = 0; x < size.Width; x++)
                    {
                        // In 32bpp ARGB memory each pixel is four bytes ordered blue, green, red,
                        // alpha, so xx + 3 is the alpha byte.
                        int xx = 4 * x;
                        p2[xx + 0] = p1[xx + 3];
                        p2[xx + 1] = p1[xx + 3];
                        p2[xx + 2] = p1[xx + 3];
                        p2[xx + 3] = 0xFF;
                    }
                }
                newMask.UnlockBits(d2);
                bmp.UnlockBits(d1);
                mask = newMask;
                return true;
            }

            /// <summary>
            /// Finds an installed GDI+ encoder by MIME type, or null when none matches.
            /// </summary>
            private static ImageCodecInfo GetEncoderInfo(string mimeType)
            {
                var codecs = ImageCodecInfo.GetImageEncoders();
                for (int i = 0; i < codecs.Length; i++)
                {
                    if (codecs[i].MimeType == mimeType)
                    {
                        return codecs[i];
                    }
                }
                return null;
            }
            /// <summary>
            /// Finds an installed GDI+ encoder by format GUID, or null when none matches.
            /// </summary>
            private static ImageCodecInfo GetEncoderInfo(Guid imageFormat)
            {
                var codecs = ImageCodecInfo.GetImageEncoders();
                for (int i = 0; i < codecs.Length; i++)
                {
                    if (codecs[i].FormatID == imageFormat)
                    {
                        return codecs[i];
                    }
                }
                return null;
            }
            private static ImageCodecInfo GetEncoderInfo(ImageFormat imageFormat)
            {
                return GetEncoderInfo(imageFormat.Guid);
            }

            /// <summary>
            /// Pixel size of each tray size: e.g. Large is 591 x 394 and SimLarge 640 x 640, the
            /// same figures the designer shows on the size buttons.
            /// </summary>
            public Size GetThumbnailImageSize(ThumbnailImageSize imageSize)
            {
                switch (imageSize)
                {
                    case ThumbnailImageSize.Mini: return new Size(32, 32);
                    case ThumbnailImageSize.Small: return new Size(90, 60);
                    case ThumbnailImageSize.Medium: return new Size(300, 200);
                    case ThumbnailImageSize.Large: return new Size(591, 394);
                    case ThumbnailImageSize.Big: return new Size(1000, 667);
                    case ThumbnailImageSize.SimMedium: return new Size(256, 256);
                    case ThumbnailImageSize.SimLarge: return new Size(640, 640);
                }
                // Any value outside the seven members, such as -1, throws here.
                throw new NotSupportedException();
            }

            #endregion
        }

        /// <summary>
        /// Per-image options for a pending replacement: JPEG quality (default 90) and the x and y
        /// offset of the scaled picture inside its size.
        /// </summary>
        class ImageSettings
        {
            public int quality = 90;
            public int x = 0;
            public int y = 0;
        }

        Dictionary<TrayImageCollection, TrayImage> _collectionCache = new Dictionary<TrayImageCollection, TrayImage>();

        /// <summary>
        /// Decoded original image per TrayImage, filled by ReadTrayImage so each file is read and
        /// decoded once.
        /// </summary>
        Dictionary<TrayImage, Image> _imageCache = new Dictionary<TrayImage, Image>();
        /// <summary>
        /// Original bytes of a replacement JPEG whose pixel size equals the target size; Apply
        /// wraps these bytes as they are instead of recompressing.
        /// </summary>
        Dictionary<TrayImage, Stream> _applyImageStreamCache = new Dictionary<TrayImage, Stream>();
        /// <summary>
        /// Scaled replacement picture per TrayImage awaiting Apply; an entry here means the preview
        /// and thumbnail show the replacement.
        /// </summary>
        Dictionary<TrayImage, Image> _applyImageCache = new Dictionary<TrayImage, Image>();
        /// <summary>
        /// Quality and offsets per replaced TrayImage; Apply reads the quality from here and falls
        /// back to 90.
        /// </summary>
        Dictionary<TrayImage, ImageSettings> _applyImageSettings = new Dictionary<TrayImage, ImageSettings>();

        /// <summary>
        /// Index into _dlg.Images of the shown collection, or -1 before any selection.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// Size value sought in the collection, cast to TrayImageSize by LoadImage. In the second
        /// button layout it carries the 0x10 bit; -1 matches nothing, so LoadImage takes the
        /// collection's last image.
        /// </summary>
        private int _selectedSizeIndex = -1;
        private AddImageDialog _dlg;
        private TrayImage selectedImage;

        /// <summary>
        /// 0 while the five standard size buttons are shown, 1 while the two buttons of
        /// imageSizeLayout2 are shown.
        /// </summary>
        private int sizeLayoutIndex = 0;
        /// <summary>
        /// Size buttons by position, where the position is the size value without the 0x10 bit;
        /// unused positions hold null in the second layout.
        /// </summary>
        List<RadioButton> sizeControlArray = new List<RadioButton>();

        /// <summary>
        /// Sizes present in the selected collection; replaced on every selection and used to enable
        /// or disable the size buttons.
        /// </summary>
        TrayImageSize[] supportedSizes = new[] { TrayImageSize.Medium, TrayImageSize.Large };

        /// <summary>
        /// dlg supplies the collections and the initial selection; the form reads and changes its
        /// TrayImage objects in place.
        /// </summary>
        public AddImageForm(AddImageDialog dlg)
        {
            this.InitializeComponent();

            // Position equals size value: rbSize1 at 0 is Mini, rbSize5 at 4 is Big.
            this.sizeControlArray = new List<RadioButton>() { rbSize1, rbSize2, rbSize3, rbSize4, rbSize5 };

            _dlg = dlg;

            // Narrows the only column by the scrollbar width so a vertical scrollbar does not
            // bring up a horizontal one.
            this.columnHeader1.Width = listThumbs.Width - SystemInformation.VerticalScrollBarWidth - 1;
        }

        /// <summary>
        /// Fills the list and restores the dialog's selection; selecting an index raises
        /// SelectedIndexChanged, which loads the preview.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.listThumbs.BeginUpdate();
            foreach (var img in _dlg.Images)
            {
                // Items carry no text or image; listThumbs_DrawItem paints each from the
                // collection at the same index.
                this.listThumbs.Items.Add(new ListViewItem() { Name = img.Index.ToString() });
            }
            if (_dlg.Images.Count > 0)
            {
                if (_dlg.SelectedIndex != -1)
                {
                    // The size button set after this raises CheckedChanged, which runs LoadImage
                    // for that size.
                    this.listThumbs.SelectedIndices.Add(_dlg.SelectedIndex);

                    // A SelectedSize not listed here leaves the designer's checked buttons as they
                    // are.
                    switch (_dlg.SelectedSize)
                    {
                        case TrayImageSize.Mini: rbSize1.Checked = true; break;
                        case TrayImageSize.Small: rbSize2.Checked = true; break;
                        case TrayImageSize.Medium: rbSize3.Checked = true; break;
                        case TrayImageSize.Large: rbSize4.Checked = true; break;
                        case TrayImageSize.Big: rbSize5.Checked = true; break;

                        case TrayImageSize.SimMedium: rbSize13.Checked = true; break;
                        case TrayImageSize.SimLarge: rbSize14.Checked = true; break;
                    }
                }
                else
                {
                    // Without a preselected collection the first one is shown.
                    this.listThumbs.SelectedIndices.Add(0);
                }
            }
            this.listThumbs.EndUpdate();

            this.UpdateLocale();
        }

        /// <summary>
        /// Shows the intro message on every opening until the user ticks its verification box,
        /// which is then stored in the user settings.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Check if still welcomed...
            if (Settings.Default.ShowReplaceImWelcome)
            {
                var dlg = new SeldaZa.Windows.Forms.CustomMessageBox();
                dlg.Caption = StringsLocale.DlgImg_MsgTitle;
                dlg.Instruction = StringsLocale.DlgImg_MsgIntro;
                dlg.ContentMessage = StringTools.AdjustString(StringsLocale.DlgImg_MsgText, 450, false);
                dlg.ExpandButtonText = StringsLocale.DlgImg_MsgOption;
                dlg.Verification = StringsLocale.DlgImg_MsgHide;

                dlg.ShowMessage(this);

                // Only a ticked box is saved, so closing the message without ticking keeps showing
                // it next time.
                if (dlg.VerificationChecked)
                {
                    // Disable dialog
                    Settings.Default.ShowReplaceImWelcome = !dlg.VerificationChecked;
                    Settings.Default.Save();
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Records the new collection, switches to the button layout it needs, enables only the
        /// sizes it has, then reloads the preview. LoadImage runs even when nothing is selected,
        /// and then only disables Extract.
        /// </summary>
        private void listThumbs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listThumbs.SelectedIndex != -1)
            {
                this._selectedIndex = this.listThumbs.SelectedIndex;

                // Distinct keeps one entry per size even when a collection lists a size more than
                // once.
                this.supportedSizes = this._dlg.Images[this._selectedIndex].Images.Select(k => k.Size).Distinct().ToArray();

                // Household collections with Index above 0 use imageSizeLayout2; every other
                // collection uses imageSizeLayout1. The layout is only rebuilt when it actually
                // changes.
                if (this._dlg.Images[this._selectedIndex].Type == TrayImageCollectionType.Household && this._dlg.Images[this._selectedIndex].Index > 0)
                {
                    if (this.sizeLayoutIndex != 1)
                    {
                        this.sizeLayoutIndex = 1;
                        // rbSize13 and rbSize14 sit at positions 2 and 3 so that with the 0x10 bit
                        // they give sizes 0x12 = 18 and 0x13 = 19, the SimMedium and SimLarge
                        // values.
                        this.sizeControlArray = new List<RadioButton>() { null, null, rbSize13, rbSize14, null };

                        this.headerLayout.SuspendLayout();
                        this.imageSizeLayout1.Visible = false;
                        this.imageSizeLayout2.Visible = true;
                        this.headerLayout.ResumeLayout();
                    }
                }
                else if (this.sizeLayoutIndex != 0)
                {
                    this.sizeLayoutIndex = 0;
                    this.sizeControlArray = new List<RadioButton>() { rbSize1, rbSize2, rbSize3, rbSize4, rbSize5 };

                    this.headerLayout.SuspendLayout();
                    this.imageSizeLayout2.Visible = false;
                    this.imageSizeLayout1.Visible = true;
                    this.headerLayout.ResumeLayout();
                }

                // Enabling or disabling a button raises rbSizes_EnabledChanged, which restyles it.
                var count = this.sizeControlArray.Count;
                for (int i = 0; i < count; i++)
                {
                    if (this.sizeControlArray[i] != null)
                    {
                        // In layout 1 the position gets the 0x10 bit before the lookup: position 3
                        // checks size 19.
                        if (this.supportedSizes.Contains((TrayImageSize)(this.sizeLayoutIndex == 1 ? i | 0x10 : i)))
                        {
                            this.sizeControlArray[i].Enabled = true;
                        }
                        else
                        {
                            this.sizeControlArray[i].Enabled = false;
                        }
                    }
                }
            }

            this.LoadImage();
        }

        /// <summary>
        /// Runs for each button whose Checked changes, so for both the newly checked and the
        /// unchecked one, and reloads the preview each time.
        /// </summary>
        private void rbSizes_CheckedChanged(object sender, EventArgs e)
        {
            // A button outside the current array, such as rbSize13 while layout 0 is active, gives
            // -1.
            var index = this.sizeControlArray.IndexOf(sender as RadioButton);
            if (index != -1)
            {
                this._selectedSizeIndex = index;

                if (this.sizeLayoutIndex == 1)
                {
                    // Restores the 0x10 bit dropped when positions were taken: rbSize14 at 3
                    // becomes 19.
                    this._selectedSizeIndex |= 0x10;
                }
            }
            else
            {
                this._selectedSizeIndex = -1;
            }

            this.LoadImage();
        }

        /// <summary>
        /// Disabled buttons get the dark grey text and light border the designer gives disabled
        /// sizes; enabled ones get the default text colour and a silver border.
        /// </summary>
        private void rbSizes_EnabledChanged(object sender, EventArgs e)
        {
            var rb = sender as RadioButton;
            rb.ForeColor = rb.Enabled ? DefaultForeColor : Color.DarkGray;
            rb.FlatAppearance.BorderColor = rb.Enabled ? Color.Silver : Color.Gainsboro;
        }

        /// <summary>
        /// Finds the TrayImage of the selected size in the selected collection, falling back to the
        /// last one, and shows its pending replacement with its stored settings or else its decoded
        /// original with defaults.
        /// </summary>
        void LoadImage()
        {
            if (this._selectedIndex == -1)
            {
                this.btnExtractImage.Enabled = false;
                return;
            }
            var collection = this._dlg.Images[this._selectedIndex];
            var selSize = (TrayImageSize)this._selectedSizeIndex;
            // Matches by TrayImageSize value, so -1 or a size the collection lacks gives null.
            var trayImage = collection.Images.FirstOrDefault(k => k.Size == selSize);
            if (trayImage == null)
            {
                // The fallback also rewrites _selectedSizeIndex to the shown image's size, so
                // later lookups find it directly.
                trayImage = collection.Images.LastOrDefault();
                if (trayImage != null)
                {
                    this._selectedSizeIndex = (int)trayImage.Size;
                }
            }
            this.selectedImage = trayImage;
            if (trayImage != null)
            {
                if (this._applyImageCache.ContainsKey(trayImage))
                {
                    this.pictureViewer1.Image = this._applyImageCache[trayImage];

                    var settings = this._applyImageSettings[trayImage];

                    // The range is the offset and its negation, e.g. an offset of -50 gives -50 to
                    // 50 with value -50.
                    this.horizontalValue.Minimum = settings.x;
                    this.horizontalValue.Maximum = settings.x * -1;
                    this.horizontalValue.Value = settings.x;

                    this.verticalValue.Minimum = settings.y;
                    this.verticalValue.Maximum = settings.y * -1;
                    this.verticalValue.Value = settings.y;

                    this.qualityValue.Value = settings.quality;
                }
                else
                {
                    // Without a pending replacement the fields are reset to 0 and quality to 90.
                    this.pictureViewer1.Image = this.ReadTrayImage(trayImage);

                    this.horizontalValue.Minimum = this.horizontalValue.Maximum = 0;
                    this.horizontalValue.Value = 0;
                    this.verticalValue.Minimum = this.verticalValue.Maximum = 0;
                    this.verticalValue.Value = 0;

                    this.qualityValue.Value = 90;
                }
            }

            this.btnExtractImage.Enabled = true;
        }
        /// <summary>
        /// Decodes a TrayImage once and caches it. Reads its in-memory Stream when there is one,
        /// else its file; a missing file yields a blank bitmap of the expected size and marks the
        /// image broken.
        /// </summary>
        Image ReadTrayImage(TrayImage trayImage)
        {
            Image image;
            if (!this._imageCache.TryGetValue(trayImage, out image))
            {
                Stream imStream;
                if (trayImage.Stream != null)
                {
                    // The image's own stream is used and rewound after decoding, so other readers
                    // start at position 0.
                    imStream = trayImage.Stream;
                }
                else
                {
                    imStream = new MemoryStream();
                    if (File.Exists(trayImage.Filename))
                    {
                        using (FileStream fs = File.OpenRead(trayImage.Filename))
                        {
                            fs.CopyTo(imStream);
                            imStream.Flush();
                        }
                    }
                    else
                    {
                        // The blank bitmap is cached too, so the missing-file message appears once
                        // per image.
                        var iu = new ImageUpdater();
                        var imSize = iu.GetThumbnailImageSize((ImageUpdater.ThumbnailImageSize)trayImage.Size);
                        this._imageCache[trayImage] = image = new Bitmap(imSize.Width, imSize.Height, PixelFormat.Format32bppPArgb);
                        trayImage.IsBroken = true;
                        MessageBox.Show(this, "Oops! The file you are trying to load is missing!");
                        return image;
                    }
                }

                // The copied or supplied stream must be at the start before LoadImageWithAlpha
                // reads it.
                imStream.Seek(0, SeekOrigin.Begin);
                this._imageCache[trayImage] = image = Sims4.UserData.Utility.LoadImageWithAlpha(imStream);
                imStream.Seek(0, SeekOrigin.Begin);
            }
            return image;
        }

        /// <summary>
        /// Loads a picture chosen by the user and prepares one scaled replacement per affected
        /// size; nothing is written to disk until Apply.
        /// </summary>
        private void btnReplaceImage_Click(object sender, EventArgs e)
        {
            if (this.selectedImage != null)
            {
                this.openFileDialog1.Filter = StringsLocale.DlgImg_ImagesFilter;
                if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // Visible reports false while a parent is hidden, and replaceLayout holding
                    // the Auto box is hidden in the designer, so as long as it stays hidden every
                    // size of the collection is processed.
                    var images = (this.autoApplyToAllSizes.Visible && !autoApplyToAllSizes.Checked) ? new[] { this.selectedImage } : this.selectedImage.Collection.Images.ToArray();

                    var imageUpdater = new ImageUpdater();
                    var replaceImage = Image.FromFile(this.openFileDialog1.FileName);
                    var replaceSize = replaceImage.Size;

                    var extension = System.IO.Path.GetExtension(this.openFileDialog1.FileName).ToLower();
                    var isJpeg = extension == ".jpg" || extension == ".jpeg";

                    foreach (var trayImage in images)
                    {
                        var trayImageSize = imageUpdater.GetThumbnailImageSize((ImageUpdater.ThumbnailImageSize)trayImage.Size);
                        // Sizes other than the selected one are skipped when the picture is
                        // smaller in either dimension: a 600 x 400 picture updates 591 x 394 but
                        // not 1000 x 667. The selected size is always replaced, even if that means
                        // upscaling.
                        if ((replaceSize.Width < trayImageSize.Width || replaceSize.Height < trayImageSize.Height) && this.selectedImage != trayImage)
                        {
                            continue;
                        }
                        // A size already replaced earlier keeps its replacement unless it is the
                        // selected one.
                        if (trayImage.IsDirty && (this.selectedImage != trayImage))
                        {
                            continue;
                        }

                        // The offset comes from the picture's original size, before AdjustImage
                        // scales it.
                        Point offset = imageUpdater.GetNewOffset(replaceImage, (ImageUpdater.ThumbnailImageSize)trayImage.Size);

                        var image = imageUpdater.AdjustImage(replaceImage, (ImageUpdater.ThumbnailImageSize)trayImage.Size);

                        // Marking the collection dirty makes Apply visit it; marking the image
                        // dirty makes Apply write it.
                        trayImage.IsDirty = true;
                        trayImage.Collection.IsDirty = true;
                        this._applyImageCache[trayImage] = image;
                        this._applyImageSettings[trayImage] = new ImageSettings()
                        {
                            quality = (int)this.qualityValue.Value,
                            x = offset.X,
                            y = offset.Y
                        };

                        // Only a JPEG file whose pixel size equals the target keeps its original
                        // bytes; otherwise any stored bytes from an earlier replacement are
                        // dropped, so Apply encodes the scaled picture instead.
                        if (isJpeg && replaceSize == trayImageSize)
                        {
                            this._applyImageStreamCache[trayImage] = new MemoryStream(File.ReadAllBytes(this.openFileDialog1.FileName));
                        }
                        else
                        {
                            this._applyImageStreamCache.Remove(trayImage);
                        }

                        // These fields get the values of the last size processed; LoadImage then
                        // overwrites them with the selected image's stored settings.
                        this.horizontalValue.Minimum = offset.X;
                        this.horizontalValue.Maximum = offset.X * -1;
                        this.horizontalValue.Value = offset.X;
                        this.verticalValue.Minimum = offset.Y;
                        this.verticalValue.Maximum = offset.Y * -1;
                        this.verticalValue.Value = offset.Y;
                    }

                    // Reloads the preview so it shows the new picture, and repaints the list
                    // because thumbnails prefer pending replacements.
                    this.LoadImage();
                    this.listThumbs.Invalidate();
                    this.btnApply.Enabled = true;
                }
            }
        }
        private void btnApplyToAllSizes_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables Default only while quality differs from 90, and stores the value into the
        /// selected image's settings when it has a pending replacement. LoadImage setting the value
        /// also ends up here.
        /// </summary>
        private void qualityValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.qualityValue.Value != 90)
            {
                if (!this.qualityResetBtn.Enabled)
                {
                    this.qualityResetBtn.Enabled = true;
                }
            }
            else
            {
                if (this.qualityResetBtn.Enabled)
                {
                    this.qualityResetBtn.Enabled = false;
                }
            }
            // Images without a pending replacement have no settings entry, so the value is not
            // kept for them.
            if (this.selectedImage != null)
            {
                ImageSettings imageSettings;
                if (this._applyImageSettings.TryGetValue(this.selectedImage, out imageSettings))
                {
                    imageSettings.quality = (int)this.qualityValue.Value;
                }
            }
        }
        private void qualityResetBtn_Click(object sender, EventArgs e)
        {
            this.qualityValue.Value = 90;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Stop();

            this.SetImageOffset();
        }
        private void SetImageOffset()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lets the user save the selected image. A PNG is suggested when the file may hold
        /// transparency, else a JPG; the result is either a PNG of the decoded image or the file
        /// decoded by Utility.DecodeFile.
        /// </summary>
        private void btnExtractImage_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.Filter = StringsLocale.ImageExtractFilter;

            bool hasAlpha;

            var collectionFile = selectedImage.Filename;
            // Only intact .bpi files are scanned for transparent mask pixels; every other case is
            // assumed to have alpha.
            if (!selectedImage.IsBroken && Path.GetExtension(collectionFile).Equals(".bpi", StringComparison.OrdinalIgnoreCase))
            {
                hasAlpha = this.ImageHasTransparentPixels(collectionFile);
            }
            else
            {
                hasAlpha = true;
            }

            if (hasAlpha)
            {
                this.saveFileDialog1.DefaultExt = "png";
                this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(collectionFile) + ".png";
            }
            else
            {
                this.saveFileDialog1.DefaultExt = "jpg";
                this.saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(collectionFile) + ".jpg";
            }

            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                Image image;
                this._applyImageCache.TryGetValue(selectedImage, out image);
                // PNG output is used for broken images, and for images with alpha when the user
                // keeps a .png name and a filter other than the second one (FilterIndex counts
                // from 1).
                if (selectedImage.IsBroken || (hasAlpha && saveFileDialog1.FilterIndex != 2 && Path.GetExtension(saveFileDialog1.FileName).Equals(".png", StringComparison.OrdinalIgnoreCase)))
                {
                    this._imageCache.TryGetValue(selectedImage, out image);
                    if (image == null)
                    {
                        image = Sims4.UserData.Utility.LoadImageWithAlpha(collectionFile);
                    }
                    image.Save(this.saveFileDialog1.FileName, ImageFormat.Png);
                }
                else
                {
                    // Every other case writes the decoded file content to the chosen name.
                    Sims4.UserData.Utility.DecodeFile(collectionFile, this.saveFileDialog1.FileName);
                }
            }
        }
        /// <summary>
        /// Decodes the file, extracts its embedded mask, and reports whether any mask pixel has a
        /// zero blue byte, which for a grayscale mask marks full transparency. Any exception, or a
        /// file without a mask, gives false.
        /// </summary>
        private unsafe bool ImageHasTransparentPixels(string filename)
        {
            bool hasTransparency = false;
            try
            {
                using (FileStream file = File.OpenRead(filename))
                {
                    using (MemoryStream output = new MemoryStream())
                    {
                        if (Sims4.UserData.Utility.DecodeStream(file, output))
                        {
                            output.Position = 0;
                            byte[] alphaData;
                            if (Sims4.UserData.Utility.ReadImageMask(output, out alphaData))
                            {
                                using (var im = new Bitmap(new MemoryStream(alphaData)))
                                {
                                    var rect = new Rectangle(0, 0, im.Width, im.Height);
                                    var data = im.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                                    for (int y = 0; y < rect.Height; y++)
                                    {
                                        byte* bpix = (byte*)data.Scan0 + y * data.Stride;
                                        for (int x = 0; x < rect.Width; x++)
                                        {
                                            int xx = 4 * x;
                                            // Byte 0 of a 32bpp ARGB pixel in memory is blue; the
                                            // scan stops at the first zero.
                                            if (bpix[xx + 0] == 0)
                                            {
                                                hasTransparency = true;
                                                break;
                                            }
                                        }
                                        if (hasTransparency)
                                        {
                                            break;
                                        }
                                    }
                                    im.UnlockBits(data);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return hasTransparency;
        }

        /// <summary>
        /// Writes every pending replacement back to its file. A failure in one image is counted and
        /// does not stop the others. Failed images stay dirty and pending, and are reported.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            bool success = false;
            int failed = 0;
            try
            {
                foreach (var collection in _dlg.Images)
                {
                    if (collection.IsDirty)
                    {
                        foreach (var trayImage in collection.Images)
                        {
                            try
                            {
                                if (!trayImage.IsDirty)
                                {
                                    continue;
                                }

                                var filename = trayImage.Filename;
                                // Characters 2 to 9 of the file name must be hexadecimal: a name
                                // beginning "xx1234ABCD" gives 0x1234ABCD. A shorter or non-hex
                                // name throws and counts as a failed image.
                                var guid = uint.Parse(System.IO.Path.GetFileNameWithoutExtension(filename).Substring(2, 8), System.Globalization.NumberStyles.HexNumber);

                                var imageUpdater = new ImageUpdater();
                                var image = this._applyImageCache[trayImage];
                                var source = new MemoryStream();

                                ImageSettings imageSettings;
                                var preqQuality = 90;
                                // Quality falls back to 90 when the image has no stored settings.
                                if (this._applyImageSettings.TryGetValue(trayImage, out imageSettings))
                                {
                                    preqQuality = imageSettings.quality;
                                }
                                Stream original;
                                // Stored original JPEG bytes are wrapped without recompression and
                                // removed, so they are used once.
                                if (_applyImageStreamCache.TryGetValue(trayImage, out original))
                                {
                                    imageUpdater.EncodeImage(image, original, preqQuality, source);
                                    this._applyImageStreamCache.Remove(trayImage);
                                }
                                else
                                {
                                    imageUpdater.EncodeImage(image, preqQuality, source);
                                }

                                source.Flush();
                                source.Seek(0, SeekOrigin.Begin);

                                DateTime timestamp;
                                var filebackup = filename + ".bak";
                                if (File.Exists(filename))
                                {
                                    // Keeps bytes 4 to 23 of the existing header and only the
                                    // freshly computed size field in bytes 0 to 3; if the old file
                                    // cannot be read, the constant header from EncodeImage stays.
                                    var metaData = new byte[24];
                                    try
                                    {
                                        using (var reader = File.OpenRead(filename))
                                        {
                                            reader.Read(metaData, 0, 24);

                                            // Position 4 skips the size field, so only the 20
                                            // bytes after it are replaced.
                                            source.Seek(4, SeekOrigin.Begin);
                                            source.Write(metaData, 4, 20);
                                        }
                                    }
                                    catch { }
                                    source.Seek(0, SeekOrigin.Begin);

                                    try
                                    {
                                        timestamp = File.GetLastWriteTime(filename);
                                    }
                                    catch
                                    {
                                        timestamp = DateTime.Now;
                                    }

                                    // The first backup is never overwritten: with a .bak already
                                    // present the original stays in place and is overwritten
                                    // below.
                                    if (!File.Exists(filebackup))
                                    {
                                        File.Move(filename, filebackup);
                                    }
                                }
                                else if (File.Exists(filebackup))
                                {
                                    timestamp = File.GetLastWriteTime(filebackup);
                                }
                                else
                                {
                                    timestamp = DateTime.Now;
                                }

                                // File.OpenWrite does not truncate, so SetLength below cuts off
                                // the tail left when the old file is longer than the new data.
                                using (var output = File.OpenWrite(filename))
                                {
                                    source.CopyTo(output);
                                    output.Flush();
                                    output.SetLength(source.Length);
                                    output.Close();
                                }

                                source.Close();

                                // The written file gets the original's (or backup's) last-write
                                // time, or the current time when neither exists.
                                File.SetLastWriteTime(filename, timestamp);

                                trayImage.IsDirty = false;
                            }
                            catch
                            {
                                failed++;
                            }
                        }
                        // A collection stays dirty while any of its images failed.
                        collection.IsDirty = collection.Images.Any(k => k.IsDirty);
                    }
                }

                success = true;
            }
            catch
            {
                success = false;
            }
            finally
            {
                // Written replacements cannot be applied twice. The per-image settings are kept.
                foreach (var key in this._applyImageCache.Keys.Where(k => !k.IsDirty).ToList())
                {
                    // Pending pictures and stored bytes are dropped only for images now written;
                    // failed ones stay for another Apply.
                    this._applyImageCache.Remove(key);
                    this._applyImageStreamCache.Remove(key);
                }
                // Apply stays enabled while any replacement is still pending.
                this.btnApply.Enabled = this._applyImageCache.Count > 0;
                if (failed > 0 || !success)
                {
                    MessageBox.Show(this, "Some images could not be saved.");
                }
            }
        }
        #endregion

        /// <summary>
        /// Paints each collection's first image, preferring its pending replacement, scaled under
        /// UniformToFill into the item bounds and clipped to them.
        /// </summary>
        private void listThumbs_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.ItemIndex != -1)
            {
                Rectangle bounds = e.Bounds;
                // Shrinks the bounds by 3 pixels on each side to leave a margin between
                // thumbnails.
                bounds.Inflate(-3, -3);
                // A collection with no images paints nothing.
                var firstOrDefault = this._dlg.Images[e.ItemIndex].Images.FirstOrDefault();
                if (firstOrDefault != null)
                {
                    Image image;
                    // Reading the original decodes and caches it, so only the first paint of each
                    // item costs a file read.
                    if (this._applyImageCache.TryGetValue(firstOrDefault, out image))
                    {
                        image = this._applyImageCache[firstOrDefault];
                    }
                    else
                    {
                        image = this.ReadTrayImage(firstOrDefault);
                    }
                    if (image != null)
                    {
                        var outerSize = bounds.Size;
                        var innerSize = image.Size;

                        if (outerSize.Width > 0 && outerSize.Height > 0)
                        {
                            // UniformToFill can make the drawn picture larger than the bounds; the
                            // clip below cuts off the overhang.
                            var ssize = ImageStretcher.CalcDrawingSize(innerSize, outerSize, ImageStretchMode.UniformToFill, ImageStretchDirection.Both);
                            var soffset = ImageStretcher.CalcDrawingOffset(ssize, outerSize);
                            soffset.Offset(bounds.Location);

                            var g = e.Graphics;
                            var state = g.Save();

                            g.CompositingQuality = CompositingQuality.HighQuality;
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                            g.SmoothingMode = SmoothingMode.HighQuality;
                            // The old clip is put back before Restore so the Region can be
                            // disposed while unused.
                            var oldClip = g.Clip;
                            using (var clip = new Region(bounds))
                            {
                                g.Clip = clip;
                                using (var attr = new ImageAttributes())
                                {
                                    attr.SetWrapMode(WrapMode.TileFlipXY);
                                    g.DrawImage(image, new Rectangle(soffset, ssize), 0, 0, innerSize.Width, innerSize.Height, GraphicsUnit.Pixel, attr);
                                }
                                g.Clip = oldClip;
                            }
                            g.Restore(state);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Sets localized texts on the window title and the buttons, checkboxes and label; called
        /// from OnLoad.
        /// </summary>
        public void UpdateLocale()
        {
            this.Text = StringsLocale.DlgImg_Title;

            this.btnCancel.Text = StringsLocale.Dlg_BtnClose;
            this.btnApply.Text = StringsLocale.Dlg_BtnApply;

            this.checkCreateBackups.Text = StringsLocale.DlgImg_Backups;
            this.btnAddImages.Text = StringsLocale.DlgImg_AddCustoms;
            this.btnExtractImage.Text = StringsLocale.DlgImg_Extract;
            this.btnReplaceImage.Text = StringsLocale.Cmd_Replace;

            this.qualityLabel.Text = StringsLocale.DlgImg_Quality;
            this.qualityResetBtn.Text = StringsLocale.Cmd_Default;
            this.btnApplyToAllSizes.Text = StringsLocale.DlgImg_ApplyAllSizes;
            this.autoApplyToAllSizes.Text = StringsLocale.Dlg_BtnAuto;
            this.preserveCheck.Text = StringsLocale.DlgImg_Preserve;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
