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

internal partial class Module1
{
	/// <summary>
	/// Destroys the observer state of a 64-byte observer block in place (the block's memory stays).
	/// </summary>
	internal static unsafe void DestroyObserverBlock(NativeLayouts.NativeObserverBlock* block)
	{
		DestroyObserver(block);
	}
}
