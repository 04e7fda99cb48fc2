/*
 * Base for dialog view models over a native swept manager. It adds OK, Apply, Cancel and Help
 * command properties backed by plain fields. Dispose forwards the disposing flag unchanged to
 * NativeSweptViewModelBase, which releases the manager handle and observer.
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

	public class SweptDialogViewModelBase
		: ManagedUI.Interop.NativeSweptViewModelBase,
			System.IDisposable
	{
		protected unsafe SweptDialogViewModelBase(ISurfaceSweptManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// The setters store the command with no PropertyChanged and register no destroyer, so the
		/// base release does not null or dispose these commands.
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
}
