/*
 * Opaque 38-byte native value type; StructLayout Size, not its single long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 38)]
internal struct NativeBlock38
{
	private long m_data;
}
