using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;
using NativeLayouts;
using ManagedUI.Interop;

internal partial class Module1
{
	/// <summary>
	/// Copy-assigns a native buffer: the destination frees its own bytes, then takes a copy of the
	/// source's (a buffer owns Data, Length bytes of native memory).
	/// </summary>
	internal static unsafe void CopyAssignNativeBuffer(NativeLayouts.NativeBuffer* destination, NativeLayouts.NativeBuffer* source)
	{
		NativeBufferData* d = (NativeBufferData*)destination;
		NativeBufferData* s = (NativeBufferData*)source;
		if (d == s)
		{
			return;
		}
		NativeMemory.Free(d->Data);
		d->Data = null;
		d->Length = 0UL;
		if (s->Data != null)
		{
			d->Data = NativeMemory.Alloc((nuint)s->Length);
			NativeMemory.Copy(s->Data, d->Data, (nuint)s->Length);
			d->Length = s->Length;
		}
	}

	/// <summary>
	/// Destroys a native buffer: frees the bytes it owns and clears it.
	/// </summary>
	internal static unsafe void DestroyNativeBuffer(NativeLayouts.NativeBuffer* buffer)
	{
		NativeBufferData* b = (NativeBufferData*)buffer;
		NativeMemory.Free(b->Data);
		b->Data = null;
		b->Length = 0UL;
	}

	/// <summary>
	/// The named fields of NativeBuffer's 24 bytes.
	/// </summary>
	private unsafe struct NativeBufferData
	{
		public void* Data;
		public ulong Length;
	}
}
