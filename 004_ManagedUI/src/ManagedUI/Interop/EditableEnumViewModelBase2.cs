using System;
using System.Windows.Input;
using ManagedUI.Interop;


namespace ManagedUI.Interop
{
	/// <summary>
	/// This class represents an editable enum viewmodel in Managed code that
	/// wraps an enum view model in native code.
	/// </summary>
	public class EditableEnumViewModelBase2 : GeometryTypeEditorBase
	{
		#region Construction/Destruction

		/// <summary>
		/// Prepares the object for destruction.
		/// </summary>
		/// <param name="disposing">
		/// True if representing a deterministic dispose operation.
		/// False if being called from the finalizer.
		/// </param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// The base Dispose runs in the finally, so base cleanup happens even if this class's
			// own step throws.
			try
			{
				if (disposing)
				{
					// The flag makes a second deterministic Dispose a no-op here, while
					// base.Dispose is still called each time.
					if (m_IsDisposed == false)
					{
						// NOTE: This block must not throw
						m_IsDisposed = true;
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		#endregion
		#region AssignValueCommand

		private bool m_IsDisposed = false;
		private System.Windows.Input.ICommand m_AssignValueCommand;

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DisplayName("AssignValueCommand")]
		public System.Windows.Input.ICommand AssignValueCommand
		{
			get { return m_AssignValueCommand; }
		}

		/// <summary>
		/// Clears the field and raises PropertyChanged before disposing the old command, so bound
		/// views let go of it before it is torn down.
		/// </summary>
		private void DestroyAssignValueCommandProperty()
		{
			// Set before the notification so that handlers and overrides can tell a teardown from
			// an ordinary change.
			m_InPropertyDestroyer = true;
			System.Windows.Input.ICommand temp = m_AssignValueCommand;
			m_AssignValueCommand = null;
			RaisePropertyChanged("AssignValueCommand");
			// Only commands that implement IDisposable are disposed; any others are simply
			// dropped.
			System.IDisposable disposable = temp as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		#endregion
		#region Native event handling execution code

		private void OnAssignValueCommand(string value)
		{
			// Enum.Parse matches member names such as "Sheet" and also numeric strings such as
			// "1"; it throws on null, on an empty string and on unknown names.
			Value = (ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType), value);
		}

		#endregion
		#region EnumValue Accessors

		public override ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType Value { get; set; }

		#endregion
	}
}
