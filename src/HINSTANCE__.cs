/*
 * Opaque four-byte native value type; its one int field fills the whole declared size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
	private int m_data;
}
