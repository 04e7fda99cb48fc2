using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Native operator new: allocates size bytes of native memory (NativeMemory, freed with
	/// NativeMemory.Free). Both 003 and 004 call it.
	/// </summary>
	internal static unsafe void* @new(ulong size)
	{
		return NativeMemory.Alloc((nuint)size);
	}
}
