/*
 * Exposes one native geometry-type value as an enum for binding. Value reads and writes the host's
 * integer through RawNativeModel. AssignValueCommand turns a string name into that enum and writes
 * it through the same setter. The command's setter joins the base's destroyer chain, so release
 * sets it to null and disposes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using NativeLayouts;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
namespace ManagedUI.Interop
{
	public class EnumParameterViewModel : ParameterViewModelBase
	{
		/// <summary>
		/// Reads and sets the host's value; AssignValue sets it by name.
		/// </summary>
		public unsafe EnumParameterViewModel(ISurfaceRevolvedManager.IEditableGeometryType* value)
			: base(value)
		{
			AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
		}

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					// Each non-null assignment adds one more setter to the chain. At release, the
					// chain calls it with null, which drops and disposes whatever command is held
					// at that time.
					RegisterCommandDestroyer(command => AssignValueCommand = command);
				}
				if (m_AssignValueCommand != value)
				{
					ICommand m_AssignValueCommand2 = m_AssignValueCommand;
					m_AssignValueCommand = value;
					// Listeners see the new command before the old one is disposed.
					RaisePropertyChanged("AssignValueCommand");
					IDisposable disposable = m_AssignValueCommand2 as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The host's value hides the base storage, so base.Value and this Value do not share
		/// state.
		/// </summary>
		public override unsafe SurfaceRevolvedManagerViewModel.GeometryType Value { get { return (SurfaceRevolvedManagerViewModel.GeometryType)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

		private void OnAssignValueCommand(string value)
		{
			// This Enum.Parse overload is case-sensitive and also accepts numeric strings.
			// "Surface" becomes GeometryType.Surface, whose integer the Value setter writes to the
			// host. An unknown name or null throws before anything is written.
			Value = (SurfaceRevolvedManagerViewModel.GeometryType)Enum.Parse(SurfaceRevolvedManagerViewModel.GeometryType.Surface.GetType(), value);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// This class has nothing of its own to release, so both branches only call the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}

		private ICommand m_AssignValueCommand;
	}
}
