/*
 * Adds OK, Apply, Cancel and Help command slots to the polar view model base. The slots are plain
 * stored values: setting one raises no PropertyChanged, and nothing here disposes them. Dispose
 * forwards both paths to the base.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

#pragma warning disable IDE0060

#nullable enable

namespace ZENVEVEL.Interop
{
// ViewModel class for IWireframeArcPolarManager

public class WireframeArcPolarCommandsBase : WireframeArcPolarViewModelBase, IDisposable
{
    private ICommand? m_OKCommand;

    private ICommand? m_ApplyCommand;

    private ICommand? m_CancelCommand;

    private ICommand? m_HelpCommand;

    /// <summary>
    /// Passes the manager straight to the base, which creates the handle and the model observer.
    /// </summary>
    protected unsafe WireframeArcPolarCommandsBase(global::IWireframeArcPolarManager* manager)
        : base(manager)
    {
    }

    /// <summary>
    /// A later assignment raises no notification, so a binding that has already read it keeps the
    /// old command.
    /// </summary>
    public ICommand? OKCommand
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

    public ICommand? ApplyCommand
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
    
    public ICommand? CancelCommand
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

    public ICommand? HelpCommand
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
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
            }
            finally
            {
                // The empty try adds no steps of its own, and the base does all the releasing.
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
                // Forwarded as false, and the base releases nothing on that path.
                base.Dispose(false);
            }
        }
    }
}
}
