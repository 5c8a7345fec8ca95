using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniTransformNet
{
  /// <summary>
  /// Conversions of interlaced 8-bit frames (one byte per pixel, the even lines 0, 2, 4 … first,
  /// then the odd lines) into bitmaps.
  /// </summary>
  public static class UniTransform
  {
    /// <summary>
    /// Cell letters of each pattern: first row left, first row right, second row left, right.
    /// </summary>
    private static readonly string[] CellOrder = { "", "CYGM", "GMCY", "YCMG", "MGYC" };

    /// <summary>
    /// Puts the lines of an interlaced frame back in order into an 8bpp bitmap.
    /// </summary>
    public static void InterlacedToProgressive(Bitmap Image, byte[] Buffer)
    {
      int width = Image.Width;
      int height = Image.Height;
      byte[] progressive = Deinterlace(Buffer, width, height);
      BitmapData data = Image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
      for (int y = 0; y < height; y++)
      {
        Marshal.Copy(progressive, y * width, data.Scan0 + y * data.Stride, width);
      }
      Image.UnlockBits(data);
    }

    /// <summary>
    /// De-interlaces a complementary colour mosaic and gives each 2x2 cell the colour of its four
    /// samples, into a 24bpp BGR bitmap.
    /// </summary>
    public static void IRaw8CYGMToBGR_Bin(Bitmap Image, byte[] Buffer, enUniBayerPattern Pattern)
    {
      Demosaic(Image, Buffer, Pattern, 0, 1);
    }

    /// <summary>
    /// De-interlaces a complementary colour mosaic and gives every pixel the colour of the samples
    /// averaged over its 3x3 neighbourhood (edges clamped), into a 24bpp BGR bitmap.
    /// </summary>
    public static void IRaw8CYGMToBGR_3x3(Bitmap Image, byte[] Buffer, enUniBayerPattern Pattern)
    {
      Demosaic(Image, Buffer, Pattern, -1, 1);
    }

    /// <summary>
    /// Averages each colour's samples over the window [from, to] around the pixel, or around its
    /// cell's top-left pixel when from is 0 (coordinates clamped to the image), into BGR.
    /// </summary>
    private static void Demosaic(Bitmap Image, byte[] Buffer, enUniBayerPattern Pattern, int from, int to)
    {
      int width = Image.Width;
      int height = Image.Height;
      byte[] raw = Deinterlace(Buffer, width, height);
      string order = CellOrder[(int)Pattern];
      byte[] bgr = new byte[width * height * 3];
      for (int y = 0; y < height; y++)
      {
        for (int x = 0; x < width; x++)
        {
          int[] sum = new int[4];
          int[] count = new int[4];
          int originX = from == 0 ? x & ~1 : x, originY = from == 0 ? y & ~1 : y;
          for (int dy = from; dy <= to; dy++)
          {
            for (int dx = from; dx <= to; dx++)
            {
              int sx = Math.Min(Math.Max(originX + dx, 0), width - 1);
              int sy = Math.Min(Math.Max(originY + dy, 0), height - 1);
              int c = ColorIndex(order, sx, sy);
              sum[c] += raw[sy * width + sx];
              count[c]++;
            }
          }
          for (int c = 0; c < 4; c++)
          {
            sum[c] = count[c] == 0 ? 0 : (sum[c] + count[c] / 2) / count[c];
          }
          ToBGR(bgr, (y * width + x) * 3, sum[0], sum[1], sum[2], sum[3]);
        }
      }
      WriteBGR(Image, bgr);
    }

    /// <summary>
    /// 0 Cyan, 1 Yellow, 2 Green, 3 Magenta at pixel (x, y).
    /// </summary>
    private static int ColorIndex(string order, int x, int y)
    {
      return "CYGM".IndexOf(order[(y & 1) * 2 + (x & 1)]);
    }

    /// <summary>
    /// C = (G+B)/2, Y = (R+G)/2, M = (R+B)/2, so R = Y+M-C, G = Y+C-M, B = C+M-Y.
    /// </summary>
    private static void ToBGR(byte[] bgr, int offset, int c, int y, int g, int m)
    {
      bgr[offset] = Clamp(c + m - y);
      bgr[offset + 1] = Clamp(y + c - m);
      bgr[offset + 2] = Clamp(y + m - c);
    }

    private static byte Clamp(int value)
    {
      return (byte)Math.Min(Math.Max(value, 0), 255);
    }

    private static byte[] Deinterlace(byte[] buffer, int width, int height)
    {
      byte[] progressive = new byte[width * height];
      int evenLines = (height + 1) / 2;
      for (int y = 0; y < height; y++)
      {
        int field = (y & 1) == 0 ? y / 2 : evenLines + y / 2;
        Array.Copy(buffer, field * width, progressive, y * width, width);
      }
      return progressive;
    }

    private static void WriteBGR(Bitmap Image, byte[] bgr)
    {
      int width = Image.Width;
      BitmapData data = Image.LockBits(new Rectangle(0, 0, width, Image.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
      for (int y = 0; y < Image.Height; y++)
      {
        Marshal.Copy(bgr, y * width * 3, data.Scan0 + y * data.Stride, width * 3);
      }
      Image.UnlockBits(data);
    }
  }
}
