/*
 * Opaque 20-byte native value type; StructLayout Size, not its single int field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeIntBlock20
{
	private int m_data;
}
