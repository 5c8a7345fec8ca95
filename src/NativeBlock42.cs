/*
 * Opaque 42-byte native value type; StructLayout Size, not its single long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[NativeCppClass]
[UnsafeValueType]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 42)]
internal struct NativeBlock42
{
	private long m_data;
}
