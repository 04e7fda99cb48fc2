using System;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ZENVEVEL.Interop
{
	/// <summary>
	/// Provides the commands shared by all dialogs.
	/// </summary>
	public class DialogViewModel : ManagedUI.Interop.CylinderNativeViewModel, IDisposable
	{
		protected unsafe DialogViewModel(global::IPrimitiveCylinderManager* manager)
			: base(manager)
		{
		}

		/// <summary/>
		public ICommand OKCommand { get; set; }
		/// <summary/>
		public ICommand ApplyCommand { get; set; }
		/// <summary/>
		public ICommand CancelCommand { get; set; }
		/// <summary/>
		public ICommand HelpCommand { get; set; }

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Adds nothing to disposal; the native model and observer are released by the base.
			base.Dispose(disposing);
		}
	} // \class DialogViewModel
} // \namespace ZENVEVEL.Interop
