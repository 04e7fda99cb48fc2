using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;

internal partial class Module1
{
	/// <summary>
	/// Deletes the hatch pattern collection observer the handle points to.
	/// </summary>
	internal static unsafe void accc(ManagedUI.Interop.jd* observer)
	{
		DeleteObserver(observer);
	}
}
