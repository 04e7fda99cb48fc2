/*
 * Adds OK, Apply, Cancel and Help command slots between the manager-level base view model and the
 * concrete dialog view model. The constructor only forwards the manager pointer. Unlike the
 * command properties elsewhere, these setters are public and only store the command: no
 * PropertyChanged is raised, no destroyer is registered, and disposal neither clears nor disposes
 * them.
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

namespace ZENVEVEL.Interop
{
public class DialogViewModel15 : global::ManagedUI.Interop.NativeModelViewModel6, System.IDisposable
{
  private System.Windows.Input.ICommand m_OKCommand;
  private System.Windows.Input.ICommand m_ApplyCommand;
  private System.Windows.Input.ICommand m_CancelCommand;
  private System.Windows.Input.ICommand m_HelpCommand;

  protected unsafe DialogViewModel15 (global::IWireframeLineNormalGridManager* manager)
    : base (manager)
  {
  }

  private void dtor()
  {
  }
  private void my_preprocessing()
  {
  }

  public System.Windows.Input.ICommand OKCommand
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

  public System.Windows.Input.ICommand ApplyCommand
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

  public System.Windows.Input.ICommand CancelCommand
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

  public System.Windows.Input.ICommand HelpCommand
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

  /// <summary>Releases resources held by this object</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected override void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    // The empty dtor makes Dispose(true) amount to the base's disposal, and the finally still
    // guarantees that it runs.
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
    try {
    }
    finally {
      base.Dispose (false);
    }
    return;
  }
}

}
