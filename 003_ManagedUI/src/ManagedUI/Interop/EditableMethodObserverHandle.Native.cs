using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

partial class EditableMethodObserverHandle
{
	/// <summary>
	/// Owns the given observer: a new block whose first field is the observer pointer.
	/// </summary>
	public unsafe EditableMethodObserverHandle(OpaqueBlock089* ptr)
	{
		pPtr = (Block16Part17*)Module1.@new((ulong)sizeof(Block16Part17));
		*(void**)pPtr = null;
		reset(ptr);
	}

	/// <summary>
	/// The explicit dispose and the finalizer path release alike: destroy the observer the block
	/// owns, then free the block.
	/// </summary>
	private unsafe void ReleaseManaged()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}

	private unsafe void ReleaseNative()
	{
		Module1.DeleteObserverBlock(pPtr);
		pPtr = null;
	}
}

internal partial class Module1
{
	internal static unsafe void ResetEditableMethodObserverPointer(Block16Part17* slot, OpaqueBlock089* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
