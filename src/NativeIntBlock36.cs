/*
 * Opaque 36-byte native value type; StructLayout Size, not its single int field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct NativeIntBlock36
{
	private int m_data;
}
