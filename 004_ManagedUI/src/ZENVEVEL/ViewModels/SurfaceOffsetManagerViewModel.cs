/*
 * Acts as a dialog view model that holds five commands and five child editable view models: a
 * bool, a double, two strings and a GeometryType editor. Each Destroy...Property method sets
 * m_InPropertyDestroyer, nulls its field and raises PropertyChanged for that name, then disposes
 * the old value. That order means listeners see null before the object is torn down. The nested
 * EditableGeometryTypeViewModel and the class itself each set a private flag and then dispose
 * their base in a finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
	public class SurfaceOffsetManagerViewModel : DialogViewModel22
	{
		/// <summary>
		/// This is the concrete GeometryType editor. Its Dispose(true) passes down through
		/// AssignableValueViewModel5 to EditableValueViewModel9 and NativeModelViewModel13, which
		/// release the native observers and the model handle.
		/// </summary>
		public class EditableGeometryTypeViewModel : AssignableValueViewModel5
		{
			private bool m_IsDisposed;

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
						base.Dispose(true);
					}
				}
				else
				{
					base.Dispose(false);
				}
			}
		}

		/// <summary>
		/// The implicit values are Surface 0, Sheet 1 and Mesh 2. AssignableValueViewModel5 parses
		/// these names, so renaming a member changes which strings are accepted.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		private bool m_IsDisposed;

		private ICommand m_ReSelectAllCommand;

		private ICommand m_ScaleCalculateCommand;

		private ICommand m_FlipCommand;

		private ICommand m_SingleFlipCommand;

		private ICommand m_CycleNextCommand;

		/// <summary>
		/// These child view models belong to this dialog, and each has a Destroy method below that
		/// disposes it.
		/// </summary>
		private EditableBoolViewModel m_IsMove;

		private EditableDoubleViewModel m_OffsetDistance;

		private EditableStringViewModel m_MaxPositiveOffset;

		private EditableStringViewModel m_MaxNegativeOffset;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

		[DisplayName("ReSelectAllCommand")]
		public ICommand ReSelectAllCommand => m_ReSelectAllCommand;

		private void DestroyReSelectAllCommandProperty()
		{
			// The field is nulled and PropertyChanged is raised before Dispose, so a handler that
			// reads ReSelectAllCommand gets null rather than a disposed command. The is
			// IDisposable test lets a command that is not disposable be dropped without a cast
			// error.
			m_InPropertyDestroyer = true;
			ICommand reSelectAllCommand = m_ReSelectAllCommand;
			m_ReSelectAllCommand = null;
			RaisePropertyChanged("ReSelectAllCommand");
			if (reSelectAllCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("ScaleCalculateCommand")]
		public ICommand ScaleCalculateCommand => m_ScaleCalculateCommand;

		private void DestroyScaleCalculateCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand scaleCalculateCommand = m_ScaleCalculateCommand;
			m_ScaleCalculateCommand = null;
			RaisePropertyChanged("ScaleCalculateCommand");
			if (scaleCalculateCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("FlipCommand")]
		public ICommand FlipCommand => m_FlipCommand;

		private void DestroyFlipCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand flipCommand = m_FlipCommand;
			m_FlipCommand = null;
			RaisePropertyChanged("FlipCommand");
			if (flipCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("SingleFlipCommand")]
		public ICommand SingleFlipCommand => m_SingleFlipCommand;

		private void DestroySingleFlipCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand singleFlipCommand = m_SingleFlipCommand;
			m_SingleFlipCommand = null;
			RaisePropertyChanged("SingleFlipCommand");
			if (singleFlipCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		[DisplayName("CycleNextCommand")]
		public ICommand CycleNextCommand => m_CycleNextCommand;

		private void DestroyCycleNextCommandProperty()
		{
			m_InPropertyDestroyer = true;
			ICommand cycleNextCommand = m_CycleNextCommand;
			m_CycleNextCommand = null;
			RaisePropertyChanged("CycleNextCommand");
			if (cycleNextCommand is IDisposable disposable)
			{
				disposable.Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyIsMoveProperty()
		{
			// Child view models are cast straight to IDisposable, unlike the commands. A null
			// field skips disposal, but PropertyChanged still fires.
			m_InPropertyDestroyer = true;
			EditableBoolViewModel isMove = m_IsMove;
			m_IsMove = null;
			RaisePropertyChanged("IsMove");
			if (isMove != null)
			{
				((IDisposable)isMove).Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyOffsetDistanceProperty()
		{
			m_InPropertyDestroyer = true;
			EditableDoubleViewModel offsetDistance = m_OffsetDistance;
			m_OffsetDistance = null;
			RaisePropertyChanged("OffsetDistance");
			if (offsetDistance != null)
			{
				((IDisposable)offsetDistance).Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyMaxPositiveOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel maxPositiveOffset = m_MaxPositiveOffset;
			m_MaxPositiveOffset = null;
			RaisePropertyChanged("MaxPositiveOffset");
			if (maxPositiveOffset != null)
			{
				((IDisposable)maxPositiveOffset).Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyMaxNegativeOffsetProperty()
		{
			m_InPropertyDestroyer = true;
			EditableStringViewModel maxNegativeOffset = m_MaxNegativeOffset;
			m_MaxNegativeOffset = null;
			RaisePropertyChanged("MaxNegativeOffset");
			if (maxNegativeOffset != null)
			{
				((IDisposable)maxNegativeOffset).Dispose();
			}
			GC.KeepAlive(this);
		}

		private void DestroyGeometryTypeAsProperty()
		{
			m_InPropertyDestroyer = true;
			// Disposing this child runs its own Dispose(true) chain down to the native value
			// observers.
			EditableGeometryTypeViewModel geometryTypeAs = m_GeometryTypeAs;
			m_GeometryTypeAs = null;
			RaisePropertyChanged("GeometryTypeAs");
			if (geometryTypeAs != null)
			{
				((IDisposable)geometryTypeAs).Dispose();
			}
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// The flag is set before base.Dispose, and the finally still hands on to
					// DialogViewModel22 if that step throws.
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
				// On the finalizer path this class only forwards to the base.
				base.Dispose(false);
			}
		}
	}
}
