/*
 * View model for a surface trim project method, built on the editable-method base that holds the
 * host object. It adds an EnterKey command that is released on teardown, a locally stored Value
 * and plain state flags.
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
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;

namespace ManagedUI.Interop
{
  public abstract class ProjectMethodValueBase : EditableProjectMethodViewModelBase, IDisposable
  {
    private ICommand m_EnterKeyCommand;
    private ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod m_Value;

    protected unsafe ProjectMethodValueBase(global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* value)
      : base(value)
    {
    }

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return this.m_EnterKeyCommand;
      }
      private set
      {
        // Each non-null set registers a destroyer that sets the command to null. For example,
        // setting A then B disposes A, and teardown then runs two null sets: the first disposes B,
        // and the second finds nothing to change.
        if (value != null)
          this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
        ICommand oldCommand = this.m_EnterKeyCommand;
        if (oldCommand != value)
        {
          this.m_EnterKeyCommand = value;
          this.RaisePropertyChanged("EnterKeyCommand");
          IDisposable disposable = oldCommand as IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    public virtual ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod Value
    {
      get
      {
        return this.m_Value;
      }
      set
      {
        // This setter only stores the value and raises no PropertyChanged.
        this.m_Value = value;
      }
    }

    public bool IsEnabled { get; set; }

    public bool IsHardLocked { get; set; }

    public bool IsSoftLocked { get; set; }

    public bool HasSyntaxError { get; set; }

    public bool HasValue { get; set; }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches pass the flag straight to the base, so all teardown happens there.
      if (disposing)
        base.Dispose(true);
      else
        base.Dispose(false);
    }
  }
}
