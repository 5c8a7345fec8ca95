/*
 * Opaque 36-byte native value type; StructLayout Size, not its single long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeBlock36
{
	private long m_data;
}
