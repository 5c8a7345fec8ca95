/*
 * Opaque 16-byte native value type; StructLayout Size, not its long field, sets that size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct S_UNI_CALLBACK_ARGUMENT
{
	private long m_data;
}
