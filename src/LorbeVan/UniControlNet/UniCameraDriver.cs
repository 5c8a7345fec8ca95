using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using LorbeVan.UniFoundationNet;

namespace LorbeVan.UniControlNet
{
  /// <summary>
  /// The camera's information, current image format, registers and the frame and LUT calls.
  /// </summary>
  public partial class UniCamera
  {
    /// <summary>
    /// The driver's status for a wait that ran past its time-out.
    /// </summary>
    private const uint TimeOutStatus = 0x88000007u;

    /// <summary>
    /// Camera model name, e.g. "LorbeVan Guppy M640 FireWire mono".
    /// </summary>
    public unsafe string ModelName
    {
      get
      {
        byte[] text = new byte[256];
        uint status;
        fixed (byte* p = text)
        {
          status = (uint)NativeMethods.UCC_GetCameraInfoString(m_SerialNumber, (uint)enUniCameraInfo.Model, p, (uint)text.Length);
        }
        if (0 != status)
        {
          throw new UniControlException(m_SerialNumber, status);
        }
        int length = Array.IndexOf(text, (byte)0);
        return Encoding.ASCII.GetString(text, 0, length < 0 ? text.Length : length);
      }
    }
    /// <summary>
    /// True for a camera that delivers its lines in field order.
    /// </summary>
    public bool Interlaced
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return 0 != GetCameraInfo(enUniCameraInfo.Interlaced); }
    }
    /// <summary>
    /// Colour cell order of the sensor; None for mono cameras.
    /// </summary>
    public enUniBayerPattern BayerPattern
    {
      get { return (enUniBayerPattern)GetCameraInfo(enUniCameraInfo.BayerPattern); }
    }
    public UInt32 CurImageWidth
    {
      get { return GetImageFormat()[0]; }
    }
    public UInt32 CurImageHeight
    {
      get { return GetImageFormat()[1]; }
    }
    public enUniColorCode CurColorCodeEn
    {
      get { return (enUniColorCode)GetImageFormat()[2]; }
    }
    public enUniDCamMode CurDcamMode
    {
      get { return (enUniDCamMode)new CsrCurVMode(GetRegister(enUniCsr.CurVMode)).Mode; }
    }
    /// <summary>
    /// Read camera register with D-Cam address (not absoulte adress e.g. Base+Offset).
    /// </summary>
    public uint GetRegister(enUniCsr Address)
    {
      return GetRegister((uint)Address);
    }
    /// <summary>
    /// Read camera register with D-Cam address (not absoulte adress e.g. Base+Offset).
    /// </summary>
    public unsafe uint GetRegister(uint Address)
    {
      uint value = 0;
      uint status = (uint)NativeMethods.UCC_GetRegister(m_SerialNumber, Address, &value);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
      return value;
    }
    /// <summary>
    /// Grabs one frame in the camera's own encoding, without conversion.
    /// </summary>
    public unsafe void GrabNativeImage(Byte[] Image, UInt32 TimeOut)
    {
      CheckNativeBuffer(Image);
      uint status;
      fixed (byte* p = Image)
      {
        status = (uint)NativeMethods.UCC_GrabImage(m_SerialNumber, p, TimeOut, 0);
      }
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Takes the next frame of the running stream in the camera's own encoding, with its encoding
    /// and frame count.
    /// </summary>
    public unsafe void GetNativeImageEx(Byte[] Image, UniTransportFormatInfo FormatInfo, ref UInt32 Count, UInt32 TimeOut)
    {
      CheckNativeBuffer(Image);
      uint code = 0, bitsPerPixel = 0, bayer = 0, count = 0;
      uint status;
      fixed (byte* p = Image)
      {
        status = (uint)NativeMethods.UCC_GetNativeImageEx(m_SerialNumber, p, &code, &bitsPerPixel, &bayer, &count, TimeOut, 0);
      }
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
      if (FormatInfo != null)
      {
        FormatInfo.ColorCode = (enUniColorCode)code;
        FormatInfo.BitsPerPixel = bitsPerPixel;
        FormatInfo.BayerPattern = (enUniBayerPattern)bayer;
      }
      Count = count;
    }
    /// <summary>
    /// Takes the next frame of the running stream into a bitmap, with its frame count.
    /// </summary>
    public unsafe void GetImage(Bitmap Image, ref UInt32 Count, UInt32 TimeOut)
    {
      if (null == Image)
        throw new UniControlException(m_SerialNumber, "uninitialized Bitmap Handel");
      Rectangle imageRect = new Rectangle(0, 0, Image.Width, Image.Height);
      if ((int)CurImageHeight != imageRect.Height || (int)CurImageWidth != imageRect.Width)
      {
        throw new UniControlException(m_SerialNumber, "Image Dimensions mismatch " + imageRect.Width.ToString() + "x" + imageRect.Height.ToString());
      }
      BitmapData data = Image.LockBits(imageRect, ImageLockMode.ReadWrite, Image.PixelFormat);
      if (data.Stride < 0)
      {
        Image.UnlockBits(data);
        throw new UniControlException(m_SerialNumber, "BitmapData with negative Stride is not supported.");
      }
      uint count = 0;
      uint status;
      if (Image.PixelFormat == PixelFormat.Format24bppRgb)
        status = (uint)NativeMethods.UCC_GetBitmap24Image(m_SerialNumber, (Byte*)data.Scan0.ToPointer(), &count, TimeOut, 0);
      else if (Image.PixelFormat == PixelFormat.Format8bppIndexed)
        status = (uint)NativeMethods.UCC_GetBitmap8Image(m_SerialNumber, (Byte*)data.Scan0.ToPointer(), &count, TimeOut, 0);
      else
        status = 0x88000012u;
      Image.UnlockBits(data);
      if (0 != status)
        throw new UniControlException(m_SerialNumber, status);
      Count = count;
    }
    /// <summary>
    /// Number of bytes of a shading image: width times 1 (mono) or 3 (colour).
    /// </summary>
    public unsafe UInt32 ShadingImageSize
    {
      get
      {
        uint size = 0;
        uint status = (uint)NativeMethods.UCC_Shading_GetInfo(m_SerialNumber, &size);
        if (0 != status)
        {
          throw new UniControlException(m_SerialNumber, status);
        }
        return size;
      }
    }
    /// <summary>
    /// Thread body of a non-blocking ShadingBuild; reports the outcome through OnAsyncReady.
    /// </summary>
    private void ShadingBuildAsync(object FrameCount)
    {
      uint status = (uint)NativeMethods.UCC_Shading_Build(m_SerialNumber, (UInt32)FrameCount, 1);
      AsyncResult result = AsyncResult.Ok;
      if (TimeOutStatus == status)
      {
        result = AsyncResult.TimeOut;
      }
      else if (0 != status)
      {
        result = AsyncResult.Fail;
      }
      raise_OnAsyncReady(AsyncOperation.ShadingBuild, result);
    }
    /// <summary>
    /// Read lut file (*.csv), take the given column and download it to the given lut.
    /// </summary>
    public void LutLoadFromCSV(String path, UInt32 lutNumber, UInt32 csvColumn)
    {
      uint status = (uint)NativeMethods.UCC_Lut_LoadFromCsv(m_SerialNumber, path, lutNumber, csvColumn);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }

    private unsafe uint GetCameraInfo(enUniCameraInfo info)
    {
      uint value = 0;
      uint status = (uint)NativeMethods.UCC_GetCameraInfo(m_SerialNumber, (uint)info, &value);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
      return value;
    }

    /// <summary>
    /// Width, height, colour code and bits per pixel of the current format, in one driver call.
    /// </summary>
    private unsafe uint[] GetImageFormat()
    {
      uint w = 0, h = 0, c = 0, bpp = 0;
      uint status = (uint)NativeMethods.UCC_GetCurrentImageFormat(m_SerialNumber, &w, &h, &c, &bpp);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
      return new uint[] { w, h, c, bpp };
    }

    /// <summary>
    /// Refuses a missing buffer or one smaller than a native frame of the current format.
    /// </summary>
    private void CheckNativeBuffer(Byte[] Image)
    {
      if (null == Image)
        throw new UniControlException(m_SerialNumber, "uninitialized image buffer");
      uint[] format = GetImageFormat();
      long size = (long)format[0] * format[1] * format[3] / 8;
      if (Image.Length < size)
      {
        throw new UniControlException(m_SerialNumber, "Image buffer too small: " + Image.Length.ToString() + " " + size.ToString());
      }
    }
  }
}
