/*
 * Adds to the offset-direction value view model a command that parses a text name into an
 * OffsetDirection and stores it in Value. The constructor passes the host's value pointer to the
 * base and then builds the command. The command's setter registers a destroyer with
 * NativeValueViewModel, so disposal later sets the command back to null. Dispose(true) runs this
 * class's empty cleanup before the base's, and the finally block still runs the base's cleanup if
 * that step throws.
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
using System.ComponentModel;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
public class LineNormalGridOffsetDirectionValue : LineNormalGridOffsetDirectionValueBase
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
        dtor ();
        return;
      }
      finally
       {
        base.Dispose (true);
      }
    }
    base.Dispose (false);
    return;
  }

  private System.Windows.Input.ICommand m_AssignValueCommand;

  /// <summary>
  /// The value is the host's; its assign command parses a name into it.
  /// </summary>
  public unsafe LineNormalGridOffsetDirectionValue (global::IWireframeLineNormalGridManager.IEditableOffsetDirection* value)
    : base (value)
  {
    // The command is assigned through the private setter, not the field, so the destroyer is
    // registered and PropertyChanged is raised.
    AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string> (OnAssignValueCommand);
  }

  private void dtor()
  {
  }
  [global::System.ComponentModel.DisplayName ("AssignValue")]
  public System.Windows.Input.ICommand AssignValueCommand
  {
    get
    {
      return m_AssignValueCommand;
    }

    private set
    {
      // Only a non-null command registers, so the destroyer's own call with null does not register
      // again.
      if (value != null)
        base.RegisterCommandDestroyer (v => AssignValueCommand = v);
      var old = m_AssignValueCommand;
      if (old != value)
      {
        m_AssignValueCommand = value;
        // Listeners see the new command before the old one is disposed.
        RaisePropertyChanged ("AssignValueCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public override ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection Value
  {
    // Here Value is only a stored field; EditableOffsetDirectionViewModel overrides it again to
    // read and write the host's value.
    get;
    set;
  }

  private void OnAssignValueCommand (string value)
  {
    // Enum.Parse is case-sensitive here and accepts a defined name or a number, so "Both" gives 2
    // and "1" gives ReverseNormal; an unknown name throws ArgumentException and null throws
    // ArgumentNullException, and in both cases Value is left unchanged.
    Value = (ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)Enum.Parse(((object)ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection.Normal).GetType(), value);
    GC.KeepAlive (this);
  }
}

}
