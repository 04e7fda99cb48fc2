/*
 * Exposes the host's projection method value to the view as an enum property and as a command that
 * sets it by name. The constructor installs the command through the private setter, which
 * registers a callback with the base that can set the command again; replacing the command
 * disposes the old one. Value reads and writes straight through the native model, casting between
 * the enum and its int.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
  public class DisposableViewModelBase : ProjectMethodValueBase
  {
    private ICommand m_AssignValueCommand;

    /// <summary>
    /// Reads and sets the host's value; AssignValue sets it by name.
    /// </summary>
    public unsafe DisposableViewModelBase(global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* value)
      : base(value)
    {
      this.AssignValueCommand = new DelegateCommand<string>(this.OnAssignValueCommand);
    }

    [DisplayName("AssignValue")]
    public ICommand AssignValueCommand
    {
      get
      {
        return this.m_AssignValueCommand;
      }
      private set
      {
        // Only a non-null command registers the callback, so when the callback passes null no
        // further callback is registered.
        if (value != null)
          this.RegisterCommandDestroyer(command => this.AssignValueCommand = command);
        ICommand oldCommand = this.m_AssignValueCommand;
        // Assigning the same command again raises nothing and disposes nothing; a different one is
        // stored and raised first, then the old one is disposed if it implements IDisposable.
        if (oldCommand != value)
        {
          this.m_AssignValueCommand = value;
          this.RaisePropertyChanged("AssignValueCommand");
          IDisposable disposable = oldCommand as IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// This property replaces the base storage with the host's value, so m_Value in the base class
    /// is not read or written through this type.
    /// </summary>
    public override unsafe ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod Value { get { return (ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod)this.RawNativeModel->Value.GetValue(); } set { this.RawNativeModel->Value.SetValue((int)value); } }

    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse throws ArgumentException for a name that is not a member, and a numeric string
      // such as "3" parses to 3 even if no member has that value.
      this.Value = (ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod) Enum.Parse(typeof (ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod), value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches hand the same disposing flag to the base unchanged.
      if (disposing)
        base.Dispose(true);
      else
        base.Dispose(false);
    }
  }
}
