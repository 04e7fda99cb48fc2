using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

internal partial class Module1
{
	internal static unsafe void ResetDraftDirection(NativeLayouts.NativeBlob066* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftDirectionObserver(NativeLayouts.NativeRecord107* slot, ManagedUI.Interop.OpaqueBlock045* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
