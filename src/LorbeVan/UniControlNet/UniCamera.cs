using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using LorbeVan.UniFoundationNet;
using LorbeVan.UniTransformNet;



namespace LorbeVan.UniControlNet
{
  /// <summary>
  /// This the entry point to communicate with the camera.
  /// </summary>
  public partial class UniCamera
  {
    /// <summary>
    /// Frame Ready Delegate
    /// </summary>
    public delegate void FrameReadyHandler();
    ///<summary>OnFrameReady</summary>
    public event FrameReadyHandler OnFrameReady;
    /// <summary>
    /// Helper method to raise an event
    /// </summary>
    protected void raise_OnFrameReady()
    {
      // The handler is copied to a local first, so an unsubscribe on another thread between the
      // null test and the call cannot cause a null invocation.
      FrameReadyHandler handler = OnFrameReady;
      if (handler != null)
      {
        handler();
      }
    }
    /// <summary>
    /// Frame Start Delegate
    /// </summary>
    public delegate void FrameStartHandler();
    ///<summary>OnFrameStart</summary>
    public event FrameStartHandler OnFrameStart;
    /// <summary>
    /// Helper method to raise an event
    /// </summary>
    protected void raise_OnFrameStart()
    {
      FrameStartHandler handler = OnFrameStart;
      if (handler != null)
      {
        handler();
      }
    }
    /// <summary>
    /// Frame Dropped Delegate
    /// </summary>
    public delegate void FrameDroppedHandler();
    ///<summary>OnFrameDropped</summary>
    public event FrameDroppedHandler OnFrameDropped;
    /// <summary>
    /// Helper method to raise an event
    /// </summary>
    protected void raise_OnFrameDropped()
    {
      FrameDroppedHandler handler = OnFrameDropped;
      if (handler != null)
      {
        handler();
      }
    }
    /// <summary>
    /// Frame Error Delegate
    /// </summary>
    public delegate void FrameErrorHandler();
    ///<summary>OnFrameError</summary>
    public event FrameErrorHandler OnFrameError;
    /// <summary>
    /// Helper method to raise an event
    /// </summary>
    protected void raise_OnFrameError()
    {
      FrameErrorHandler handler = OnFrameError;
      if (handler != null)
      {
        handler();
      }
    }
    /// <summary>
    /// Lists the possible asynchronous operations.
    /// </summary>
    public enum AsyncOperation
    {
      ///<summary>ShdingBuild</summary>
      ShadingBuild
    }
    /// <summary>
    /// Lists the possible results produced by an asynchronous operation.
    /// To inform the coller about the result.
    /// </summary>
    public enum AsyncResult
    {
      /// <summary>
      /// The asynchronous operation succeeded.
      /// </summary>
      Ok = 0,
      /// <summary>
      /// The asynchronous operation failed.
      /// </summary>
      Fail = 1,
      ///<summary>TimeOut</summary>
      TimeOut = 2
    }
    /// <summary>
    /// Asynchronous Ready Delegate
    /// </summary>
    public delegate void AsyncReadyHandler(AsyncOperation op, AsyncResult result);
    ///<summary>OnAsyncReady</summary>
    public event AsyncReadyHandler OnAsyncReady;
    /// <summary>
    /// Helper method to raise an event
    /// </summary>    
    protected void raise_OnAsyncReady(AsyncOperation op, AsyncResult result)
    {
      AsyncReadyHandler handler = OnAsyncReady;
      if (handler != null)
      {
        handler(op, result);
      }
    }
    private void RegisterDelegates()
    {
      // Each instance subscribes to the shared static events, so every camera object receives
      // every camera's frame events and has to filter them by serial number.
      UniControl.OnFrameReady += new UniControl.OnFrameReadyHandler( OnFrameReadyHandler );
      UniControl.OnFrameStart += new UniControl.OnFrameStartHandler( OnFrameStartHandler );
      UniControl.OnFrameDropped += new UniControl.OnFrameDroppedHandler( OnFrameDroppedHandler );
      UniControl.OnFrameError += new UniControl.OnFrameErrorHandler( OnFrameErrorHandler );
    }
    private void OnFrameReadyHandler( UInt32 cam_id)
    {
        // Only events for this camera's serial number are forwarded; an instance built with the
        // default constructor has serial number 0 until one is set.
        if (cam_id == m_SerialNumber)
        {
         raise_OnFrameReady();
        }
    }	
    private void OnFrameStartHandler( UInt32 cam_id)
    {
        if (cam_id == m_SerialNumber)
        {
            raise_OnFrameStart();
        }
    }
    private void OnFrameDroppedHandler( UInt32 cam_id)
    {
        if (cam_id == m_SerialNumber)
        {
            raise_OnFrameDropped();
        }
    }
    private void OnFrameErrorHandler( UInt32 cam_id)
    {
        if (cam_id == m_SerialNumber)
        {
            raise_OnFrameError();
        }
    }

