using System;
using System.Runtime.InteropServices;

/// <summary>
/// The notification UniControl.Init registers with the driver: a mask of event types
/// (1 &lt;&lt; UniEventType), the callback and its context. Sized like S_UNI_NOTIFICATION.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct EventData
{
	public uint EventMask;

	public uint Reserved;

	public IntPtr Callback;

	public IntPtr Context;
}
