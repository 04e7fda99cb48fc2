/*
 * Exposes a native surface-fence manager to the UI. The constructor wraps the manager's start and
 * end heights, start and end angles, and geometry type in editable child view models. It also
 * subscribes an observer to the blend method and builds commands that forward to the manager. Each
 * child and command is stored through a private setter that registers a lambda able to set it back
 * to null and dispose the old value. Dispose deletes the method observer first, then lets the base
 * class finish.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class SurfaceFenceManagerViewModel : SurfaceFenceManagerViewModel2
	{
		/// <summary>
		/// Geometry-type editor for this manager; it adds only a disposed flag on top of
		/// GeometryTypeEditor2.
		/// </summary>
		public class EditableGeometryTypeViewModel : GeometryTypeEditor2
		{
			private bool m_IsDisposed;

			public unsafe EditableGeometryTypeViewModel(ISurfaceFenceManager.IEditableGeometryType* value)
				: base(value)
			{
			}

			[HandleProcessCorruptedStateExceptions]
			protected override void Dispose(bool disposing)
			{
				if (disposing)
				{
					try
					{
						// The flag is set on the first call, but base.Dispose(true) sits in the
						// finally and still runs on every call, repeats included.
						if (m_IsDisposed)
						{
							return;
						}
						m_IsDisposed = true;
						return;
					}
					finally
					{
						base.Dispose(true);
					}
				}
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
		/// Values are Constant 0, Linear 1 and Cubic 2. These integers are what Method exchanges
		/// with the native model, so renumbering changes what is stored.
		/// </summary>
		public enum BlendMethod
		{
			Constant,
			Cubic = 2,
			Linear = 1
		}

		/// <summary>
		/// Surface 0, Sheet 1, Mesh 2: the integers the geometry-type editor reads and writes
		/// natively.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		private bool m_IsDisposed;

		private ICommand m_RechainAllCommand;

		private ICommand m_ReselectSurfaceCommand;

		private ICommand m_SetMethodCommand;

		private EditableDoubleViewModel m_StartHeight;

		private EditableDoubleViewModel m_EndHeight;

		private EditableDoubleViewModel m_StartAngle;

		private EditableDoubleViewModel m_EndAngle;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

		/// <summary>
		/// Created in the constructor and deleted in Dispose; it carries the callback that raises
		/// PropertyChanged for Method.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pMethodObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one.
		/// </summary>
		public unsafe SurfaceFenceManagerViewModel(ISurfaceFenceManager* manager)
			: base(manager)
		{
			// Each child wraps a native editable value that the manager returns. Assigning through
			// the private setter registers a lambda that can later replace the child with null and
			// dispose it.
			StartHeight = new EditableDoubleViewModel(manager->GetStartHeight());
			EndHeight = new EditableDoubleViewModel(manager->GetEndHeight());
			StartAngle = new EditableDoubleViewModel(manager->GetStartAngle());
			EndAngle = new EditableDoubleViewModel(manager->GetEndAngle());
			GeometryTypeAs = new EditableGeometryTypeViewModel(manager->GetGeometryTypeAs());
			// The observer watches the address of the method value's Model; the returned pointer
			// is kept so Dispose can delete it.
			m_pMethodObserver = Module1.ObserveModel(&manager->GetMethod()->Model, () => RaisePropertyChanged("Method"));
			// The lambdas read RawNativeModel each time they run rather than once here, and ignore
			// the command parameter.
			RechainAllCommand = new DelegateCommand<object>(parameter => RawNativeModel->RechainAll());
			ReselectSurfaceCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectSurface());
			SetMethodCommand = new DelegateCommand<string>(OnSetMethodCommand);
		}

		[DisplayName("RechainAll")]
		public ICommand RechainAllCommand
		{
			get{ return m_RechainAllCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => RechainAllCommand = command);
				}
				if (m_RechainAllCommand != value)
				{
					ICommand rechainAllCommand = m_RechainAllCommand;
					m_RechainAllCommand = value;
					RaisePropertyChanged("RechainAllCommand");
					if (rechainAllCommand is IDisposable)
					{
						(rechainAllCommand as IDisposable).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectSurface")]
		public ICommand ReselectSurfaceCommand
		{
			get{ return m_ReselectSurfaceCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectSurfaceCommand = command);
				}
				if (m_ReselectSurfaceCommand != value)
				{
					ICommand reselectSurfaceCommand = m_ReselectSurfaceCommand;
					m_ReselectSurfaceCommand = value;
					RaisePropertyChanged("ReselectSurfaceCommand");
					if (reselectSurfaceCommand is IDisposable)
					{
						(reselectSurfaceCommand as IDisposable).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SetMethod")]
		public ICommand SetMethodCommand
		{
			get{ return m_SetMethodCommand; }
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => SetMethodCommand = command);
				}
				if (m_SetMethodCommand != value)
				{
					ICommand setMethodCommand = m_SetMethodCommand;
					m_SetMethodCommand = value;
					RaisePropertyChanged("SetMethodCommand");
					if (setMethodCommand is IDisposable)
					{
						(setMethodCommand as IDisposable).Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel StartHeight
		{
			get{ return m_StartHeight; }
			// The old child is disposed with ?.Dispose() after the change event. A null set
			// therefore disposes the current child and leaves the field null.
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(viewModel => StartHeight = viewModel);
				}
				if (m_StartHeight != value)
				{
					EditableDoubleViewModel startHeight = m_StartHeight;
					m_StartHeight = value;
					RaisePropertyChanged("StartHeight");
					startHeight?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel EndHeight
		{
			get{ return m_EndHeight; }
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(viewModel => EndHeight = viewModel);
				}
				if (m_EndHeight != value)
				{
					EditableDoubleViewModel endHeight = m_EndHeight;
					m_EndHeight = value;
					RaisePropertyChanged("EndHeight");
					endHeight?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel StartAngle
		{
			get{ return m_StartAngle; }
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(viewModel => StartAngle = viewModel);
				}
				if (m_StartAngle != value)
				{
					EditableDoubleViewModel startAngle = m_StartAngle;
					m_StartAngle = value;
					RaisePropertyChanged("StartAngle");
					startAngle?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel EndAngle
		{
			get{ return m_EndAngle; }
			private set
			{
				if (value != null)
				{
					RegisterDoubleDestroyer(viewModel => EndAngle = viewModel);
				}
				if (m_EndAngle != value)
				{
					EditableDoubleViewModel endAngle = m_EndAngle;
					m_EndAngle = value;
					RaisePropertyChanged("EndAngle");
					endAngle?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableGeometryTypeViewModel GeometryTypeAs
		{
			get{ return m_GeometryTypeAs; }
			private set
			{
				if (value != null)
				{
					RegisterEditableGeometryTypeDestroyer(viewModel => GeometryTypeAs = viewModel);
				}
				if (m_GeometryTypeAs != value)
				{
					EditableGeometryTypeViewModel geometryTypeAs = m_GeometryTypeAs;
					m_GeometryTypeAs = value;
					RaisePropertyChanged("GeometryTypeAs");
					geometryTypeAs?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnSetMethodCommand(string value)
		{
			// "Linear" parses to BlendMethod.Linear and Method writes 1. Numeric text such as "2"
			// also parses, to Cubic. An unknown name throws before anything is written.
			Method = (BlendMethod)Enum.Parse(BlendMethod.Constant.GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The observer is deleted before the base dispose runs. Nulling the field
					// means a repeated call hands DeleteObserver null rather than the old pointer.
					Module1.DeleteObserver(m_pMethodObserver);
					m_pMethodObserver = null;
					if (m_IsDisposed)
					{
						return;
					}
					m_IsDisposed = true;
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Read and set on the manager; its change comes back through the observer.
		/// </summary>
		public unsafe BlendMethod Method
		{
			get
			{
				// The native integer is cast without a range check, so a value such as 5 becomes
				// an unnamed BlendMethod.
				return (BlendMethod)RawNativeModel->GetMethod()->GetValue();
			}
			set
			{
				RawNativeModel->GetMethod()->SetValue((int)value);
			}
		}
	}
}
