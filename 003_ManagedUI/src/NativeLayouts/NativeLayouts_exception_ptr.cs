/*
 * Managed mirrors of native C++ types: exception_ptr is a fixed 16-byte blob whose copy and
 * destroy go through native helpers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLayouts;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct exception_ptr
{
	private long storage;

	[SpecialName]
	public static unsafe void CopyFrom(exception_ptr* target, exception_ptr* source)
	{
		// A null target skips the copy; source is passed on unchecked.
		if (target != null)
		{
			Module1.__ExceptionPtrCopy(target, source);
		}
	}

	[SpecialName]
	public static unsafe void Destroy(exception_ptr* target)
	{
		Module1.__ExceptionPtrDestroy(target);
	}
}
[NativeCppClass]
internal struct AssignableValue
{
	[SpecialName]
	public static unsafe void AssignFrom(AssignableValue* target, AssignableValue* source)
	{
	}
}
