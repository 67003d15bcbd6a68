using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;

namespace Belnonor
{
    /// <summary>
    /// Prepares the downloaded banner images for BSBanner.
    /// </summary>
    public static class BSImageUtils
    {
        /// <summary>
        /// Draws the image on a white background, so its transparent parts become opaque.
        /// </summary>
        public static Image RemoveTransparent(Image image)
        {
            var result = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.Clear(Color.White);
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return result;
        }

        /// <summary>
        /// Returns the image scaled to size, as an opaque bitmap.
        /// </summary>
        public static Image ResizeImage(Image image, Size size)
        {
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, size.Width, size.Height);
            }
            return result;
        }

        /// <summary>
        /// The WPF image the banner shows; null for null (a banner whose download failed). The
        /// result is frozen, so any thread may hand it to the UI.
        /// </summary>
        public static BitmapSource ToBitmapSource(Image image)
        {
            if (image == null)
                return null;

            using (var stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                stream.Position = 0;

                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.StreamSource = stream;
                bitmap.EndInit();
                bitmap.Freeze();
                return bitmap;
            }
        }
    }
}
