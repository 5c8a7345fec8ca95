using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace NativeInterop
{
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[DebugInfoInPDB]
	internal struct NativeStructCopier
	{
		/// <summary>
		/// Copies the native value by calling Module1.ul with the target pointer first.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyValue(NativeStructCopier* target, NativeStructCopier* source)
		{
			Module1.ul(target, source);
		}
	}
}
