/*
 * Dialog view models over a native split manager. DialogViewModelBase15 adds four command
 * properties backed by plain fields and forwards disposal. SurfaceSplitManagerViewModel wraps the
 * manager's UseCurrentAttributes in an EditableBoolViewModel. Its setter registers a destroyer
 * with the base, so releasing the native model nulls the property and disposes the wrapper.
 * Disposal marks this class disposed before handing on to the base.
 */
namespace ZENVEVEL.Interop
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Windows.Input;

	using CNCSoftware.MVVM;
	using ManagedUI.Interop;
	using Microsoft.Win32;

	public class DialogViewModelBase15
		: ManagedUI.Interop.SplitNativeViewModel,
			System.IDisposable
	{
		protected unsafe DialogViewModelBase15(ISurfaceSplitManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// These command setters store the value with no PropertyChanged and register no destroyer,
		/// so base release never calls them.
		/// </summary>
		public System.Windows.Input.ICommand OKCommand
		{
			get
			{
				return m_spOKCommand;
			}
			set
			{
				m_spOKCommand = value;
				
			}
		}
		
		public System.Windows.Input.ICommand ApplyCommand
		{
			get
			{
				return m_spApplyCommand;
			}
			set
			{
				m_spApplyCommand = value;
				
			}
		}
		
		public System.Windows.Input.ICommand CancelCommand
		{
			get
			{
				return m_spCancelCommand;
			}
			set
			{
				m_spCancelCommand = value;
				
			}
		}
		
		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				return m_spHelpCommand;
			}
			set
			{
				m_spHelpCommand = value;
				
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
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
		
		private ICommand m_spOKCommand;
		private ICommand m_spApplyCommand;
		private ICommand m_spCancelCommand;
		private ICommand m_spHelpCommand;
	}
	
	public class SurfaceSplitManagerViewModel
		: ZENVEVEL.Interop.DialogViewModelBase15
	{
		/// <summary>
		/// The dialog's value is the manager's own: its editable view model reads and sets it.
		/// </summary>
		public unsafe SurfaceSplitManagerViewModel(ISurfaceSplitManager* manager)
			: base(manager)
		{
			// Runs after the base constructor, so the handle and observer already exist. Assigning
			// through the private setter registers the property for release.
			UseCurrentAttributes = new ManagedUI.Interop.EditableBoolViewModel(manager->GetUseCurrentAttributes());
		}

		public ManagedUI.Interop.EditableBoolViewModel UseCurrentAttributes
		{
			get
			{
				return m_UseCurrentAttributes;
			}
			// Non-null assignment registers a setter; base release then calls it with null. A
			// change raises PropertyChanged and disposes the replaced EditableBoolViewModel, and
			// is skipped when the old value is null.
			private set
			{
				if( value != null )
				{
					RegisterPropertyDestroyer(attributes => UseCurrentAttributes = attributes);
				}
				
				ManagedUI.Interop.EditableBoolViewModel oldValue = m_UseCurrentAttributes;
				if(oldValue != value)
				{
					m_UseCurrentAttributes = value;
					RaisePropertyChanged("UseCurrentAttributes");
					if(oldValue != null)
					{
						oldValue.Dispose( );
					}
				}
				GC.KeepAlive(this);
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if( disposing )
			{
				try
				{
					// This flag is this class's own field, set before the base releases the native
					// model.
					if( !m_IsDisposed )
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
		
		private bool m_IsDisposed;
		private ManagedUI.Interop.EditableBoolViewModel m_UseCurrentAttributes;
	}
}
