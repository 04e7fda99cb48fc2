/*
 * Exposes a swept-surface manager for binding: two editable values and an orientation mode read
 * from the manager, plus commands that set the orientation from a string or rechain all on the
 * manager. A separate observer on the orientation model raises PropertyChanged for Orientation,
 * and Dispose deletes it before the base cleanup runs. The setters of the editable values and
 * commands register destroyers, so the base can later set each one to null, which disposes the old
 * value.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using CNCSoftware.MVVM;
using System.Windows.Input;

#pragma warning disable CS1591

namespace ZENVEVEL.Interop
{
	public class SurfaceSweptManagerViewModel : SweptDialogViewModelBase
	{
		private bool m_IsDisposed;

		private ICommand m_SetOrientationCommand;

		private ICommand m_RechainAllCommand;

		private EditableBoolViewModel m_UseCplane;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

		/// <summary>
		/// Owned here, not by the base; Dispose deletes it and clears the pointer.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pOrientationObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe SurfaceSweptManagerViewModel(ISurfaceSweptManager* manager)
			: base(manager)
		{
			UseCplane = new EditableBoolViewModel(manager->GetUseCplane());
			GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
			// Orientation reads its value live from the manager, so this observer is what tells
			// bindings that it changed.
			m_pOrientationObserver = Module1.ObserveModel(&manager->GetOrientation()->Model, () => RaisePropertyChanged("Orientation"));
			SetOrientationCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnSetOrientationCommand);
			// The lambda reads RawNativeModel when it runs, not when it is built, so it uses
			// whichever manager the base holds at that moment.
			RechainAllCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->RechainAll());
		}

		[DisplayName("SetOrientation")]
		public ICommand SetOrientationCommand
		{
			get
			{
				return m_SetOrientationCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newCommand => SetOrientationCommand = newCommand);
				}
				ICommand orientationCommand = m_SetOrientationCommand;
				// There is no early return here: an equal command still registers a destroyer, but
				// only a different one is swapped, reported and disposed. A command that is not
				// IDisposable is simply dropped.
				if (orientationCommand != value)
				{
					ICommand command = orientationCommand;
					m_SetOrientationCommand = value;
					RaisePropertyChanged("SetOrientationCommand");
					(command as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("RechainAll")]
		public ICommand RechainAllCommand
		{
			get
			{
				return m_RechainAllCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(newCommand => RechainAllCommand = newCommand);
				}
				ICommand rechainAllCommand = m_RechainAllCommand;
				// Same swap as SetOrientationCommand: replace, report, then dispose the old
				// command if it is disposable.
				if (rechainAllCommand != value)
				{
					ICommand command = rechainAllCommand;
					m_RechainAllCommand = value;
					RaisePropertyChanged("RechainAllCommand");
					(command as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel UseCplane
		{
			get
			{
				return m_UseCplane;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolDestroyer(viewModel => UseCplane = viewModel);
				}
				EditableBoolViewModel editableBoolViewModel = m_UseCplane;
				// The same instance returns before any event or disposal.
				if (editableBoolViewModel == value)
				{
					return;
				}
				EditableBoolViewModel editableBoolViewModel2 = editableBoolViewModel;
				m_UseCplane = value;
				RaisePropertyChanged("UseCplane");
				if (editableBoolViewModel2 != null)
				{
					EditableBoolViewModel editableBoolViewModel3 = editableBoolViewModel2;
					editableBoolViewModel3.Dispose();
					_ = editableBoolViewModel3;
				}
				GC.KeepAlive(this);
			}
		}

		public EditableGeometryTypeViewModel GeometryTypeAs
		{
			get
			{
				return m_GeometryTypeAs;
			}
			private set
			{
				if (value != null)
				{
					RegisterGeometryTypeDestroyer(viewModel => GeometryTypeAs = viewModel);
				}
				EditableGeometryTypeViewModel editableGeometryTypeViewModel = m_GeometryTypeAs;
				// As with UseCplane, reassigning the current instance changes nothing.
				if (editableGeometryTypeViewModel == value)
				{
					return;
				}
				EditableGeometryTypeViewModel editableGeometryTypeViewModel2 = editableGeometryTypeViewModel;
				m_GeometryTypeAs = value;
				RaisePropertyChanged("GeometryTypeAs");
				if (editableGeometryTypeViewModel2 != null)
				{
					EditableGeometryTypeViewModel editableGeometryTypeViewModel3 = editableGeometryTypeViewModel2;
					editableGeometryTypeViewModel3.Dispose();
					_ = editableGeometryTypeViewModel3;
				}
				GC.KeepAlive(this);
			}
		}

		private void OnSetOrientationCommand(string value)
		{
			// Enum.Parse accepts a member name or a number. "Rotate" gives Rotate (1) and "2"
			// gives NormalToSurface, while an unknown name or null throws. The Orientation setter
			// then sends the int to the manager.
			Orientation = (OrientationMode)Enum.Parse(OrientationMode.Translate.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Deleted before base.Dispose runs in the finally block, and the field is then
					// nulled.
					Module1.DeleteObserver(m_pOrientationObserver);
					m_pOrientationObserver = null;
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

		/// <summary>
		/// Members take the values 0, 1 and 2 in declaration order.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		/// <summary>
		/// Values run from Translate 0 to Pivot 4; these are the ints sent to and read from the
		/// manager's orientation.
		/// </summary>
		public enum OrientationMode
		{
			Translate,
			Rotate,
			NormalToSurface,
			TwoRails,
			Pivot
		}

		public class EditableGeometryTypeViewModel : SweptGeometryTypeValue
		{
			private bool m_IsDisposed;

			/// <summary>
			/// Hands the native editable value straight to the base constructor.
			/// </summary>
			public unsafe EditableGeometryTypeViewModel(ISurfaceSweptManager.IEditableGeometryType* value)
				: base(value)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
			{
				if (disposing)
				{
					try
					{
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						// base.Dispose runs in finally, so it happens even if the flag step
						// throws.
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
		}

		/// <summary>
		/// Read and set on the manager; its change comes back through the observer.
		/// </summary>
		public unsafe OrientationMode Orientation
		{
			get
			{
				// Cast straight from the manager's int: a value outside 0–4 still converts, giving
				// an unnamed OrientationMode.
				return (OrientationMode)RawNativeModel->GetOrientation()->GetValue();
			}
			set
			{
				// The enum's int is sent as is; Pivot, for example, sends 4.
				RawNativeModel->GetOrientation()->SetValue((int)value);
			}
		}
	}
}

#pragma warning restore CS1591
