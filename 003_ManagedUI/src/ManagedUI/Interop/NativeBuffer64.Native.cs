using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeLayouts;

internal partial class Module1
{
	/// <summary>
	/// Destroys the observer state held at the head of a 64-byte block in place.
	/// </summary>
	internal static unsafe void acms(NativeLayouts.alx* block)
	{
		DestroyObserver(block);
	}
}
