/*
 * Forms the base of the offset-direction value view model: it hands the host's value pointer to
 * NativeValueViewModel, which keeps the pointer and watches the value for changes. It adds a
 * virtual Value, so derived types can route it to the host, and stored flags for enabled, locked,
 * syntax-error and has-value state. EnterKeyCommand uses the shared command pattern: a non-null
 * assignment registers a destroyer that clears it on disposal, and a replaced command is disposed
 * after PropertyChanged is raised. Disposal runs this class's empty dtor and then the base's
 * cleanup.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;

namespace ManagedUI.Interop
{
public abstract class LineNormalGridOffsetDirectionValueBase : global::ManagedUI.Interop.NativeValueViewModel, System.IDisposable
{
  /// <summary>Releases resources held by this object</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected override void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    if (disposing)
    {
      try
       {
        // dtor runs before base.Dispose(true) in the finally, so this layer cleans up first and
        // the base still runs if dtor throws.
        dtor ();
        return;
      }
      finally
       {
        base.Dispose (true);
      }
    }
    // The work sits in a finally with an empty try, so an asynchronous thread abort cannot cut
    // base.Dispose(false) short.
    try {
    }
    finally {
      base.Dispose (false);
    }
    return;
  }

  private System.Windows.Input.ICommand m_EnterKeyCommand;

  protected unsafe LineNormalGridOffsetDirectionValueBase (global::IWireframeLineNormalGridManager.IEditableOffsetDirection* value)
    : base (value)
  {
  }

  private void dtor()
  {
  }

  private void my_preprocessing()
  {
  }
  [global::System.ComponentModel.DisplayName ("EnterKey")]
  public System.Windows.Input.ICommand EnterKeyCommand
  {
    get
    {
      return m_EnterKeyCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => EnterKeyCommand = v);
      var old = m_EnterKeyCommand;
      if (old != value)
      {
        m_EnterKeyCommand = value;
        RaisePropertyChanged ("EnterKeyCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  /// <summary>
  /// Plain stored property here; derived classes override it to go to the host.
  /// </summary>
  public virtual ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection Value
  {
    get;
    set;
  }
  /// <summary>
  /// These flags are plain auto-properties: setting them raises no PropertyChanged, so a bound view
  /// sees a new value only when something else raises a change.
  /// </summary>
  public bool IsEnabled
  {
    // U1 marshals the bool as a single byte when it crosses to native code.
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    get;
    [param: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    set;
  }
  public bool IsHardLocked
  {
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    get;
    [param: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    set;
  }
  public bool IsSoftLocked
  {
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    get;
    [param: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    set;
  }
  public bool HasSyntaxError
  {
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    get;
    [param: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    set;
  }
  public bool HasValue
  {
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    get;
    [param: global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]
    set;
  }
}

}
