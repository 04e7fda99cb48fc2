/*
 * Dialog-level view model that adds OK, Apply, Cancel and Help commands to the observable manager
 * base. Disposal is passed straight to that base.
 */
namespace ZENVEVEL.Interop
{
  using global::System;
  using global::System.Runtime.ExceptionServices;
  using global::System.Runtime.InteropServices;
  using global::System.Windows.Input;
  using ManagedUI.Interop;

  public class DialogViewModel20 : ObservableViewModel2,
    IDisposable
  {
    ICommand m_OKCommand;
    ICommand m_ApplyCommand;
    ICommand m_CancelCommand;
    ICommand m_HelpCommand;

    void DisposeManaged() {
    }

    void DisposeUnmanaged() {
    }

    /// <summary>
    /// Unlike the destroyer-backed commands elsewhere, these four setters raise no PropertyChanged,
    /// never dispose a replaced command and register no destroyer.
    /// </summary>
    public ICommand OKCommand {
      get {
        return m_OKCommand;
      }
      set {
        m_OKCommand = value;
      }
    }

    public ICommand ApplyCommand {
      get {
        return m_ApplyCommand;
      }
      set {
        m_ApplyCommand = value;
      }
    }

    public ICommand CancelCommand {
      get {
        return m_CancelCommand;
      }
      set {
        m_CancelCommand = value;
      }
    }

    public ICommand HelpCommand {
      get {
        return m_HelpCommand;
      }
      set {
        m_HelpCommand = value;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // Both branches only forward disposing to the base, which releases native state only when
      // disposing is true.
      if (!disposing) {
        try {
        }
        finally {
          base.Dispose(false);
        }
      }
      else {
        try {
        }
        finally {
          base.Dispose(true);
        }
      }
    }
  }
}
