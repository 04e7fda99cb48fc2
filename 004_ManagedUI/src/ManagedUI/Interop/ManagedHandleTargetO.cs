using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the ViewModels built on it: one host enum value, read and set through RawNativeModel,
/// whose changes an observer of its model raises as Value until Dispose; the notification and
/// dispose pattern of ObservableValueBase, and the property destroyers its properties register,
/// run once at Dispose.
/// </summary>
public abstract class ManagedHandleTargetO : ObservableValueBase
{
    private unsafe IEditableEnum* m_pValue;

    private unsafe NativeLayouts.ManagedObserver* m_pObserver;

    private Action m_PropertyDestroyer;

    protected unsafe ManagedHandleTargetO(IEditableEnum* value)
    {
        m_pValue = value;
        m_pObserver = Module1.ObserveModel(&value->Model, () => RaisePropertyChanged("Value"));
    }

    /// <summary>
    /// The host's value; it belongs to its manager.
    /// </summary>
    public unsafe IEditableEnum* RawNativeModel
    {
        get
        {
            return m_pValue;
        }
    }

    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        m_PropertyDestroyer += destroyer;
    }

    /// <summary>
    /// Once: runs the property destroyers, then detaches and frees the observer.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing && m_pObserver != null)
        {
            Action destroyer = m_PropertyDestroyer;
            m_PropertyDestroyer = null;
            destroyer?.Invoke();
            Module1.DeleteObserver(m_pObserver);
            m_pObserver = null;
        }
        base.Dispose(disposing);
    }
}
