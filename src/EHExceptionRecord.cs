/*
 * Opaque 64-byte native value type holding a nested 32-byte one; StructLayout Size sets each size,
 * and neither type exposes its fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct EHExceptionRecord
{
	private long m_data;

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[MiscellaneousBits(65)]
	[CLSCompliant(false)]
	[DebugInfoInPDB]
	[NativeCppClass]
	public struct EHParameters
	{
		private long m_data;
	}
}
