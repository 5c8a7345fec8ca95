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
		/// Copies the native value of source into target.
		/// </summary>
		[SpecialName]
		public unsafe static void CopyValue(NativeStructCopier* target, NativeStructCopier* source)
		{
			NativeMethods.Copy(target, source);
		}
	}
}
