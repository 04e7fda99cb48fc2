/*
 * Standard dialog view model deriving directly from ViewModelBase2, exposing OK, Apply, Cancel and
 * Help commands that can only be read from outside. Each destroyer follows the same order: flag
 * the teardown, detach the field, raise the change, dispose the old command. Dispose sets a local
 * flag and then always calls ViewModelBase2.Dispose, which releases managed members, the model
 * observer and the native model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels;

/// <summary>
/// This is also the base of GeometryResultViewModel, whose Dispose calls into this one.
/// </summary>
public class StandardCommandViewModel : ViewModelBase2, IDisposable
{
    private bool m_IsDisposed;

    private ICommand m_OKCommand;

    private ICommand m_ApplyCommand;

    private ICommand m_CancelCommand;

    private ICommand m_HelpCommand;

    [DisplayName("OKCommand")]
    public ICommand OKCommand => m_OKCommand;

    private void DestroyOKCommandProperty()
    {
        // The flag is set before the event, so handlers running during it can see that a property
        // is being destroyed.
        m_InPropertyDestroyer = true;
        ICommand oKCommand = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // Only IDisposable commands are disposed; a null field makes the pattern fail and nothing
        // is done.
        if (oKCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand => m_ApplyCommand;

    private void DestroyApplyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand applyCommand = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        if (applyCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("CancelCommand")]
    public ICommand CancelCommand => m_CancelCommand;

    private void DestroyCancelCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand cancelCommand = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        if (cancelCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("HelpCommand")]
    public ICommand HelpCommand => m_HelpCommand;

    private void DestroyHelpCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand helpCommand = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        if (helpCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // This runs in finally, so ViewModelBase2 releases its handles even if this
                // level's flag update throws.
                base.Dispose(disposing: true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing: false);
            }
        }
    }
}
