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
		public unsafe static void CopyFrom(NativeCopyBlock *a, NativeCopyBlock *b)
		{
			Module1.sg(a, b);
		}
	}
}
