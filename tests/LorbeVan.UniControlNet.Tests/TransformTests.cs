/*
 * Tests that UniTransform restores the line order of an interlaced 8-bit frame and that both
 * CYGM-to-BGR conversions keep a uniform colour. Two helpers build the inputs: Interlace turns a
 * progressive buffer into an even-then-odd field layout, and UniformCygm fills a mosaic with
 * halved channel sums. The CYGM test interlaces that mosaic before converting it.
 */
using System.Drawing;
using System.Drawing.Imaging;
using LorbeVan.UniFoundationNet;
using LorbeVan.UniTransformNet;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    public class TransformTests
    {
        /// <summary>
        /// An interlaced frame: the even lines first, then the odd ones.
        /// </summary>
        internal static byte[] Interlace(byte[] progressive, int width, int height)
        {
            var field = new byte[width * height];
            // This is the row count of the first field. With a height of 5 it is 3 (rows 0, 2 and
            // 4), so odd row 3 lands at 3 + 1 = 4.
            int even = (height + 1) / 2;
            for (int y = 0; y < height; y++)
                System.Array.Copy(progressive, y * width, field, ((y & 1) == 0 ? y / 2 : even + y / 2) * width, width);
            return field;
        }

        /// <summary>
        /// A CYGM mosaic (cells C Y / G M) of one uniform colour, as half sums.
        /// </summary>
        private static byte[] UniformCygm(int width, int height, int r, int g, int b)
        {
            var raw = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    raw[y * width + x] = (byte)((y & 1) == 0 ? ((x & 1) == 0 ? (g + b) / 2 : (r + g) / 2)
                                                             : ((x & 1) == 0 ? g : (r + b) / 2));
            return raw;
        }

        [Fact]
        public void InterlacedToProgressive_PutsLinesBackInOrder()
        {
            const int width = 6, height = 5;
            var progressive = new byte[width * height];
            // Each value encodes row*10+column, so any misplaced row changes it. The largest value
            // is 45, which fits a byte.
            for (int i = 0; i < progressive.Length; i++) progressive[i] = (byte)(i / width * 10 + i % width);
            var bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);

            UniTransform.InterlacedToProgressive(bitmap, Interlace(progressive, width, height));

            Assert.Equal(progressive, Pixels.Read8(bitmap));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CygmToBgr_KeepsAUniformColour(bool bin)
        {
            const int width = 8, height = 6;
            var frame = Interlace(UniformCygm(width, height, 180, 120, 60), width, height);
            var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);

            if (bin) UniTransform.IRaw8CYGMToBGR_Bin(bitmap, frame, enUniBayerPattern.CYGM);
            else UniTransform.IRaw8CYGMToBGR_3x3(bitmap, frame, enUniBayerPattern.CYGM);

            byte[] bgr = Pixels.Read24(bitmap);
            for (int i = 0; i < bgr.Length; i += 3)
            {
                // Bytes are in BGR order, so every pixel must read blue 60, green 120 and red 180.
                Assert.Equal(60, bgr[i]);
                Assert.Equal(120, bgr[i + 1]);
                Assert.Equal(180, bgr[i + 2]);
            }
        }
    }
}
