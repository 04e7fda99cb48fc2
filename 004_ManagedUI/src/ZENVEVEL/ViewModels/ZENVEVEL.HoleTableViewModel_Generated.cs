/*
 * Base view model that adds OK, Apply, Cancel and Help command properties on top of
 * HoleTableModelViewModel, the hole table manager's base. The protected constructor limits
 * creation to subclasses and hands the manager pointer on unchanged. For each command, a destroy
 * method clears the field, raises PropertyChanged with the command name and disposes the previous
 * command when it is disposable. Dispose sets this class's flag and continues into the base.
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
  ///   A strongly-typed view model for DraftingHoleTableManager.
  /// </summary>
  public unsafe class HoleTableButtonCommandsViewModel : HoleTableModelViewModel, IDisposable
  {
    /// <summary>
    /// Independent of the flags of the same name in other classes; private, so only this class
    /// touches it.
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
    /// Empty body; the manager pointer is only passed to the HoleTableModelViewModel constructor.
    /// </summary>
    protected HoleTableButtonCommandsViewModel(IDraftingHoleTableManager* manager)
      : base(manager)
    {
    }

    /// <summary>
    /// The order, clear then notify then dispose, lets handlers of the event see OKCommand as null
    /// while the old command is still undisposed.
    /// </summary>
    private void DestroyOKCommandProperty()
    {
      try
      {
        m_InPropertyDestroyer = true;
        ICommand previousValue = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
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
        // The cast is needed because ICommand itself has no Dispose; a non-disposable command is
        // left to the garbage collector.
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
    /// Every disposing call reaches base.Dispose(true) through finally; m_IsDisposed only changes
    /// on the first.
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
        // Empty try: on the finalizer path this class adds nothing and passes false straight down.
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
