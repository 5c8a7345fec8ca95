/*
 * Opaque 12-byte native value type; StructLayout Size, not its single int field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NativeIntBlock12
{
	private int m_data;
}
