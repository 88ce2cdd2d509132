using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Sims4TrayImporter.Imaging
{
    /// <summary>
    /// Image encoding helpers.
    /// </summary>
    internal static class ImageTools
    {
        /// <summary>
        /// Writes the image to the stream as a JPEG at the given quality (0-100).
        /// </summary>
        public static void SaveJpegImage(Image image, Stream output, int quality)
        {
            var encoder = ImageCodecInfo.GetImageEncoders().First(k => k.FormatID == ImageFormat.Jpeg.Guid);
            using (var parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                image.Save(output, encoder, parameters);
            }
        }
    }
}
