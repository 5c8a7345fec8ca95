/*
 * Opaque 28-byte native value type, distinct from NativeIntBlock28 though equal in size, which
 * StructLayout sets.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct NativeIntBlock28B
{
	private int m_data;
}
