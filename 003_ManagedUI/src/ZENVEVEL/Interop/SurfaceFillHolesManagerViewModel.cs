/*
 * Dialog view model for filling holes: it exposes a geometry-type choice, a fill-all-holes flag
 * and a reselect-all command. Each property setter registers a destroyer when it gets a non-null
 * value, and it disposes the value it replaces. Dispose sets m_IsDisposed and always hands the
 * disposing flag to DialogViewModel18.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
	public class SurfaceFillHolesManagerViewModel : DialogViewModel18
	{
		/// <summary>
		/// Adds only a disposed flag to AssignableGeometryTypeValue, and its values are the
		/// GeometryType members below.
		/// </summary>
		public class EditableGeometryTypeViewModel : AssignableGeometryTypeValue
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
		/// The members take 0, 1 and 2 in order, so the numeric string "2" parses to Mesh.
		/// </summary>
		public enum GeometryType
		{
			Surface,
			Sheet,
			Mesh
		}

		private bool m_IsDisposed;

		private EditableGeometryTypeViewModel m_GeometryTypeAs;

		private ICommand m_ReselectAllCommand;

		private EditableBoolViewModel m_FillAllHoles;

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
					// Each non-null set registers another setter. Calling one with null clears the
					// property and disposes the current view model.
					RegisterGeometryPropertyDestroyer(geometryType => GeometryTypeAs = geometryType);
				}
				EditableGeometryTypeViewModel editableGeometryTypeViewModel = m_GeometryTypeAs;
				// Assigning the same instance again raises no event and disposes nothing.
				if (editableGeometryTypeViewModel != value)
				{
					EditableGeometryTypeViewModel value_oldValue_Disposable = editableGeometryTypeViewModel;
					m_GeometryTypeAs = value;
					RaisePropertyChanged("GeometryTypeAs");
					// Disposed only after the new value is stored and announced, so bindings move
					// to the new value before the old one is disposed.
					value_oldValue_Disposable?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("ReselectAll")]
		public ICommand ReselectAllCommand
		{
			get
			{
				return m_ReselectAllCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(command => ReselectAllCommand = command);
				}
				ICommand left = m_ReselectAllCommand;
				if (left != (object)value)
				{
					ICommand oldValue_Disposable = left;
					m_ReselectAllCommand = value;
					RaisePropertyChanged("ReselectAllCommand");
					(oldValue_Disposable as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableBoolViewModel FillAllHoles
		{
			get
			{
				return m_FillAllHoles;
			}
			private set
			{
				if (value != null)
				{
					RegisterBoolPropertyDestroyer(fillAllHoles => FillAllHoles = fillAllHoles);
				}
				EditableBoolViewModel editableBoolViewModel = m_FillAllHoles;
				if (editableBoolViewModel != value)
				{
					EditableBoolViewModel value_oldValue_Disposable = editableBoolViewModel;
					m_FillAllHoles = value;
					RaisePropertyChanged("FillAllHoles");
					value_oldValue_Disposable?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Set on the first Dispose(true). A repeated call leaves it true and still
					// calls the base.
					if (!m_IsDisposed)
					{
						m_IsDisposed = true;
					}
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
}
