/*
 * Opaque 20-byte native value type, distinct from NativeIntBlock20 though equal in size, which
 * StructLayout sets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct NativeIntBlock20B
{
	private int m_data;
}
