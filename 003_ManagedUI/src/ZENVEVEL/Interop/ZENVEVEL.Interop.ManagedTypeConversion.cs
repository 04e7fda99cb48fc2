/*
 * Adds four command slots to WireframeCurveViewModelBase that hold whatever ICommand is assigned
 * to them. Unlike the registered properties of derived view models, these setters raise no
 * PropertyChanged, register no destroyer and never dispose the command they replace.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ZENVEVEL.Interop
{
	public class WireframeCurveCommandViewModel:WireframeCurveViewModelBase,IDisposable
	{
		private ICommand m_OKCommand;
		private ICommand m_ApplyCommand;
		private ICommand m_CancelCommand;
		private ICommand m_HelpCommand;

		protected unsafe WireframeCurveCommandViewModel(global::IWireframeCurveOnAllEdgesManager* manager)
			: base(manager)
		{
		}

		/// <summary>
		/// A binding that reads this before a command is assigned gets null and is not told when
		/// one is set later.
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

		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only forwards the flag; the four commands are not touched here.
			base.Dispose(disposing);
		}
	}
}
