using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// Reads a bitmap's pixels without row padding, and computes the stand-in's scene.
    /// </summary>
    internal static class Pixels
    {
        public static byte[] Read8(Bitmap bitmap) => Read(bitmap, 1);

        public static byte[] Read24(Bitmap bitmap) => Read(bitmap, 3);

        private static byte[] Read(Bitmap bitmap, int bytesPerPixel)
        {
            int row = bitmap.Width * bytesPerPixel;
            var pixels = new byte[row * bitmap.Height];
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadOnly, bitmap.PixelFormat);
            for (int y = 0; y < bitmap.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * row, row);
            bitmap.UnlockBits(data);
            return pixels;
        }

        /// <summary>
        /// The stand-in's scene colour at (x, y) in frame n.
        /// </summary>
        public static (int r, int g, int b) Scene(int x, int y, int n) => ((x + n) & 255, (y + 2 * n) & 255, (x + y) & 255);

        public static int Luminance(int x, int y, int n)
        {
            var (r, g, b) = Scene(x, y, n);
            return (r + 2 * g + b) / 4;
        }
    }
}
