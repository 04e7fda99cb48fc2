/*
 * Adds OK, Apply, Cancel and Help command slots to the native-backed power surface view model,
 * while construction and disposal pass straight through to the base class, which holds the manager
 * wrapper and its observer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
	public class DialogViewModel9 : ManagedUI.Interop.PowerSurfaceNativeViewModel, IDisposable
	{
		protected unsafe DialogViewModel9(ISurfacePowerSurfaceManager* manager)
			: base(manager)
		{
		}

		#region Commands

		private ICommand m_OKCommand;

		/// <summary>
		/// Plain storage: setting any of these four commands raises no PropertyChanged and
		/// registers no destroyer, so base disposal does not clear them.
		/// </summary>
		public ICommand OKCommand
		{
			get
			{
				return m_OKCommand;
			}
			set
			{
				m_OKCommand = value;
			}
		}

		private ICommand m_ApplyCommand;

		public ICommand ApplyCommand
		{
			get
			{
				return m_ApplyCommand;
			}
			set
			{
				m_ApplyCommand = value;
			}
		}

		private ICommand m_CancelCommand;

		public ICommand CancelCommand
		{
			get
			{
				return m_CancelCommand;
			}
			set
			{
				m_CancelCommand = value;
			}
		}

		private ICommand m_HelpCommand;

		public ICommand HelpCommand
		{
			get
			{
				return m_HelpCommand;
			}
			set
			{
				m_HelpCommand = value;
			}
		}

		#endregion

		#region IDisposable interface

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#endregion
	}
}
