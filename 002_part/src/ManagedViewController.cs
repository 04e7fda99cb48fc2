using System;
using System.Runtime.InteropServices;
using System.Windows;
using ManagedUI.Controllers;

/// <summary>
/// The controller the host holds for an open dialog: Module1.Invoke* hands it over, the host gives
/// it the dialog's manager, shows the dialog through it and closes it. Its state is in the
/// ManagedViewController that starts at the same address.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal unsafe struct IManagedViewController
{
	/// <summary>
	/// The one place where the host hands over the dialog's manager; the dialog's ViewModel is
	/// built on it.
	/// </summary>
	public void SetManager(void* manager)
	{
		fixed (IManagedViewController* self = &this)
		{
			ManagedViewController.SetManager((ManagedViewController*)self, manager);
		}
	}

	public object GetViewModel()
	{
		fixed (IManagedViewController* self = &this)
		{
			return ManagedViewController.GetViewModel((ManagedViewController*)self);
		}
	}

	public FrameworkElement Show()
	{
		fixed (IManagedViewController* self = &this)
		{
			return ManagedViewController.Show((ManagedViewController*)self);
		}
	}

	public void Close()
	{
		fixed (IManagedViewController* self = &this)
		{
			ManagedViewController.Close((ManagedViewController*)self);
		}
	}
}

/// <summary>
/// Builds a dialog's view (a FrameworkElement): a call of its Module1.Create*View. The view comes
/// back as object, so that a controller is built without loading WPF.
/// </summary>
internal delegate object ViewFactory();

/// <summary>
/// Builds a dialog's ViewModel on the host's manager for that dialog.
/// </summary>
internal unsafe delegate object ViewModelFactory(void* manager);

/// <summary>
/// A dialog's function: GCHandles (as IntPtr) of its ViewFactory and of its ViewModelFactory (zero
/// while the dialog has none).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct ControllerFunction
{
	public IntPtr View;

	public IntPtr ViewModel;
}

[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ControllerAllocator
{
}

namespace ManagedUI.Controllers
{
	/// <summary>
	/// The native controller of one open dialog, allocated by Module1.OpenController and built by
	/// Module1.ConstructViewController. The host holds Base; the ViewModel is held through a
	/// GCHandle until the dialog closes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal unsafe struct ManagedViewController
	{
		public IManagedViewController Base;

		public ControllerFunction Function;

		public IntPtr ViewModel;

		internal static void SetManager(ManagedViewController* controller, void* manager)
		{
			ReleaseViewModel(controller);
			if (controller->Function.ViewModel != IntPtr.Zero)
			{
				ViewModelFactory factory = (ViewModelFactory)GCHandle.FromIntPtr(controller->Function.ViewModel).Target;
				controller->ViewModel = GCHandle.ToIntPtr(GCHandle.Alloc(factory(manager)));
			}
		}

		internal static object GetViewModel(ManagedViewController* controller)
		{
			return controller->ViewModel == IntPtr.Zero ? null : GCHandle.FromIntPtr(controller->ViewModel).Target;
		}

		/// <summary>
		/// Builds a new view for the dialog, bound to its ViewModel.
		/// </summary>
		internal static FrameworkElement Show(ManagedViewController* controller)
		{
			ViewFactory factory = (ViewFactory)GCHandle.FromIntPtr(controller->Function.View).Target;
			FrameworkElement view = (FrameworkElement)factory();
			view.DataContext = GetViewModel(controller);
			return view;
		}

		/// <summary>
		/// Disposes the dialog's ViewModel and frees the controller; the host's pointer is invalid
		/// afterwards.
		/// </summary>
		internal static void Close(ManagedViewController* controller)
		{
			ReleaseViewModel(controller);
			GCHandle.FromIntPtr(controller->Function.View).Free();
			if (controller->Function.ViewModel != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(controller->Function.ViewModel).Free();
			}
			Module1.ReleaseMemory(controller, (ulong)sizeof(ManagedViewController));
		}

		private static void ReleaseViewModel(ManagedViewController* controller)
		{
			if (controller->ViewModel == IntPtr.Zero)
			{
				return;
			}
			GCHandle handle = GCHandle.FromIntPtr(controller->ViewModel);
			controller->ViewModel = IntPtr.Zero;
			(handle.Target as IDisposable)?.Dispose();
			handle.Free();
		}
	}
}
