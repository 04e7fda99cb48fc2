/*
 * View models for the surface-from-solids dialog. `SurfaceFromSolidsManagerViewModel` holds an
 * editable attribute-method value, three editable bools, an editable int, and two commands.
 * `DialogViewModel21` holds the OK, Apply, Cancel and Help commands on top of
 * `NativeModelViewModel11`. Every `Destroy...Property` method follows one sequence: set
 * `m_InPropertyDestroyer`, take the field, clear it, raise `PropertyChanged` for it, then dispose
 * the old object if there is one. Each `Dispose` override sets its class's private flag on the
 * disposing path and always forwards to its base in a `finally` block.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

namespace ZENVEVEL.ViewModels
{
	/// <summary>
	/// Class to encapsulate all the view model information for interaction with SurfaceFromSolidsManager.
	/// </summary>
	public class SurfaceFromSolidsManagerViewModel : DialogViewModel20
	{
		/// <summary>
		/// Adds no members beyond its own disposal flag, so it behaves as
		/// `AttributesMethodEditableValue` for the nested enum.
		/// </summary>
		public class EditableAttributesMethodViewModel : ManagedUI.Interop.AttributesMethodEditableValue
		{
			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						// This flag is private to the nested class; each class in the chain keeps
						// its own separate flag.
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						// Running in `finally`, the base disposal continues even if the block
						// above throws.
						base.Dispose(true);
					}
				}
				else
				{
					try
					{
					}
					finally
					{
						base.Dispose(false);
					}
				}
			}

			bool m_IsDisposed;
		}

		public enum AttributesMethod
		{
			/// <summary>
			/// `Current` is 0, the enum's default, so an unset field of this type reads as
			/// `Current`. `AttributesMethodEditableValue` also boxes this member to obtain the enum
			/// type for `Enum.Parse`.
			/// </summary>
			Current = 0,
			Original = 1
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Only this class's flag is touched here; the nested view model and the base
					// classes track their disposal separately.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		bool m_IsDisposed;

		private void DestroyAttributesUsingProperty()
		{
			// The flag is raised before the field changes, so code reacting to the notification
			// below can tell a teardown from an ordinary change.
			m_InPropertyDestroyer = true;

			SurfaceFromSolidsManagerViewModel.EditableAttributesMethodViewModel disposable = m_AttributesUsing;
			m_AttributesUsing = null;
			// The field is already null when the event fires, so a listener reading
			// `AttributesUsing` never gets an instance that is about to be disposed.
			RaisePropertyChanged("AttributesUsing");

			// A null field means nothing is disposed, so a second call only re-raises the
			// notification.
			if(disposable != null)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void DestroyKeepOriginalSolidProperty()
		{
			m_InPropertyDestroyer = true;

			ManagedUI.Interop.EditableBoolViewModel disposable = m_KeepOriginalSolid;
			m_KeepOriginalSolid = null;
			RaisePropertyChanged("KeepOriginalSolid");

			if(disposable != null)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void DestroyPreprocessSolidProperty()
		{
			m_InPropertyDestroyer = true;

			ManagedUI.Interop.EditableBoolViewModel disposable = m_PreprocessSolid;
			m_PreprocessSolid = null;
			RaisePropertyChanged("PreprocessSolid");

			if(disposable != null)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void DestroyPlaceUntrimmedSurfacesOnNewLevelProperty()
		{
			m_InPropertyDestroyer = true;

			ManagedUI.Interop.EditableBoolViewModel disposable = m_PlaceUntrimmedSurfacesOnNewLevel;
			m_PlaceUntrimmedSurfacesOnNewLevel = null;
			RaisePropertyChanged("PlaceUntrimmedSurfacesOnNewLevel");

			if(disposable != null)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		private void DestroyUntrimmedSurfacesLevelProperty()
		{
			m_InPropertyDestroyer = true;

			ManagedUI.Interop.EditableIntViewModel disposable = m_UntrimmedSurfacesLevel;
			m_UntrimmedSurfacesLevel = null;
			RaisePropertyChanged("UntrimmedSurfacesLevel");

			if(disposable != null)
			{
				disposable.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("ReSelectAllCommand")]
		public System.Windows.Input.ICommand ReSelectAllCommand
		{
			get
			{
				return m_ReSelectAllCommand;
			}
		}

		private void DestroyReSelectAllCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_ReSelectAllCommand;
			m_ReSelectAllCommand = null;
			RaisePropertyChanged("ReSelectAllCommand");

			// An `ICommand` need not implement `IDisposable`, so the old command is disposed only
			// when the cast succeeds.
			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("SelectLevelCommand")]
		public System.Windows.Input.ICommand SelectLevelCommand
		{
			get
			{
				return m_SelectLevelCommand;
			}
		}

		private void DestroySelectLevelCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_SelectLevelCommand;
			m_SelectLevelCommand = null;
			RaisePropertyChanged("SelectLevelCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// These child view models are owned here: each one is disposed by its destroy method once
		/// the field has been cleared.
		/// </summary>
		SurfaceFromSolidsManagerViewModel.EditableAttributesMethodViewModel m_AttributesUsing;
		ManagedUI.Interop.EditableBoolViewModel m_KeepOriginalSolid;
		ManagedUI.Interop.EditableBoolViewModel m_PreprocessSolid;
		ManagedUI.Interop.EditableBoolViewModel m_PlaceUntrimmedSurfacesOnNewLevel;
		ManagedUI.Interop.EditableIntViewModel m_UntrimmedSurfacesLevel;
		System.Windows.Input.ICommand m_ReSelectAllCommand;
		System.Windows.Input.ICommand m_SelectLevelCommand;
	}

	/// <summary>
	/// Adds the standard dialog commands to `NativeModelViewModel11`, each with the same destroy
	/// sequence as the properties above.
	/// </summary>
	public class DialogViewModel21 : ManagedUI.Interop.NativeModelViewModel11, IDisposable
	{
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag is private to this class and separate from the base class's
					// `m_IsDisposed`.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		bool m_IsDisposed;

		[DisplayName("OKCommand")]
		public System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
		}

		private void DestroyOKCommandProperty()
		{
			// `m_InPropertyDestroyer` is the protected flag declared in `NativeModelViewModel11`.
			m_InPropertyDestroyer = true;

			var disposable = m_OKCommand;
			m_OKCommand = null;
			RaisePropertyChanged("OKCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("ApplyCommand")]
		public System.Windows.Input.ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
		}

		private void DestroyApplyCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_ApplyCommand;
			m_ApplyCommand = null;
			RaisePropertyChanged("ApplyCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("CancelCommand")]
		public System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
		}

		private void DestroyCancelCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_CancelCommand;
			m_CancelCommand = null;
			RaisePropertyChanged("CancelCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		[DisplayName("HelpCommand")]
		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
		}

		private void DestroyHelpCommandProperty()
		{
			m_InPropertyDestroyer = true;

			var disposable = m_HelpCommand;
			m_HelpCommand = null;
			RaisePropertyChanged("HelpCommand");

			var disp = disposable as IDisposable;
			if(disp != null)
			{
				disp.Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Exposed read-only through the command properties; the destroy methods are the only code
		/// here that changes these fields.
		/// </summary>
		System.Windows.Input.ICommand m_OKCommand;
		System.Windows.Input.ICommand m_ApplyCommand;
		System.Windows.Input.ICommand m_CancelCommand;
		System.Windows.Input.ICommand m_HelpCommand;
	}
}
