/*
 * Base view model that adds OK, Apply, Cancel and Help command properties on top of
 * NativeModelViewModel16. Its constructor is protected, so only subclasses such as
 * DraftingCheckAssociativityManagerViewModel create it, passing the manager pointer through. Each
 * command has a destroy method that nulls the field, raises PropertyChanged under the command's
 * name, then disposes the old command if it implements IDisposable. Dispose marks its own flag and
 * forwards to the base.
 */
namespace ZENVEVEL.ViewModels
{
  using System;
  using System.ComponentModel;
  using System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Windows.Input;
  using ManagedUI.Interop;
  
  /// <summary>
  ///   A strongly-typed view model for DraftingCheckAssociativityManager.
  /// </summary>
  public unsafe class ButtonCommandsViewModel : NativeModelViewModel16, IDisposable
  {
    /// <summary>
    /// Private to this class; subclasses and the base keep their own flags of the same name.
    /// </summary>
    private bool m_IsDisposed = false;

    [DisplayName("OKCommand")]
    public ICommand OKCommand
    {
      get
      {
        return m_OKCommand;
      }
    }
    private ICommand m_OKCommand;

    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand
    {
      get
      {
        return m_ApplyCommand;
      }
    }
    private ICommand m_ApplyCommand;

    [DisplayName("CancelCommand")]
    public ICommand CancelCommand
    {
      get
      {
        return m_CancelCommand;
      }
    }
    private ICommand m_CancelCommand;

    [DisplayName("HelpCommand")]
    public ICommand HelpCommand
    {
      get
      {
        return m_HelpCommand;
      }
    }
    private ICommand m_HelpCommand;

    /// <summary>
    /// Does nothing itself; the manager pointer goes straight to the NativeModelViewModel16
    /// constructor.
    /// </summary>
    protected ButtonCommandsViewModel(IDraftingCheckAssociativityManager* manager)
      : base(manager)
    {
    }

    /// <summary>
    /// Clearing before notifying means a binding re-reading OKCommand during the event gets null;
    /// the old command is disposed only after handlers return.
    /// </summary>
    private void DestroyOKCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        ICommand previousValue = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // Commands that do not implement IDisposable are released without a call.
        IDisposable disposable = previousValue as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    
    private void DestroyApplyCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        ICommand previousValue = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        IDisposable disposable = previousValue as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    
    private void DestroyCancelCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        ICommand previousValue = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        IDisposable disposable = previousValue as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    
    private void DestroyHelpCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        ICommand previousValue = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        IDisposable disposable = previousValue as IDisposable;
        if (disposable != null)
        {
          disposable.Dispose();
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    
    /// <summary>
    /// base.Dispose(true) runs in finally on every disposing call, whether or not m_IsDisposed was
    /// already set.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if(disposing)
      {
        try
        {
          if(!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // The finalizer path does nothing here beyond forwarding false to the base.
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
}
}
