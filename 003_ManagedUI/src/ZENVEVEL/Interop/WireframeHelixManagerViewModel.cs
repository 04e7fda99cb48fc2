/*
 * View model for the wireframe helix dialog over a native helix manager, built on the command
 * base. The constructor wraps six native double values in editable view models through private
 * setters that register destroyers with the base. It also watches the native direction value and
 * creates three commands. Direction has no backing field: it reads and writes the native value,
 * and its change notices come from the observer, which Dispose deletes before running the base
 * cleanup.
 */
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;
using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ZENVEVEL.Interop
{
	public partial class WireframeHelixManagerViewModel : CommandViewModelBase, IDisposable
	{
		/// <summary>
		/// Counterclockwise is 0 and Clockwise is 1; these are the integers that Direction
		/// exchanges with the native model.
		/// </summary>
		public enum HelixDirection
		{
			Counterclockwise,
			Clockwise
		}

		private bool m_IsDisposed = false;
		private ICommand m_ReselectBasePointCommand;
		private ICommand m_SelectHeightCommand;
		private ICommand m_EnumDirectionCommand;
		private EditableDoubleViewModel m_Height;
		private EditableDoubleViewModel m_Revolutions;
		private EditableDoubleViewModel m_Radius;
		private EditableDoubleViewModel m_Pitch;
		private EditableDoubleViewModel m_TaperAngle;
		private EditableDoubleViewModel m_RotationAngle;

		/// <summary>
		/// Native observer for Direction; Dispose(true) deletes it and sets the pointer to null.
		/// </summary>
		private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

		/// <summary>
		/// The dialog's values are the manager's own: each editable view model reads and sets one,
		/// and an observer of its direction raises its change here.
		/// </summary>
		public unsafe WireframeHelixManagerViewModel(IWireframeHelixManager* manager)
			: base(manager)
		{
			// Each setter also registers a destroyer. Through base(manager), the same manager is
			// held by the base handle, which RawNativeModel reads in the commands below.
			Height = new EditableDoubleViewModel(manager->GetHeight());
			Revolutions = new EditableDoubleViewModel(manager->GetRevolutions());
			Radius = new EditableDoubleViewModel(manager->GetRadius());
			Pitch = new EditableDoubleViewModel(manager->GetPitch());
			TaperAngle = new EditableDoubleViewModel(manager->GetTaperAngle());
			RotationAngle = new EditableDoubleViewModel(manager->GetRotationAngle());
			// Raises PropertyChanged for Direction, because the Direction setter raises nothing
			// itself.
			m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
			ReselectBasePointCommand = new DelegateCommand<object>(parameter => RawNativeModel->ReselectBasePoint());
			SelectHeightCommand = new DelegateCommand<object>(parameter => RawNativeModel->SelectHeight());
			EnumDirectionCommand = new DelegateCommand<string>(OnEnumDirectionCommand);
		}

		private void OnDispose()
		{
			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		private void OnReset()
		{
		}

		[DisplayName("ReselectBasePoint")]
		public ICommand ReselectBasePointCommand
		{
			get
			{
				return m_ReselectBasePointCommand;
			}
			private set
			{
				// A null value, as passed at disposal, registers nothing.
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						ReselectBasePointCommand = setter;
					});
				}

				// Setting the same object again does nothing. A new command is stored and
				// announced before the old one is disposed, if it implements IDisposable.
				ICommand previousValue = m_ReselectBasePointCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_ReselectBasePointCommand = value;
					RaisePropertyChanged("ReselectBasePointCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("SelectHeight")]
		public ICommand SelectHeightCommand
		{
			get
			{
				return m_SelectHeightCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						SelectHeightCommand = setter;
					});
				}

				// Same pattern; the base's multicast call with null clears this command at
				// disposal.
				ICommand previousValue = m_SelectHeightCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_SelectHeightCommand = value;
					RaisePropertyChanged("SelectHeightCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		[DisplayName("EnumDirection")]
		public ICommand EnumDirectionCommand
		{
			get
			{
				return m_EnumDirectionCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand setter)
					{
						EnumDirectionCommand = setter;
					});
				}

				// The old command is disposed only after the new one has been stored and
				// announced.
				ICommand previousValue = m_EnumDirectionCommand;
				if (!ReferenceEquals(previousValue, value))
				{
					m_EnumDirectionCommand = value;
					RaisePropertyChanged("EnumDirectionCommand");
					(previousValue as IDisposable)?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Height
		{
			get
			{
				return m_Height;
			}
			private set
			{
				if (value != null)
				{
					// RegisterPropertyDestroyer adds to the base list that OnDispose walks. Each
					// non-null set adds another entry, which is harmless because a repeated null
					// call finds the field already null.
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						Height = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_Height;
				if (!ReferenceEquals(previousValue, value))
				{
					m_Height = value;
					RaisePropertyChanged("Height");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Revolutions
		{
			get
			{
				return m_Revolutions;
			}
			private set
			{
				if (value != null)
				{
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						Revolutions = setter;
					});
				}

				// A repeated set of the same object is ignored, with no notice and no disposal.
				EditableDoubleViewModel previousValue = m_Revolutions;
				if (!ReferenceEquals(previousValue, value))
				{
					m_Revolutions = value;
					RaisePropertyChanged("Revolutions");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Radius
		{
			get
			{
				return m_Radius;
			}
			private set
			{
				if (value != null)
				{
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						Radius = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_Radius;
				if (!ReferenceEquals(previousValue, value))
				{
					m_Radius = value;
					RaisePropertyChanged("Radius");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel Pitch
		{
			get
			{
				return m_Pitch;
			}
			private set
			{
				if (value != null)
				{
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						Pitch = setter;
					});
				}

				// The old value is disposed only after the new one has been stored and announced.
				EditableDoubleViewModel previousValue = m_Pitch;
				if (!ReferenceEquals(previousValue, value))
				{
					m_Pitch = value;
					RaisePropertyChanged("Pitch");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel TaperAngle
		{
			get
			{
				return m_TaperAngle;
			}
			private set
			{
				if (value != null)
				{
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						TaperAngle = setter;
					});
				}

				EditableDoubleViewModel previousValue = m_TaperAngle;
				if (!ReferenceEquals(previousValue, value))
				{
					m_TaperAngle = value;
					RaisePropertyChanged("TaperAngle");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		public EditableDoubleViewModel RotationAngle
		{
			get
			{
				return m_RotationAngle;
			}
			private set
			{
				if (value != null)
				{
					RegisterPropertyDestroyer(delegate(EditableDoubleViewModel setter)
					{
						RotationAngle = setter;
					});
				}

				// RotationAngle uses the same register-then-replace steps as the other double
				// properties.
				EditableDoubleViewModel previousValue = m_RotationAngle;
				if (!ReferenceEquals(previousValue, value))
				{
					m_RotationAngle = value;
					RaisePropertyChanged("RotationAngle");
					previousValue?.Dispose();
				}
				GC.KeepAlive(this);
			}
		}

		private void OnEnumDirectionCommand(string value)
		{
			// For "Clockwise", Enum.Parse yields HelixDirection.Clockwise, so the native value
			// becomes 1. The parse is case-sensitive and throws on a null or unknown name.
			Direction = (HelixDirection)Enum.Parse(typeof(HelixDirection), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The observer is deleted before the base cleanup, which clears the members, resets
			// the native manager and releases both base handles. The finally block runs that
			// cleanup even if the delete throws.
			if (disposing)
			{
				try
				{
					Module1.DeleteObserver(m_pDirectionObserver);
					m_pDirectionObserver = null;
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

		public unsafe HelixDirection Direction
		{
			get
			{
				// Each read asks the native model; an int outside 0..1 casts to an undefined
				// member.
				return (HelixDirection)RawNativeModel->GetDirection()->GetValue();
			}
			set
			{
				RawNativeModel->GetDirection()->SetValue((int)value);
			}
		}
	}
}
