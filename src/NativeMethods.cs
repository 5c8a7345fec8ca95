/*
 * Declares the camera driver's entry points as cdecl P/Invoke calls into one native library.
 * UniCamera wraps each call and turns a non-zero status into UniControlException. Out values come
 * back through raw pointers, so callers pass the address of a local or of an array pinned with
 * fixed. The grab and get calls receive a buffer pointer but never its length, so the managed side
 * must size the buffer before calling. DeleteEventData ties notification teardown to freeing the
 * unmanaged EventData block.
 */
using System;
using System.Runtime.InteropServices;
using NativeInterop;

/// <summary>
/// The camera driver's functions. Each returns 0 on success, else the driver's error code.
/// </summary>
internal static unsafe class NativeMethods
{
	/// <summary>
	/// This is a bare library name. The runtime resolves it on the platform's search path at the
	/// first call, so a missing driver surfaces as DllNotFoundException on that call, not when the
	/// class loads.
	/// </summary>
	private const string Driver = "UniControl";

	/// <summary>
	/// The driver calls this with the event type (a UniEventType value), the camera and the
	/// context the notification was registered with.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	internal delegate void NotificationCallback(uint eventType, uint camId, IntPtr context);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Init();

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Release();

	/// <summary>
	/// The block is passed by pointer, and DeleteEventData later unregisters with that same pointer
	/// before freeing it. If Callback holds a pointer made from a managed delegate, that delegate
	/// must stay reachable for as long as the registration lasts.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_RegisterNotification(EventData* notification);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_UnregisterNotification(EventData* notification);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_CloseAllCameras();

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_DisconnectAllCameras();

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_ReconnectAllCameras(uint autoReloadSettings);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_IpConfiguration_Set(uint camId, uint mode, uint ipAddress, uint subnetMask, uint defaultGateway);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetCameraInfo(uint camId, uint infoType, uint* value);

	/// <summary>
	/// size is the buffer length in bytes. ModelName passes 256 and cuts the text at the first zero
	/// byte, or keeps all 256 bytes if there is none.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetCameraInfoString(uint camId, uint infoType, byte* text, uint size);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_OpenCamera(uint camId, int speedLimit);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_OpenCameraEx(uint camId, int cardNumber, int speedLimit);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_CloseCamera(uint camId);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_PrepareFixedGrab(uint camId, uint format, uint mode, uint frameRate);

	/// <summary>
	/// GetImageFormat reads all four outputs in one call. CurImageWidth and CurImageHeight each
	/// make a separate call, so GetImage's dimension check costs two driver calls.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetCurrentImageFormat(uint camId, uint* width, uint* height, uint* colorCode, uint* bitsPerPixel);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GrabBitmap8Image(uint camId, byte* buffer, uint timeOut, nint signature);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GrabBitmap24Image(uint camId, byte* buffer, uint timeOut, nint signature);

	/// <summary>
	/// Only a pointer and a time-out reach the driver. For that reason GrabNativeImage first checks
	/// the array against width × height × bits per pixel / 8; for example, 640 × 480 at 16 bits
	/// needs 614400 bytes. UniCamera passes 0 for signature in every call shown.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GrabImage(uint camId, byte* buffer, uint timeOut, nint signature);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GrabStart(uint camId, uint timeOut);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GrabStop(uint camId, uint option);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_MultiShotStart(uint camId, uint grabCount);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_MultiShotStop(uint camId);

	/// <summary>
	/// GetImage picks this call or UCC_GetBitmap24Image from the bitmap's pixel format and passes
	/// Scan0 of the locked bits. The stride is not passed, and GetImage rejects a negative stride
	/// before calling.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetBitmap8Image(uint camId, byte* buffer, uint* frameCount, uint timeOut, nint signature);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetBitmap24Image(uint camId, byte* buffer, uint* frameCount, uint timeOut, nint signature);

