/*
 * Dialog base view models that add four read-only command slots (OK, Apply, Cancel and Help) on
 * top of two different model bases. Each command has a private Destroy method that sets
 * m_InPropertyDestroyer, clears the field, announces the change, and then disposes the old command
 * if it is disposable. Dispose(true) marks the object disposed once and always forwards to the
 * base class, while a call with false only forwards Dispose(false).
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using CNCSoftware.MVVM;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
/// <summary>
/// For the override of Dispose(bool) below to compile, WireframeSplineBlendedViewModelBase must
/// declare Dispose(bool) as virtual or abstract.
/// </summary>
public class DialogViewModelBase9 : WireframeSplineBlendedViewModelBase, IDisposable
{
    /// <summary>
    /// This private flag is separate from any flag in the base classes and is set the first time
    /// Dispose(true) runs.
    /// </summary>
    private bool m_IsDisposed;
    private System.Windows.Input.ICommand m_OKCommand;
    private System.Windows.Input.ICommand m_ApplyCommand;
    private System.Windows.Input.ICommand m_CancelCommand;
    private System.Windows.Input.ICommand m_HelpCommand;

    [DisplayName("OKCommand")]
    public System.Windows.Input.ICommand OKCommand
    {
        get
        {
            // Callers can only read this command; the field stays null until this class assigns
            // it.
            return m_OKCommand;
        }
    }

    private void DestroyOKCommandProperty()
    {
        // Set before the notification so PropertyChanged handlers see it as true; nothing in this
        // method sets it back.
        m_InPropertyDestroyer = true;
        var oldVal = m_OKCommand;
        // Clearing before notifying means bindings re-read OKCommand as null rather than getting a
        // command that is about to be disposed.
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // ICommand does not require IDisposable, so the cast is checked and a command that is not
        // disposable is simply dropped.
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ApplyCommand")]
    public System.Windows.Input.ICommand ApplyCommand
    {
        get
        {
            return m_ApplyCommand;
        }
    }

    private void DestroyApplyCommandProperty()
    {
        // Follows the same clear, notify, then dispose order as DestroyOKCommandProperty.
        m_InPropertyDestroyer = true;
        var oldVal = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("CancelCommand")]
    public System.Windows.Input.ICommand CancelCommand
    {
        get
        {
            return m_CancelCommand;
        }
    }

    private void DestroyCancelCommandProperty()
    {
        // Follows the same clear, notify, then dispose order as DestroyOKCommandProperty.
        m_InPropertyDestroyer = true;
        var oldVal = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("HelpCommand")]
    public System.Windows.Input.ICommand HelpCommand
    {
        get
        {
            return m_HelpCommand;
        }
    }

    private void DestroyHelpCommandProperty()
    {
        // Follows the same clear, notify, then dispose order as DestroyOKCommandProperty.
        m_InPropertyDestroyer = true;
        var oldVal = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // The flag makes repeated Dispose(true) calls harmless at this level, while the
                // base still receives every call.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // Placed in finally so the base cleanup runs even if this level throws.
                base.Dispose(true);
            }
        }
        else
        {
            // The try block is empty because nothing at this level needs cleanup without
            // disposing, but the base still gets Dispose(false).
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

/// <summary>
/// Same shape as DialogViewModelBase9, but built on CurvesManagerModelBase, so base.Dispose(true)
/// ends by running __Dispose and releasing the observer and native manager handles.
/// </summary>
public class CurvesDialogViewModelBase : CurvesManagerModelBase, IDisposable
{
    private bool m_IsDisposed;
    private System.Windows.Input.ICommand m_OKCommand;
    private System.Windows.Input.ICommand m_ApplyCommand;
    private System.Windows.Input.ICommand m_CancelCommand;
    private System.Windows.Input.ICommand m_HelpCommand;

    [DisplayName("OKCommand")]
    public System.Windows.Input.ICommand OKCommand
    {
        get
        {
            return m_OKCommand;
        }
    }

    private void DestroyOKCommandProperty()
    {
        // Set before the notification so PropertyChanged handlers see the teardown flag as true.
        m_InPropertyDestroyer = true;
        var oldVal = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // A command that is not disposable is just dropped once its field is cleared.
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ApplyCommand")]
    public System.Windows.Input.ICommand ApplyCommand
    {
        get
        {
            return m_ApplyCommand;
        }
    }

    private void DestroyApplyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("CancelCommand")]
    public System.Windows.Input.ICommand CancelCommand
    {
        get
        {
            return m_CancelCommand;
        }
    }

    private void DestroyCancelCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("HelpCommand")]
    public System.Windows.Input.ICommand HelpCommand
    {
        get
        {
            return m_HelpCommand;
        }
    }

    private void DestroyHelpCommandProperty()
    {
        m_InPropertyDestroyer = true;
        var oldVal = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        var oldValHasDdtor = oldVal as IDisposable;
        if (oldValHasDdtor != null)
        {
            oldValHasDdtor.Dispose();
        }
        GC.KeepAlive(this);
    }

    // Dispose(bool disposing) executes in two distinct scenarios.
    // If disposing equals true, the method has been called directly
    // or indirectly by a user's code. Managed and unmanaged resources
    // can be disposed.
    // If disposing equals false, the method has been called by the
    // runtime from inside the finalizer and you should not reference
    // other objects. Only unmanaged resources can be disposed.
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
                // Reaches CurvesManagerModelBase.Dispose(true), which runs __Dispose and then
                // disposes both handles.
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                // CurvesManagerModelBase does nothing when passed false, so this call has no
                // effect.
                base.Dispose(false);
            }
        }
    }
}
}
