/*
 * Opaque four-byte native value type; its one int field fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NativeDeviceContext
{
	private int m_data;
}
