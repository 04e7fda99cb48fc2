/*
 * Dialog view model built on ObservableModelBase2 that exposes OK, Apply, Cancel and Help commands
 * as read-only properties. Each command has a destroyer that clears its field, announces the
 * change and disposes the old command if it is disposable. Disposal sets a local flag and always
 * continues into the base class, which releases the native model and observer.
 */
namespace ZENVEVEL.ViewModels
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Windows.Input;
  
  
  public class DialogViewModel20 : global::ManagedUI.Interop.ObservableModelBase2, global::System.IDisposable
  {
    private bool m_IsDisposed;
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // The base call is in finally so the base releases its handles even if local teardown
      // throws; with disposing false only the base runs.
      try
      {
        if (disposing)
        {
          this.DestroyProperties();
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }
    
    private void DestroyProperties()
    {
      // Only records that teardown ran; a second call leaves the flag as it is.
      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }
    
    private void DestroyOKCommandProperty()
    {
      // The base-class flag is set before the notification and is not cleared here.
      m_InPropertyDestroyer = true;
      var val = this.m_OKCommand;
      // The field is nulled before PropertyChanged so any handler reading OKCommand gets null, and
      // the old command is disposed only after listeners have been told.
      this.m_OKCommand = null;
      this.RaisePropertyChanged("OKCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      // The as cast skips commands that are null or that do not implement IDisposable.
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    private void DestroyApplyCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_ApplyCommand;
      this.m_ApplyCommand = null;
      this.RaisePropertyChanged("ApplyCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    private void DestroyCancelCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_CancelCommand;
      this.m_CancelCommand = null;
      this.RaisePropertyChanged("CancelCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    private void DestroyHelpCommandProperty()
    {
      m_InPropertyDestroyer = true;
      var val = this.m_HelpCommand;
      this.m_HelpCommand = null;
      this.RaisePropertyChanged("HelpCommand");
      var valueIDisposable = ((object)val) as global::System.IDisposable;
      if (valueIDisposable != null)
      {
        valueIDisposable.Dispose();
      }
      return;
    }
    
    /// <summary>
    /// Getter only; it returns null after DestroyOKCommandProperty has run.
    /// </summary>
    [global::System.ComponentModel.DisplayNameAttribute("OKCommand")]
    public ICommand OKCommand
    {
      get
      {
        return this.m_OKCommand;
      }
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("ApplyCommand")]
    public ICommand ApplyCommand
    {
      get
      {
        return this.m_ApplyCommand;
      }
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("CancelCommand")]
    public ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }
    }
    
    [global::System.ComponentModel.DisplayNameAttribute("HelpCommand")]
    public ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }
    }
  }
}
