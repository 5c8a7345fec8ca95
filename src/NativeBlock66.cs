/*
 * Opaque 66-byte native value type; StructLayout Size, not its single long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 66)]
internal struct NativeBlock66
{
	private long m_data;
}