    private UInt32 m_SerialNumber;
    private UInt32 m_ExtraInfo;
    private enUniCameraFamily m_Family;
    private enUniInterfaceType m_interfaceType;
    private bool m_reachable;
    private InputCtrlInfoCollection m_inputControls;
    private OutputCtrlInfoCollection m_outputControls;
    private TriggerCtrlInfo m_triggerControl;

    public UniCamera(UInt32 SN, UInt32 Extra)
    {
      m_SerialNumber = SN;
      m_ExtraInfo    = Extra;
      m_inputControls = null;
      //Interface Type                  = xxxx xxxx xxxx xxxx xxXX XXxx xxxx xxxx
      m_interfaceType = (enUniInterfaceType)((Extra >> 10) & 0xF);
      // Only GigE cameras carry a reachability flag, in bit 0 of the extra info; every other
      // interface is treated as always reachable.
      if (m_interfaceType == enUniInterfaceType.GigE)
      {
        //Gige Reachability Status        = xxxx xxxx xxxx xxxx xxxx xxxx xxxx xxxX
        m_reachable = 0 != (Extra & 1);
      }
      else
      {
        m_reachable = true;
      }

      RegisterDelegates();
    }
    /// <summary>
    /// Default constructor.
    /// </summary>
    public UniCamera()
    {
      m_SerialNumber = 0;
      m_ExtraInfo    = 0;
      m_Family       = enUniCameraFamily.Unknown;
      m_interfaceType = enUniInterfaceType.Last;
      m_reachable     = true;
      m_inputControls = null;

      RegisterDelegates();

    }
    /// <summary>
    /// Camera product family e.g. Guppy.
    /// </summary>
    public enUniCameraFamily Family
    {
      get
      {
        // The family is resolved lazily from the model name and cached; Unknown means it has not
        // been resolved yet, or that no name matched, in which case the lookup runs again on the
        // next read.
        if (enUniCameraFamily.Unknown == m_Family)
        {
          // Guppy PRO has to be tested before plain Guppy, because a Guppy PRO name also contains
          // "Guppy". This test ignores case, while the ones after it do not.
          if (ModelName.ToLower().Contains("guppy") && ModelName.ToLower().Contains("pro"))
            m_Family = enUniCameraFamily.GuppyPRO;
          else
            if (ModelName.Contains("Dolphin"))
              m_Family = enUniCameraFamily.Dolphin;
            else
              if (ModelName.Contains("Guppy"))
                m_Family = enUniCameraFamily.Guppy;
              else
                if (ModelName.Contains("Marlin"))
                  m_Family = enUniCameraFamily.Marlin;
                else
                  if (ModelName.Contains("Oscar"))
                    m_Family = enUniCameraFamily.Oscar;
                  else
                    if (ModelName.Contains("Pike"))
                      m_Family = enUniCameraFamily.Pike;
                    else
                      if (ModelName.Contains("Stingray"))
                        m_Family = enUniCameraFamily.Stingray;
                      else
                        if (ModelName.Contains("Manta"))
                          m_Family = enUniCameraFamily.Manta;
        }
        return m_Family;
      }
    }
    /// <summary>
    /// The camera serial number as seen from the outside.
    /// </summary>
    public UInt32 SerialNumber
    {
      get
      {
        return m_SerialNumber;
      }
      set
      {
        m_SerialNumber = value;
      }
    }
    /// <summary>
    /// The extra information that came with the enumeration information.
    /// </summary>
    public UInt32 ExtraInfo
    {
      get
      {
        return m_ExtraInfo;
      }
      set
      {
        m_ExtraInfo = value;
      }
    }
    /// <summary>
    /// The card index of the PFx card e.g. for a 1394b with multiple cards.
    /// 0xBBxx xxxx -> 0..255
    /// </summary>
    public UInt32 CardNumber
    {
      get
      {
        // Bits 24 to 31 of the extra info, so the result is always in 0..255; e.g. 0x05000000
        // gives 5.
        return (m_ExtraInfo >> 24) & 0xff;

      }
    }
    /// <summary>
    /// Open an linked camera for exclusive use.
    /// </summary>
    public void Open( UInt32 SpeedLimit )
    {
      // OpenReadOnly is set Off before opening and On in the read-only openers, so it must be
      // written before the open call for the chosen mode to apply.
      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.Off);
      // The card index is taken from the top byte of the extra info, the same value CardNumber
      // returns; e.g. 0x02000000 gives card 2.
      uint status = (uint)NativeMethods.UCC_OpenCameraEx(m_SerialNumber, (int)((m_ExtraInfo >> 24) & 0xff), (int)SpeedLimit);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Open an linked camera for exclusive use with automatic speed.
    /// </summary>
    public void Open()
    {
      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.Off);
      // A speed limit of -1 is what the parameterless overloads pass to request automatic speed
      // selection.
      uint status = (uint)NativeMethods.UCC_OpenCameraEx(m_SerialNumber, (int)((m_ExtraInfo >> 24) & 0xff), -1);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Open an linked camera for exclusive use.
    /// </summary>
    public void OpenEx( UInt32 SerialNumber, UInt32 SpeedLimit )
    {
      // The stored serial number is replaced before opening, so frame events and all later calls
      // follow the new camera even if the open then throws.
      m_SerialNumber = SerialNumber;

      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.Off);

