using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Makes the product thumbnail (thumb.jpg) from a downloaded picture with System.Drawing.
    /// </summary>
    class CreateThumbnailImage
    {
        // longest side of a thumbnail in pixels
        private const int ThumbnailSize = 200;

        /// <summary>
        /// Scales the picture at source to fit ThumbnailSize and saves it as JPEG at destination.
        /// Returns HelpLinks.strThumbnailCreated on success, else the error text.
        /// </summary>
        public static string CreateThumbnailImageByFile(string source, string destination)
        {
            try
            {
                // Files are opened through streams, so paths with "\\" work wherever File does.
                using (FileStream input = File.OpenRead(source))
                using (Image image = Image.FromStream(input))
                {
                    double scale = System.Math.Min((double)ThumbnailSize / image.Width, (double)ThumbnailSize / image.Height);
                    int width = System.Math.Max(1, (int)(image.Width * scale));
                    int height = System.Math.Max(1, (int)(image.Height * scale));
                    using (Bitmap thumbnail = new Bitmap(width, height))
                    {
                        using (Graphics graphics = Graphics.FromImage(thumbnail))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.DrawImage(image, 0, 0, width, height);
                        }
                        using (FileStream output = File.Create(destination))
                        {
                            thumbnail.Save(output, ImageFormat.Jpeg);
                        }
                    }
                }
                return HelpLinks.strThumbnailCreated;
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
