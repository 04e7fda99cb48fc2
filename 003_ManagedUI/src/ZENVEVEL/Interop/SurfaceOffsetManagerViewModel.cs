/*
 * Builds the surface-offset dialog from a native manager. The constructor wraps each value the
 * manager returns in an editable child view model, and creates five commands that call the
 * matching native method. Every child and command goes through a private setter. That setter
 * registers a destroyer, raises PropertyChanged and disposes the object it replaces, so release
 * can clear each one by setting it to null. Dispose marks this level disposed, then hands off to
 * the base.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using NativeLayouts;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
namespace ZENVEVEL.Interop
{
	public class SurfaceOffsetManagerViewModel : SurfaceOffsetDialogViewModel
	{
		[DisplayName("ReSelectAll")]
		public ICommand ReSelectAllCommand
		{
			get
			{
				return m_ReSelectAllCommand;
			}
			private set
			{
				if (value != null)
				{
					// Only a non-null command registers a setter. Release then assigns null, which
					// registers nothing.
					RegisterCommandDestroyer(command => ReSelectAllCommand = command);
				}
				// Assigning the same instance again neither notifies nor disposes.
				if (m_ReSelectAllCommand != value)
				{
					// The old command is kept aside so it can be disposed after listeners have
					// seen the new one.
					ICommand m_ReSelectAllCommand2 = m_ReSelectAllCommand;
					m_ReSelectAllCommand = value;
					RaisePropertyChanged("ReSelectAllCommand");
					IDisposable disposable = m_ReSelectAllCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ScaleCalculate")]
		public ICommand ScaleCalculateCommand
		{
			get
			{
				return m_ScaleCalculateCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ScaleCalculateCommand = command);
				}
				if (m_ScaleCalculateCommand != value)
				{
					ICommand m_ScaleCalculateCommand2 = m_ScaleCalculateCommand;
					m_ScaleCalculateCommand = value;
					RaisePropertyChanged("ScaleCalculateCommand");
					IDisposable disposable = m_ScaleCalculateCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("Flip")]
		public ICommand FlipCommand
		{
			get
			{
				return m_FlipCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => FlipCommand = command);
				}
				if (m_FlipCommand != value)
				{
					ICommand m_FlipCommand2 = m_FlipCommand;
					m_FlipCommand = value;
					RaisePropertyChanged("FlipCommand");
					IDisposable disposable = m_FlipCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SingleFlip")]
		public ICommand SingleFlipCommand
		{
			get
			{
				return m_SingleFlipCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => SingleFlipCommand = command);
				}
				if (m_SingleFlipCommand != value)
				{
					ICommand m_SingleFlipCommand2 = m_SingleFlipCommand;
					m_SingleFlipCommand = value;
					RaisePropertyChanged("SingleFlipCommand");
					IDisposable disposable = m_SingleFlipCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("CycleNext")]
		public ICommand CycleNextCommand
		{
			get
			{
				return m_CycleNextCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => CycleNextCommand = command);
				}
				if (m_CycleNextCommand != value)
				{
					ICommand m_CycleNextCommand2 = m_CycleNextCommand;
					m_CycleNextCommand = value;
					RaisePropertyChanged("CycleNextCommand");
					IDisposable disposable = m_CycleNextCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel IsMove
		{
			get
			{
				return m_IsMove;
			}
			private set
			{
				if (value != null)
				{
					// Each child type has its own registration method: bool, double, string and
					// geometry type.
					RegisterBoolPropertyDestroyer(viewModel => IsMove = viewModel);
				}
				// The previous child is read before the comparison so it can still be disposed
				// once the field holds the new one.
				EditableBoolViewModel editableBoolViewModel = m_IsMove;
				if (editableBoolViewModel != value)
				{
					m_IsMove = value;
					RaisePropertyChanged("IsMove");
					// Disposed after PropertyChanged, so listeners are pointed at the new child
					// before the old one goes.
					if (editableBoolViewModel != null)
					{
						((IDisposable)editableBoolViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel OffsetDistance
		{
			get
			{
				return m_OffsetDistance;
			}
			private set
			{
				if (value != null)
				{
					RegisterDoublePropertyDestroyer(viewModel => OffsetDistance = viewModel);
				}
				EditableDoubleViewModel editableDoubleViewModel = m_OffsetDistance;
				if (editableDoubleViewModel != value)
				{
					m_OffsetDistance = value;
					RaisePropertyChanged("OffsetDistance");
					if (editableDoubleViewModel != null)
					{
						((IDisposable)editableDoubleViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel MaxPositiveOffset
		{
			get
			{
				return m_MaxPositiveOffset;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => MaxPositiveOffset = viewModel);
				}
				// MaxPositiveOffset and MaxNegativeOffset are string children, not numbers, so
				// their text reaches the view as the manager gives it.
				EditableStringViewModel editableStringViewModel = m_MaxPositiveOffset;
				if (editableStringViewModel != value)
				{
					m_MaxPositiveOffset = value;
					RaisePropertyChanged("MaxPositiveOffset");
					if (editableStringViewModel != null)
					{
						((IDisposable)editableStringViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableStringViewModel MaxNegativeOffset
		{
			get
			{
				return m_MaxNegativeOffset;
			}
			private set
			{
				if (value != null)
				{
					RegisterStringPropertyDestroyer(viewModel => MaxNegativeOffset = viewModel);
				}
				EditableStringViewModel editableStringViewModel = m_MaxNegativeOffset;
				if (editableStringViewModel != value)
				{
					m_MaxNegativeOffset = value;
					RaisePropertyChanged("MaxNegativeOffset");
					if (editableStringViewModel != null)
					{
						((IDisposable)editableStringViewModel).Dispose();
					}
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
					RegisterGeometryTypePropertyDestroyer(viewModel => GeometryTypeAs = viewModel);
				}
				EditableGeometryTypeViewModel editableGeometryTypeViewModel = m_GeometryTypeAs;
				if (editableGeometryTypeViewModel != value)
				{
					m_GeometryTypeAs = value;
					RaisePropertyChanged("GeometryTypeAs");
					if (editableGeometryTypeViewModel != null)
					{
						((IDisposable)editableGeometryTypeViewModel).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Sets this level's flag, then calls the base from finally so the base runs even if the
		/// flag step throws.
		/// </summary>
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
					base.Dispose(disposing);
				}
			}
			else
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}

		/// <summary>
		/// Separate from any disposed flag in the base classes. It is set once and never cleared.
		/// </summary>
		private bool m_IsDisposed;

		private ICommand m_ReSelectAllCommand;

		private ICommand m_ScaleCalculateCommand;

		private ICommand m_FlipCommand;

		private ICommand m_SingleFlipCommand;

		private ICommand m_CycleNextCommand;

		private EditableBoolViewModel m_IsMove;

		private EditableDoubleViewModel m_OffsetDistance;

		private EditableStringViewModel m_MaxPositiveOffset;

		private EditableStringViewModel m_MaxNegativeOffset;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe SurfaceOffsetManagerViewModel(ISurfaceOffsetManager* manager)
			: base(manager)
		{
			// Each assignment goes through the private setter, so every child is registered for
			// release and raises PropertyChanged under its own name.
			IsMove = new EditableBoolViewModel(manager->GetIsMove());
			OffsetDistance = new EditableDoubleViewModel(manager->GetOffsetDistance());
			MaxPositiveOffset = new EditableStringViewModel(manager->GetMaxPositiveOffset());
			MaxNegativeOffset = new EditableStringViewModel(manager->GetMaxNegativeOffset());
			GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
			// Each lambda ignores its parameter and reads RawNativeModel only when executed, so
			// the call goes to whatever that property returns at that moment.
			ReSelectAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReSelectAll());
			ScaleCalculateCommand = new DelegateCommand<object>(parameter => RawNativeModel->ScaleCalculate());
			FlipCommand = new DelegateCommand<object>(parameter => RawNativeModel->Flip());
			SingleFlipCommand = new DelegateCommand<object>(parameter => RawNativeModel->SingleFlip());
			// CycleNext, like the four commands above it, calls its native method with no
			// arguments and returns nothing to the command.
			CycleNextCommand = new DelegateCommand<object>(parameter => RawNativeModel->CycleNext());
		}

		/// <summary>
		/// Wraps one native geometry-type value of the offset manager. It adds only its own
		/// disposed flag over InteropViewModelBase2.
		/// </summary>
		public class EditableGeometryTypeViewModel : InteropViewModelBase2
		{
			public unsafe EditableGeometryTypeViewModel(ISurfaceOffsetManager.IEditableGeometryType* value)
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
						// Set once on the disposing path. The base is called from finally so it
						// runs even if this block throws.
						if (!m_IsDisposed)
						{
							m_IsDisposed = true;
						}
					}
					finally
					{
						base.Dispose(disposing);
					}
				}
				else
				{
					// The finalizer path has nothing to mark and goes straight to the base.
					try
					{
					}
					finally
					{
						base.Dispose(disposing);
					}
				}
			}

			private bool m_IsDisposed;
		}

		/// <summary>
		/// Surface, Sheet and Mesh take the implicit values 0, 1 and 2. This enum is a separate
		/// type from the SurfaceRevolvedManagerViewModel.GeometryType that EnumParameterViewModel
		/// uses.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}
	}
}