      // This overload does not pass a card index, unlike Open, which takes it from ExtraInfo.
      uint status = (uint)NativeMethods.UCC_OpenCamera(SerialNumber, (int)SpeedLimit);
      if (0 != status)
      {
        throw new UniControlException(SerialNumber, status);
      }
    }
    /// <summary>
    /// Open an linked camera for exclusive use with automatic speed setting.
    /// </summary>
    public void OpenEx( UInt32 SerialNumber )
    {
      m_SerialNumber = SerialNumber;

      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.Off);

      uint status = (uint)NativeMethods.UCC_OpenCamera(SerialNumber, -1);
      if (0 != status)
      throw new UniControlException(SerialNumber, status);
    }
    /// <summary>
    /// Open an linked camera read-only mode. Use this function
    /// when you would like to access the cameras registers but not to stream images from the camera.
    /// This prevents other applications from taking ownership of the camera. This allows
    /// you to monitor feature values or trigger count records that change over time from
    /// time from different applications.
    /// </summary>
    public void OpenReadOnly()
    {
      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.On);

      uint status = (uint)NativeMethods.UCC_OpenCameraEx(m_SerialNumber, (int)((m_ExtraInfo >> 24) & 0xff), -1);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Open an linked camera read-only mode.
    /// </summary>
    public void OpenReadOnlyEx( UInt32 SerialNumber, UInt32 SpeedLimit )
    {
      m_SerialNumber = SerialNumber;

      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.On);

      uint status = (uint)NativeMethods.UCC_OpenCamera(m_SerialNumber, (int)SpeedLimit);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Open an linked camera read-only mode with automatic speed setting.
    /// </summary>
    public void OpenReadOnlyEx( UInt32 SerialNumber )
    {
      m_SerialNumber = SerialNumber;

      NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)enUniFeature.OpenReadOnly, (uint)enUniFeatureState.On);

      uint status = (uint)NativeMethods.UCC_OpenCamera(m_SerialNumber, -1);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Closes the camera that has been opened before. Make sure that GrabStop was called.
    /// This is usually done in the destructor of the class/module.
    /// </summary>
    public void Close()
    {
      uint status = (uint)NativeMethods.UCC_CloseCamera(m_SerialNumber);

      if ( 0 != status )
      {
        throw new UniControlException(m_SerialNumber, status);
      }

      // Input pin controls are dropped so the next InputPin access builds them anew; output and
      // trigger controls are kept.
      m_inputControls = null;
    }
    /// <summary>
    /// Get camera ip address reachability
    /// </summary>
    public bool IsReachable 
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      { 
        return m_reachable;
      } 
    }
    /// <summary>
    /// Initial function to setup grab transmission from the camera. After that GrabStart is needed to start the
    /// image transmission from the camera. DCamFormat and DCamMode are numbers given from the camera to the host.
    /// Formats are numbered ascending from 0. If the correspondent format doesn't exist the camera returns an error
    /// and the grab operation doesn't take place.
    /// </summary>
    public void PrepareFixedGrab( UInt32 DCamFormat, UInt32 DCamMode, enUniFrameRate Fps )
    {
      uint status = (uint)NativeMethods.UCC_PrepareFixedGrab(m_SerialNumber, DCamFormat, DCamMode, (uint)Fps);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }

    }

    /// <summary>
    /// Determines required image pixel format 
    /// </summary>
    public static PixelFormat GrabPixelFormat(enUniColorCode code)
    {
      // Codes with no listed format map to Undefined, which GrabImage rejects with the
      // not-supported status 0x88000012.
      switch (code)
      {
        case enUniColorCode.Mono8: return PixelFormat.Format8bppIndexed;
        case enUniColorCode.YUV411: return PixelFormat.Format24bppRgb;
        case enUniColorCode.YUV422: return PixelFormat.Format24bppRgb;
        case enUniColorCode.YUV444: return PixelFormat.Format24bppRgb;
        case enUniColorCode.RGB8: return PixelFormat.Format24bppRgb;
        case enUniColorCode.Mono16: return PixelFormat.Format8bppIndexed;
        case enUniColorCode.RGB16: return PixelFormat.Format24bppRgb;
        case enUniColorCode.SMono16: return PixelFormat.Format8bppIndexed;
        case enUniColorCode.SRGB16: return PixelFormat.Format24bppRgb;
        case enUniColorCode.Raw8: return PixelFormat.Format24bppRgb;
        case enUniColorCode.Raw16: return PixelFormat.Format24bppRgb;

        case enUniColorCode.Mono12: return PixelFormat.Format8bppIndexed;
        case enUniColorCode.RGB12: return PixelFormat.Format24bppRgb;
        case enUniColorCode.SMono12: return PixelFormat.Format8bppIndexed;
        case enUniColorCode.SRGB12: return PixelFormat.Format24bppRgb;
        case enUniColorCode.Raw12: return PixelFormat.Format24bppRgb;

        default: return PixelFormat.Undefined;
      }
    }
    /// <summary>
    /// Determines required image pixel format 
    /// </summary>
    public PixelFormat GrabPixelFormat()
    {
      return GrabPixelFormat(CurColorCodeEn);
    }
    /// <summary>
    /// Grabs an image from the camera without resizing or color conversion.
    /// This is the fastest way to get an image since no further pixel operations are made.
    /// </summary>
    unsafe public void GrabImage( Bitmap Image, UInt32 TimeOut )
    {
      
      if (null == Image)
        throw new UniControlException(m_SerialNumber, "uninitialized Bitmap Handel");

      uint status = 0;
      Byte[] buffer = null;
      Rectangle imageRect = new Rectangle(0, 0, Image.Width, Image.Height);
      // The bitmap must match the current image size exactly, because the driver writes a whole
      // frame into the locked buffer.
      if ((int)CurImageHeight != imageRect.Height || (int)CurImageWidth != imageRect.Width)
      {
        throw new UniControlException(m_SerialNumber, "Image Dimensions mismatch " + imageRect.Width.ToString() + "x" + imageRect.Height.ToString());
      }
      enUniDCamMode dcamMode = CurDcamMode;
      // Interlaced frames are read raw into a one-byte-per-pixel buffer and then converted into
      // the bitmap. Combinations that no branch handles, such as a 24-bit bitmap with a mode other
      // than Mode0 or Mode1, leave the bitmap untouched and status at 0.
      if (Interlaced)
      {
        // The buffer is sized at one byte per pixel whatever the bitmap format, e.g. 640x480 gives
        // 307200 bytes.
        buffer = new Byte[Image.Width * Image.Height];
        if (Image.PixelFormat == PixelFormat.Format24bppRgb)
        {
          if (enUniDCamMode.Mode0 == dcamMode)
          {
            GrabNativeImage(buffer, TimeOut);

            UniTransform.IRaw8CYGMToBGR_Bin(Image, buffer, BayerPattern);
          }
          else if (enUniDCamMode.Mode1 == dcamMode)
          {
            GrabNativeImage(buffer, TimeOut);

            UniTransform.IRaw8CYGMToBGR_3x3(Image, buffer, BayerPattern);
          }
        }
        else
        {
          if (Image.PixelFormat == PixelFormat.Format8bppIndexed)
          {
            GrabNativeImage(buffer, TimeOut);
            UniTransform.InterlacedToProgressive(Image, buffer);
          }
        }
      }
      else
      {
        BitmapData srcRect = Image.LockBits(imageRect, ImageLockMode.ReadWrite, Image.PixelFormat);
        IntPtr Ptr = srcRect.Scan0;
        // A negative stride means a bottom-up bitmap; the driver fills memory forward from Scan0,
        // so such bitmaps are refused. The bits are unlocked before throwing.
        if (srcRect.Stride < 0)
        {
          Image.UnlockBits(srcRect);
          throw new UniControlException(m_SerialNumber, "BitmapData with negative Stride is not supported.");
        }
        if (Image.PixelFormat == PixelFormat.Format24bppRgb)
          status = (uint)NativeMethods.UCC_GrabBitmap24Image(m_SerialNumber, (Byte*)Ptr.ToPointer(), TimeOut, 0);
        else
          if (Image.PixelFormat == PixelFormat.Format8bppIndexed)
            status = (uint)NativeMethods.UCC_GrabBitmap8Image(m_SerialNumber, (Byte*)Ptr.ToPointer(), TimeOut, 0);
          else
            status = 0x88000012u;
        // The bits are unlocked before the status is checked, so the bitmap stays usable if the
        // grab fails.
        Image.UnlockBits(srcRect);
      }
      if ( 0 != status )
        throw new UniControlException(m_SerialNumber, status);
    }
    /// <summary>
    /// Starts the acquisition of images. This requires that PrepareFixedGrab was called before.
    /// For a fast setting of the required mode the functions FormatMode and FormatframeRate can be used.
    /// The timeout in ms controlls the maximum time this function waits for the image transfer to start.
    /// </summary>
    public void GrabStart( UInt32 TimeOut )
    {
      uint status = (uint)NativeMethods.UCC_GrabStart(m_SerialNumber, TimeOut);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }

    }
    /// <summary>
    /// Stops the acquisition of images. 
    /// </summary>
    public void GrabStop( enUniStopOption Option )
    {
      uint status = (uint)NativeMethods.UCC_GrabStop(m_SerialNumber, (uint)Option);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }

    /// <summary>
    /// Starts the acquisition of images, stops when grab count images are transferred or UCC_GrabStop was called.
    /// </summary>
    public void MultiShotStart( UInt32 GrabCount )
    {
      uint status = (uint)NativeMethods.UCC_MultiShotStart(m_SerialNumber, GrabCount);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Stops acquisition without discarding remaining internal buffers.
    /// </summary>
    public void MultiShotStop()
    {
      uint status = (uint)NativeMethods.UCC_MultiShotStop(m_SerialNumber);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }

    /// <summary>
    /// Get transformed image
    /// </summary>
    public void GetNativeImageEx(Byte[] Image, UniTransportFormatInfo FormatInfo, UInt32 TimeOut)
    {
      // These overloads discard the frame count that the ref overloads return.
      UInt32 Count = 0;
      GetNativeImageEx(Image, FormatInfo, ref Count, TimeOut );
    }
    /// <summary>
    /// Get bitmap directly
    /// </summary>
    public void GetImage(Bitmap Image, UInt32 TimeOut)
    {
      UInt32 Count = 0;
      GetImage(Image, ref Count , TimeOut); 
    }
    /// <summary>
    /// Write camera register with D-Cam address (not absoulte adress e.g. Base+Offset).
    /// </summary>
    public void SetRegister(enUniCsr Address, uint Value)
    {
      uint status = (uint)NativeMethods.UCC_SetRegister(m_SerialNumber, (UInt32)Address, Value);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    /// <summary>
    /// Write camera register with D-Cam address (not absoulte adress e.g. Base+Offset).
    /// </summary>
    public void SetRegister(uint Address, uint Value)
    {
      uint status = (uint)NativeMethods.UCC_SetRegister(m_SerialNumber, Address, Value);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool HasFeature( enUniFeature Feature )
    {
      uint status = (uint) NativeMethods.UCC_HasFeature(m_SerialNumber, (uint)Feature );
      bool result;
      if ( 0 == status )
      {
        result = true;
      }
      else
      {
        // 0x88000013 is the status read as "feature not present". Any other non-zero status is
        // raised as an exception instead of being reported as false.
        if (0x88000013u == status)
        {
          result = false;
        }
        else
        {
          throw new UniControlException(m_SerialNumber, status);
        }
      }
      return result;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool HasFeatureStatus(enUniFeature Feature, enUniFeatureState State)
    {
      uint status = (uint)NativeMethods.UCC_HasFeatureStatus(m_SerialNumber, (uint)Feature, (UInt32) State);

      bool result;
      if ( 0 == status )
      {
        result = true;
      }
      else
      {
        // Here 0x88000014 is the status read as "state not supported".
        if (0x88000014u == status)
        {
          result = false;
        }
        else
        {
          throw new UniControlException(m_SerialNumber, status);
        }
      }
      return result;

    }
    public void SetFeatureStatus(enUniFeature Feature, enUniFeatureState State)
    {
      uint status = (uint)NativeMethods.UCC_SetFeatureStatus(m_SerialNumber, (uint)Feature, (UInt32)State);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }

    }

    public void SetFeatureValue( enUniFeature Feature, UInt32 Value )
    {
      uint status = (uint)NativeMethods.UCC_SetFeatureValue(m_SerialNumber, (uint)Feature , Value);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }
    }
    public unsafe bool HasLut
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { 
        // Passing null for every output only probes whether LUT info exists; 0x88000013 means no
        // LUT, and any other error throws.
        UInt32 status = (uint)NativeMethods.UCC_Lut_GetInfo(m_SerialNumber, null, null, null, null );
        bool result;
        if (0x88000013u == status )
        {
          result = false;
        }
        else
        {
          if (0 != status)
          {
            throw new UniControlException(m_SerialNumber, status);
          }
          result = true;
        }
        return result;
      }
    }
    /// <summary>
    /// Blocking or asynchronous call to build a shading image from an averaged number of frames.
    /// FrameCount shoud be 100 to 1000 frames, in dark environment a value of 4096 or more
    /// could lead to a superiour shading image.
    /// Build the full shading set-of images: Y(Mono) or B,G1,G2 and R(YUV,RAW)
    /// Attention: Blocking call should be 60 seconds, for every 1000 images.
    /// A average frame rate of 20 frames / second is used as a calculation basis.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool ShadingBuild( UInt32 FrameCount, [MarshalAs(UnmanagedType.U1)] bool Blocking )
    {
      bool result;
      // A blocking call returns true once the build finishes. A non-blocking call returns false at
      // once and runs the build on a new thread; the outcome arrives through OnAsyncReady.
      if (Blocking)
      {
        uint status = (uint) NativeMethods.UCC_Shading_Build(m_SerialNumber, FrameCount, 1);
        if ( 0 != status)
        {
          throw new UniControlException(m_SerialNumber, status);
        }
        result = true;
      }
      else
      {
          ParameterizedThreadStart shadingBuild = new ParameterizedThreadStart(ShadingBuildAsync);
          Thread thread = new Thread(shadingBuild);
          // The frame count is boxed into the thread's start argument, and ShadingBuildAsync has
          // to unbox it as UInt32.
          thread.Start(FrameCount);
          result = false;
      }
      return result;
    }
    /// <summary>
    /// Download shading image to camera. Use Image height of 1 for single color cameras 
    /// and 3 or 4 for color cameras.
    /// pixelformat: Format8bppIndexed
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool ShadingUpload( Bitmap Image, [MarshalAs(UnmanagedType.U1)] bool Blocking )
    {
      // Only 8-bit indexed bitmaps are accepted, so width times height is the exact byte count
      // handed to the driver.
      if (PixelFormat.Format8bppIndexed != Image.PixelFormat)
      {
        throw new UniControlException(m_SerialNumber, "Pixelformat not supported, Shading upload onl supported for Format8bppIndexed");
      }
      uint TotalImageSize = (uint)(Image.Height * Image.Width);
      // The pixel count has to equal ShadingImageSize; e.g. a 640x3 image gives 1920.
      if ( ShadingImageSize != TotalImageSize )
      {
        throw new UniControlException(m_SerialNumber, "Image Size missmatch: " + TotalImageSize.ToString() + " " + ShadingImageSize.ToString() + ":" + Image.Width + "x" + Image.Height);
      }

      Rectangle srcRect = new Rectangle(0, 0, Image.Width, Image.Height);
      BitmapData b = Image.LockBits(srcRect, ImageLockMode.ReadOnly, Image.PixelFormat);
      IntPtr Ptr = b.Scan0;
      uint status = (uint)NativeMethods.UCC_Shading_Upload(m_SerialNumber, (Byte*)Ptr.ToPointer(), TotalImageSize);
      // The bits are unlocked before the status check so that a failed upload does not leave the
      // bitmap locked. The Blocking argument is not used.
      Image.UnlockBits(b);
      if (0 != status)
      {
        throw new UniControlException(m_SerialNumber, status);
      }

      return true;
    }
    /// <summary>
    /// Sets up an image data stream used between the camera and the PC.
    /// </summary>
    [Obsolete("StreamSpeed is for FireWire only, use DataBitRate for all interface types")]
    public enUni1394Speed StreamSpeed
    {
      set
      {
        int Status = NativeMethods.UCC_SetStreamSpeed(m_SerialNumber, (UInt32)value);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Sets up an image data stream used between the camera and the PC.
    /// </summary>
    public enUniDataBitRate DataBitRate
    {
      set 
      {
        int Status = NativeMethods.UCC_SetDataBitRate(m_SerialNumber, (UInt32)value);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }    
    /// <summary>
    /// Set test image mode 
    /// </summary>
    public UInt32 TestImage
    {
        set
        {
            UInt32 status = (uint)NativeMethods.UCC_TestImage_Set(m_SerialNumber, value );
            if (0 != status)
            {
                throw new UniControlException(m_SerialNumber, status);
            }
        }
    }

    /// <summary>
    /// Manage and control input pins
    /// </summary>
    public InputCtrlInfoCollection InputPin
    {
      get
      {
        // The pin collections are created on first access and bound to the serial number current
        // at that moment.
        if (m_inputControls == null)
        {
          m_inputControls = new InputCtrlInfoCollection(m_SerialNumber);
        }
        return m_inputControls;
      }
    }
    /// <summary>
    /// Manage and control output pins
    /// </summary>
    public OutputCtrlInfoCollection OutputPin
    {
      get
      {
        if (m_outputControls == null)
        {
          m_outputControls = new OutputCtrlInfoCollection(m_SerialNumber);
        }
        return m_outputControls;
      }
    }
    /// <summary>
    /// Manage and control trigger settings
    /// </summary>
    public TriggerCtrlInfo Trigger
    {
      get
      {
        if (m_triggerControl == null)
        {
          m_triggerControl = new TriggerCtrlInfo(m_SerialNumber);
          // A newly created trigger control is filled from the camera before it is first returned.
          m_triggerControl.Refresh();
        }
        return m_triggerControl;
      }
      set
      {
        m_triggerControl = value;
        // An assigned trigger control is rebound to this camera's serial number and written to the
        // camera at once. Assigning null throws a NullReferenceException.
        m_triggerControl.CameraSerialNumber = m_SerialNumber;
        m_triggerControl.Update();
      }
    }
    /// <summary>
    /// Setup serial IO for PFx camera.
    /// </summary>
    public UniSioConfig SerialIO_Config
    {
      set 
      {
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)value.BaudRate, (UInt32)value.CharType, (UInt32)value.Parity, (UInt32)value.StopBits, (UInt32)value.Mode);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Setup serial IO for PFx DCAM 1.31
    /// </summary>
    public enSioBaudRate SerialIO_BaudRate
    {
      set
      {
        // The single-field setters fill the other fields with each enum's Undefined value, and the
        // char type with UInt32.MaxValue. These are passed as unchanged markers for the driver.
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)value, UInt32.MaxValue, (UInt32)enSioParity.Undefined, (UInt32)enSioStopBits.Undefined, (UInt32)enSioMode.Undefined);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Setup serial IO for PFx DCAM 1.31
    /// </summary>
    public enSioCharType SerialIO_CharType
    {
      set
      {
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)enSioBaudRate.Undefined, (UInt32)value, (UInt32)enSioParity.Undefined, (UInt32)enSioStopBits.Undefined, (UInt32)enSioMode.Undefined);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Setup serial IO for PFx DCAM 1.31
    /// </summary>
    public enSioParity SerialIO_Parity
    {
      set
      {
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)enSioBaudRate.Undefined, UInt32.MaxValue, (UInt32)value, (UInt32)enSioStopBits.Undefined, (UInt32)enSioMode.Undefined);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Setup serial IO for PFx DCAM 1.31
    /// </summary>
    public enSioStopBits SerialIO_StopBits
    {
      set
      {
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)enSioBaudRate.Undefined, UInt32.MaxValue, (UInt32)enSioParity.Undefined, (UInt32)value, (UInt32)enSioMode.Undefined);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }
    /// <summary>
    /// Setup serial IO for PFx DCAM 1.31
    /// </summary>
    public enSioMode SerialIO_Mode
    {
      set
      {
        int Status = NativeMethods.UCC_SerialIO_SetConfig(m_SerialNumber, (UInt32)enSioBaudRate.Undefined, UInt32.MaxValue, (UInt32)enSioParity.Undefined, (UInt32)enSioStopBits.Undefined, (UInt32)value);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }

      }
    }

    /// <summary>
    /// Area of Interest
    /// </summary>
    public UniAutoFunctionAOI AutoFunctionAOI
    {
      set
      {
        int Status = NativeMethods.UCC_AutoFunctionAOI_Set(m_SerialNumber, (UInt32)value.FeatureState, value.Aoi.Left, value.Aoi.Top, value.Aoi.Width, value.Aoi.Height);
        if (0 != Status)
        {
          throw new UniControlException(m_SerialNumber, (UInt32)Status);
        }
      }
    }
    /// <summary>
    /// Load user profile.
    /// </summary>
    public void UserProfile_Load(uint ProfileID)
    {
      int Status = NativeMethods.UCC_UserProfile_Load(m_SerialNumber, ProfileID);
      if (0 != Status)
      {
        throw new UniControlException(m_SerialNumber, (UInt32)Status);
      }
    }
    /// <summary>
    /// Save user profile.
    /// </summary>
    public void UserProfile_Save(uint ProfileID)
    {
      int Status = NativeMethods.UCC_UserProfile_Save(m_SerialNumber, ProfileID);
      if (0 != Status)
      {
        throw new UniControlException(m_SerialNumber, (UInt32)Status);
      }
    }
    /// <summary>
    /// Used to set up which profile will be loaded at power up or device reset.
    /// </summary>
    public void UserProfile_SetDefault(uint ProfileID)
    {
      int Status = NativeMethods.UCC_UserProfile_SetDefault(m_SerialNumber, ProfileID);
      if (0 != Status)
      {
        throw new UniControlException(m_SerialNumber, (UInt32)Status);
      }
    }
    /// <summary>
    /// Parameter Update Setup.
    /// Lock parameters and setup future update.
    /// Note: 
    /// - Parameter update mode and operation mode are mutual exclussive.
    /// - Will generate a auto feature status change
    /// </summary>
    public void ParameterUpdateBegin()
    {
      // Parameter changes are held back from the time this is called until ParameterUpdateEnd
      // applies them.
      int Status = NativeMethods.UCC_ParamUpdate_Begin(m_SerialNumber);
      if (0 != Status)
      {
        throw new UniControlException(m_SerialNumber, (UInt32)Status);
      }
    }
    /// <summary>
    /// Apply parameter changes to camer.
    /// </summary>
    public void ParameterUpdateEnd()
    {
      int Status = NativeMethods.UCC_ParamUpdate_Apply(m_SerialNumber);
      if (0 != Status)
      {
        throw new UniControlException(m_SerialNumber, (UInt32)Status);
      }
    }

    /// <summary>
    /// Read lut file (*.csv) and download lut to camera.
    /// </summary>   
    public void LutLoadFromCSV( String path )
    {
      // The CSV is loaded with the default arguments 0 and 1.
      LutLoadFromCSV(path, 0, 1);      
    }

  }
}
