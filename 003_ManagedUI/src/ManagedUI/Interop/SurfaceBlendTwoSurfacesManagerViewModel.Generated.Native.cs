using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using MCCoreBase.ViewModels.Entity;
using NativeLayouts;

internal partial class Module1
{
	internal static unsafe void ResetSurfaceDraftManager(NativeLayouts.NativeBlob069* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetModelObserver(NativeLayouts.NativeRecord110* slot, ManagedUI.Interop.OpaqueBlock048* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}

	internal static unsafe void ResetDraftMethod(NativeLayouts.NativeBlob067* slot)
	{
		ClearSlot(slot);
	}

	internal static unsafe void ResetDraftMethodObserver(NativeLayouts.NativeRecord108* slot, ManagedUI.Interop.OpaqueBlock046* ptr)
	{
		ResetObserverSlot(slot, ptr);
	}
}
