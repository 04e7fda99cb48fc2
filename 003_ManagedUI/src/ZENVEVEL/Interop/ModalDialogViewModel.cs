/*
 * Dialog view model that passes the native manager pointer to its base and exposes OK, Apply,
 * Cancel and Help commands.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class ModalDialogViewModel : SurfaceExtrudeNativeViewModelBase, IDisposable
	{
		protected unsafe ModalDialogViewModel(ISurfaceExtrudeManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// Auto-properties: assigning them raises no PropertyChanged and registers no destroyer.
		/// </summary>
		public ICommand OKCommand { get; set; }

		public ICommand ApplyCommand { get; set; }

		public ICommand CancelCommand { get; set; }

		public ICommand HelpCommand { get; set; }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Adds nothing to disposal. Cleanup lives in SurfaceExtrudeNativeViewModelBase.
			base.Dispose(disposing);
		}
	}
}
