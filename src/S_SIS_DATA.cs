/*
 * Opaque 52-byte native value type; StructLayout Size, not its single int field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[UnsafeValueType]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct S_SIS_DATA
{
	private int m_data;
}
