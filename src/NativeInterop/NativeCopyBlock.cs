/*
 * Exposes a static copy that passes target and source pointers straight to NativeMethods.Copy.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

namespace NativeInterop
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct NativeCopyBlock
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeCopyBlock* target, NativeCopyBlock* source)
		{
			NativeMethods.Copy(target, source);
		}
	}
}
