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
	/// Deletes the collection observer the handle points to (detached, GCHandle freed, memory freed).
	/// </summary>
	internal static unsafe void DeleteCollectionObserver(ManagedUI.Interop.CollectionObserverImpl* observer)
	{
		DeleteObserver(observer);
	}
}
