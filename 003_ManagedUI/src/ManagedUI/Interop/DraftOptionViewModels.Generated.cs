/*
 * Wraps a host draft-method value for binding: Value reads and writes the host's integer through
 * RawNativeModel, and AssignValueCommand sets it from a string parameter that names a DraftMethod
 * member. Disposal forwards to the base classes, which set the registered command back to null and
 * release the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop {
  public class AssignValueViewModel
    : EditableViewModelBase2 {
    private ICommand m_AssignValueCommand;

    /// <summary>
    /// Creating the command here runs the private setter, which also registers a destroyer that
    /// sets the command to null when the base class disposes.
    /// </summary>
    protected unsafe AssignValueViewModel(global::ISurfaceDraftManager.IEditableDraftMethod* value)
      : base(value) {
      AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
    }

    [DisplayName("AssignValue")]
    public ICommand AssignValueCommand {
      get {
        return m_AssignValueCommand;
      }

      private set {
        if (value != null) {
          RegisterCommandDestroyer(delegate (ICommand v) {
            AssignValueCommand = v;
          });
        }

        // Assigning the same reference raises nothing; a replaced command that is IDisposable is
        // disposed after listeners have seen the new one.
        if (!ReferenceEquals(m_AssignValueCommand, value)) {
          var oldValue = m_AssignValueCommand;

          m_AssignValueCommand = value;

          RaisePropertyChanged("AssignValueCommand");

          var oldValueAsDisposable = oldValue as IDisposable;

          if (oldValueAsDisposable != null) {
            oldValueAsDisposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Read and set on the host's value, so values assigned here are not stored in
    /// EditableViewModelBase2's m_Value.
    /// </summary>
    public override unsafe ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod Value {
      get {
        return (ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod)RawNativeModel->Value.GetValue();
      }
      set {
        RawNativeModel->Value.SetValue((int)value);
      }
    }

    private void OnAssignValueCommand(string value) {
      // Enum.Parse accepts a member name or a number: "2" yields the value 2 as a DraftMethod, and
      // an unknown name throws ArgumentException.
      Value = (ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod)Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod), value);
      GC.KeepAlive(this);
    }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {}
        finally {
          base.Dispose(true);
        }
      }
      else {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
