/*
 * Dialog view model that adds OK, Apply, Cancel and Help command slots to NotifyingViewModel and
 * leaves all teardown to it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

namespace ZENVEVEL.Interop
{
  public class DialogViewModel6 : ManagedUI.Interop.NotifyingViewModel, IDisposable
  {
    /// <summary>
    /// These four commands are plain fields. Setting them raises no PropertyChanged and registers
    /// no destroyer, so the base teardown neither clears nor disposes them.
    /// </summary>
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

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

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
      // Passes the flag straight through. The base releases anything only when the flag is true.
      base.Dispose(disposing);
    }
  }
}
