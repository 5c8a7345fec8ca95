/*
 * Opaque 24-byte native value type; StructLayout Size, not its single long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct S_UNI_NOTIFICATION_CALLBACK
{
	private long m_data;
}