	/// <summary>
	/// GetNativeImageEx copies the four outputs into UniTransportFormatInfo and Count only when the
	/// status is 0.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetNativeImageEx(uint camId, byte* buffer, uint* colorCode, uint* bitsPerPixel, uint* bayerPattern, uint* frameCount, uint timeOut, nint signature);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SetRegister(uint camId, uint address, uint value);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_GetRegister(uint camId, uint address, uint* value);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_HasFeature(uint camId, uint feature);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_HasFeatureStatus(uint camId, uint feature, uint state);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SetFeatureStatus(uint camId, uint feature, uint state);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SetFeatureValue(uint camId, uint feature, uint value);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Lut_GetInfo(uint camId, uint* lutCount, uint* maxValue, uint* entries, uint* activeLut);

	/// <summary>
	/// LPStr marshals the path as an ANSI string in the system code page, so characters outside
	/// that page do not arrive unchanged.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Lut_LoadFromCsv(uint camId, [MarshalAs(UnmanagedType.LPStr)] string path, uint lutNumber, uint csvColumn);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Shading_GetInfo(uint camId, uint* imageSize);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Shading_Upload(uint camId, byte* image, uint size);

	/// <summary>
	/// ShadingBuildAsync passes blocking 1 from its own thread. It maps TimeOutStatus to a time-out
	/// result and any other non-zero status to a failure, then reports through OnAsyncReady.
	/// </summary>
	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Shading_Build(uint camId, uint frameCount, uint blocking);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SetStreamSpeed(uint camId, uint speed);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SetDataBitRate(uint camId, uint rate);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_TestImage_Set(uint camId, uint pattern);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_InputPin_Set(uint camId, uint pin, uint mode, uint polarity);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_InputPin_Get(uint camId, uint pin, uint* mode, uint* polarity);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_OutputPin_Set(uint camId, uint pin, uint mode, uint polarity, uint state);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_OutputPin_Get(uint camId, uint pin, uint* mode, uint* polarity, uint* state);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Trigger_Set(uint camId, uint mode, uint active, uint invert);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_Trigger_Get(uint camId, uint* mode, uint* active, uint* invert, uint* value);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_SerialIO_SetConfig(uint camId, uint baudRate, uint charType, uint parity, uint stopBits, uint mode);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_AutoFunctionAOI_Set(uint camId, uint state, int left, int top, int width, int height);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_UserProfile_Load(uint camId, uint profileId);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_UserProfile_Save(uint camId, uint profileId);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_UserProfile_SetDefault(uint camId, uint profileId);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_ParamUpdate_Begin(uint camId);

	[DllImport(Driver, CallingConvention = CallingConvention.Cdecl)]
	internal static extern int UCC_ParamUpdate_Apply(uint camId);

	/// <summary>
	/// EventData's deleting destructor: unregisters the notification p holds and, when bit 0 of
	/// flags is set, frees p.
	/// </summary>
	internal static void* DeleteEventData(EventData* p, uint flags)
	{
		// Unregistering comes first, while p still points at live memory, so the driver never
		// holds a freed block.
		UCC_UnregisterNotification(p);
		// Bit 0 chooses, as a C++ deleting destructor's flag does, whether the memory is released.
		// For example, flags 1 unregisters and frees, while flags 0 only unregisters and leaves p
		// allocated.
		if ((flags & 1u) != 0u)
		{
			Marshal.FreeHGlobal((IntPtr)p);
		}
		// p is returned even after FreeHGlobal, so when bit 0 was set the returned pointer must
		// not be dereferenced.
		return p;
	}

	/// <summary>
	/// Copies *source into *target.
	/// </summary>
	internal static void Copy(NativeCopyBlock* target, NativeCopyBlock* source)
	{
		*target = *source;
	}

	/// <summary>
	/// Copies *source into *target.
	/// </summary>
	internal static void Copy(NativeStructCopier* target, NativeStructCopier* source)
	{
		*target = *source;
	}
}
