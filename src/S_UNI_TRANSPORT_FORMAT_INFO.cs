/*
 * Opaque 36-byte native value type; StructLayout Size, not its single int field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct S_UNI_TRANSPORT_FORMAT_INFO
{
	private int m_data;
}
